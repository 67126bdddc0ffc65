/*
 * Resolves a key from the app resources for the current UI culture; a missing entry or any
 * exception returns the key itself.
 */
using System;
using System.Globalization;
using Kapitaal.Resx;

namespace Kapitaal.Service
{
    internal class Localizer : ILocalizer
    {
        public Localizer()
        {
        }

        string ILocalizer.Localize(string key)
        {
            try
            {
                return AppResources.ResourceManager.GetString(key, CultureInfo.CurrentUICulture) ?? key;
            }
            catch (Exception)
            {
                return key;
            }
        }
    }
}
