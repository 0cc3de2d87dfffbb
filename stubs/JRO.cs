// Stand-in for JRO, the Windows-only Jet and Replication Objects COM library: CompactDatabase
// copies the database named after "Data Source=" to the destination; it does not compact.
namespace JRO
{
    public class JetEngineClass
    {
        public void CompactDatabase(string source, string destination)
        {
            System.IO.File.Copy(source.Split("Data Source=")[1], destination.Split("Data Source=")[1]);
        }
    }
}
