/*
 * Stores app settings as strings in MAUI Preferences, converting values to text with JsonUtilities
 * on save and back to T on read. Keys holds the key names callers share, so every reader and
 * writer of one setting must use the same constant. Each member runs synchronously and is
 * reachable only through IStorageService.
 */
using System.Collections.Generic;
using Microsoft.Maui.Storage;

namespace Kapitaal.Service
{
    public class StorageService : IStorageService
    {
        public static class Keys
        {
            public const string Token = "Token";
            public const string Pin = "Pin";
            public const string UserLanguage = "UserLanguage";
            public const string Invoice_Number = "Invoice_Number";
            public const string Operation_Number = "Operation_Number";
            public const string UserName = "UserName";
            public const string Exp = "Exp";
            public const string CurrentTheme = "CurrentTheme";
            public const string ShouldReload = "ShouldReload";
            public const string INPUT = "INPUT";
            public const string INVO = "INVO";
            public const string InvoiceLineItems = "InvoiceLineItems";
            public const string Link = "Link";
            public const string REL = "REL";
            public const string COMPANYINFO = "COMPANYINFO";
            public const string ShowBackButton = "ShowBackButton";
            public const string Id = "Id";
        }
        /// <summary>
        /// Removing a key that is not there does nothing.
        /// </summary>
        void IStorageService.ClearKeyValuePairAsync(string key)
        {
            if (Preferences.ContainsKey(key))
            {
                Preferences.Remove(key);
            }
        }

        /// <summary>
        /// Every value, strings included, goes through JsonUtilities first, so read it back with
        /// GetValue&lt;T&gt; rather than raw Preferences.
        /// </summary>
        void IStorageService.SaveKeyValuePairAsync(string key, object value)
        {
            Preferences.Set(key, JsonUtilities.SerializeObject(value));
        }
        /// <summary>
        /// A missing key or a blank stored string gives default(T), not defaultValue, because
        /// defaultValue is only passed to Preferences.Get after the key is known to exist.
        /// </summary>
        T IStorageService.GetValue<T>(string key, string defaultValue)
        {
            if (!Preferences.ContainsKey(key))
                return default;
            var result = Preferences.Get(key, defaultValue);
            if (string.IsNullOrEmpty(result) || string.IsNullOrWhiteSpace(result))
                return default;
            var val = JsonUtilities.DeserializeObject<T>(result);
            return val;
        }


        bool IStorageService.ContainsKey(string key)
        {
            var result = Preferences.ContainsKey(key);
            if (!result)
            {
                return false;
            }
            return result;
        }

    }
}
