using HR.KvkConnector.Model;
using Kapitaal.Models;

namespace Kapitaal.Services.KvkConnector;

public static class RelationsItemsExtensions
{
    /// <summary>
    /// Fills the form with the company found in the KvK register: name, number and address.
    /// </summary>
    public static void Populate(this RelationsItems item, Basisprofiel profile)
    {
        item.Relation_name = profile.naam;
        item.Relation_kvk = profile.kvkNummer;
        item.Relation_addres = $"{profile.straat} {profile.huisnummer}".Trim();
        item.Relation_city = profile.plaats;
        item.Relation_country = profile.land;
    }
}
