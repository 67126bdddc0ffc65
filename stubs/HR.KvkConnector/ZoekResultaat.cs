// Stand-in for HR.KvkConnector's search result: the companies whose name matches.
namespace HR.KvkConnector.Model.Zoeken;

public class ZoekResultaat
{
    public List<ResultaatItem> resultaten { get; set; } = new();
}

public class ResultaatItem
{
    public string kvkNummer { get; set; }
    public string naam { get; set; }
    public string plaats { get; set; }
}
