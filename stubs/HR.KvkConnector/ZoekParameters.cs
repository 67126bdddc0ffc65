// Stand-in for HR.KvkConnector's search parameters.
namespace HR.KvkConnector.Entity;

public class ZoekParameters
{
    public string naam { get; set; }
}
