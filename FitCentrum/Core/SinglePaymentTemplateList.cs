/*
 * Holds the one shared list of payment templates from the PaymentTemplate table and exposes it to
 * a grid editor through TablePaymentTemplate. Each template points to a formular by
 * TemplateSourceId. getPaymentTemplateListByFormular filters on that ID, and FillRows shows the
 * formular's description in its place. TablePaymentTemplate keeps no state of its own: every call
 * goes to SinglePaymentTemplateList.Instance, so its adds and removes change the shared list in
 * memory.
 */
using System;
using System.Collections.Generic;
using FitCentrum.Store;
using System.Windows.Forms;

namespace FitCentrum.Core
{
    [DBTable( "PaymentTemplate", "" )]
    public sealed class SinglePaymentTemplateList : StoreableEntityList
    {
        /// <summary>
        /// Double-checked locking. volatile keeps other threads from seeing an instance that is
        /// only partly built.
        /// </summary>
        private static volatile SinglePaymentTemplateList instance;
        private static object syncRoot = new Object();
        List<PaymentTemplate> listPaymentTemplate;
        /// <summary>
        /// Returns the live list, not a copy, so Add and Remove in TablePaymentTemplate work on it
        /// directly.
        /// </summary>
        public List<PaymentTemplate> ListPaymentTemplate {
            get { return listPaymentTemplate; }
        }

        private SinglePaymentTemplateList() : base (true)
        {

        }

        public static SinglePaymentTemplateList Instance
        {
            get
            {
                if ( instance == null )
                {
                    lock ( syncRoot )
                    {
                        if ( instance == null )
                            instance = new SinglePaymentTemplateList();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The list is rebuilt from scratch on each call, so references taken from
        /// ListPaymentTemplate earlier keep pointing at the old list.
        /// </summary>
        internal override void ConvertToChild()
        {
            listPaymentTemplate = new List<PaymentTemplate>();
            PaymentTemplate paymentTemplate;
            foreach ( StoreableEntity se in entityList )
            {
                // Each record is loaded again by its ID as a PaymentTemplate.
                paymentTemplate = new PaymentTemplate( se.EntityID );
                listPaymentTemplate.Add( paymentTemplate );
            }
        }

        /// <summary>
        /// Nalezení záznamu podle ID.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public PaymentTemplate this[int id] {
            get {
                foreach ( PaymentTemplate paymentTemplate in listPaymentTemplate ) {
                    if ( id == paymentTemplate.EntityID ) {
                        return paymentTemplate;
                    }
                }
                return null;
            }
            // The element with a matching ID is replaced. Nothing is added when the ID is
            // missing.
            set {
                // i tracks the foreach position so the match can be replaced by index. The break
                // is needed because setting an element changes the list's version, and the next
                // step of the enumeration would then throw.
                int i = 0;
                foreach ( PaymentTemplate paymentTemplate in listPaymentTemplate ) {
                    if ( id == paymentTemplate.EntityID ) {
                        listPaymentTemplate[i] = value;
                        break;
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Compares each TemplateSourceId with the formular's EntityID. The result is a new list in
        /// shared-list order, empty when nothing matches, and a null frm throws as soon as the list
        /// has an element.
        /// </summary>
        internal List<PaymentTemplate> getPaymentTemplateListByFormular( FormularType frm )
        {
           
            List<PaymentTemplate> rtn = new List<PaymentTemplate>();
            foreach (PaymentTemplate s in ListPaymentTemplate)
            {
                if (s.TemplateSourceId == frm.EntityID)
                {
                    rtn.Add(s);
                }
            }

            return rtn;
        }

        public override void FillRows(DataGridViewRowCollection rows)
        {
            rows.Clear();
            foreach (PaymentTemplate paymentTemplate in listPaymentTemplate)
            {
                // TemplateSourceId is the formular's ID, looked up in the formular list.
                String[] row = { paymentTemplate.EntityID + "", SingleFormularTypeList.Instance[paymentTemplate.TemplateSourceId].Description, paymentTemplate.Description, paymentTemplate.Price+"", paymentTemplate.Dph+"" };
                rows.Add(row);
            }
        }

        public override void DeleteForein(string columnName, int value)
        {
            // Deleting by foreign key is not supported for templates.
            throw new NotSupportedException();
        }

    }

    /// <summary>
    /// Grid adapter for payment templates: it supplies the column layout and forwards lookup, add
    /// and remove to the shared list.
    /// </summary>
    public class TablePaymentTemplate : TableProvider
    {

        public override DataGridViewColumn[] Columns()
        {
            // The order and number of columns must match the row arrays built in FillRows.
            DataGridViewColumn[] res = new DataGridViewColumn[5];
            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = "Id";
            column.Name = "Id";
            column.HeaderText = "Id";
            column.Width = 30;
            res[0] = column;

            DataGridViewColumn column1 = new DataGridViewTextBoxColumn();
            // The Name and DataPropertyName of this column are PaymentTemplate, but FillRows puts
            // the formular's description in this cell.
            column1.DataPropertyName = "PaymentTemplate";
            column1.Name = "PaymentTemplate";
            column1.HeaderText = "Formulář";
            column1.Width = 100;
            res[1] = column1;

            DataGridViewColumn column2 = new DataGridViewTextBoxColumn();
            column2.DataPropertyName = "Description";
            column2.Name = "Description";
            column2.HeaderText = "Popis";
            column2.Width = 200;
            res[2] = column2;

            DataGridViewColumn column3 = new DataGridViewTextBoxColumn();
            column3.DataPropertyName = "Price";
            column3.Name = "Price";
            column3.HeaderText = "Cena";
            column3.Width = 80;
            res[3] = column3;

            DataGridViewColumn column4 = new DataGridViewTextBoxColumn();
            column4.DataPropertyName = "Dph";
            column4.Name = "Dph";
            column4.HeaderText = "Dph";
            column4.Width = 80;
            res[4] = column4;

            return res;

        }

        public override void FillRows(DataGridViewRowCollection rows)
        {
            SinglePaymentTemplateList.Instance.FillRows(rows);
        }

        /// <summary>
        /// Returns null when no template has that ID.
        /// </summary>
        public override StoreableEntity getEntity(int id)
        {
            return SinglePaymentTemplateList.Instance[id];
        }

        /// <summary>
        /// The cast throws InvalidCastException for any other entity type. This method only adds
        /// the entity to the in-memory list and saves nothing.
        /// </summary>
        public override void Add(StoreableEntity s)
        {
            SinglePaymentTemplateList.Instance.ListPaymentTemplate.Add((PaymentTemplate)s);
        }

        /// <summary>
        /// Only the in-memory list is changed here. The empty string means there is no error
        /// message.
        /// </summary>
        public override string Remove(StoreableEntity s)
        {
            // Remove does nothing when the template is not in the list, and the result is still
            // the empty string.
            SinglePaymentTemplateList.Instance.ListPaymentTemplate.Remove((PaymentTemplate)s);
            return "";
        }

        public override StoreableEntity createEntity()
        {
            // Returns a fresh PaymentTemplate from the parameterless constructor. It joins the
            // shared list only through Add.
            return new PaymentTemplate();
        }

        /// <summary>
        /// Templates have no ordering, so moving one returns null.
        /// </summary>
        public override StoreableEntity Up(StoreableEntity s)
        {
            return null;
        }

        /// <summary>
        /// Returns null for the same reason as Up.
        /// </summary>
        public override StoreableEntity Down(StoreableEntity s)
        {
            return null;
        }
    }
}
