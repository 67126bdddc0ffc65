/*
 * Builds the shell's XAML content, then registers the Viewer page as a navigation route named
 * after its type.
 */
namespace Kapitaal;

public partial class AppShell : Shell
{
	
	public AppShell()
	{
		InitializeComponent();
		Routing.RegisterRoute(nameof(Viewer), typeof(Viewer));
    }
}
