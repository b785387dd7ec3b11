// Shared fixture: a SOLVOTRA SqlDatabase (SQL Server stand-in) on a fresh temporary SQLite file,
// independent of App.config and TestSite. Dispose deletes the file.
using System;
using System.IO;
using SOLVOTRA.Utility.DataAccess.SqlClient;

namespace SOLVOTRA.Tests.Support
{
    public sealed class TempDatabase : IDisposable
    {
        public TempDatabase()
        {
            FilePath = Path.Combine(Path.GetTempPath(), "solvotra-" + Guid.NewGuid().ToString("N") + ".db");
            Database = new SqlDatabase("Data Source=" + FilePath);
        }

        public string FilePath { get; }

        public SqlDatabase Database { get; }

        public void Dispose()
        {
            File.Delete(FilePath);
        }
    }
}
