namespace Kapitaal.Views.Helpers;

/// <summary>
/// The rounded icon under the name the shell's menu template uses.
/// </summary>
public class RoundedIcon : Kapitaal.RoundedIcon
{
}
