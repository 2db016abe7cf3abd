/*
 * Base for database entities. It carries the ID key and two flags, IsNew and IsChanged, and hands
 * loading, saving and deleting to DataProvider.Instance.db, resetting the flags after each call.
 * The parameterless constructor marks an object as new and changed; the ID and where constructors
 * then load the matching row, and Refresh reloads a copy to pick up one changing field.
 */
using System;
using FitCentrum.Store;
using System.Windows.Forms;

namespace FitCentrum.Core
{
    /// <summary>
    /// Trieda uľahčujúca prácu s entitami v databáze.
    /// </summary>
    public class StoreableEntity :Storeable
    {
        #region Property
        private int entityID;
        [DBColumn("ID", System.Data.DbType.Int32, true, true)]
        public int EntityID
        {
            set { entityID = value; }
            get { return entityID; }
        }

        private bool isNew;
        public bool IsNew
        {
            set { isNew = value; }
            get { return isNew; }
        }

        private bool isChanged;
        public bool IsChanged
        {
            set { isChanged = value; }
            get { return isChanged; }
        }
        #endregion 
        #region Methods
        /// <summary>
        /// Prázdny konštruktor.
        /// </summary>
        public StoreableEntity()
        {
            IsNew = true;
            IsChanged = true;
        }

        /// <summary>
        /// Vytvorí entitu z EntityID.
        /// </summary>
        /// <param name="id">EntityID</param>
        public StoreableEntity(int id)
            : this()
        {
            // The key is set before loadEntity, which receives this object with that ID already in
            // place.
            entityID = id;
            loadEntity();
        }
        public StoreableEntity(String where)
        :this()
        {
            // findEntity returns -1 when no row matches the where condition; the object then stays
            // new and unsaved with EntityID -1.
            entityID = DataProvider.Instance.db.findEntity(this, where);
            if (entityID != -1)
                loadEntity();
            else
            {
                IsNew = true;
                IsChanged = true;
            }
        }


        /// <summary>
        /// Načítava z databáze.
        /// </summary>
        public virtual void loadEntity()
        {
            DataProvider.Instance.db.loadEntity(this);
            // Clearing IsChanged after the load means values just read from the database do not
            // count as unsaved edits.
            IsNew = false;
            IsChanged = false;
        }

        /// <summary>
        /// Ukladá do databázy.
        /// </summary>
        public virtual void saveEntity()
        {
            DataProvider.Instance.db.saveEntity(this);
            IsNew = false;
            IsChanged = false;
        }

        /// <summary>
        /// Zmaže zo databázy. Odstrani aj všetky entity, ktore suvisayu.
        /// </summary>
        public virtual void deleteEntity()
        {
            // Dependent rows are removed before the entity itself; afterwards the flags are reset
            // as for an unsaved entity.
            DataProvider.Instance.db.deleteForein(this);
            DataProvider.Instance.db.deleteEntity(this);
            IsNew = true;
            IsChanged = true;
        }

        /// <summary>
        /// Vráti zoznam stĺpcou. Slúži na DataGridView.
        /// </summary>
        /// <returns></returns>
        public virtual DataGridViewColumn[] Columns() { return null; }

        /// <summary>
        /// Obnoví hodnoty z databázy.
        /// </summary>
        /// <returns>
        /// False - žiadna zmena
        /// True - zmena
        /// </returns>
        public bool Refresh()
        {
            Type type = this.GetType();
            // The copy is made with the parameterless constructor, so every subclass needs one for
            // Refresh to work.
            StoreableEntity obj = (StoreableEntity)Activator.CreateInstance(type);
            obj.entityID = entityID;
            obj.loadEntity();
            // Only Customer.Account and ActivityDiscount.PrepaidPass are compared and copied;
            // other fields are never refreshed, and for other types the result is always false.
            if (this is Customer)
            {
                if (((Customer)this).Account != ((Customer)obj).Account)
                {
                    ((Customer)this).Account = ((Customer)obj).Account;
                    return true;
                }
            }
            else if (this is ActivityDiscount)
            {
                if (((ActivityDiscount)this).PrepaidPass != ((ActivityDiscount)obj).PrepaidPass)
                {
                    ((ActivityDiscount)this).PrepaidPass = ((ActivityDiscount)obj).PrepaidPass;
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
