/*
 * Password-change screen that binds to its injected view model, shows or hides its toolbar
 * according to a navigation query value, and pops back one Shell level when its image button is
 * clicked.
 */
using Kapitaal.ViewModels;
using Kapitaal.ViewModels.Startup;

namespace Kapitaal.Views.Startup;

public partial class ChangePasswordPage : ContentPage, IQueryAttributable
{
    private readonly ChangePasswordPageViewModel _vm;
    public ChangePasswordPage(ChangePasswordPageViewModel vm)
    {
        InitializeComponent();
        _vm = vm;
        BindingContext = _vm;
    }
    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // Without the key the toolbar keeps its XAML visibility; a non-bool value here throws
        // InvalidCastException.
        if (query.ContainsKey("ShowBackButton"))
        {
            if ((bool)query["ShowBackButton"])
            {
                this.PageToolbar.IsVisible = true;
            }
            else
            {
                this.PageToolbar.IsVisible = false;
            }
        }
    }

    private async void ImageButton_Clicked(object sender, EventArgs e)
    {
        await AsyncHelper.BlockUserInputAndExecute(async () =>
        {
            // ".." is Shell's relative route for returning to the previous page.
            await Shell.Current.GoToAsync("..");
        });
    }
}
