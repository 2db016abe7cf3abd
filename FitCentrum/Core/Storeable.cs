/*
 * Maps an object to the database through attributes: the DBTable on the concrete class gives the
 * table name, and each property with a DBColumn becomes a field, read together with its current
 * value. StoreableEntity supplies the ID column that getPrimaryDbID looks for.
 */
using System;
using System.Collections.Generic;
using System.Reflection;


namespace FitCentrum.Core
{
    /// <summary>
    /// Trieda určujúca spôsob mapovania triedy na databázu
    /// </summary>
    public class Storeable
    {
        #region Properties
        public string TableName
        {
            get { return getTableName(); }
        }
        public string PrimaryDbId
        {
            get { return getPrimaryDbID().attributeValueReference.ToString(); }
        }
        #endregion

        #region Methods
        public System.Collections.Generic.LinkedList<StoreableInformation> getStoreableFields()
        {
            LinkedList<StoreableInformation> informations = new LinkedList<StoreableInformation>();
            DBColumn co;
            // GetProperties returns properties in no guaranteed order, so callers must not rely on
            // the field order of this list.
            foreach (PropertyInfo p in this.GetType().GetProperties())
            {
                co = DBColumn.GetColumn(p);
                if (co != null)
                {
                    informations.AddLast(new StoreableInformation(co, p.GetValue(this, null), p));
                }
            }
            return informations;
        }

        public StoreableInformation getPrimaryDbID()
        {
            DBColumn co;
            foreach (PropertyInfo p in this.GetType().GetProperties())
            {
                co = DBColumn.GetColumn(p);
                if (co != null)
                {
                    // The match is exact and case-sensitive; in StoreableEntity it is the EntityID
                    // property.
                    if (co.ColumnName == "ID")
                    {
                        return new StoreableInformation(co, p.GetValue(this, null), p);
                    }
                }
            }
            throw new System.Exception("The primary db key is not found.");
        }

        public string getTableName()
        {
            // Passing false skips inherited attributes, so every concrete class must carry its own
            // DBTable or NoTableDefinedException is thrown.
            foreach (System.Attribute a in this.GetType().GetCustomAttributes(false))
            {
                DBTable o = a as DBTable;
                if (o != null)
                {
                    return o.TableName;
                }
            }
            throw new NoTableDefinedException();
        }
        #endregion
    }
}
