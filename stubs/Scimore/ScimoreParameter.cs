// Stand-in for the Scimore client (Scimore.Data.ScimoreClient): not the real product. A named
// parameter (@name in the SQL) and the collection a ScimoreCommand keeps them in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Scimore.Data.ScimoreClient
{
    public class ScimoreParameter : DbParameter
    {
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.Object; }
    }

    public class ScimoreParameterCollection : DbParameterCollection
    {
        private readonly List<ScimoreParameter> list = new List<ScimoreParameter>();

        public override int Count { get { return list.Count; } }
        public override object SyncRoot { get { return list; } }
        public override int Add(object value) { list.Add((ScimoreParameter)value); return list.Count - 1; }
        public override void AddRange(Array values) { foreach (object value in values) Add(value); }
        public override void Clear() { list.Clear(); }
        public override bool Contains(object value) { return list.Contains(value as ScimoreParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        public override int IndexOf(object value) { return list.IndexOf(value as ScimoreParameter); }
        public override int IndexOf(string parameterName) { return list.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { list.Insert(index, (ScimoreParameter)value); }
        public override void Remove(object value) { list.Remove(value as ScimoreParameter); }
        public override void RemoveAt(int index) { list.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { list.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return list[index]; }
        protected override DbParameter GetParameter(string parameterName) { return list[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { list[index] = (ScimoreParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { list[IndexOf(parameterName)] = (ScimoreParameter)value; }
    }
}
