/*
 * A MAUI resource dictionary whose entries come from its paired XAML markup.
 */
namespace Kapitaal;

public partial class CustomTabResources : global::Microsoft.Maui.Controls.ResourceDictionary
{
	public CustomTabResources()
	{
		// Loads those entries; without this call the dictionary stays empty.
		InitializeComponent();
	}
}
