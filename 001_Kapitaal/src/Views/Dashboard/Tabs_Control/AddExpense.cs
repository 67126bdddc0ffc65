namespace Kapitaal.Views.Dashboard.Tabs_Control;

public partial class AddExpense : ContentPage
{
}
