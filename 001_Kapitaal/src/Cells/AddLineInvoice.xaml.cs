/*
 * Page code-behind that remembers the last focused entry, so the view model's save callback,
 * handed over in the constructor, can unfocus it; a tap asks the view model to hide the keyboard.
 */
using Kapitaal.ViewModels.Cell;

namespace Kapitaal.Cells;

public partial class AddLineInvoice : ContentPage
{
    private readonly AddLineInvoiceViewModel _vm;
    internal VisualElement visualElement;
    public AddLineInvoice(AddLineInvoiceViewModel vm) 
    {
        InitializeComponent();
        _vm = vm;
        vm.Init(SaveAction);
        BindingContext = _vm;
    }

    private void SaveAction()
    {
        // Null until an item name or amount entry gains focus, so a save before that does nothing.
        if (Equals(visualElement, null)) return;
        visualElement.Unfocus();
    }

    private void itemname_Focused(object sender, FocusEventArgs e)
    {
        // A sender that is not a VisualElement leaves null here, which SaveAction skips.
        visualElement = sender as VisualElement;
    }

    private void amountentry_Focused(object sender, FocusEventArgs e)
    {
        visualElement = sender as VisualElement;
    }

    private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        _vm.HideKeyboard();
    }
}
