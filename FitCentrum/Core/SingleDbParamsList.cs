/*
 * Keeps one lazily created, process-wide list of DbParams records. ConvertToChild rebuilds it from
 * the inherited entityList and sorts it. The indexer finds an entry by EntityID and returns null
 * when none matches, FillRows does nothing, and deleting by foreign key is refused.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace FitCentrum.Core
{
    [DBTable("DbParams","")]
    public sealed class SingleDbParamsList : StoreableEntityList
    {
        private static volatile SingleDbParamsList instance = null;
        private static object syncRoot = new Object();

        private List<DbParams> listDbParams;
        public List<DbParams> ListDbParams { get { return listDbParams; } }

        private SingleDbParamsList()
            : base(true) { }

        public static SingleDbParamsList Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The check is repeated under the lock so that competing threads create
                        // only one instance.
                        if (instance == null)
                            instance = new SingleDbParamsList();
                    }
                }

                return instance;
            }
        }

        internal override void ConvertToChild()
        {
            listDbParams = new List<DbParams>();

            foreach (StoreableEntity e in entityList)
            {
                DbParams item = new DbParams(e.EntityID);
                listDbParams.Add(item);
            }
            // Uses the default comparer of DbParams, so DbParams must be comparable or Sort
            // throws.
            listDbParams.Sort();
        }

        public DbParams this[int id]
        {
            get
            {
                foreach (DbParams ce in listDbParams)
                {
                    if (id == ce.EntityID)
                    {
                        return ce;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Leaves the rows untouched; these parameters are not shown in a grid.
        /// </summary>
        public override void FillRows(System.Windows.Forms.DataGridViewRowCollection rows)
        {
        }


        public override void DeleteForein(string columnName, int value)
        {
            // Throws on every call, so a cascading delete must never reach this list.
            throw new NotSupportedException();
        }
    }
}
