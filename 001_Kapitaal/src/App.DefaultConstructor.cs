/*
 * Constructs the MAUI application object and loads its XAML-declared components.
 */
using Microsoft.Maui.Controls;
namespace Kapitaal;

public partial class App : Application
{
	public App()
	{
		InitializeComponent();
    }
}
