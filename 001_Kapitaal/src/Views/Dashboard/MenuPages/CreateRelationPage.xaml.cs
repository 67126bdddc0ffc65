/*
 * Code-behind that passes its view model to the base page, then loads the XAML layout.
 */
using Kapitaal.ViewModels.Dashboard.Menus;

namespace Kapitaal.Views.Dashboard.MenuPages;

public partial class CreateRelationPage : ContentPageBase
{
    public CreateRelationPage(CreateRelationViewModel vm) : base(vm)
    {
        InitializeComponent();
    }
}
