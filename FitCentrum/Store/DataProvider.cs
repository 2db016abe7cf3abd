/*
 * Creates the one IDataProvider the program stores through, choosing it from Settings.DbType the
 * first time Instance is read. Embedded mode opens the database under DatabaseFolder; server mode
 * connects with the configured connection string. Both use the recommended scheme name. Any other
 * setting throws NotSupportedException from that first Instance call.
 */
using System;
using System.IO;
using FitCentrum.Properties;

namespace FitCentrum.Store
{
    /// <summary>
    /// Singleton holding the data provider chosen by Settings.DbType.
    /// </summary>
    public sealed class DataProvider
    {
        private static volatile DataProvider instance;
        private static object syncRoot = new Object();

        /// <summary>
        /// Set only in the constructor; callers reach storage through DataProvider.Instance.db.
        /// </summary>
        public IDataProvider db;

        private DataProvider()
        {
            // The stored setting is an integer cast to the enum; a value with no case here reaches
            // the default branch.
            switch ((DataProviderType)Settings.Default.DbType)
            {
                case DataProviderType.ScimoreEmbeded:
                    db = new ScimoreEmbededDataProvider(DatabaseFolder, ScimoreEmbededDataProvider.recomendedInstanceName, ScimoreEmbededDataProvider.recomendedSchemeName);
                    break;
                case DataProviderType.ScimoreServer:
                    db = new ScimoreEmbededDataProvider(Settings.Default.ConnectionString, ScimoreEmbededDataProvider.recomendedSchemeName);
                    break;
                default:
                    throw new NotSupportedException("Databáze " + (DataProviderType)Settings.Default.DbType + " není podporována.");
            }
        }

        /// <summary>
        /// Settings.CommonApplicationData, or the FitCentrum folder in the user's application data.
        /// </summary>
        public static string DatabaseFolder
        {
            get
            {
                // An empty setting falls back to a FitCentrum folder inside the current user's
                // roaming application data folder.
                return Settings.Default.CommonApplicationData != "" ? Settings.Default.CommonApplicationData :
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FitCentrum");
            }
        }

        public static DataProvider Instance
        {
            get
            {
                // Double-checked creation, as in the other singletons: the lock is taken only
                // while no instance exists yet.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DataProvider();
                    }
                }
                return instance;
            }
        }
    }
}
