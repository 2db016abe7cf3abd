using System;
using System.Data;

namespace FitCentrum.Core
{
    /// <summary>
    /// The version of the database schema that the update script has reached.
    /// </summary>
    [DBTable("DbParams", "")]
    public class DbParams : StoreableEntity, IComparable
    {
        private int version;

        [DBColumn("version", DbType.Int32, true, false)]
        public int Version
        {
            get { return version; }
            set { version = value; IsChanged = true; }
        }

        public DbParams() : base() { }

        public DbParams(int entityID) : base(entityID) { }

        public int CompareTo(object obj)
        {
            return EntityID.CompareTo(((DbParams)obj).EntityID);
        }
    }
}
