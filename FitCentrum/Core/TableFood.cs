using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FitCentrum.Core;

namespace FitCentrum.Core
{
    /// <summary>
	/// The provider for the table of food items
	/// </summary>
    public class TableFood : TableProvider
	{
		/// <summary>
		/// Returns the columns of the food items
		/// </summary>
		/// <returns>The list of columns in the table</returns>
		public override DataGridViewColumn[] Columns()
		{
			DataGridViewColumn[] columns = new DataGridViewColumn[5];

			DataGridViewColumn textColumn = new DataGridViewTextBoxColumn();
			textColumn.DataPropertyName = "Id";
			textColumn.Name = "Id";
			textColumn.HeaderText = "Id";
			textColumn.Width = 30;
			columns[0] = textColumn;

			textColumn = new DataGridViewTextBoxColumn();
			textColumn.DataPropertyName = "rowOrder";
			textColumn.Name = "rowOrder";
			textColumn.HeaderText = "Pořadí";
			textColumn.Width = 30;
			columns[1] = textColumn;

			textColumn = new DataGridViewTextBoxColumn();
			textColumn.DataPropertyName = "Name";
			textColumn.Name = "Name";
			textColumn.HeaderText = "Název";
			textColumn.Width = 100;
			columns[2] = textColumn;

			textColumn = new DataGridViewTextBoxColumn();
			textColumn.DataPropertyName = "Price";
			textColumn.Name = "Price";
			textColumn.HeaderText = "Cena";
			textColumn.Width = 50;
			textColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			columns[3] = textColumn;

			textColumn = new DataGridViewTextBoxColumn();
			textColumn.DataPropertyName = "Description";
			textColumn.Name = "Description";
			textColumn.HeaderText = "Popis";
			textColumn.Width = 200;
			columns[4] = textColumn;
			
			return columns;
		}

		/// <summary>
		/// Fills the rows of the data grid view
		/// </summary>
		/// <param name="rows">The rows from the view</param>
		public override void FillRows(DataGridViewRowCollection rows)
		{
			SingleFoodList.Instance.FillRows(rows);
		}
		/// <summary>
		/// Returns an entity for a given id
		/// </summary>
		/// <param name="id">The id</param>
		/// <returns>An instance of the coresponding entity</returns>
		public override StoreableEntity getEntity(int id)
		{
            return SingleFoodList.Instance[id];
		}
		/// <summary>
		/// Adds a new instance
		/// </summary>
		/// <param name="s">The StoreableEntity to add</param>
		public override void Add(StoreableEntity s)
		{
            Food orderItem = (Food)s;

            // The last item holds the highest order because the list is kept sorted, so a new item
            // goes after it; an empty list starts at zero.
            if (SingleFoodList.Instance.ListFood.Count != 0)
            {
                Food f = SingleFoodList.Instance.ListFood[SingleFoodList.Instance.ListFood.Count - 1];
                orderItem.RowOrder = f.RowOrder + 1;
            }
            else
                orderItem.RowOrder = 0;
            // Only the in-memory list changes here; nothing is saved at this point.
            SingleFoodList.Instance.ListFood.Add(orderItem);

		}
		/// <summary>
		/// Removes an instance from the list
		/// </summary>
		/// <param name="s">The StoreableEnetityto remove</param>
		/// <returns>An empty string</returns>
		public override string Remove(StoreableEntity s)
		{
            // Removing leaves a gap in the order numbers; the remaining items keep their values.
            SingleFoodList.Instance.ListFood.Remove((Food)s);
			return "";
		}
		/// <summary>
		/// Creates an instance of the corresponding entity
		/// </summary>
		/// <returns>The instance of the entity</returns>
		public override StoreableEntity createEntity()
		{
			return new Food();
		}

        public override StoreableEntity Up(StoreableEntity s)
        {
            Food orderItem = (Food)s;
            int i = SingleFoodList.Instance.ListFood.IndexOf(orderItem);
            // The first item cannot move up; null tells the caller nothing moved.
            if (i > 0)
            {
                Food ofup = SingleFoodList.Instance.ListFood[i - 1];
                // Swapping the two order values, then re-sorting, moves the item one place while
                // keeping every other number unchanged.
                int s1 = orderItem.RowOrder;
                orderItem.RowOrder = ofup.RowOrder;
                ofup.RowOrder = s1;
                SingleFoodList.Instance.ListFood.Sort();
                // The neighbour is returned because its order value changed as well.
                return ofup;
            }
            return null;
        }

        public override StoreableEntity Down(StoreableEntity s)
        {
            Food orderItem = (Food)s;
            int i = SingleFoodList.Instance.ListFood.IndexOf(orderItem);
            // The last item cannot move down, so null is returned.
            if (i < SingleFoodList.Instance.ListFood.Count - 1)
            {
                Food ofdown = SingleFoodList.Instance.ListFood[i + 1];
                int s1 = orderItem.RowOrder;
                orderItem.RowOrder = ofdown.RowOrder;
                ofdown.RowOrder = s1;
                SingleFoodList.Instance.ListFood.Sort();
                return ofdown;
            }
            return null;
        }
    }
}
