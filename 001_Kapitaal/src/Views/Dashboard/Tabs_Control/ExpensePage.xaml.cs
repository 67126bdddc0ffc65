/*
 * Code-behind for the expense page: each time it appears, it stops the list's refresh indicator,
 * shows the revenue or expense label, then awaits the view model's load. Swipe start and end
 * handlers keep the view model's IsSwiping flag in step with the gesture.
 */
namespace Kapitaal.Views.Dashboard.Tabs_Control;

using Kapitaal.ViewModels.Dashboard.TabsVM;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

public partial class ExpensePage : ContentPageBase
{
    readonly ExpensePageViewModel _vm;

    public ExpensePage(ExpensePageViewModel vm) : base(vm)
    {
        InitializeComponent();
       

        _vm = vm;

    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        collectionView.IsRefreshing = false;
        // Label visibility follows IsExpenseSelected only as read at this moment, before loading
        // runs.
        UpdateLabelVisibility();
        await ((ExpensePageViewModel)ViewModel).LoadAsync();
    }

    private void UpdateLabelVisibility()
    {
        // The two labels are set as opposites, so exactly one of them shows.
        RevenuLabel.IsVisible = !((ExpensePageViewModel)ViewModel).IsExpenseSelected;
        ExpenseLabel.IsVisible = ((ExpensePageViewModel)ViewModel).IsExpenseSelected;
    }



    private void SwipeView_SwipeStarted(object sender, SwipeStartedEventArgs e)
    {
        // The flag is set only when the binding context is an ExpensePageViewModel.
        if (BindingContext is ExpensePageViewModel )
        {
            ((ExpensePageViewModel)ViewModel).IsSwiping = true;

        }
    }

    private void SwipeView_SwipeEnded(object sender, SwipeEndedEventArgs e)
    {
        if (BindingContext is ExpensePageViewModel)
        {
            ((ExpensePageViewModel)ViewModel).IsSwiping = false;

        }
    }
}
