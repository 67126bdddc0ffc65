namespace Kapitaal.ViewModels.Cell;

public partial class AddLineInvoiceViewModel : BaseViewModel
{
    public void Init(Action saveAction)
    {
    }

    public void HideKeyboard()
    {
    }
}
