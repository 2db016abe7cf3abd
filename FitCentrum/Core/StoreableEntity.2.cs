namespace FitCentrum.Core
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Singleton pro aplikaèní datum a èas
    /// </summary>
    public sealed class BussDateTime
    {
        private BussDateTime() { 
            Offset = new TimeSpan(0);
        }
        private static volatile BussDateTime instance;
        private static object syncRoot = new Object();
        public TimeSpan Offset;
        public static BussDateTime Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new BussDateTime();
                        }
                    }
                }
                return instance;
            }
        }
        public DateTime DateTime()
        {
            return System.DateTime.Now.Add(Offset);
        }
        public TimeSpan Time() {
            return System.DateTime.Now.Add(Offset).TimeOfDay;
        }
        public void Fix(DateTime fix)
        {
            Offset =fix.Subtract( System.DateTime.Now);
        }
    }
    [DBTable("PrivilegeType", "")]
    public sealed class SinglePrivilegeTypeList : StoreableEntityList
    {
        private static volatile SinglePrivilegeTypeList instance;
        private static object syncRoot = new Object();
        public SinglePrivilegeTypeList()
            : base(true)
        {
        }

        private List<PrivilegeType> listPrivilegeType;
        public List<PrivilegeType> ListPrivilegeType {
            get {
                return listPrivilegeType;
            }
        }

        public static SinglePrivilegeTypeList Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SinglePrivilegeTypeList();
                        }
                    }
                }
                return instance;
            }
        }


        internal override void ConvertToChild()
        {
            listPrivilegeType = new List<PrivilegeType>();
            foreach (StoreableEntity entity in entityList)
            {
                var privilegeType = new PrivilegeType(entity.EntityID);
                listPrivilegeType.Add(privilegeType);
            }
        }

        /// <summary>
        /// Vyhledání databsového èísla èíselníku
        /// </summary>
        /// <param name="id">ID èíselníku</param>
        /// <returns>ID v databázi</returns>
        public PrivilegeType this[int id]
        {
            get
            {
                foreach (PrivilegeType value in listPrivilegeType)
                {
                    if (id == value.EntityID)
                    {
                        return value;
                    }
                }
                return null;
            } 

        }

        public PrivilegeType this[string name]
        {
            get
            {
                foreach (PrivilegeType value in listPrivilegeType)
                {
                    if (name == value.Name)
                    {
                        return value;
                    }
                }
                return null;
            }
        }

        public override void DeleteForein(string columnName, int value)
        {
        }
    }

    [DBTable("CustomerType", "")]
    public sealed class SingleCustomerTypeList : StoreableEntityList
    {
        private static volatile SingleCustomerTypeList instance;
        private static object syncRoot = new Object();
        private SingleCustomerTypeList()
            : base(true)
        {
        }

        private List<CustomerType> listCustomerType;
        public List<CustomerType> ListCustomerType {
            get {
                return listCustomerType;
            }
        }

        public static SingleCustomerTypeList Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SingleCustomerTypeList();
                        }
                    }
                }
                return instance;
            }
        }


        internal override void ConvertToChild()
        {
            listCustomerType = new List<CustomerType>();
            foreach (StoreableEntity entity in entityList)
            {
                var customerType = new CustomerType(entity.EntityID);
                listCustomerType.Add(customerType);
            }
        }

        /// <summary>
        /// Vyhledání databsového èísla èíselníku
        /// </summary>
        /// <param name="id">ID èíselníku</param>
        /// <returns>ID v databázi</returns>
        public CustomerType this[int id]
        {
            get
            {
                foreach (CustomerType value in listCustomerType)
                {
                    if (id == value.EntityID)
                    {
                        return value;
                    }
                }
                return null;
            }


        }

        public override void FillRows(DataGridViewRowCollection rows)
        {
            rows.Clear();
            foreach (CustomerType value in listCustomerType)
            {
                String[] row = {value.EntityID.ToString(),value.Name , 
                    value.Description ,
                    value.Note};
                rows.Add(row);
            }
        }
        public override void DeleteForein(string columnName, int value)
        {
        }
    }
}
