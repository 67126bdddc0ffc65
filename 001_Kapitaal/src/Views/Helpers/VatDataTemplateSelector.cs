namespace Kapitaal.Views.Helpers;

/// <summary>
/// Every VAT return row has the one quarter template.
/// </summary>
public class VatDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate VatPageQuart1ItemTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container) => VatPageQuart1ItemTemplate;
}
