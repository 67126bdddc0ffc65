/*
 * Code-behind for a MAUI resource dictionary whose resources come from XAML.
 */
using Microsoft.Maui.Controls;

namespace Kapitaal;

public partial class CapellaTheme : ResourceDictionary
{
	public CapellaTheme()
	{
		// Loads the XAML-declared resources; without this call the dictionary stays empty.
		InitializeComponent();
	}
}
