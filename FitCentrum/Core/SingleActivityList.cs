/*
 * Holds the one shared list of activities from the Activity table and serves them to a tile panel
 * as its ITileArray. The base list loads the records, and ConvertToChild turns each one into an
 * Activity by its ID and sorts them. The indexers look up by ID or by name and return null when
 * nothing matches. Count and TileInfo both read ListEnabledActivity, so tile indexes count only
 * enabled activities.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Fenrarel.Windows.Forms;

namespace FitCentrum.Core
{
    /// <summary>
    /// Singleton of all activities, kept in RowOrder; the enabled ones serve the activity tiles.
    /// </summary>
    [DBTable("Activity", "")]
    public sealed class SingleActivityList : StoreableEntityList, ITileArray
    {
        private static volatile SingleActivityList instance;
        private static object syncRoot = new Object();
        private List<Activity> listActivity;

        public List<Activity> ListActivity
        {
            get { return listActivity; }
        }

        /// <summary>
        /// The activities offered for sale, in the order of their tiles.
        /// </summary>
        public List<Activity> ListEnabledActivity
        {
            // FindAll builds a new list on every read, so Count and each TileInfo call run the
            // filter again.
            get { return listActivity.FindAll(a => a.ActivityEnabled); }
        }

        private SingleActivityList() : base(true) { }

        public static SingleActivityList Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SingleActivityList();
                    }
                }
                return instance;
            }
        }

        internal override void ConvertToChild()
        {
            listActivity = new List<Activity>();
            foreach (StoreableEntity s in entityList)
            {
                listActivity.Add(new Activity(s.EntityID));
            }
            // Sort relies on the comparison Activity defines for itself. List.Sort throws
            // InvalidOperationException when the element type has none.
            listActivity.Sort();
        }

        public Activity this[int id]
        {
            get
            {
                foreach (Activity activity in listActivity)
                {
                    if (id == activity.EntityID)
                        return activity;
                }
                return null;
            }
        }

        public Activity this[string name]
        {
            get
            {
                foreach (Activity activity in listActivity)
                {
                    if (name == activity.Name)
                        return activity;
                }
                return null;
            }
        }

        public override void DeleteForein(string columnName, int value)
        {
        }

        public int Count()
        {
            return ListEnabledActivity.Count;
        }

        public TileInfo TileInfo(int index)
        {
            // The index counts only enabled activities. With A enabled, B disabled and C enabled,
            // index 1 is C. An index at or past Count throws.
            Activity activity = ListEnabledActivity[index];
            TileInfo ti = new TileInfo();
            ti.Text = activity.Name;
            ti.Image = activity.ButtonImage;
            // ButtonColor is a packed ARGB integer, so its alpha byte carries into the tile colour
            // as well.
            ti.Color = Color.FromArgb(activity.ButtonColor);
            ti.TyleStyle = activity.ButtonPictureEnabled;
            return ti;
        }
    }
}
