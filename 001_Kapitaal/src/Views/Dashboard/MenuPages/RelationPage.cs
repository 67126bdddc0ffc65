using Kapitaal.ViewModels.Dashboard.Menus;

namespace Kapitaal.Views.Dashboard.MenuPages;

public partial class RelationPage : ContentPageBase
{
    public RelationPage(RelationViewModel vm) : base(vm)
    {
        InitializeComponent();
    }

    /// <summary>
    /// Reloads on every opening, so the picker offers the relations the server holds now.
    /// </summary>
    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await ((RelationViewModel)ViewModel).ReloadAsync();
    }
}
