// Stand-in for the ADOX COM catalog (ADOX.Catalog) next to the stand-in for the Jet OLE DB
// provider (System.Data.OleDb) over SQLite, since neither can run here. Create makes the
// ".mdb" named by the connection string's Data Source as an empty SQLite database file.
using System;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using Mono.Data.Sqlite;

namespace ADOX
{
    public class Catalog
    {
        // Replaces an existing file of that name. A missing folder is an error, as with ADOX.
        // Returns null (ADOX returns the new connection, which callers do not use).
        public object Create(string connectionString)
        {
            string path = JetConnectionString.ResolveDataSource(connectionString);
            if (path.Length == 0)
                throw new COMException("No Data Source was given in the connection string.");
            string fullPath;
            try
            {
                fullPath = Path.GetFullPath(path);
            }
            catch (Exception e)
            {
                throw new COMException("'" + path + "' is not a valid path.", e);
            }
            string folder = Path.GetDirectoryName(fullPath);
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                throw new COMException("'" + fullPath + "' is not a valid path. Make sure that the path name is spelled correctly.");

            try
            {
                if (File.Exists(fullPath))
                    File.Delete(fullPath);
            }
            catch (Exception e)
            {
                throw new COMException("Could not replace file '" + fullPath + "': " + e.Message, e);
            }

            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = fullPath;
            builder.Version = 3;
            builder.Pooling = false;
            try
            {
                using (SqliteConnection connection = new SqliteConnection(builder.ConnectionString))
                {
                    connection.Open();
                    // A write makes SQLite put its header in the file; it would stay empty otherwise.
                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "PRAGMA user_version = 0";
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (SqliteException e)
            {
                throw new COMException("Could not create database '" + fullPath + "': " + e.Message, e);
            }
            return null;
        }
    }
}
