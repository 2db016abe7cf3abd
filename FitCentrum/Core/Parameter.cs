/*
 * Defines three database-mapped records: a named parameter value, a list of action log records,
 * and a payment template, each mapped through DBTable and DBColumn attributes. Every property
 * setter sets IsChanged, which marks the entity as modified for the StoreableEntity base.
 * ActionLogList hands a SQL where fragment to its base class. ConvertToChild then rebuilds each
 * loaded base entity as an ActionLog from its ID. The static helpers build that where text from a
 * time range or a visit ID, and DeleteForein removes matching records from both the list and the
 * store.
 */
using Scimore.Data;
using System;
using System.Collections.Generic;

namespace FitCentrum.Core
{
    [DBTable("Parameter")]
    public class Parameter : StoreableEntity
    {
        private string valueName;

        private string valueValue;

        private string valueDescription;

        [DBColumn("valueName", System.Data.DbType.String, true)]
        public string ValueName
        {
            get
            {
                return this.valueName;
            }
            set
            {
                this.valueName = value;
                // Any assignment flags the entity, even one that stores the same text it already
                // held.
                this.IsChanged = true;
            }
        }

        [DBColumn("value", System.Data.DbType.String, true)]
        public string ValueValue
        {
            get
            {
                return this.valueValue;
            }
            set
            {
                this.valueValue = value;
                this.IsChanged = true;
            }
        }

        [DBColumn("valueDescription", System.Data.DbType.String, true)]
        public string ValueDescription
        {
            get
            {
                return this.valueDescription;
            }
            set
            {
                this.valueDescription = value;
                this.IsChanged = true;
            }
        }

        /// <summary>
        /// Unlike the properties above, this has no DBColumn attribute. It defaults to String.
        /// </summary>
        public System.Data.DbType valueType = System.Data.DbType.String;

        public Parameter()
        {
        }

        public Parameter(int entityID)
        {
            // The ID is assigned before loadEntity runs, so the load has the key to look up.
            this.EntityID = entityID;
            this.loadEntity();
        }

        public override string ToString()
        {
            // Produces text such as "name = value". A null part concatenates as empty text.
            return this.ValueName + " = " + this.ValueValue;
        }
    }
}

namespace FitCentrum.Core
{
    [DBTable("ActionLogRecord")]
    public class ActionLogList : StoreableEntityList
    {
        private List<ActionLog> listActionLogRecord;

        public List<ActionLog> ListActionLogRecord
        {
            get
            {
                return this.listActionLogRecord;
            }
        }

        public ActionLogList() : base(true)
        {
        }

        public ActionLogList(string where) : base(where)
        {
        }

        /// <summary>
        /// Each call replaces the list with a fresh one, holding one ActionLog per base entity,
        /// each constructed from its EntityID.
        /// </summary>
        internal override void ConvertToChild()
        {
            this.listActionLogRecord = new List<ActionLog>();
            foreach (StoreableEntity entity in this.entityList)
            {
                this.listActionLogRecord.Add(new ActionLog(entity.EntityID));
            }
        }

        public static List<ActionLog> getLogsByDays(DateTime from, DateTime to)
        {
            // Both bounds are inclusive, so a record stamped exactly at to is returned. Times are
            // formatted to whole seconds and any fraction is dropped.
            return new ActionLogList("timeStamp >= '" + from.ToString("yyyy-MM-dd HH:mm:ss") + "' AND timeStamp <= '" + to.ToString("yyyy-MM-dd HH:mm:ss") + "'").ListActionLogRecord;
        }

        public static List<ActionLog> getLogsByVisit(int visitId)
        {
            return new ActionLogList("visitID = " + visitId).ListActionLogRecord;
        }

        /// <summary>
        /// columnName is matched against ActionLog property names, not database column names. The
        /// matching property's value is cast to int, so it must hold an int.
        /// </summary>
        public override void DeleteForein(string columnName, int value)
        {
            System.Reflection.PropertyInfo[] properties = typeof(ActionLog).GetProperties();
            List<StoreableEntity> list = new List<StoreableEntity>();
            foreach (StoreableEntity entity in this.ListActionLogRecord)
            {
                foreach (System.Reflection.PropertyInfo propertyInfo in properties)
                {
                    if (propertyInfo.Name == columnName)
                    {
                        if ((int)propertyInfo.GetValue(entity, null) == value)
                        {
                            list.Add(entity);
                        }
                    }
                }
            }
            // Matches are gathered first and removed in a second pass. Removing from
            // ListActionLogRecord while the first loop enumerates it would throw
            // InvalidOperationException.
            foreach (StoreableEntity entity in list)
            {
                this.ListActionLogRecord.Remove((ActionLog)entity);
                // The record is dropped from the in-memory list before its stored row is deleted.
                entity.deleteEntity();
            }
        }
    }
}

namespace FitCentrum.Core
{
    [DBTable("PaymentTemplate")]
    public class PaymentTemplate : StoreableEntity
    {
        private int templateSourceId;

        private string description;

        private double price;

        private double dph;

        [DBColumn("templateSource", System.Data.DbType.Int32, true)]
        public int TemplateSourceId
        {
            get
            {
                return this.templateSourceId;
            }
            set
            {
                this.templateSourceId = value;
                this.IsChanged = true;
            }
        }

        [DBColumn("description", System.Data.DbType.String, true)]
        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
                this.IsChanged = true;
            }
        }

        [DBColumn("price", System.Data.DbType.Double, true)]
        public double Price
        {
            get
            {
                return this.price;
            }
            set
            {
                this.price = value;
                this.IsChanged = true;
            }
        }

        [DBColumn("dph", System.Data.DbType.Double, true)]
        public double Dph
        {
            get
            {
                return this.dph;
            }
            set
            {
                this.dph = value;
                this.IsChanged = true;
            }
        }

        public PaymentTemplate()
        {
        }

        /// <summary>
        /// Unlike Parameter, the ID goes straight to the base constructor.
        /// </summary>
        public PaymentTemplate(int id) : base(id)
        {
        }

        public override string ToString()
        {
            // The template source name is looked up by TemplateSourceId through the
            // SingleFormularTypeList.Instance indexer. Output looks like "Name ... description
            // 100 Kč  ( 21 % )", with Dph shown as a percentage.
            return SingleFormularTypeList.Instance[this.TemplateSourceId].Name + " ... " + this.Description + "   " + this.Price + " Kč  ( " + this.Dph + " % )";
        }
    }
}
