/*
 * Builds the MAUI application object by running its generated component initialization.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using System.Security.Cryptography.X509Certificates;

namespace Kapitaal;

public partial class App : Application
{
	public App()
	{
		// Loads markup-declared resources and properties before anything else uses them.
		InitializeComponent();
    }
}
