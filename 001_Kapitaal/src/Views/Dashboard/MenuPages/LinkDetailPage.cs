using Kapitaal.ViewModels.Dashboard.Menus;

namespace Kapitaal.Views.Dashboard.MenuPages;

/// <summary>
/// The links of one library folder; a tap opens the link.
/// </summary>
public partial class LinkDetailPage : ContentPageBase
{
    public LinkDetailPage(LinkDetailViewModel vm) : base(vm)
    {
        InitializeComponent();
    }
}
