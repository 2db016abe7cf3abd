/*
 * Stores entities in a Scimore database by building SQL from attributes: DBTable gives the table
 * and DBColumn properties give the columns, while the ID column is never written. Either
 * constructor leaves one open connection that every later command reuses, and each statement is
 * prefixed with a use of the scheme. On a new database the constructors create the scheme and a
 * table for every concrete StoreableEntity type found by reflection. checkDatabase then runs the
 * numbered update scripts from the stored version on and records the new version. deleteForein
 * removes dependent rows by finding foreign-key properties that point at the deleted entity's
 * table.
 */
namespace FitCentrum.Store
{
    using Scimore.Data.ScimoreClient;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Reflection;
    using System.Windows.Forms;
    using Core;

    /// <summary>
    /// Every storage method needs DatabaseConnection, which only the constructors set.
    /// </summary>
    class ScimoreEmbededDataProvider : IDataProvider, IDatabaseControl
    {
        /// <summary>
        /// Created for every instance, but only the embedded constructor opens it.
        /// </summary>
        private ScimoreEmbedded databaseInst = new ScimoreEmbedded();
        public const string recomendedSchemeName = "fitcentrum";
        public const string recomendedInstanceName = "scimore";
        /// <summary>
        /// Prefixed as use scheme; to every statement, so all commands run against this scheme.
        /// </summary>
        private string schemeName = "";

        private ScimoreEmbedded DatabaseInst
        {
            get
            {
                return databaseInst;
            }
        }

        private ScimoreConnection databaseConnection;
        private ScimoreConnection DatabaseConnection
        {
            get
            {
                return databaseConnection;
            }
            set
            {
                databaseConnection = value;
            }
        }

        private string SchemeName
        {
            get
            {
                return schemeName;
            }
            set
            {
                schemeName = value;
            }
        }

        public ScimoreEmbededDataProvider(string databasePath, string databaseName, string schemeName)
        {
            SchemeName = schemeName;
            try
            {
                // The path is joined with a backslash: DatabaseFolder plus scimore gives a scimore
                // folder inside it.
                DatabaseInst.Open(databasePath + @"\" + databaseName);
                DatabaseConnection = DatabaseInst.CreateConnection();
                DatabaseConnection.Open();
            }
            catch (Exception e)
            {
                // Any failure to open takes this path, not only a missing database. The folder and
                // database are created, opened again and then filled with the scheme and every
                // table. An exception here leaves the constructor.
                createDatabaseInstance(databaseName, databasePath);
                DatabaseInst.Open(databasePath + @"\" + databaseName);
                DatabaseConnection = DatabaseInst.CreateConnection();
                DatabaseConnection.Open();

                // The scheme must exist before createNewDatabase, whose table statements all begin
                // with use scheme.
                createDatabaseScheme(schemeName);
                createNewDatabase();
            }
        }

        /// <summary>
        /// In server mode the connection opens outside the try, so a bad connection string reaches
        /// the caller. Only scheme and table creation errors are caught.
        /// </summary>
        public ScimoreEmbededDataProvider(string ConnectionString, string schemeName)
        {
            SchemeName = schemeName;
            DatabaseConnection = new ScimoreConnection(ConnectionString);
            DatabaseConnection.Open();
            try
            {
                createDatabaseScheme(schemeName);
                createNewDatabase();
            }
            catch (Exception e)
            {
                //inicializační skript spadl - pravděpodobně je databáze ji inizializována
            }
        }

        /// <summary>
        /// Turns a DbType into the column type text used by createTable.
        /// </summary>
        public string translateDbType(DbType explicitType, String columnName)
        {
            // Matches the exact name ID, whatever its DbType; every other method here leaves ID
            // out of reads and writes, so inserts never supply it.
            if (columnName == "ID")
            {
                return "UNIQUEIDENTIFIER";
            }
            switch (explicitType)
            {
                case DbType.AnsiString: return "VARCHAR(4000)";
                case DbType.AnsiStringFixedLength: return "CHAR(4000)";
                case DbType.Binary: return "BLOB";
                // Booleans are stored as TINYINT; saveEntity writes 1 or 0 and loadEntity reads 1
                // back as true.
                case DbType.Boolean: return "TINYINT";
                case DbType.Byte: return "TINYINT";
                case DbType.Currency: return "DOUBLE";
                case DbType.Date: return "DATETIME";
                case DbType.DateTime: return "DATETIME";
                // Decimal and Currency become DOUBLE, and loadEntity converts back with
                // Convert.ToDecimal.
                case DbType.Decimal: return "DOUBLE";
                case DbType.Double: return "DOUBLE";
                case DbType.Guid: return "GUID";
                case DbType.Int16: return "INT";
                case DbType.Int32: return "INT";
                case DbType.Int64: return "BIGINT";
                case DbType.SByte: return "TINYINT";
                case DbType.Single: return "DOUBLE";
                case DbType.String: return "VARCHAR(4000)";
                case DbType.StringFixedLength: return "CHAR(4000)";
                case DbType.Time: return "DATETIME";
                case DbType.UInt16: return "INT";
                case DbType.UInt32: return "INT";
                case DbType.UInt64: return "BIGINT";
                case DbType.Xml: return "TEXT";
                // Any DbType not listed here throws, which stops createTable for that entity.
                default: throw new Exception("TypeNotDefined");
            }
        }

        /// <summary>
        /// Načte proděděný objekt (zadaný parametrem) z databáze
        /// </summary>
        /// <param name="entity">Proděděný objekt (obsahuje ID)</param>
        public void loadEntity(StoreableEntity entity)
        {
            // Only properties carrying DBColumn take part. The same list drives the SELECT and the
            // read-back below.
            PropertyInfo[] properties = entity.GetType().GetProperties();
            string sql = "";
            sql += "use " + SchemeName +"; ";
            sql += "SELECT ";
            string delimiter = "";
            foreach (PropertyInfo property in properties)
            {
                foreach (Attribute attribute in property.GetCustomAttributes(false))
                {
                    DBColumn column = attribute as DBColumn;
                    if (column != null)
                    {
                        if (column.ColumnName != "ID")
                        {
                            sql += delimiter + column.ColumnName;
                            delimiter = ", ";
                        }
                    }
                }
            }
            sql += " FROM ";
            // Appends the DBTable name of the entity's type; the same lookup recurs in every
            // statement built below.
            foreach (Attribute attribute in entity.GetType().GetCustomAttributes(false))
            {
                DBTable tableName = attribute as DBTable;
                if (tableName != null)
                {
                    sql += tableName.TableName;
                }
            }
            // Only the row with this id is read; with no such row the reader yields nothing and
            // the entity keeps its values.
            sql += " WHERE ID = " + entity.EntityID;
            sql += " ;";
            DbCommand command = databaseConnection.CreateCommand();
            command.CommandText = sql;
            DbDataReader reader = command.ExecuteReader();
            if (reader.Read())
            {
                foreach (PropertyInfo property in properties)
                {
                    foreach (Attribute attribute in property.GetCustomAttributes(false))
                    {
                        DBColumn column = attribute as DBColumn;
                        if (column != null)
                        {
                            if (column.ColumnName != "ID")
                            {
                                // Each column is found by name, so the read-back does not depend
                                // on the order of the SELECT.
                                var columnIndex = reader.GetOrdinal(column.ColumnName);
                                var value = reader.GetValue(columnIndex);
                                // NULL columns are skipped, leaving the property's current value
                                // in place.
                                if (value != null && !(value is DBNull))
                                {
                                    switch (column.ColumnType)
                                    {
                                        case DbType.Boolean:
                                            // The cast takes the TINYINT value as a short; 1 gives
                                            // true and any other value false.
                                            property.SetValue(entity, ((short)value == 1 ? true : false), null);
                                            break;
                                        case DbType.Decimal:
                                            property.SetValue(entity, Convert.ToDecimal(value), null);
                                            break;
                                        case DbType.Time:
                                            // Times are stored as DATETIME, and only the time of
                                            // day is kept on reading: a stored time of 07:30 reads
                                            // back as 07:30, and a span of a day or more comes
                                            // back without its days.
                                            property.SetValue(entity, ((DateTime)value).TimeOfDay, null);
                                            break;
                                        default:
                                            property.SetValue(entity, value, null);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Ulözí předěděný objekt do databáze (pokud je id -1 doje k uložení nového objektu)
        /// </summary>
        /// <param name="entity">Předěděný objekt</param>
        public void saveEntity(StoreableEntity entity)
        {
            PropertyInfo[] properties = entity.GetType().GetProperties();
            string sql = "";
            sql += "use " + SchemeName + "; ";
            // New entities get an INSERT and others an UPDATE keyed by their id. Both use @-named
            // placeholders that one shared loop fills below.
            if (entity.IsNew)
            {
                sql += "INSERT ";
                sql += "INTO ";
                foreach (Attribute attribute in entity.GetType().GetCustomAttributes(false))
                {
                    DBTable tableName = attribute as DBTable;
                    if (tableName != null)
                    {
                        sql += tableName.TableName;
                    }
                }
                sql += " (";
                //properties
                var delimiter = "";
                // Column names and placeholders are built by the same walk over properties, so the
                // Nth name pairs with the Nth placeholder, e.g. (name, description) VALUES (@name,
                // @description).
                foreach (PropertyInfo property in properties)
                {
                    foreach (Attribute attribute in property.GetCustomAttributes(false))
                    {
                        DBColumn column = attribute as DBColumn;
                        if (column != null)
                        {
                            if (column.ColumnName != "ID")
                            {
                                sql += delimiter+column.ColumnName;
                                delimiter = ", ";
                            }
                        }
                    }
                }
                sql += ") VALUES (";
                //properties
                delimiter = "";
                foreach (PropertyInfo property in properties)
                {
                    foreach (Attribute attribute in property.GetCustomAttributes(false))
                    {
                        DBColumn column = attribute as DBColumn;
                        if (column != null)
                        {
                            if (column.ColumnName != "ID")
                            {
                                sql += delimiter + "@" + column.ColumnName;
                                delimiter = ", ";
                            }
                        }
                    }
                }
                sql += ")";
                sql += " ;";
            }
            else
            {
                sql += "UPDATE ";
                foreach (Attribute attribute in entity.GetType().GetCustomAttributes(false))
                {
                    DBTable tableName = attribute as DBTable;
                    if (tableName != null)
                    {
                        sql += tableName.TableName;
                    }
                }
                sql += " SET ";
                //properties
                var delimiter = "";
                foreach (PropertyInfo property in properties)
                {
                    foreach (Attribute attribute in property.GetCustomAttributes(false))
                    {
                        DBColumn column = attribute as DBColumn;
                        if (column != null)
                        {
                            if (column.ColumnName != "ID")
                            {
                                // Each column becomes name = @name; ID is left out, so an update
                                // never changes the key.
                                sql += delimiter + column.ColumnName + " = @" + column.ColumnName;
                                delimiter = ", ";
                            }
                        }
                    }
                }
                sql += " WHERE ID = " + entity.EntityID;
                sql += " ;";
            }
            DbCommand command = databaseConnection.CreateCommand();
            command.CommandText = sql;
            // One parameter is created for each DBColumn property other than ID, matching the
            // placeholders in the SQL.
            foreach (PropertyInfo property in properties)
            {
                foreach (Attribute attribute in property.GetCustomAttributes(false))
                {
                    DBColumn column = attribute as DBColumn;
                    if (column != null)
                    {
                        if (column.ColumnName != "ID")
                        {
                            object value;
                            switch (column.ColumnType) {
                                case DbType.Boolean:
                                    // Booleans go in as 1 or 0, matching the TINYINT type and the
                                    // test in loadEntity.
                                    value = ((bool)property.GetValue(entity, null)) ? 1 : 0;
                                    break;
                                case DbType.Time:
                                    // A TimeSpan is stored as the minimum DateTime plus the span,
                                    // so 07:30 is saved as that day at 07:30.
                                    value = new DateTime(0) + (TimeSpan)property.GetValue(entity, null);
                                    break;
                                default:
                                    value = property.GetValue(entity, null);
                                    break;
                            }
                            ScimoreParameter param = ((ScimoreCommand)command).CreateParameter();
                            param.ParameterName = column.ColumnName;
                            // Enums are stored by their int value.
                            if (value is Enum)
                            {
                                param.Value = (int)value;
                            }
                            else
                            {
                                param.Value = value;
                            }
                            command.Parameters.Add(param);
                        }
                    }
                }
            }
            // The same command object is reused below for the id query; its parameters stay
            // attached, but the new text does not refer to them.
            command.ExecuteNonQuery();
            if (entity.IsNew)
            {
                sql = "use " + SchemeName + "; ";
                // The new row's id is taken to be the table's highest ID and is written back into
                // EntityID, so later saves of this entity become updates.
                sql += "SELECT MAX(ID) FROM ";
                foreach (Attribute attribute in entity.GetType().GetCustomAttributes(false))
                {
                    DBTable tableName = attribute as DBTable;
                    if (tableName != null)
                    {
                        sql += tableName.TableName;
                    }
                }
                command.CommandText = sql;
                // The scalar is turned into text and parsed, so any numeric column type gives an
                // int.
                entity.EntityID = int.Parse(command.ExecuteScalar() + "");
            }
        }

        /// <summary>
        /// Vymaže entitu z databáze
        /// </summary>
        /// <param name="entity">entita určena ID</param>
        public void deleteEntity(StoreableEntity entity)
        {
            string sql = "";
            sql = sql + "use " + SchemeName + "; ";
            sql += "DELETE";
            sql += " FROM ";
            foreach (Attribute attribute in entity.GetType().GetCustomAttributes(false))
            {
                DBTable tableName = attribute as DBTable;
                if (tableName != null)
                {
                    sql += tableName.TableName;
                }
            }
            // Only the row with this id is deleted; rows that refer to it are handled by
            // deleteForein.
            sql += " WHERE ID = " + entity.EntityID;
            sql += " ;";
            DbCommand command = databaseConnection.CreateCommand();
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }
        /// <summary>
        /// Returns the id of the first row matching the condition, or -1 when no row matches. The
        /// condition text is placed in the SQL as it is given.
        /// </summary>
        public int findEntity(StoreableEntity entity, string where)
        {
            string sql="";
            sql += "use " + SchemeName + "; ";
            sql = sql + "SELECT id FROM ";
            foreach (Attribute attribute in entity.GetType().GetCustomAttributes(false))
            {
                DBTable tableName = attribute as DBTable;
                if (tableName != null)
                {
                    sql += tableName.TableName;
                }
            }
            sql += " WHERE "+where;
            DbCommand command = databaseConnection.CreateCommand();
            command.CommandText = sql;
            // ExecuteScalar gives null when the query returns no rows, which leads to -1.
            var result = command.ExecuteScalar();
            if (result != null)
            {
                return int.Parse(result.ToString());
            }
            return -1;

        }

        /// <summary>
        /// Načte seznamu entit definovaný daným typem
        /// </summary>
        /// <param name="list">předané seznam entit</param>
        public void loadList(StoreableEntityList list, string where)
        {
            string tableName = list.TableName;
            String sql = "";
            sql += "use " + SchemeName + "; ";
            // An empty where loads every row; rows come back in ascending ID order.
            sql += "SELECT ID FROM " + tableName + ((where == "") ? "" : " WHERE " + where) + " ORDER BY ID";
            DbCommand command = databaseConnection.CreateCommand();
            command.CommandText = sql;
            DbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                var id = reader.GetInt32(0);
                // Each row becomes a bare StoreableEntity holding only its id; no other column is
                // read here.
                StoreableEntity entity = new StoreableEntity();
                entity.EntityID = id;
                list.entityList.Add(entity);
            }
            reader.Close();
        }

        /// <summary>
        /// Provede u databáze dotaz vracející jednu hodnotu
        /// </summary>
        /// <param name="sql">SQL příkaz</param>
        public object executeScalar(string sql) {
            // Every query passed in is run against this scheme after the use prefix.
            string fullSql = "";
            fullSql += "use " + SchemeName + "; ";
            fullSql += sql;
            DbCommand command = databaseConnection.CreateCommand();
            command.CommandText = fullSql;
            return command.ExecuteScalar();
        }

        /// <summary>
        ///Provede vytvoření nové databáze
        /// </summary>
        public static void createDatabaseInstance(string databaseName, string databasePath)
        {
            // Static and independent of any open connection; it creates the folder and then the
            // embedded database inside it.
            String fullPath = databasePath + @"\" + databaseName;
            System.IO.Directory.CreateDirectory(fullPath);
            ScimoreEmbedded embedDatabase = new ScimoreEmbedded();
            // The engine is created allowing two connections.
            embedDatabase.MaxConnections = 2;
            embedDatabase.Create(fullPath);
        }
        /// <summary>
        ///Provede vytvoření schematu nepřed připojení
        /// </summary>
        public void createDatabaseScheme(string schemeName)
        {
            // Runs without a use prefix, because the scheme is what this statement creates.
            ScimoreCommand scheme = new ScimoreCommand("create database " + schemeName, DatabaseConnection);
            scheme.ExecuteNonQuery();
        }
        /// <summary>
        /// skript pro vytvoření nové tabulky
        /// </summary>
        /// <param name="storeableEntity"></param>
        public void createTable(Storeable storeableEntity)
        {
            string name = "";
            // Reading TableName throws NoTableDefinedException for types with no table; those are
            // skipped quietly, while any other exception is rethrown.
            try
            {
                name = storeableEntity.TableName;
            }
            catch (Exception e)
            {
                if (e is NoTableDefinedException)
                {
                    return;
                }
                throw;
            }
            String sql = "";
            // IF NOT EXISTS makes a repeat run leave existing tables as they are.
            sql = " create table IF NOT EXISTS " + name + "(";
            LinkedList<StoreableInformation> columns = storeableEntity.getStoreableFields();
            String delimiter = "";
            foreach (StoreableInformation column in columns)
            {
                // Builds, for example, [ID] UNIQUEIDENTIFIER,[name] VARCHAR(4000); the brackets
                // quote each column name.
                sql += delimiter + "[" + column.dbColumn.ColumnName + "] " + translateDbType(column.dbColumn.ColumnType, column.dbColumn.ColumnName);
                delimiter = ",";
            }
            sql += ");";
            ScimoreCommand create = new ScimoreCommand("use " + SchemeName + ";"+sql, DatabaseConnection);
            create.ExecuteNonQuery();
        }

        /// <summary>
        /// Vytvoření tabulek pro novou databázi
        /// </summary>
        private void createNewDatabase()
        {
            // Every loaded assembly is searched, so tables are made only for entity types whose
            // assemblies are loaded at that moment.
            Type abstractTyp = typeof(StoreableEntity);
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (Type myType in assembly.GetTypes())
                {
                    if (abstractTyp.IsAssignableFrom(myType) && !myType.IsAbstract)
                    {
                        // Activator needs a public parameterless constructor on each entity type;
                        // the instance serves only to read its table and fields.
                        createTable((Storeable)Activator.CreateInstance(myType));
                    }
                }
            }
        }

        /// <summary>
        /// Kontroluje jestli je databáza v aktuálním stavu - pokud není dojde k jejímu případnému doplnění, nebo příznaku nutnosti změn v programu - tak inicializuje ho (naplní tabulky základními daty)
        /// </summary>
        public bool checkDatabase()
        {
            int version = 0;
            DbParams dbParams = null;
            List<DbParams> listDbParams = SingleDbParamsList.Instance.ListDbParams;
            // No DbParams row means a new database: every script runs from version 0, and demo
            // data is inserted once.
            if (listDbParams.Count == 0)
            {
                version = updateDatabase(0);
                // Reloaded because the first script has just inserted the DbParams row, so index 0
                // now exists.
                SingleDbParamsList.Instance.loadList();
                listDbParams = SingleDbParamsList.Instance.ListDbParams;
                dbParams = listDbParams[0];
                dbParams.Version = version;
                dbParams.saveEntity();
                DemoAndTestData.InsertData();
            }
            else
            {
                dbParams = listDbParams[0];
                // Only scripts after the stored version run. The version is saved only when it
                // changed, e.g. stored 1 with one script runs nothing and saves nothing.
                version = updateDatabase(dbParams.Version);
                if (version != dbParams.Version)
                {
                    dbParams.Version = version;
                    dbParams.saveEntity();
                }
            }
            // Returns true on every path; failures show only as exceptions.
            return true;
        }
        /// <summary>
        /// Převédení DB z aktuální verze na verzi potřebnou pro program
        /// </summary>
        public int updateDatabase(int version)
        {
            // One element per version step, and a step's index is the version it upgrades from.
            // The first step seeds the DbParams row, the Disabled and Enabled privilege types
            // whose names SetControlRight compares against, the controlled actions named
            // context_action, and the admin user.
            string[] updateScript = { "INSERT INTO DbParams (version) VALUES (0); " +
              "INSERT INTO PrivilegeType (name, description) VALUES ('Disabled', 'nedostupné'); " +
              "INSERT INTO PrivilegeType (name, description) VALUES ('Enabled', 'dostupné'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('FitCentrum_DlgMasterCustomerType', 'Seznam typů zákazníků - seznam'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterCustomerType_Create', 'Seznam typů zákazníků - vytváření'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterCustomerType_Delete', 'Seznam typů zákazníků - mazání'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterCustomerType_Detail', 'Seznam typů zákazníků - editace'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('FitCentrum_DlgMasterActivity', 'Seznam aktivit - seznam'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterActivity_Create', 'Seznam aktivit - vytváření'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterActivity_Delete', 'Seznam aktivit - mazání'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterActivity_Detail', 'Seznam aktivit - editace'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('FitCentrum_DlgMasterCustomerTypeDiscount', 'Seznam slev podle typů zákazníků - seznam'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterCustomerTypeDiscount_Create', 'Seznam slev podle typů zákazníků - vytváření'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterCustomerTypeDiscount_Delete', 'Seznam slev podle typů zákazníků - mazání'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterCustomerTypeDiscount_Detail', 'Seznam slev podle typů zákazníků - editace'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('FitCentrum_DlgMasterDiscountByAmount', 'Seznam slev podle výše vkladu - seznam'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterDiscountByAmount_Create', 'Seznam slev podle výše vkladu - vytváření'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterDiscountByAmount_Delete', 'Seznam slev podle výše vkladu - mazání'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterDiscountByAmount_Detail', 'Seznam slev podle výše vkladu - editace'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('FitCentrum_DlgMasterPaymentTemplate', 'Seznam prodejních aktivit - seznam'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterPaymentTemplate_Create', 'Seznam prodejních aktivit - vytváření'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterPaymentTemplate_Delete', 'Seznam prodejních aktivit - mazání'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterPaymentTemplate_Detail', 'Seznam prodejních aktivit - editace'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('FitCentrum_DlgMasterSitting', 'Seznam míst v restaturaci - seznam'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterSitting_Create', 'Seznam míst v restaturaci - vytváření'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterSitting_Delete', 'Seznam míst v restaturaci - mazání'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterSitting_Detail', 'Seznam míst v restaturaci - editace'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('FitCentrum_DlgMasterFood', 'Seznam nabízených jídel - seznam'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterFood_Create', 'Seznam nabízených jídel - vytváření'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterFood_Delete', 'Seznam nabízených jídel - mazání'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterFood_Detail', 'Seznam nabízených jídel - editace'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('FitCentrum_DlgMasterUser', 'Seznam uživatelů - seznam'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterUser_Create', 'Seznam uživatelů - vytváření'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterUser_Delete', 'Seznam uživatelů - mazání'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterUser_Detail', 'Seznam uživatelů - editace'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('FitCentrum_DlgMasterActivityTimeRange', 'Seznam časových pásem - seznam'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterActivityTimeRange_Create', 'Seznam časových pásem - vytváření'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterActivityTimeRange_Delete', 'Seznam časových pásem - mazání'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterActivityTimeRange_Detail', 'Seznam časových pásem - editace'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('FitCentrum_DlgMasterUserControlledActionRelations', 'Seznam práv uživatelů - seznam'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterUserControlledActionRelations_Create', 'Seznam práv uživatelů - vytváření'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterUserControlledActionRelations_Delete', 'Seznam práv uživatelů - mazání'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('DlgMasterUserControlledActionRelations_Detail', 'Seznam práv uživatelů - editace'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('CustDetail_Discount', 'Slevy zákazníka'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('FitCentrum_DlgNakupPermanentky', 'Nákup permanentky'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('FitCentrum_DlgNakupKontovky', 'Nákup kontovky'); " +
              "INSERT INTO CisControlledAction (name, description) VALUES ('FitCentrum_DlgParametry', 'Nastavení parametrů programu'); " +
              "INSERT INTO AppUser (userName, userPasword, name, surname, note, email, mobileNumber) VALUES ('admin', 'admin', 'Administrátor', 'Fitcentrum', 'Tohoto uživatel nelze smazat', '', ''); " 
            };
            // Runs steps from the given version to the end: version 0 runs step 0. A version at or
            // past the array's length runs nothing.
            for (int i = version; i < updateScript.Length; i++)
            {
                // Each step runs in its own command with the use prefix, so a failure leaves the
                // earlier steps applied.
                ScimoreCommand command = new ScimoreCommand("use " + SchemeName + "; " + updateScript[i], DatabaseConnection);
                command.ExecuteNonQuery();
            }
            // The result is always the number of steps, which callers store as the new version.
            return updateScript.Length;
        }

        /// <summary>
        /// Maps a table name to its shared entity list; only these four tables have one.
        /// </summary>
        public StoreableEntityList getSingleByTableName(string tableName)
        {
            switch (tableName)
            {
                case "Activity":
                    return SingleActivityList.Instance;
                case "ActivityTimeRange":
                    return SingleActivityTimeRangeList.Instance;
                case "CustomerTypeDiscount":
                    return SingleCustomerTypeDiscountList.Instance;
                case "ActivityDiscount":
                    return SingleActivityDiscountList.Instance;
            }
            // Other tables return null, which makes deleteForein skip their dependent rows.
            return null;
        }

        public string getTableName(Type entityType)
        {
            foreach (Attribute attribute in entityType.GetCustomAttributes(false))
            {
                DBTable tableName = attribute as DBTable;
                if (tableName != null)
                {
                    return tableName.TableName;
                }
            }
            return null;
        }

        
        /// <summary>
        /// Finds every property in any concrete entity type whose DBForeinKey names the deleted
        /// entity's table. For each one it asks that type's shared list to delete the rows pointing
        /// at this entity's id.
        /// </summary>
        public void deleteForein(StoreableEntity entity)
        {
            
            // Table of the entity being deleted, compared below with each foreign key's target
            // table.
            var entityTableName = getTableName(entity.GetType());
            String fein = "";
            Type abstractTyp = typeof(StoreableEntity);
            
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (Type myType in assembly.GetTypes())
                {
                    if (abstractTyp.IsAssignableFrom(myType) && !myType.IsAbstract)
                    {
                        PropertyInfo[] properties = myType.GetProperties();
                        foreach (PropertyInfo property in properties)
                        {
                            foreach (Attribute attribute in property.GetCustomAttributes(false))
                            {
                                DBForeinKey column = attribute as DBForeinKey;
                                if (column != null)
                                {
                                    if (column.TableName == entityTableName)
                                    {
                                        fein = getTableName(myType);
                                        // The list is chosen by the referring type's table, and is
                                        // given the property name and the deleted id.
                                        var list = getSingleByTableName(fein);
                                        if (list != null) {
                                            list.DeleteForein(property.Name,entity.EntityID);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
        }
    }
}
