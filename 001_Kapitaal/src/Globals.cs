using UXDivers.Grial;

namespace Kapitaal;

public static partial class Globals
{
	/// <summary>
	/// An explicit static constructor, even an empty one, keeps the type from being marked
	/// beforefieldinit.
	/// </summary>
	static Globals()
	{
	}
}
