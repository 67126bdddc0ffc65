/*
 * Code-behind for a MAUI resource dictionary whose entries come from XAML.
 */
using Microsoft.Maui.Controls;

namespace Kapitaal
{
	public partial class KubrickDarkTheme : ResourceDictionary
	{
		public KubrickDarkTheme()
		{
			// Loads the dictionary's entries from the paired XAML markup.
			InitializeComponent();
		}
	}
}
