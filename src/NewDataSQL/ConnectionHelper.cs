/*
 * Points the process-wide XPO data layer at one SQL Server database and hands out providers or
 * data layers built from the same connection string. Connect replaces XpoDefault.DataLayer, either
 * with a ThreadSafeDataLayer built from the persistentTypes schema or with a default data layer.
 * It then clears XpoDefault.Session. Call Connect before any code that relies on XPO's default
 * session or data layer.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace MiraLin.NewDataSQL{
    public static class ConnectionHelper {
        public const string ConnectionString = @"XpoProvider=MSSqlServer;data source=127.0.0.1;user id=sa;password=YOUR_PASSWORD;initial catalog=NewDataSQL;Persist Security Info=true";
        /// <summary>
        /// Types whose metadata the thread-safe data layer is built from in Connect.
        /// </summary>
        static Type[] persistentTypes = new Type[] { typeof(Inventory) };
        /// <summary>
        /// Returns a copy, so callers cannot change the private array that Connect reads.
        /// </summary>
        public static Type[] GetPersistentTypes() {
            Type[] copyArray = new Type[persistentTypes.Length];
            Array.Copy(persistentTypes, copyArray, persistentTypes.Length);
            return copyArray;
        }
        public static void Connect(AutoCreateOption autoCreateOption, bool threadSafe = false) {
            if (threadSafe) {
                IDataStore store = XpoDefault.GetConnectionProvider(ConnectionString, autoCreateOption);
                ReflectionDictionary dictionary = new ReflectionDictionary();
                // Loads metadata for the listed classes into the dictionary before the data layer
                // is created.
                dictionary.GetDataStoreSchema(persistentTypes);
                XpoDefault.DataLayer = new ThreadSafeDataLayer(dictionary, store);
            }
            else {
                XpoDefault.DataLayer = XpoDefault.GetDataLayer(ConnectionString, autoCreateOption);
            }
            // Clearing the default session means a later default session is created against the
            // new data layer instead of one bound to the previous layer.
            XpoDefault.Session = null;
        }
        public static IDataStore GetConnectionProvider(AutoCreateOption autoCreateOption) {
            return XpoDefault.GetConnectionProvider(ConnectionString, autoCreateOption);
        }
        /// <summary>
        /// Also returns the objects the caller must dispose when it disconnects from the store.
        /// </summary>
        public static IDataStore GetConnectionProvider(AutoCreateOption autoCreateOption, out IDisposable[] objectsToDisposeOnDisconnect) {
            return XpoDefault.GetConnectionProvider(ConnectionString, autoCreateOption, out objectsToDisposeOnDisconnect);
        }
        /// <summary>
        /// Builds a separate data layer and leaves XpoDefault.DataLayer unchanged.
        /// </summary>
        public static IDataLayer GetDataLayer(AutoCreateOption autoCreateOption) {
            return XpoDefault.GetDataLayer(ConnectionString, autoCreateOption);
        }
    }
}
