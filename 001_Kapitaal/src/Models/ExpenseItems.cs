/*
 * Holds one expense's values for data binding; the toolkit generates a public property for each
 * field that raises change notifications when set.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;

namespace Kapitaal.Models
{
    public partial class ExpenseItems : ObservableObject
    {
        [ObservableProperty]
        string expenseNum;

        [ObservableProperty]
        string expenseDate;

        [ObservableProperty]
        string expenseCheck;

        [ObservableProperty]
        string expenseSortOfpay;

        /// <summary>
        /// The generated property is named Expenseimage, with only the first letter capitalized, so
        /// bindings must use that exact casing.
        /// </summary>
        [ObservableProperty]
        ImageSource expenseimage;
    }
}
