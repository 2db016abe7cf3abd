using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FitCentrum.Core
{
    /// <summary>
    /// Represents an Activity
    /// </summary>
    [DBTable("Activity", "")]
    public class Activity : StoreableEntity, IComparable
    {
        /// <summary>
        /// The description of the activity
        /// </summary>
        private string description;
        /// <summary>
        /// Specifies whether the activity has a discount
        /// </summary>
        private bool isDiscountApplicable;
        /// <summary>
        /// The name of the activity
        /// </summary>
        private string name;
        /// <summary>
        /// A note about the activity
        /// </summary>
        private string note;
        /// <summary>
        /// The unordered list of the the time ranges of the activity, unordered
        /// </summary>
        private List<FitCentrum.Core.ActivityTimeRange> activityTimeRange;
        /// <summary>
        /// The list of discounts
        /// </summary>
        private List<ActivityDiscount> activityDiscount;
        /// <summary>
        /// The form type
        /// </summary>
        private FormularType formularType;
        /// <summary>
        /// The id of the form type
        /// </summary>
        private int formularTypeId;
        /// <summary>
        /// The image displayed on the button
        /// </summary>
        private byte[] buttonImage;
        /// <summary>
        /// The color of the button
        /// </summary>
        private int buttonColor;
        /// <summary>
        /// Whether the picture is enabled
        /// </summary>
        private Fenrarel.Windows.Forms.TyleStyle buttonPictureEnabled;
        /// <summary>
        /// The order in which the activities are displayed
        /// </summary>
        private int rowOrder;
        /// <summary>
        /// Whether hte activity is enbled
        /// </summary>
        private bool activityEnabled;
        /// <summary>
        /// The description, stored in the database
        /// </summary>
        [DBColumn("description", DbType.String, true, false)]
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
                // Every setter marks the entity as changed, so even assigning the same value flags
                // it for saving.
                IsChanged = true;
            }
        }
        /// <summary>
        /// Indicates whether the discount is applicable, stored in the database
        /// </summary>
        [DBColumn("isDiscountApplicable", DbType.Boolean, true, false)]
        public bool IsDiscountApplicable
        {
            get
            {
                return isDiscountApplicable;
            }
            set
            {
                isDiscountApplicable = value;
                IsChanged = true;
            }
        }
        /// <summary>
        /// The name of the activity, stored in the database
        /// </summary>
        [DBColumn("name", DbType.String, true, false)]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
                IsChanged = true;
            }
        }
        /// <summary>
        /// A note about the activity, stored in the database
        /// </summary>
        [DBColumn("note", DbType.String, true, false)]
        public string Note
        {
            get
            {
                return note;
            }
            set
            {
                note = value;
                IsChanged = true;
            }
        }
        /// <summary>
        /// The id of the form type
        /// </summary>
        [DBColumn("formularType", DbType.Int32, true, false)]
        public int FormularTypeId
        {
            get { return formularTypeId; }
            set { formularTypeId = value; IsChanged = true; }
        }
        /// <summary>
        /// The image displayed on the button, stored in the database
        /// </summary>
        [DBColumn("buttonImage", DbType.Binary, true, false)]
        public byte[] ButtonImageBin
        {
            get
            {
                return buttonImage;
            }
            set
            {
                buttonImage = value;
                IsChanged = true;
            }
        }
        /// <summary>
        /// The image displayed on the button
        /// </summary>
        public Image ButtonImage
        {
            get
            {
                // No stored image yields null rather than an exception.
                if(buttonImage==null) return null;
                MemoryStream memoryStream;
                // Undecodable bytes are swallowed and reported as no image; the stream is left
                // open because the returned Image may still read from it.
                try
                {
                    memoryStream = new MemoryStream(buttonImage);
                    return Image.FromStream(memoryStream);
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                // The image is always re-encoded as JPEG, so transparency and the original format
                // are lost on every assignment.
                if (value != null)
                {
                    MemoryStream memoryStream = new MemoryStream();
                    value.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                    buttonImage = memoryStream.ToArray();
                }
                else
                {
                    buttonImage = null;
                }
                // Setting null also counts as a change, clearing the stored column.
                IsChanged = true;
            }
        }
        /// <summary>
        /// The color of the button, stored in the database
        /// </summary>
        [DBColumn("buttonColor", DbType.Int32, true, false)]
        public int ButtonColor
        {
            get
            {
                return buttonColor;
            }
            set
            {
                buttonColor = value;
                IsChanged = true;
            }
        }
        /// <summary>
        /// Whether the picture is enabled, stored in the database
        /// </summary>
        [DBColumn("buttonPictureEnabled", DbType.Int32, true, false)]
        public Fenrarel.Windows.Forms.TyleStyle ButtonPictureEnabled
        {
            // The tile style is stored as an Int32 column, so its underlying numeric value is what
            // persists.
            get { return buttonPictureEnabled; }
            set { buttonPictureEnabled = value; IsChanged = true; }
        }
        /// <summary>
        /// The order in which the activities are displayed, stored in the database
        /// </summary>
        [DBColumn("rowOrder", DbType.Int32, true, false)]
        public int RowOrder
        {
            get
            {
                return rowOrder;
            }
            set
            {
                rowOrder = value;
                IsChanged = true;
            }
        }
        /// <summary>
        /// Indicates whether the activity is enabled, stored in the database
        /// </summary>
        [DBColumn("activityEnabled", DbType.Boolean, true, false)]
        public bool ActivityEnabled
        {
            get
            {
                return activityEnabled;
            }
            set
            {
                activityEnabled = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// The list of the time ranges for the activity, unordered
        /// </summary>
        public List<ActivityTimeRange> ActivityTimeRange
        {
            get
            {
                if (activityTimeRange == null)
                {
                    // Loaded lazily on first access from the shared time range list and then
                    // cached on this instance.
                    activityTimeRange =SingleActivityTimeRangeList.Instance.FiltrByActivity(this);
                }
                return activityTimeRange;
            }
            set
            {
                // The assigned value is ignored; any assignment only drops the cache so the next
                // read reloads from the shared list.
                activityTimeRange = null;
            }
        }
        /// <summary>
        /// The list of the discounts
        /// </summary>
        public List<ActivityDiscount> ActivityDiscount
        {
            get
            {
                if (activityDiscount == null)
                {
                    // Loaded lazily on first access from the shared discount list and cached
                    // afterwards.
                    activityDiscount = SingleActivityDiscountList.Instance.getActivityDiscountListByActivity(this);
                }
                return activityDiscount;
            }
            set
            {
                // The assigned value is ignored; assignment only clears the cache to force a
                // reload.
                activityDiscount = null;
            }
        }
        /// <summary>
        /// Returns the form type
        /// </summary>
        public FormularType FormularType
        {
            get
            {
                if (formularType == null)
                {
                    // Resolved lazily from the id; a later change to FormularTypeId alone does not
                    // refresh this cached object.
                    formularType = SingleFormularTypeList.Instance[formularTypeId];
                }
                return formularType;
            }
            set
            {
                // Assigning null throws here, because the id is read from the new value.
                formularType = value;
                formularTypeId = formularType.EntityID;
                IsChanged = true;
            }
        }
        /// <summary>
        /// Initializes a new instance of the Activity class
        /// </summary>
        public Activity()
            : base()
        { }
        /// <summary>
        /// Initializes a new instance of the Activity class, for the given ID
        /// </summary>
        /// <param name="entityID">The ID of the activity</param>
        public Activity(int entityID)
            : base(entityID)
        { }
        /// <summary>
        /// Returns the name of the activity
        /// </summary>
        /// <returns>The name of the activity</returns>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Finds the time range of this activity containing the given time
        /// </summary>
        /// <param name="time">The time</param>
        /// <returns>The time range containing the given time</returns>
        public FitCentrum.Core.ActivityTimeRange findActivityTimeRange(TimeSpan time)
        {
            // The ranges are unordered, so if ranges overlap the first match in list order wins;
            // null means no range contains the time.
            foreach (FitCentrum.Core.ActivityTimeRange atr in ActivityTimeRange)
            {
                if (atr.inRange(time)) return atr;
            }
            return null;
        }

        internal void RemoveDiscount(ActivityDiscount ad)
        {
            // The discount is removed from both this activity's cached list and the shared list so
            // the two stay consistent.
            ActivityDiscount.Remove(ad);
            SingleActivityDiscountList.Instance.ListActivityDiscount.Remove(ad);
        }

        internal void AddDiscount(ActivityDiscount ad)
        {
            // Added to the shared list as well as the cached one; reading ActivityDiscount may
            // first load the cache from the shared list, so this order matters.
            SingleActivityDiscountList.Instance.ListActivityDiscount.Add(ad);
            ActivityDiscount.Add(ad);
        }

        /// <summary>
        /// Activities sort by display order only; obj must be an Activity or the cast throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            Activity act = (Activity)obj;
            return rowOrder.CompareTo(act.rowOrder);
        }
    }
}
