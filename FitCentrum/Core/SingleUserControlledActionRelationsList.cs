/*
 * Keeps one process-wide, lazily created list of user-to-action relation records, held as typed
 * objects built from the base class's entityList. ConvertToChild rebuilds that typed list by
 * creating a UserControlledActionRelations from each stored entity's EntityID. The indexer and
 * FiltrByUser scan that list, so they need ConvertToChild to have run first.
 */
using System;
using System.Collections.Generic;

namespace FitCentrum.Core
{
    [DBTable("UserControlledActionRelations", "")]
    public sealed class SingleUserControlledActionRelationsList : StoreableEntityList
    {
        /// <summary>
        /// Marked volatile so that, in the double-checked lock below, other threads see the
        /// finished instance rather than a stale null.
        /// </summary>
        static volatile SingleUserControlledActionRelationsList instance;
        private static object syncRoot = new Object();

        List<UserControlledActionRelations> listUserControlledActionRelations;
        public List<UserControlledActionRelations> ListUserControlledActionRelations
        {
            get {   return listUserControlledActionRelations;  }
        }


        public SingleUserControlledActionRelationsList()
            : base(true)
        {
        }

        /// <summary>
        /// Vlastnost vracející instance objektu
        /// </summary>
        public static SingleUserControlledActionRelationsList Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance while this one waited.
                        if (instance == null)
                        {
                            instance = new SingleUserControlledActionRelationsList();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Metoda slouží k převedení zděděných prvků s interface IStoreableEntity
        /// na potomka StoreableEntity
        /// </summary>
        internal override void ConvertToChild()
        {
            // A new list replaces the old one on each call, so a caller still holding the previous
            // list does not see the rebuild.
            listUserControlledActionRelations = new List<UserControlledActionRelations>();
            UserControlledActionRelations s;
            foreach (StoreableEntity e in this.entityList)
            {
                // Each typed object is created from the entity ID alone.
                s = new UserControlledActionRelations(e.EntityID);
                listUserControlledActionRelations.Add(s);
            }
        }

        /// <summary>
        /// Vrací prvek seznamu filtrovaný podle EntityId
        /// </summary>
        /// <param name="id">EntetiId prvku, který chceme získat</param>
        /// <returns></returns>
        public UserControlledActionRelations this[int id]
        {
            get
            {
                // Linear scan returning the first item with a matching EntityID, or null when none
                // matches.
                foreach (UserControlledActionRelations h in listUserControlledActionRelations)
                {
                    if (id == h.EntityID)
                    {
                        return h;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Filtruje listUserControlledActionRelations podle ID uživatele
        /// </summary>
        /// <param name="userId">ID uživatele</param>
        /// <returns>List<UserControlledActionRelations></returns>
        internal List<UserControlledActionRelations> FiltrByUser(int userId)
        {
            // A fresh list is returned, with matches in their order in the shared list, or empty
            // when the user has none.
            List <UserControlledActionRelations>  l=new List<UserControlledActionRelations>();

            foreach (UserControlledActionRelations item in listUserControlledActionRelations)
            {
                if (item.UserId == userId)
                {
                    l.Add(item);
                }
            }

            return l;
        }

        public override void DeleteForein(string columnName, int value)
        {
            // Deleting by a foreign-key column is not supported here, so every call throws.
            throw new NotSupportedException();
        }
    }
}
