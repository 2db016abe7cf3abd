using System;
using System.Data;
using System.Reflection;

namespace FitCentrum.Core
{
    /// <summary>
    /// Maps a property to a database column.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DBColumn : Attribute
    {
        private string columnName;
        private DbType columnType;
        private bool isStored;
        private bool isPrimaryKey;

        public string ColumnName
        {
            get { return columnName; }
        }

        public DbType ColumnType
        {
            get { return columnType; }
        }

        public DBColumn(string columnName, DbType columnType)
            : this(columnName, columnType, true, false)
        {
        }

        public DBColumn(string columnName, DbType columnType, bool isStored)
            : this(columnName, columnType, isStored, false)
        {
        }

        public DBColumn(string columnName, DbType columnType, bool isStored, bool isPrimaryKey)
        {
            this.columnName = columnName;
            this.columnType = columnType;
            this.isStored = isStored;
            this.isPrimaryKey = isPrimaryKey;
        }

        /// <summary>
        /// Vrátí mapování vlastnosti, nebo null, když vlastnost mapována není.
        /// </summary>
        public static DBColumn GetColumn(PropertyInfo property)
        {
            foreach (Attribute attribute in property.GetCustomAttributes(false))
            {
                DBColumn column = attribute as DBColumn;
                if (column != null)
                    return column;
            }
            return null;
        }
    }

    /// <summary>
    /// Maps a class to a database table.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DBTable : Attribute
    {
        private string tableName;

        public string TableName
        {
            get { return tableName; }
        }

        public DBTable(string tableName)
            : this(tableName, "")
        {
        }

        public DBTable(string tableName, string schemeName)
        {
            this.tableName = tableName;
        }
    }

    /// <summary>
    /// Marks a column that points at a row of another table; deleting that row deletes this one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DBForeinKey : Attribute
    {
        private string tableName;
        private string column;

        public string TableName
        {
            get { return tableName; }
        }

        public DBForeinKey(string tableName, string column)
        {
            this.tableName = tableName;
            this.column = column;
        }
    }

    /// <summary>
    /// A mapped property together with its current value.
    /// </summary>
    public class StoreableInformation
    {
        public DBColumn dbColumn;
        public object attributeValueReference;
        public PropertyInfo propertyInfo;

        public StoreableInformation(DBColumn dbColumn, object value, PropertyInfo propertyInfo)
        {
            this.dbColumn = dbColumn;
            this.attributeValueReference = value;
            this.propertyInfo = propertyInfo;
        }
    }

    /// <summary>
    /// The class has no DBTable attribute.
    /// </summary>
    public class NoTableDefinedException : Exception
    {
        public NoTableDefinedException()
            : base("The class has no DBTable attribute.")
        {
        }
    }
}
