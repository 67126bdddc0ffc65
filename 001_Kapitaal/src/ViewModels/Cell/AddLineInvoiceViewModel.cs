using CommunityToolkit.Mvvm.Messaging;
using Kapitaal.Helpers.Converters;
using Kapitaal.Models;
using Kapitaal.ViewModels.Dashboard.Menus;

namespace Kapitaal.ViewModels.Cell;

/// <summary>
/// One invoice line: description, amount, quantity and VAT, with its totals computed as
/// CreateInvoiceViewModel computes them. Save sends the line back in an InvoiceLineItemMessage
/// (Id 0 for a new line, the edited line's Id otherwise).
/// </summary>
public partial class AddLineInvoiceViewModel : BaseViewModel
{
    private Action _saveAction;
    private int _lineId;

    [ObservableProperty] string description;
    [ObservableProperty] string amount;
    [ObservableProperty] string quantity;
    // On: the amount is without VAT and the VAT comes on top (the line's Inc_exc off).
    [ObservableProperty] bool switchTax;
    [ObservableProperty] string tax;
    [ObservableProperty] InvoiceLineItems.TaxOptionList selectedTaxOption;
    [ObservableProperty] double subTotal;
    [ObservableProperty] double vat;
    [ObservableProperty] double total;
    [ObservableProperty] Color descriptionFrameBorderColor;
    [ObservableProperty] Color amountFrameBorderColor;
    [ObservableProperty] string descriptionWarningText;
    [ObservableProperty] string amountWarningText;
    [ObservableProperty] bool descriptionWarningIsVisible;
    [ObservableProperty] bool amountWarningIsVisible;

    public Color QuantityFrameBorderColor => Colors.Transparent;

    public List<InvoiceLineItems.TaxOptionList> TaxTypes { get; } = TaxHelper.TaxOptionAPP_invoice()
        .Select(t => new InvoiceLineItems.TaxOptionList { Id = t.GBID, Description = t.DisplayName }).ToList();

    public AddLineInvoiceViewModel()
    {
        ShouldGoBackOnBackCommand = true;
    }

    /// <summary>
    /// Called by each new AddLineInvoice page: starts an empty line (21% VAT on top of the amount).
    /// </summary>
    public void Init(Action saveAction)
    {
        _saveAction = saveAction;
        _lineId = 0;
        Description = "";
        Amount = "";
        Quantity = "1";
        SelectedTaxOption = TaxTypes.First(t => t.Id == (int)Enums.TaxOptionType.TweentyOne);
        SwitchTax = true;
        ShowWarnings(false, false);
        Recalculate();
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue("InvoiceLineItems", out var value) && value is InvoiceLineItems line)
        {
            _lineId = line.Id;
            Description = line.Desciption_details;
            Amount = line.Price.ToString();
            Quantity = line.Quantity.ToString();
            SelectedTaxOption = TaxTypes.FirstOrDefault(t => t.Id == line.Tax_per_id) ?? SelectedTaxOption;
            SwitchTax = !line.Inc_exc;
        }
    }

    public void HideKeyboard()
    {
        KeyboardHelper.HideKeyboard();
    }

    partial void OnAmountChanged(string value) => Recalculate();
    partial void OnQuantityChanged(string value) => Recalculate();
    partial void OnSwitchTaxChanged(bool value) => Recalculate();
    partial void OnSelectedTaxOptionChanged(InvoiceLineItems.TaxOptionList value) => Recalculate();

    private static double Number(string text, double empty) => double.TryParse(text, out var value) ? value : empty;

    private void Recalculate()
    {
        var amount = Number(Amount, 0) * Number(Quantity, 1);
        var percent = TaxHelper.TaxPercent_Val_from_id(SelectedTaxOption?.Id ?? 0);
        Tax = Localizer.Localize(SwitchTax ? "AddLineInvoiceExclVatText" : "AddLineInvoiceInclVatText");
        if (SwitchTax)
        {
            SubTotal = amount;
            Vat = MathHelper.PercentageFrom(amount, percent);
            Total = SubTotal + Vat;
        }
        else
        {
            Total = amount;
            Vat = MathHelper.PercentageRemainFrom(amount, percent);
            SubTotal = Total - Vat;
        }
    }

    private void ShowWarnings(bool description, bool amount)
    {
        DescriptionWarningIsVisible = description;
        DescriptionWarningText = description ? Localizer.Localize("AddLineInvoiceAddADescriptionText") : "";
        DescriptionFrameBorderColor = description ? Colors.Red : Colors.Transparent;
        AmountWarningIsVisible = amount;
        AmountWarningText = amount ? Localizer.Localize("Addamounttxt") : "";
        AmountFrameBorderColor = amount ? Colors.Red : Colors.Transparent;
    }

    /// <summary>
    /// A line needs a description and an amount other than 0.
    /// </summary>
    [RelayCommand]
    private async Task Save()
    {
        _saveAction?.Invoke();
        ShowWarnings(string.IsNullOrWhiteSpace(Description), Number(Amount, 0) == 0);
        if (DescriptionWarningIsVisible || AmountWarningIsVisible)
            return;

        var taxId = SelectedTaxOption?.Id ?? 0;
        WeakReferenceMessenger.Default.Send(new InvoiceLineItemMessage(new InvoiceLineItems
        {
            Id = _lineId,
            Desciption_details = Description.Trim(),
            Price = Number(Amount, 0),
            Quantity = Number(Quantity, 1),
            Tax_per_id = taxId,
            Tax_per = TaxHelper.TaxPercent_Val_from_id(taxId),
            Inc_exc = !SwitchTax
        }));
        await Shell.Current.GoToAsync("..");
    }
}
