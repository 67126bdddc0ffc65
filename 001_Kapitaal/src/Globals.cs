using Grial.Models.Initialization;
using UXDivers.Grial;
using Kapitaal.Common.Database.AppDatabase;
using Kapitaal.Common.Extensions;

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
