/*
 * Holds the shared list of privilege types from the PrivilegeType table. ConvertToChild builds it
 * as one PrivilegeType per loaded ID, in load order. The indexers find a type by ID or by exact,
 * case-sensitive Name and return the first match or null.
 */
namespace FitCentrum.Core
{
    using System;
    using System.Collections.Generic;

    [DBTable("PrivilegeType", "")]
    public sealed class SinglePrivilegeTypeList : StoreableEntityList
    {
        private static volatile SinglePrivilegeTypeList instance;
        private static object syncRoot = new Object();
        /// <summary>
        /// The constructor is public, so an object made with new is a separate list from the one
        /// Instance returns. Only the Instance object is shared.
        /// </summary>
        public SinglePrivilegeTypeList()
            : base(true)
        {
        }

        /// <summary>
        /// Stays null until ConvertToChild runs, so the indexers need the list loaded first.
        /// </summary>
        private List<PrivilegeType> listPrivilegeType;
        public List<PrivilegeType> ListPrivilegeType {
            get {
                return listPrivilegeType;
            }
        }

        public static SinglePrivilegeTypeList Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SinglePrivilegeTypeList();
                        }
                    }
                }
                return instance;
            }
        }


        internal override void ConvertToChild()
        {
            listPrivilegeType = new List<PrivilegeType>();
            foreach (StoreableEntity entity in entityList)
            {
                var privilegeType = new PrivilegeType(entity.EntityID);
                listPrivilegeType.Add(privilegeType);
            }
        }

        /// <summary>
        /// Vyhledání databsového čísla číselníku
        /// </summary>
        /// <param name="id">ID číselníku</param>
        /// <returns>ID v databázi</returns>
        public PrivilegeType this[int id]
        {
            get
            {
                foreach (PrivilegeType value in listPrivilegeType)
                {
                    if (id == value.EntityID)
                    {
                        return value;
                    }
                }
                return null;
            } 

        }

        /// <summary>
        /// With two types of the same name, the earlier one in the list wins. A null name matches
        /// only a type whose Name is null.
        /// </summary>
        public PrivilegeType this[string name]
        {
            get
            {
                foreach (PrivilegeType value in listPrivilegeType)
                {
                    if (name == value.Name)
                    {
                        return value;
                    }
                }
                return null;
            }
        }

        public override void DeleteForein(string columnName, int value)
        {
        }
    }
}
