/*
 * Holds the one shared list of customer types from the CustomerType table. The base list loads the
 * records, and ConvertToChild then builds a CustomerType for each ID in load order, without
 * sorting. The indexer finds a type by ID and returns null for a missing ID. FillRows writes each
 * type as a grid row of ID, name, description and note.
 */
namespace FitCentrum.Core
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    [DBTable("CustomerType", "")]
    public sealed class SingleCustomerTypeList : StoreableEntityList
    {
        private static volatile SingleCustomerTypeList instance;
        private static object syncRoot = new Object();
        /// <summary>
        /// The constructor is private, so Instance is the only way to get the list.
        /// </summary>
        private SingleCustomerTypeList()
            : base(true)
        {
        }

        private List<CustomerType> listCustomerType;
        public List<CustomerType> ListCustomerType {
            get {
                return listCustomerType;
            }
        }

        public static SingleCustomerTypeList Instance
        {
            get
            {
                // The null check runs once without the lock and again inside it, so two threads
                // arriving together cannot both create the list.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SingleCustomerTypeList();
                        }
                    }
                }
                return instance;
            }
        }


        internal override void ConvertToChild()
        {
            listCustomerType = new List<CustomerType>();
            foreach (StoreableEntity entity in entityList)
            {
                var customerType = new CustomerType(entity.EntityID);
                listCustomerType.Add(customerType);
            }
        }

        /// <summary>
        /// Vyhledání databsového čísla číselníku
        /// </summary>
        /// <param name="id">ID číselníku</param>
        /// <returns>ID v databázi</returns>
        public CustomerType this[int id]
        {
            get
            {
                foreach (CustomerType value in listCustomerType)
                {
                    if (id == value.EntityID)
                    {
                        return value;
                    }
                }
                return null;
            }


        }

        public override void FillRows(DataGridViewRowCollection rows)
        {
            // The rows are cleared first, so calling this again replaces the grid contents instead
            // of appending to them.
            rows.Clear();
            foreach (CustomerType value in listCustomerType)
            {
                String[] row = {value.EntityID.ToString(),value.Name , 
                    value.Description ,
                    value.Note};
                rows.Add(row);
            }
        }
        public override void DeleteForein(string columnName, int value)
        {
        }
    }
}
