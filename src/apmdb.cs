/*
 * Compacts a Jet database through JRO. The file is renamed to an .mdb extension if needed,
 * compacted into a temporary file in the working directory, and the compacted copy then takes the
 * caller's original name. Errors are caught and not passed to the caller.
 */
using System;
using JRO;

namespace apmdb
{
    public class apmdb
    {
        public void compress_mdb(string fileName)
        {
            try {
                string[] parts = fileName.Split('.');
                string sourceFile = fileName;
                if (parts[parts.Length-1] != "mdb") {
                    // For "data.bak" the last three characters are replaced, giving "data.mdb".
                    sourceFile = fileName.Substring(0, fileName.Length - 3) + "mdb";
                    System.IO.File.Move(fileName, sourceFile);
                }
                
                string tempFile = "bbb.mdb";
                // Keeps the temporary name distinct from the source, so compaction never writes
                // over its own input.
                if (sourceFile == tempFile) {
                    tempFile = "bbbb.mdb";
                }

                JRO.JetEngineClass engine = new JRO.JetEngineClass();

                string provider = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
                string sourceConnection = provider + sourceFile;
                string tempConnection = provider + tempFile;
                try {
                    // Clears a temporary file left by an earlier failed run.
                    System.IO.File.Delete(tempFile);
                    engine.CompactDatabase(sourceConnection, tempConnection);
                }
                catch {
                    // Undoes the earlier rename, so the caller's file keeps its name.
                    System.IO.File.Move(sourceFile, fileName);
                    throw;
                }
                // Reached only after compaction succeeded; the compacted copy then takes the
                // original name, such as "data.bak".
                System.IO.File.Delete(sourceFile);
                System.IO.File.Move(tempFile, fileName);
                }
            catch {
            }
            }
    }
}
