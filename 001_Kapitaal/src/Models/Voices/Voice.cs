using UXDivers.Grial;
using Newtonsoft.Json;

namespace Kapitaal.Models.Voices;

/// <summary>
/// Name and Language are not initialised, so they stay null until set.
/// </summary>
public sealed class Voice : IGrialCell
{
    public string Name { get; set; }
    public string Language { get; set; }
}
