using Kapitaal.ViewModels.Dashboard.Menus;

namespace Kapitaal.Views.Dashboard.MenuPages;

public partial class RelationPage : ContentPageBase
{
    public RelationPage(RelationViewModel vm) : base(vm)
    {
        InitializeComponent();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await ((RelationViewModel)ViewModel).LoadAsync();
    }
}
