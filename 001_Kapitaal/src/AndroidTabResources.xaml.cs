/*
 * Resource dictionary whose entries come from its paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace Kapitaal {
	public partial class AndroidTabResources : ResourceDictionary {

		/// <summary>
		/// The dictionary's entries are loaded here, by InitializeComponent.
		/// </summary>
		public AndroidTabResources () =>
			InitializeComponent ();
	}
}
