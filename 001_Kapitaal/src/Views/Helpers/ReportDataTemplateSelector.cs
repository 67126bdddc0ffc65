using Kapitaal.Models;

namespace Kapitaal.Views.Helpers;

/// <summary>
/// The report's carousel: the editable card, the chart card, and the read-only cards.
/// </summary>
public class ReportDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate ReadonlyCardItemTemplate { get; set; }
    public DataTemplate EditableCardItemTemplate { get; set; }
    public DataTemplate ChartCardItemTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container) => item switch
    {
        EditableReportCardItem => EditableCardItemTemplate,
        ChartReportCardItem => ChartCardItemTemplate,
        _ => ReadonlyCardItemTemplate,
    };
}
