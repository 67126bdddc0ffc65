/*
 * Backs a XAML resource dictionary, loading its declared resources on construction.
 */
using Microsoft.Maui.Controls;

namespace Kapitaal;

public partial class DotTabResources : ResourceDictionary
{
	public DotTabResources()
	{
		// Without this call the dictionary would contain none of its XAML-declared resources.
		InitializeComponent();
	}
}
