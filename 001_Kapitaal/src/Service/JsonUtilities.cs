/*
 * Passes strings and objects straight to Newtonsoft.Json's JsonConvert with its default settings,
 * in both directions.
 */
using Newtonsoft.Json;

namespace Kapitaal.Service
{
    public static class JsonUtilities
    {
        public static T DeserializeObject<T>(string stringvalue)
        {
            return JsonConvert.DeserializeObject<T>(stringvalue);
        }

        public static string SerializeObject(object objectToSerialize)
        {
            return JsonConvert.SerializeObject(objectToSerialize);
        }
    }
}
