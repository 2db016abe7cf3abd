// Stand-in for the Scimore client (Scimore.Data.ScimoreClient): not the real product. Reads SQLite
// rows and hands values back typed by their column: TINYINT as short, INT as int, DOUBLE as double,
// DATETIME as DateTime, BLOB as byte[], and SQL NULL as null.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Scimore.Data.ScimoreClient
{
    public class ScimoreDataReader : DbDataReader
    {
        private readonly SqliteDataReader reader;

        internal ScimoreDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        private string Declared(int i)
        {
            string type = (reader.GetDataTypeName(i) ?? "").ToUpperInvariant();
            int bracket = type.IndexOf('(');
            return bracket < 0 ? type.Trim() : type.Substring(0, bracket).Trim();
        }

        public override object GetValue(int i)
        {
            object value = reader.GetValue(i);
            if (value == null || value is DBNull)
                return null;
            switch (Declared(i))
            {
                case "TINYINT": return Convert.ToInt16(value);
                case "INT":
                case "INTEGER": return Convert.ToInt32(value);
                case "BIGINT": return Convert.ToInt64(value);
                case "DOUBLE": return Convert.ToDouble(value);
                case "DATETIME": return value is DateTime ? value : DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture);
                default: return value;
            }
        }

        public override object this[int i] { get { return GetValue(i); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int Depth { get { return reader.Depth; } }
        public override int FieldCount { get { return reader.FieldCount; } }
        public override bool HasRows { get { return reader.HasRows; } }
        public override bool IsClosed { get { return reader.IsClosed; } }
        public override int RecordsAffected { get { return reader.RecordsAffected; } }
        public override void Close() { reader.Close(); }
        public override DataTable GetSchemaTable() { return reader.GetSchemaTable(); }
        public override bool NextResult() { return reader.NextResult(); }
        public override bool Read() { return reader.Read(); }
        public override bool IsDBNull(int i) { return GetValue(i) == null; }
        public override string GetName(int i) { return reader.GetName(i); }
        public override int GetOrdinal(string name) { return reader.GetOrdinal(name); }
        public override string GetDataTypeName(int i) { return reader.GetDataTypeName(i); }
        public override Type GetFieldType(int i) { return reader.GetFieldType(i); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override bool GetBoolean(int i) { return Convert.ToBoolean(GetValue(i)); }
        public override byte GetByte(int i) { return Convert.ToByte(GetValue(i)); }
        public override char GetChar(int i) { return Convert.ToChar(GetValue(i)); }
        public override DateTime GetDateTime(int i) { return (DateTime)GetValue(i); }
        public override decimal GetDecimal(int i) { return Convert.ToDecimal(GetValue(i)); }
        public override double GetDouble(int i) { return Convert.ToDouble(GetValue(i)); }
        public override float GetFloat(int i) { return Convert.ToSingle(GetValue(i)); }
        public override Guid GetGuid(int i) { return reader.GetGuid(i); }
        public override short GetInt16(int i) { return Convert.ToInt16(GetValue(i)); }
        public override int GetInt32(int i) { return Convert.ToInt32(GetValue(i)); }
        public override long GetInt64(int i) { return Convert.ToInt64(GetValue(i)); }
        public override string GetString(int i) { return (string)GetValue(i); }
        public override long GetBytes(int i, long offset, byte[] buffer, int bufferOffset, int length) { return reader.GetBytes(i, offset, buffer, bufferOffset, length); }
        public override long GetChars(int i, long offset, char[] buffer, int bufferOffset, int length) { return reader.GetChars(i, offset, buffer, bufferOffset, length); }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
                values[i] = GetValue(i);
            return count;
        }
    }
}
