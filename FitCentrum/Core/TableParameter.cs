/*
 * Provides the grid view of the shared parameter list: it defines four text columns, and it fills
 * rows, looks up, adds, removes and creates entities through the single SingleParameterList
 * instance. Every change therefore lands in the same list that later FillRows calls read.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FitCentrum.Core
{
    public class TableParameter : TableProvider 
    {
        public override DataGridViewColumn[] Columns()
        {
            // Each column's position in the array sets its display order. DataPropertyName names
            // the source property a column reads when the grid is data-bound, and Name is the key
            // used to address cells.
            DataGridViewColumn[] cols = new DataGridViewColumn[4];
		
		DataGridViewColumn idColumn = new DataGridViewTextBoxColumn();
		idColumn.DataPropertyName = "Id";
		idColumn.Name = "Id";
		idColumn.HeaderText = "Id";
		idColumn.Width = 30;
		cols[0] = idColumn;
		
		DataGridViewColumn nameColumn = new DataGridViewTextBoxColumn();
		nameColumn.DataPropertyName = "valueName";
		nameColumn.Name = "valueName";
		nameColumn.HeaderText = "Název";
		nameColumn.Width = 100;
		cols[1] = nameColumn;
		
		DataGridViewColumn descriptionColumn = new DataGridViewTextBoxColumn();
		descriptionColumn.DataPropertyName = "valueDescription";
		descriptionColumn.Name = "valueDescription";
		descriptionColumn.HeaderText = "Popis";
		descriptionColumn.Width = 200;
		cols[2] = descriptionColumn;
		
		DataGridViewColumn valueColumn = new DataGridViewTextBoxColumn();
		valueColumn.DataPropertyName = "Value";
		valueColumn.Name = "Value";
		valueColumn.HeaderText = "Hodnota";
		valueColumn.Width = 280;
		cols[3] = valueColumn;
		
		return cols;
        }

        public override void FillRows(DataGridViewRowCollection rows)
        {
            SingleParameterList.Instance.FillRows(rows);
        }

        public override StoreableEntity getEntity(int id)
        {
            return SingleParameterList.Instance[id];
        }

        /// <summary>
        /// The cast throws InvalidCastException when the entity passed in is not a Parameter.
        /// </summary>
        public override void Add(StoreableEntity s)
        {
            SingleParameterList.Instance.ListParameter.Add((Parameter)s);
        }

        /// <summary>
        /// Returns an empty string in every case, after removing the entity from the shared list.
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
        /// Up and Down both return null.
        /// </summary>
        public override StoreableEntity Up(StoreableEntity s)
        {
            return null;
        }

        public override StoreableEntity Down(StoreableEntity s)
        {
            return null;
        }
    }
}
