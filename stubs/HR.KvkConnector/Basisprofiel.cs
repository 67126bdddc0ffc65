// Stand-in for HR.KvkConnector's company profile.
namespace HR.KvkConnector.Model;

/// <summary>A company in the register. land is the ISO alpha-2 country code, e.g. "NL".</summary>
public class Basisprofiel
{
    public string kvkNummer { get; set; }
    public string naam { get; set; }
    public string straat { get; set; }
    public string huisnummer { get; set; }
    public string postcode { get; set; }
    public string plaats { get; set; }
    public string land { get; set; }
}
