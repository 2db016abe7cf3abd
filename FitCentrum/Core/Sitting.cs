/*
 * Defines the Sitting entity, which is ordered by RowOrder and has a button with an optional image
 * and colour. Every setter marks the entity as changed. ButtonImage converts between the stored
 * bytes and an Image. AddFood saves one SittingFood record per unit and appends each to the shared
 * SittingFood list, and UcetCelkem adds up food prices from that same list filtered to this
 * sitting.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using FitCentrum.Store;
using System.IO;

namespace FitCentrum.Core
{
    [DBTable("Sitting")]
    public class Sitting : StoreableEntity, IComparable
    {
        private string name;

        [DBColumn("name", System.Data.DbType.String)]
        public string Name
        {
            get { return name; }
            set { name = value; IsChanged = true; }
        }

        private string description;

        [DBColumn("description", System.Data.DbType.String)]
        public string Description
        {
            get { return description; }
            set { description = value; IsChanged = true; }
        }
        private int rowOrder;

        [DBColumn("rowOrder", System.Data.DbType.Int32)]
        public int RowOrder
        {
            get { return rowOrder; }
            set { rowOrder = value; IsChanged = true; }
        }

        /// <summary>
        /// The raw bytes that are saved to the database; ButtonImage encodes and decodes them.
        /// </summary>
        private byte[] buttonImage;

        [DBColumn("buttonImage", System.Data.DbType.Binary)]
        public byte[] ButtonImageBin
        {
            get { return buttonImage; }
            set { buttonImage = value; IsChanged = true; }
        }

        /// <summary>
        /// Decodes the bytes on every read, so each call returns a new Image. Bytes that cannot be
        /// decoded give null instead of an exception.
        /// </summary>
        public Image ButtonImage
        {
            get
            {
                Image myImage;
                if (buttonImage != null)
                {
                    try
                    {
                        MemoryStream ms = new MemoryStream(buttonImage);
                        myImage = Image.FromStream(ms);
                    }
                    catch
                    {
                        myImage = null;
                    }
                }
                else
                {
                    return null;
                }
                return (myImage);
            }
            set
            {
                if (value != null)
                {

                    MemoryStream ms = new MemoryStream();
                    // Always re-encodes as JPEG whatever the source format, so transparency is
                    // lost and every assignment compresses the image again.
                    value.Save(ms, ImageFormat.Jpeg);
                    buttonImage = ms.ToArray();
                }
                else
                {
                    buttonImage = null;
                }
                // Set for both an image and null, so clearing the image also counts as a change.
                IsChanged = true;
            }
        }


        private int buttonColor;

        [DBColumn("buttonColor", System.Data.DbType.Int32)]
        public int ButtonColor
        {
            get { return buttonColor; }
            set { buttonColor = value; IsChanged = true; }
        }

        private bool buttonPictureEnabled;

        [DBColumn("buttonPictureEnabled", System.Data.DbType.Boolean)]
        public bool ButtonPictureEnabled
        {
            get { return buttonPictureEnabled; }
            set { buttonPictureEnabled = value; IsChanged = true; }
        }


        #region constructors

        public Sitting() { }
        public Sitting(int entityID) : base(entityID) { }

        public override string ToString()
        {
            return Name;
        }

        #endregion

         #region IComparable Members

        /// <summary>
        /// Compares only RowOrder, so sittings with equal RowOrder compare as 0. A non-Sitting
        /// argument throws InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        public int CompareTo(object obj)
        {
            Sitting p = (Sitting)obj;
            return this.rowOrder.CompareTo(p.rowOrder);
        }


        /// <summary>
        /// A null food adds nothing. The int counter runs while it is below the decimal count, so
        /// 2.5 gives 3 records, and 0 or a negative count gives none.
        /// </summary>
        internal void AddFood(Food activeFood, decimal foodCount)
        {
            if (activeFood == null)
                return;

            for (int i = 0; i < foodCount; i++)
            {
                SittingFood sf = new SittingFood();
                sf.SittingID = this.EntityID;
                sf.FoodID = activeFood.EntityID;

                // Each record is saved before it is added to the shared list, so the database and
                // the in-memory list stay in step one unit at a time.
                sf.saveEntity();

                SingleSittingFoodList.Instance.ListSittingFood.Add(sf);
            }

        }

        #endregion

        /// <summary>
        /// Adds up Food.Price for every SittingFood of this sitting, so a food added three times
        /// counts three times; a sitting with no food gives 0.
        /// </summary>
        public double UcetCelkem
        {
            get
            {
                double result = 0;

                foreach(SittingFood sittFood in SingleSittingFoodList.Instance.FiltrBySitting(this))
                {
                    result += sittFood.Food.Price;
                }
                return result;
            }
        }
    }
}
