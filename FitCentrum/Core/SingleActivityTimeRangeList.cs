/*
 * Keeps one process-wide, sorted cache of all ActivityTimeRange rows, built on the first read of
 * Instance. The base constructor runs loadList, which fills the untyped entityList and then calls
 * ConvertToChild to build the typed list. Lookup by ID, filtering by activity and cascading
 * deletes all scan that list, and other classes add to and remove from ListActivityTimeRange
 * directly, so it is shared mutable state.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace FitCentrum.Core
{
    [DBTable("ActivityTimeRange", "")]
    public sealed class SingleActivityTimeRangeList : StoreableEntityList
    {
        /// <summary>
        /// volatile lets the unlocked null check see a fully constructed instance published by
        /// another thread.
        /// </summary>
        private static volatile SingleActivityTimeRangeList instance;
        private static object syncRoot = new Object();
        List<ActivityTimeRange> listActivityTimeRange = null;
        
        public List<ActivityTimeRange> ListActivityTimeRange
        {
            get { return listActivityTimeRange; }
        }

        /// <summary>
        /// Passing true makes construction itself query the database, so the first Instance access
        /// does the load.
        /// </summary>
        private SingleActivityTimeRangeList()
            : base(true)
        {
        }
        public static SingleActivityTimeRangeList Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again inside the lock because two threads may both have seen
                        // null before one of them created the list.
                        if (instance == null)
                            instance = new SingleActivityTimeRangeList();
                    }
                }
                return instance;
            }
        }
        internal override void ConvertToChild()
        {
            listActivityTimeRange = new List<ActivityTimeRange>();
            ActivityTimeRange activityTimeRange;
            foreach (StoreableEntity s in entityList)
            {
                activityTimeRange = new ActivityTimeRange(s.EntityID);
                listActivityTimeRange.Add(activityTimeRange);
            }
            // Sorting uses ActivityTimeRange's own comparison, so the cache order is whatever that
            // type defines; TableActivityTimeRange_Activity.Add re-sorts after each insert to keep
            // it.
            listActivityTimeRange.Sort();
        }
        /// <summary>
        /// Get položky zo zoznamu podľa ID
        /// </summary>
        /// <param name="id">EntityID</param>
        public ActivityTimeRange this[int id]
        {
            get
            {
                foreach (ActivityTimeRange activityTimeRange in listActivityTimeRange)
                {
                    if (id == activityTimeRange.EntityID)
                        return activityTimeRange;
                }
                return null;
            }
        }

        internal List<ActivityTimeRange> FiltrByActivity(Activity activity)
        {
            List<ActivityTimeRange> retval = new List<ActivityTimeRange>();
            foreach (ActivityTimeRange a in ListActivityTimeRange)
            {
                if (a.ActivityID == activity.EntityID)
                    retval.Add(a);
            }
            return retval;
        }

        public override void DeleteForein(string columnName, int value)
        {
            PropertyInfo[] props= typeof(ActivityTimeRange).GetProperties();
            List<StoreableEntity> toDelete=new List<StoreableEntity>();
            foreach (StoreableEntity s in ListActivityTimeRange)
            {
                foreach (PropertyInfo prop in props)
                {
                    // This matches the C# property name exactly, not the database column name, and
                    // the property value must be an int.
                    if (prop.Name == columnName)
                    {
                        Object item = prop.GetValue(s, null);
                        if ((int)item == value)
                        {
                            toDelete.Add(s);
                        }
                    }
                }
            }
            // Matches are collected first and removed in a second loop, because removing from a
            // List while enumerating it throws; each deleteEntity first cascades to its own
            // dependents.
            foreach (StoreableEntity s in toDelete)
            {
                ListActivityTimeRange.Remove((ActivityTimeRange)s);
                s.deleteEntity();
            }
        }
    }
}
