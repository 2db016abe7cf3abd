// Stand-in for the Scimore client (Scimore.Data.ScimoreClient): not the real product. An embedded
// instance is a folder, and each scheme (database) in it is one SQLite file run by Mono.Data.Sqlite.
using System;
using System.IO;

namespace Scimore.Data.ScimoreClient
{
    /// <summary>
    /// An embedded database instance kept in a folder.
    /// </summary>
    public class ScimoreEmbedded
    {
        internal const string MarkerFile = "scimore.instance";
        private string path;

        public int MaxConnections { get; set; }

        /// <summary>
        /// Makes a new, empty instance in the folder.
        /// </summary>
        public void Create(string path)
        {
            Directory.CreateDirectory(ScimoreConnection.NativePath(path));
            File.WriteAllText(Path.Combine(ScimoreConnection.NativePath(path), MarkerFile), MaxConnections.ToString());
        }

        /// <summary>
        /// Opens an instance made by Create; a folder without one throws.
        /// </summary>
        public void Open(string path)
        {
            if (!File.Exists(Path.Combine(ScimoreConnection.NativePath(path), MarkerFile)))
                throw new IOException("No database instance in " + path);
            this.path = path;
        }

        public ScimoreConnection CreateConnection()
        {
            return new ScimoreConnection("Data Source=" + path);
        }
    }
}
