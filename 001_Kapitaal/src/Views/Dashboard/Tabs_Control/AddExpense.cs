using Kapitaal.ViewModels.Dashboard.TabsVM;

namespace Kapitaal.Views.Dashboard.Tabs_Control;

/// <summary>
/// AddRevenue's page for an expense.
/// </summary>
public partial class AddExpense : AddRevenue
{
    public AddExpense(AddOperationViewModel vm) : base(vm, true)
    {
    }
}
