/*
 * Wraps IsolatedStorageSettings.ApplicationSettings, the app's persistent key/value store, in
 * static helpers keyed by string. Every method except DataExist catches all exceptions and reports
 * failure through a false result or a caller-supplied default. Writers change the in-memory
 * dictionary and then call Save to persist it. If Save throws, the in-memory change stays while
 * the method still reports failure. SetDataValue falls back to AddData for new keys.
 */
using System;
using System.IO.IsolatedStorage;


namespace ShortcutTilesUpdateAgent.Settings
{
    public class IsoStoreSettingsHelpersCore
    {
        /// <summary>
        /// Init data value in isolated storage
        /// </summary>
        /// <param name="data"></param>
        /// <param name="value"></param>
        public static bool InitDataValue(string data, object value)
        {
            try
            {
                // Only seeds a missing key; an existing key is left unchanged and the method
                // returns false, as it does on any exception.
                if (!IsolatedStorageSettings.ApplicationSettings.Contains(data))
                {
                    IsolatedStorageSettings.ApplicationSettings.Add(data, value);
                    IsolatedStorageSettings.ApplicationSettings.Save();
                    return true;
                }
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Add data to isolated storage
        /// </summary>
        /// <param name="data"></param>
        /// <param name="value"></param>
        public static void AddData(string data, object value)
        {
            try
            {
                if (IsolatedStorageSettings.ApplicationSettings.Contains(data))
                {
                    // Overwrites an existing key, because Add on an existing key would throw and
                    // the catch would drop the value.
                    IsolatedStorageSettings.ApplicationSettings[data] = value;
                }
                else
                {
                    IsolatedStorageSettings.ApplicationSettings.Add(data, value);
                }
                // This call's failure is swallowed, so callers can't tell from AddData alone
                // whether the value was stored.
                IsolatedStorageSettings.ApplicationSettings.Save();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Set value in isolated storage
        /// </summary>
        /// <param name="data"></param>
        /// <param name="value"></param>
        public static bool SetDataValue<myValueType>(string data, myValueType value)
        {
            try
            {
                if (IsolatedStorageSettings.ApplicationSettings.Contains(data))
                {
                    IsolatedStorageSettings.ApplicationSettings[data] = value;
                    IsolatedStorageSettings.ApplicationSettings.Save();
                    return true;
                }
                // For a new key, AddData's outcome is checked afterwards by looking the key up.
                // This reflects the in-memory dictionary even if Save failed.
                AddData(data, value);
                return DataExist(data);
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Data exist or not
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool DataExist(string data)
        {
            return IsolatedStorageSettings.ApplicationSettings.Contains(data);
        }

        /// <summary>
        /// Get data value from isolated storage
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static myValueType GetDataValue<myValueType>(string data,myValueType def)
        {
            try
            {
                if (IsolatedStorageSettings.ApplicationSettings.Contains(data))
                {
                    // A stored value of another type throws InvalidCastException here, which the
                    // catch turns into the default; for example, an int stored under a key read as
                    // bool yields def.
                    return (myValueType)IsolatedStorageSettings.ApplicationSettings[data];
                }
                return def;
            }
            catch (Exception) { }
            return def;
        }

        /// <summary>
        /// Remove data from isolated storage
        /// </summary>
        /// <param name="data"></param>
        public static bool RemoveData(string data)
        {
            try
            {
                if (IsolatedStorageSettings.ApplicationSettings.Contains(data))
                {
                    // Returns true only if the key existed and both the removal and the save
                    // completed.
                    IsolatedStorageSettings.ApplicationSettings.Remove(data);
                    IsolatedStorageSettings.ApplicationSettings.Save();
                    return true;
                }
            }
            catch (Exception) { }
            return false;
        }



        

       
    }
}
