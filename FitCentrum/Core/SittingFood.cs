/*
 * Maps one SittingFood record, which links a sitting to a food by their IDs, and each setter sets
 * IsChanged.
 */
using System;
using System.Data;

namespace FitCentrum.Core
{
    /// <summary>
    /// One unit of a food on the bill of a sitting.
    /// </summary>
    [DBTable("SittingFood", "")]
    public class SittingFood : StoreableEntity
    {
        private int sittingID;
        private int foodID;

        [DBColumn("sittingID", DbType.Int32, true, false)]
        public int SittingID
        {
            get { return sittingID; }
            set { sittingID = value; IsChanged = true; }
        }

        [DBColumn("foodID", DbType.Int32, true, false)]
        public int FoodID
        {
            get { return foodID; }
            set { foodID = value; IsChanged = true; }
        }

        /// <summary>
        /// The food is read from the shared food list on every access rather than stored here, so
        /// changing FoodID changes what this returns.
        /// </summary>
        public Food Food
        {
            get { return SingleFoodList.Instance[FoodID]; }
        }

        public SittingFood() : base() { }

        public SittingFood(int entityID) : base(entityID) { }
    }
}
