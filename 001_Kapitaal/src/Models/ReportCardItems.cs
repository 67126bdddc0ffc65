using CommunityToolkit.Mvvm.Messaging.Messages;
using Kapitaal.ViewModels.Dashboard;

namespace Kapitaal.Models;

/// <summary>
/// A read-only report card: a title, a line under it and an amount.
/// </summary>
public partial class ReportCardItem : ObservableObject
{
    [ObservableProperty] string title;
    [ObservableProperty] string subHeading;
    [ObservableProperty] string amount;

    public Color CardBackgroundColor { get; set; }
    public Color ColorValue { get; set; }
}

/// <summary>
/// The report card whose amount the user types.
/// </summary>
public partial class EditableReportCardItem : ReportCardItem
{
    public Color CardBorderColor { get; set; }
}

/// <summary>
/// The chart card: a few totals (CardItem) above the chart pages (ChartItem).
/// </summary>
public class ChartReportCardItem
{
    public List<ReportCardLine> CardItem { get; set; }
    public List<ChartItem> ChartItem { get; set; }
}

public record ReportCardLine(string Lable, string Amount);

/// <summary>
/// Sent when the keyboard of a report card's entry opens (true) or closes (false).
/// </summary>
public class KeyboardStateChangedMessage(bool value) : ValueChangedMessage<bool>(value);
