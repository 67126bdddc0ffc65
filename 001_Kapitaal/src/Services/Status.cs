using Kapitaal.Common.ViewModels;
using Core.Logging;
using Newtonsoft.Json;

namespace Kapitaal.Services;

public static class Status
{
    /// <summary>
    /// Each overload names its own JSON file under AppDataDirectory and passes the same path as
    /// both source and target.
    /// </summary>
    public static void UpdateStatus(SmsMobile sms)
    {
        var dataFile = FileSystem.AppDataDirectory + "/smsMobile.json";
        UpdateStatusFile<SmsMobile[]>.UpdateStatus(dataFile, dataFile, sms);
    }

    public static void UpdateStatus(Sms sms)
    {
        var dataFile = FileSystem.AppDataDirectory + "/Sms.json";
        UpdateStatusFile<SmsMobile[]>.UpdateStatus(dataFile, dataFile, sms);
    }

    public static void UpdateStatus(Email userCred)
    {
        var dataFile = FileSystem.AppDataDirectory + "/email.json";
        UpdateStatusFile<Email[]>.UpdateStatus(dataFile, dataFile, userCred);
    }
}
