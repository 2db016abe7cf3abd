/*
 * Loads Customer rows into the base entity list and turns each into a full Customer object in
 * ListCustomer, which the indexer searches by ID. Deleting by foreign key is not supported.
 */
using System;
using System.Collections.Generic;


namespace FitCentrum.Core
{
    [DBTable("Customer", "")]
    public class CustomerList : StoreableEntityList
    {
        List<Customer> listCustomer;
        public List<Customer> ListCustomer { get { return listCustomer; } }

        public CustomerList()
            : base(true)
        {
            ;
        }

        public CustomerList(string where) : base(where)
        {
            ;
        }


        /// <summary>
        /// Replaces ListCustomer on each call, building one new Customer per loaded entry from its
        /// EntityID through Customer(int).
        /// </summary>
        internal override void ConvertToChild()
        {
            listCustomer = new List<Customer>();

            foreach (StoreableEntity o in this.entityList)
            {
                Customer t = new Customer(o.EntityID);
                listCustomer.Add(t);
            }
        }


        /// <summary>
        /// Linear search by EntityID; returns null when no customer matches. ListCustomer is set
        /// only by ConvertToChild, so that must have run first.
        /// </summary>
        public Customer this[int id]
        {
            get
            {
                foreach (Customer tar in listCustomer)
                {
                    if (id == tar.EntityID)
                    {
                        return tar;
                    }
                }
               return null;
            }

        }

        /// <summary>
        /// Throws NotSupportedException for every column and value.
        /// </summary>
        public override void DeleteForein(string columnName, int value)
        {
            throw new NotSupportedException();
        }
    }
}
