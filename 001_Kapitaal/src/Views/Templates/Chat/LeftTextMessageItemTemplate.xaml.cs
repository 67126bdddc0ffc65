/*
 * Code-behind for a MAUI ContentView whose XAML layout is compiled at build time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
namespace Kapitaal.Views.Templates.Chat;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LeftTextMessageItemTemplate : ContentView
{
	public LeftTextMessageItemTemplate()
	{
		// Builds the XAML-declared children; named elements are null until this runs.
		InitializeComponent();
	}
}
