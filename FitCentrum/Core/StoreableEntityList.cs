using System;
using System.Collections.Generic;
using FitCentrum.Store;

namespace FitCentrum.Core
{
    /// <summary>
    /// Objekt na využitie loadList funkcie z DataProvider tried
    /// </summary>
    public abstract class StoreableEntityList:Storeable
    {
        /// <summary>
        /// Replaced by a fresh list on every loadList; ConvertToChild then builds the typed list
        /// from it.
        /// </summary>
        public List<StoreableEntity> entityList;
        
        private String where="";
        /// <summary>
        /// Deletes the rows whose column columnName holds value; called when the entity they point
        /// to is deleted.
        /// </summary>
        public abstract void DeleteForein(String columnName, int value);
        public String Where
        {
            set
            {
                where = value;
                // Setting Where always reloads immediately, even when the value is unchanged, so
                // each assignment costs a database query.
                loadList();
            }
            get
            {
                return where;
            }
        }

        /// <summary>
        /// Zoznam je prázdny
        /// </summary>
        public StoreableEntityList()
        {
                       
        }

        /// <summary>
        /// With false the list stays null until loadList or Where is called, and typed accessors
        /// that read it will fail.
        /// </summary>
        public StoreableEntityList(bool doLoadList)
        {
            if(doLoadList)
                loadList();
        }

        /// <summary>
        /// Zoznam sa naplní iba tými objektami, ktoré vyhovujú podmienke where
        /// </summary>
        /// <param name="where">Podmienka</param>
        public StoreableEntityList(String where)
        {
            Where=where;            
        }

        /// <summary>
        /// Načíta zoznam
        /// </summary>
        public virtual void loadList()
        {
            entityList = new List<StoreableEntity>();
            // The data layer fills entityList with entities carrying only their EntityID;
            // ConvertToChild must run after it.
            DataProvider.Instance.db.loadList(this,where);
            ConvertToChild();
        }

        public void saveList()
        {
        }

        public void deleteList()
        {
        }

        /// <summary>
        /// Skonvertuje Storeable na EntityID. Definuje sa v potomkoch
        /// </summary>
        internal abstract void ConvertToChild();
        /// <summary>
        /// Naplní riadky v DataGridView
        /// </summary>
        /// <param name="rows">Riadky z DataGridView</param>
        public virtual void FillRows(System.Windows.Forms.DataGridViewRowCollection rows)
        {
        }
    }
}
