/*
 * Hosts any given component inside a Mopups popup page, adding it to container only after
 * InitializeComponent has built the layout.
 */
using CommunityToolkit.Maui.Core;
using Mopups.Pages;

namespace Kapitaal;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BasePopup : PopupPage
{
	public BasePopup(Component component)
	{
		InitializeComponent();
		container.Children.Add(component);
	}
}
