/*
 * Connects the shared customer-type list to a grid table provider. It defines four text columns
 * and passes row filling, lookup and adding on to SingleCustomerTypeList. Remove refuses to take
 * out the last customer type, or any type still assigned to customers, and returns a message; an
 * empty string means the type was removed. Up and Down do nothing and return null.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FitCentrum.Core
{
    public class TableCustomerType : TableProvider
    {
        public override DataGridViewColumn[] Columns()
        {
            DataGridViewColumn[] c = new DataGridViewColumn[4];

            DataGridViewColumn col;
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Id";
            col.Name = "Id";
            col.HeaderText = "Id";
            col.Width = 30;
            c[0] = col;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Name";
            col.Name = "Name";
            col.HeaderText = "Název";
            col.Width = 100;
            c[1] = col;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Description";
            col.Name = "Description";
            col.HeaderText = "Popis";
            col.Width = 200;
            c[2] = col;


            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Note";
            col.Name = "Note";
            col.HeaderText = "Poznámka";
            col.Width = 280;
            c[3] = col;


            return c;
        }


        public override void FillRows(DataGridViewRowCollection rows)
        {
            SingleCustomerTypeList.Instance.FillRows(rows);
        }


        public override StoreableEntity getEntity(int id)
        {
            return SingleCustomerTypeList.Instance[id];
        }



        public override void Add(StoreableEntity s)
        {
            SingleCustomerTypeList.Instance.ListCustomerType.Add((CustomerType)s);
        }


        /// <summary>
        /// With two types, where one is used by a customer, vr gets the usage message and the list
        /// keeps both types.
        /// </summary>
        public override string Remove(StoreableEntity s)
        {
            string vr="";

            if (SingleCustomerTypeList.Instance.ListCustomerType.Count == 1)
            {
                vr = "V systému musí být alespoň jeden typ zákazníka!";
                
            }

            else
            {
                
                string vr1 = getZakazniciTypu((CustomerType)s);

                if (vr1 != "")
                {
                    vr = "Typ zákazníka '"+((CustomerType)s).Name+"' je použit pro zákazníky: "+ vr1;

                }
            }
            if (vr == "")
            {
                // This only drops the type from the in-memory list; the method never calls
                // deleteEntity.
                SingleCustomerTypeList.Instance.ListCustomerType.Remove((CustomerType)s);
            }

            return vr;

        }

        /// <summary>
        /// Queries customers by customerTypeId and joins them with a comma and a space, so
        /// customers A and B give "A, B, "; the result is empty when there are none.
        /// </summary>
        private string getZakazniciTypu(CustomerType custType)
        {
            string sqlWhere = "customerTypeId = " + custType.EntityID;
            CustomerList customers = new CustomerList(sqlWhere);

            string vr = "";

            foreach (Customer customer in customers.ListCustomer)
            {
                vr += customer.ToString() + ", ";
            }

            return vr;

        }


        public override StoreableEntity createEntity()
        {
            return new CustomerType();
        }

       
       
        public override StoreableEntity Up(StoreableEntity s) { return null; }
        public override StoreableEntity Down(StoreableEntity s) { return null; }




        
    }

}
