
/*
 * Gives the application class one shared, nullable session identifier.
 */
namespace Kapitaal;

public partial class App : Application
{
    /// <summary>
    /// Null until assigned; any code may overwrite it.
    /// </summary>
    public static string? SessionId;
}
