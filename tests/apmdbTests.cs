/*
 * Tests compress_mdb, each from its own fresh temporary working directory, so that relative file
 * names stay isolated: a compacted file must keep its name and contents, a missing file must raise
 * nothing, and no extra files may remain.
 */
using System.IO;
using Xunit;

public class apmdbTests
{
    static void EnterScratchFolder()
    {
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
    }

    [Fact]
    public void CompactsUnderTheOriginalName()
    {
        EnterScratchFolder();
        // This leftover bbb.mdb must be gone after the first call, or the single-file check fails.
        File.WriteAllText("bbb.mdb", "left by a failed run");
        foreach (string name in new[] { "x.abc", "y.mdb", "bbb.abc" }) {
            File.WriteAllText(name, name);
            new apmdb.apmdb().compress_mdb(name);
            Assert.Equal(name, File.ReadAllText(name));
            Assert.Single(Directory.GetFiles("."));
            File.Delete(name);
        }
    }

    [Fact]
    public void MissingFileThrowsNothingAndLeavesNothing()
    {
        EnterScratchFolder();
        new apmdb.apmdb().compress_mdb("missing.mdb");
        Assert.Empty(Directory.GetFiles("."));
    }

    [Fact]
    public void FailedCompactionKeepsTheOriginalName()
    {
        EnterScratchFolder();
        // A directory occupying bbb.mdb stops a file from being written there, yet x.abc must keep
        // its contents.
        Directory.CreateDirectory("bbb.mdb");
        File.WriteAllText("x.abc", "x.abc");
        new apmdb.apmdb().compress_mdb("x.abc");
        Assert.Equal("x.abc", File.ReadAllText("x.abc"));
    }
}
