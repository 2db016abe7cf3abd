// Stand-in for the Scimore client (Scimore.Data.ScimoreClient): not the real product. A connection
// to an instance folder ("Data Source=<folder>"); "use <scheme>" switches it to that scheme's
// SQLite file, "create database <scheme>" makes the file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace Scimore.Data.ScimoreClient
{
    public class ScimoreConnection : DbConnection
    {
        private string connectionString;
        private ConnectionState state = ConnectionState.Closed;
        private readonly Dictionary<string, SqliteConnection> schemes = new Dictionary<string, SqliteConnection>();
        private string database = "";

        public ScimoreConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// The program writes Windows paths (folder + @"\" + name); here they become native ones.
        /// </summary>
        internal static string NativePath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        internal string Folder
        {
            get { return NativePath(connectionString.Substring(connectionString.IndexOf('=') + 1).Trim()); }
        }

        private string SchemeFile(string scheme)
        {
            return Path.Combine(Folder, scheme + ".db");
        }

        internal void CreateScheme(string scheme)
        {
            if (File.Exists(SchemeFile(scheme)))
                throw new InvalidOperationException("Database " + scheme + " already exists");
            UseScheme(scheme);
        }

        internal void UseScheme(string scheme)
        {
            database = scheme.ToLowerInvariant();
        }

        /// <summary>
        /// The SQLite connection of the scheme in use, opened on first need.
        /// </summary>
        internal SqliteConnection Current
        {
            get
            {
                if (state != ConnectionState.Open)
                    throw new InvalidOperationException("The connection is not open");
                if (database == "")
                    throw new InvalidOperationException("No database is in use");
                SqliteConnection sqlite;
                if (!schemes.TryGetValue(database, out sqlite))
                {
                    sqlite = new SqliteConnection("Data Source=" + SchemeFile(database));
                    sqlite.Open();
                    schemes[database] = sqlite;
                }
                return sqlite;
            }
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public override string Database { get { return database; } }
        public override string DataSource { get { return Folder; } }
        /// <summary>
        /// This stub reports the SQLite library's version, whereas the real Scimore client reports
        /// its server's version.
        /// </summary>
        public override string ServerVersion { get { return "SQLite " + SqliteConnection.SQLiteVersion; } }
        public override ConnectionState State { get { return state; } }

        public override void Open()
        {
            Directory.CreateDirectory(Folder);
            state = ConnectionState.Open;
        }

        public override void Close()
        {
            foreach (SqliteConnection sqlite in schemes.Values)
                sqlite.Close();
            schemes.Clear();
            state = ConnectionState.Closed;
        }

        public override void ChangeDatabase(string databaseName)
        {
            UseScheme(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return Current.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new ScimoreCommand("", this);
        }
    }
}
