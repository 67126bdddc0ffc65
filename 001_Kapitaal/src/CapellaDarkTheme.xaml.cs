/*
 * Resource dictionary whose constructor fills it from its paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace Kapitaal
{
	public partial class CapellaDarkTheme : ResourceDictionary
	{
		public CapellaDarkTheme()
		{
			// Without this call, the dictionary stays empty.
			InitializeComponent();
		}
	}
}
