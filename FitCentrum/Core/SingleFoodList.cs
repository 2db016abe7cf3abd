using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Fenrarel.Windows.Forms;

namespace FitCentrum.Core
{
    /// <summary>
	/// Represents a list of food items. this is a singleton class
	/// </summary>
    [DBTable("Food", "")]
    public sealed class SingleFoodList : StoreableEntityList, ITileArray
	{
        /// <summary>
		/// The singleton instance
		/// </summary>
		static volatile SingleFoodList instance;
        /// <summary>
        /// The generic list of food items
        /// </summary>
        List<Food> listFood;
        /// <summary>
        /// Returns the list of food items
        /// </summary>
        public List<Food> ListFood
        {
            get { return listFood; }
        }
		/// <summary>
        /// Initializes a new instance of the SingleFoodList class
		/// </summary>
        private SingleFoodList()
            : base(true)
        {
        }
        /// <summary>
		/// Returns the singleton instance
		/// </summary>
        /// <returns>Thereturns the singleton instance</returns>
		public static SingleFoodList Instance
		{
			get
			{
				// Double-checked locking; the volatile field keeps other threads from seeing a
				// partly built instance.
				if (instance == null)
				{
					lock (syncRoot)
					{
						if (instance == null) instance = new SingleFoodList();
					}
				}
				return instance;
			}
		}

		/// <summary>
        /// Converts the generic collection to a list of Food
		/// </summary>
		internal override void ConvertToChild()
		{
            // Rebuilds the typed list from scratch, creating a Food for each loaded entity's id,
            // so earlier Food references no longer belong to the list.
            listFood = new List<Food>();
			
			foreach (StoreableEntity se in entityList)
			{
                Food orderItem = new Food(se.EntityID);
                listFood.Add(orderItem);
			}
            // Sorting by Food's own comparison keeps list position in step with display order,
            // which Up, Down and Add rely on.
            listFood.Sort();
		}

		/// <summary>
        /// Return an item from the ListFood, for a specific ID
		/// </summary>
        /// <param name="id">The ID of the Food to return</param>
		/// <returns>The food item with the ID</returns>
        public Food this[int id]
		{
            
			get {
                // Linear search; null when no item has that id.
                foreach (Food orderItem in listFood)
                {
                    if (id == orderItem.EntityID) return orderItem;
                }
                return null;
                
			}
		}

		/// <summary>
		/// Fills the rows of a data grid view
		/// </summary>
		/// <param name="rows">The rows of a data grid view</param>
        public override void FillRows(DataGridViewRowCollection rows)
        {
            rows.Clear();
			foreach (Food orderItem in ListFood)
			{
                // Column order must match the five columns built by TableFood.Columns.
                string[] row = new string[] { orderItem.EntityID.ToString(), orderItem.RowOrder.ToString(), orderItem.Name, orderItem.Price.ToString(), orderItem.Description };
				rows.Add(row);
			}
		}

        public override void DeleteForein(string columnName, int value)
        {
            throw new NotSupportedException();
        }

        public int Count()
        {
            return ListFood.Count;
        }

        public TileInfo TileInfo(int index)
        {
            TileInfo ti = new TileInfo();
            // Throws for an index outside the list; callers should stay below Count().
            ti.Text = listFood[index].Name;
            return ti;
        }

        /// <summary>
        /// The lock object for the singleton creation
        /// </summary>
        private static object syncRoot = new object();
    }
}
