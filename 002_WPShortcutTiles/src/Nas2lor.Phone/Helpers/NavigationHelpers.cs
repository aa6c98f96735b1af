using System.Windows.Navigation;

namespace Nas2lor.Phone.Helpers
{
    public static class NavigationHelpers
    {
        /// <summary>
        /// Reads a query parameter of the page's navigation URI
        /// </summary>
        /// <returns>true, with the value, when the query holds the key</returns>
        public static bool SafeGetQueryParam(NavigationContext context, string key, ref string value)
        {
            string found;
            if (context == null || !context.QueryString.TryGetValue(key, out found))
                return false;
            value = found;
            return true;
        }
    }
}
