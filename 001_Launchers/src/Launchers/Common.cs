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
        /// <typeparam name="type"></typeparam>
        /// <param name="key"></param>
        /// <returns></returns>
        public static type GetResource<type>(string key)
        {
            return (type)Application.Current.Resources[key];
        }
    }
}
