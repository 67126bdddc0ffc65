using Kapitaal.ViewModels;
using Kapitaal.ViewModels.Dashboard.TabsVM;
using Microsoft.Maui.Controls.PlatformConfiguration;
using static Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page;

namespace Kapitaal.Views.Dashboard.Tabs_Control;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AddRevenue
{
    readonly AddOperationViewModel _vm;

    public AddRevenue(AddOperationViewModel vm) : this(vm, false)
    {
    }

    /// <summary>
    /// AddExpense shows the same layout with IsExpense set and its own title.
    /// </summary>
    protected AddRevenue(AddOperationViewModel vm, bool isExpense)
    {
        InitializeComponent();

        On<iOS>().SetUseSafeArea(true);
        // Matches the XAML attributes; the toolbar's Back frame bound to BackCommand replaces the
        // hidden navigation bar, so keep both in step.
        NavigationPage.SetHasBackButton(this,false);
        NavigationPage.SetHasNavigationBar(this,false);

        _vm = vm;
        vm.IsExpense = isExpense;
        BindingContext = vm;
        if (isExpense)
        {
            TitleLabel.RemoveBinding(Label.TextProperty);
            TitleLabel.Text = BaseViewModel.Localizer.Localize("StringExpensesSend");
        }
    }

    /// <summary>
    /// The quarter question and the document picker open on the first appearance only.
    /// </summary>
    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await _vm.UpdateDateRangeCommand.ExecuteAsync(null);
    }

    private void DatePicker_DateSelected(object sender, DateChangedEventArgs e)
    {
        // The chosen day becomes the booking date that Save sends.
        if (e.NewDate is DateTime date)
            _vm.DateOfCreation = date;
    }
}
