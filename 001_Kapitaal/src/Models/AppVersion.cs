/*
 * Carries Android and iOS version numbers, and AppVersionModel copies them from an AppVersion into
 * properties only it can set.
 */
using Newtonsoft.Json;

namespace Kapitaal.Models
{
    public class AppVersion
    {
        public int Id { get; set; }
        public int AndroidVersion { get; set; }
        public int IosVersion { get; set; }
    }

    public class AppVersionModel
    {
        /// <summary>
        /// Reads r without a check, so passing null throws here.
        /// </summary>
        public AppVersionModel(AppVersion r)
        {
            Id = r.Id;
            AndroidVersion = r.AndroidVersion;
            IosVersion = r.IosVersion;
        }

        public int Id { get; private set; }
        public int AndroidVersion { get; private set; }
        public int IosVersion { get; private set; }
    }
}
