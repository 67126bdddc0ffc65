namespace Kapitaal.Helpers
{
    public static class ResourceHelper
    {
        /// <summary>
        /// Looks the key up in the application resources, merged dictionaries included.
        /// </summary>
        public static T FindResource<T>(string key)
        {
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) && value is T result)
                return result;
            return default;
        }
    }
}
