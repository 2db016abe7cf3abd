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

        public System.Data.DbType valueType = System.Data.DbType.String;

        public Parameter()
        {
        }

        public Parameter(int entityID)
        {
            base.EntityID = entityID;
            this.loadEntity();
        }

        public override string ToString()
        {
            string result = this.ValueName + " = " + this.ValueValue;
            return result;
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

        internal override void ConvertToChild()
        {
            this.listActionLogRecord = new List<ActionLog>();
            foreach (StoreableEntity current in base.entityList)
            {
                ActionLog actionLogFromListRecord = new ActionLog(current.EntityID);
                this.listActionLogRecord.Add(actionLogFromListRecord);
            }
        }

        public static List<ActionLog> getLogsByDays(DateTime from, DateTime to)
        {
            ActionLogList actionLogList = new ActionLogList("timeStamp >= '" + from.ToString("yyyy-MM-dd HH:mm:ss") + "' AND timeStamp <= '" + to.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            return actionLogList.ListActionLogRecord;
        }

        public static List<ActionLog> getLogsByVisit(int visitId)
        {
            ActionLogList actionLogList = new ActionLogList("visitID = " + visitId);
            return actionLogList.ListActionLogRecord;
        }

        public override void DeleteForein(string columnName, int value)
        {
            System.Reflection.PropertyInfo[] properties = typeof(ActionLog).GetProperties();
            List<StoreableEntity> list = new List<StoreableEntity>();
            foreach (StoreableEntity current in this.ListActionLogRecord)
            {
                System.Reflection.PropertyInfo[] array = properties;
                for (int i = 0; i < array.Length; i++)
                {
                    System.Reflection.PropertyInfo propertyInfo = array[i];
                    if (propertyInfo.Name == columnName)
                    {
                        int num = (int)propertyInfo.GetValue(current, null);
                        if (num == value)
                        {
                            list.Add(current);
                        }
                    }
                }
            }
            foreach (StoreableEntity current2 in list)
            {
                this.ListActionLogRecord.Remove((ActionLog)current2);
                current2.deleteEntity();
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
                base.IsChanged = true;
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
                base.IsChanged = true;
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
                base.IsChanged = true;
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
                base.IsChanged = true;
            }
        }

        public PaymentTemplate()
        {
        }

        public PaymentTemplate(int id) : base(id)
        {
        }

        public override string ToString()
        {
            return string.Concat(new object[]
            {
                SingleFormularTypeList.Instance[this.TemplateSourceId].Name,
                " ... ",
                this.Description,
                "   ",
                this.Price,
                " Kč  ( ",
                this.Dph,
                " % )"
            });
        }
    }
}
