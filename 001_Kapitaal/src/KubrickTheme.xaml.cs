/*
 * Code-behind for a XAML resource dictionary whose resources are declared in markup.
 */
namespace Kapitaal;

public partial class KubrickTheme : ResourceDictionary
{
	public KubrickTheme()
	{
		// Loads the markup's resources; without this call they would be missing.
		InitializeComponent();
	}
}
