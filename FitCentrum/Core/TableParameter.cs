using System.Collections.Generic;
using System.Windows.Forms;

namespace FitCentrum.Core
{
    /// <summary>
    /// Grid adapter for the shared parameter list: every read and write goes to
    /// SingleParameterList.Instance, so all tables built from this class see the same data.
    /// </summary>
    public class TableParameter : TableProvider 
    {
        public override DataGridViewColumn[] Columns()
        {
            // Column order here is the grid's display order; DataPropertyName must match the
            // property names on Parameter for data binding.
            DataGridViewColumn[] cols = new DataGridViewColumn[4];
		
		DataGridViewColumn datagridviewcolumn0 = new DataGridViewTextBoxColumn();
		datagridviewcolumn0.DataPropertyName = "Id";
		datagridviewcolumn0.Name = "Id";
		datagridviewcolumn0.HeaderText = "Id";
		datagridviewcolumn0.Width = 30;
		cols[0] = datagridviewcolumn0;
		
		DataGridViewColumn datagridviewcolumn = new DataGridViewTextBoxColumn();
		datagridviewcolumn.DataPropertyName = "valueName";
		datagridviewcolumn.Name = "valueName";
		datagridviewcolumn.HeaderText = "Název";
		datagridviewcolumn.Width = 100;
		cols[1] = datagridviewcolumn;
		
		DataGridViewColumn datagridviewcolumn1 = new DataGridViewTextBoxColumn();
		datagridviewcolumn1.DataPropertyName = "valueDescription";
		datagridviewcolumn1.Name = "valueDescription";
		datagridviewcolumn1.HeaderText = "Popis";
		datagridviewcolumn1.Width = 200;
		cols[2] = datagridviewcolumn1;
		
		DataGridViewColumn datagridviewcolumn2 = new DataGridViewTextBoxColumn();
		datagridviewcolumn2.DataPropertyName = "Value";
		datagridviewcolumn2.Name = "Value";
		datagridviewcolumn2.HeaderText = "Hodnota";
		datagridviewcolumn2.Width = 280;
		cols[3] = datagridviewcolumn2;
		
		return cols;
        }

        public override void FillRows(DataGridViewRowCollection rows)
        {
            SingleParameterList.Instance.FillRows(rows);
        }

        /// <summary>
        /// Looks up by the id shown in the Id column, through the list's indexer.
        /// </summary>
        public override StoreableEntity getEntity(int id)
        {
            return SingleParameterList.Instance[id];
        }

        public override void Add(StoreableEntity s)
        {
            SingleParameterList.Instance.ListParameter.Add((Parameter)s);
        }

        /// <summary>
        /// Always returns an empty string, even when the parameter was not in the list.
        /// </summary>
        public override string Remove(StoreableEntity s)
        {
            SingleParameterList.Instance.ListParameter.Remove((Parameter)s);
            return "";
        }

        public override StoreableEntity createEntity()
        {
            return new Parameter();
        }

        /// <summary>
        /// Returns null because moving a parameter up is not supported.
        /// </summary>
        public override StoreableEntity Up(StoreableEntity s)
        {
            return null;
        }

        /// <summary>
        /// Returns null because moving a parameter down is not supported.
        /// </summary>
        public override StoreableEntity Down(StoreableEntity s)
        {
            return null;
        }
    }
}
