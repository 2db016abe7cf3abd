// Stand-in for the Scimore client (Scimore.Data.ScimoreClient): not the real product. It takes the
// dialect the program writes ("use <scheme>;", "create database <scheme>", UNIQUEIDENTIFIER ids,
// @name parameters) and runs the rest of each command on SQLite.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Scimore.Data.ScimoreClient
{
    public class ScimoreCommand : DbCommand
    {
        private static readonly Regex Use = new Regex(@"^\s*use\s+(\w+)\s*;", RegexOptions.IgnoreCase);
        private static readonly Regex CreateDatabase = new Regex(@"^\s*create\s+database\s+(\w+)\s*;?", RegexOptions.IgnoreCase);
        private static readonly Regex CreateTable = new Regex(@"create\s+table\s+(?:if\s+not\s+exists\s+)?(\w+)", RegexOptions.IgnoreCase);

        private ScimoreConnection connection;
        private readonly ScimoreParameterCollection parameters = new ScimoreParameterCollection();

        public ScimoreCommand(string sql, ScimoreConnection connection)
        {
            CommandText = sql;
            this.connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (ScimoreConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get; set; }

        public new ScimoreParameter CreateParameter()
        {
            return new ScimoreParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        /// <summary>
        /// Runs the scheme statements at the head of the text, then hands the rest to SQLite. An
        /// id column (UNIQUEIDENTIFIER) is numbered by the database from 0 up.
        /// </summary>
        private SqliteCommand Prepare(out bool empty)
        {
            string sql = CommandText;
            for (Match m = Use.Match(sql), c = CreateDatabase.Match(sql); m.Success || c.Success; m = Use.Match(sql), c = CreateDatabase.Match(sql))
            {
                if (m.Success)
                    connection.UseScheme(m.Groups[1].Value);
                else
                    connection.CreateScheme(c.Groups[1].Value);
                sql = sql.Substring(m.Success ? m.Length : c.Length);
            }
            if (sql.IndexOf("UNIQUEIDENTIFIER", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                sql = Regex.Replace(sql, "UNIQUEIDENTIFIER", "INTEGER PRIMARY KEY", RegexOptions.IgnoreCase);
                foreach (Match table in CreateTable.Matches(sql))
                {
                    string t = table.Groups[1].Value;
                    sql += " CREATE TRIGGER IF NOT EXISTS [" + t + "_ID0] AFTER INSERT ON [" + t + "] WHEN (SELECT count(*) FROM [" + t +
                        "]) = 1 BEGIN UPDATE [" + t + "] SET ID = 0 WHERE ID = NEW.ID; END;";
                }
            }
            SqliteConnection sqlite = connection.Current;
            empty = sql.Trim() == "";
            SqliteCommand command = new SqliteCommand(sql, sqlite);
            foreach (ScimoreParameter p in parameters)
            {
                string name = "@:$".IndexOf(p.ParameterName[0]) >= 0 ? p.ParameterName : "@" + p.ParameterName;
                command.Parameters.Add(new SqliteParameter(name, p.Value ?? DBNull.Value));
            }
            return command;
        }

        public override int ExecuteNonQuery()
        {
            bool empty;
            using (SqliteCommand command = Prepare(out empty))
                return empty ? 0 : command.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            bool empty;
            using (SqliteCommand command = Prepare(out empty))
            {
                object value = empty ? null : command.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            bool empty;
            return new ScimoreDataReader(Prepare(out empty).ExecuteReader(behavior));
        }

        public override void Cancel() { }
        public override void Prepare() { }
    }
}
