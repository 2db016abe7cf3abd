/*
 * Persistable food item mapped to the Food table. Each property setter stores the value and sets
 * IsChanged, so the entity is marked as needing a save. CompareTo sorts items by RowOrder, and
 * ToString produces a short two-column line of first word and price.
 */
using System;
using Scimore.Data;
using System.Data;

namespace FitCentrum.Core
{
  [DBTable("Food", "")]
  public class Food : StoreableEntity, IComparable
  {
    private string name;
    private string description;
    private int rowOrder;
    private double price;

    [DBColumn("name", DbType.String, true, false)]
    public string Name
    {
      get { return name; }
      set
      {
        name = value;
        IsChanged = true;
      }
    }

    [DBColumn("description", DbType.String, true, false)]
    public string Description
    {
      get { return description; }
      set
      {
        description = value;
        IsChanged = true;
      }
    }

    [DBColumn("rowOrder", DbType.Int32, true, false)]
    public int RowOrder
    {
      get { return rowOrder; }
      set
      {
        rowOrder = value;
        IsChanged = true;
      }
    }

    [DBColumn("price", DbType.Double, true, false)]
    public double Price
    {
      get { return price; }
      set
      {
        price = value;
        IsChanged = true;
      }
    }

    public Food()
      : base()
    {
    }

    public Food(int entityID)
      : base(entityID)
    {
    }


    public override string ToString()
    {
      // Split(null, 10) splits on whitespace into at most ten pieces and keeps only the first
      // word. That word is left-aligned in ten characters and the price right-aligned in six,
      // joined by a tilde; for example "Protein shake" at 45 gives "Protein   ~    45". A null
      // Name throws.
      return string.Format("{0, -10}~{1, 6}", this.Name.Split(null, 10)[0], this.price);
    }

    #region IComparable Members

    public int CompareTo(object obj)
    {
      // The cast throws when obj is not a Food. Ordering looks only at rowOrder, so two items with
      // equal orders compare as 0.
      Food other = (Food)obj;
      return this.rowOrder.CompareTo(other.rowOrder);
    }

    #endregion
  }
}
