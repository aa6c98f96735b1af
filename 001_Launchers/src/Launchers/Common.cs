using System.Windows;

namespace ShortcutTilesUpdateAgent.Resources
{
    public class Common
    {
        public static object GetResource(string key)
        {
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Get a resource casted to the specified type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <returns></returns>
        public static T GetResource<T>(string key)
        {
            // This is a direct cast, so a resource of another type throws InvalidCastException
            // instead of returning a default.
            return (T)Application.Current.Resources[key];
        }
    }
}
