using System.Collections.ObjectModel;
using System.Globalization;
using Kapitaal.Models;
using Kapitaal.Views;

namespace Kapitaal.ViewModels.Dashboard.Menus;

/// <summary>
/// The report of one year (the filter offers this year and the three before): revenue, expenses, VAT
/// and the expected profit, which an extra expense the user types lowers; then the all-time balance
/// and the months as charts. The server computes the figures from the stored bookings.
/// </summary>
public partial class ReportPageViewModel : BaseViewModel
{
    private static readonly CultureInfo Nl = CultureInfo.GetCultureInfo("nl-NL");
    private int _year = DateTime.Today.Year;
    private decimal _profit;
    private ReportCardItem _profitCard;
    private readonly EditableReportCardItem _extraCard = new()
    {
        Title = Localizer.Localize("ReportExtraTitle"),
        SubHeading = Localizer.Localize("ReportExtraText"),
        CardBackgroundColor = Color.FromArgb("#bf9b30"),
        CardBorderColor = Color.FromArgb("#bf9b30"),
    };

    public ObservableCollection<object> Cards { get; } = new();

    public IAsyncRelayCommand ButtonCommand1 { get; }
    public IAsyncRelayCommand ButtonCommand2 { get; }
    public IAsyncRelayCommand ButtonCommand3 { get; }
    public IAsyncRelayCommand ButtonCommand4 { get; }

    public ReportPageViewModel()
    {
        ButtonCommand1 = new AsyncRelayCommand(() => ShowYearAsync(1));
        ButtonCommand2 = new AsyncRelayCommand(() => ShowYearAsync(2));
        ButtonCommand3 = new AsyncRelayCommand(() => ShowYearAsync(3));
        ButtonCommand4 = new AsyncRelayCommand(() => ShowYearAsync(4));
    }

    // Filter N is the year N - 1 years before this one; the shown year's text is gold.
    private static int YearOf(int filter) => DateTime.Today.Year - filter + 1;
    private Color ColorOf(int filter) => YearOf(filter) == _year ? Color.FromArgb("#bf9b30") : Colors.Gray;

    public string ButtonText1 => YearOf(1).ToString();
    public string ButtonText2 => YearOf(2).ToString();
    public string ButtonText3 => YearOf(3).ToString();
    public string ButtonText4 => YearOf(4).ToString();
    public Color ButtonTextColor1 => ColorOf(1);
    public Color ButtonTextColor2 => ColorOf(2);
    public Color ButtonTextColor3 => ColorOf(3);
    public Color ButtonTextColor4 => ColorOf(4);

    private static string Money(decimal amount) => string.Format(Nl, "€ {0:N0}", amount);

    private Task ShowYearAsync(int filter)
    {
        _year = YearOf(filter);
        for (var i = 1; i <= 4; i++)
            OnPropertyChanged($"ButtonTextColor{i}");
        return LoadAsync();
    }

    /// <summary>
    /// Fetches the shown year's figures and builds the cards; the typed extra expense stays.
    /// </summary>
    public Task LoadAsync() => BlockUserInputAndExecute(async () =>
    {
        LoadingMessage = Localizer.Localize("CustomIndicatorLoadingText");
        var token = StorageService.GetValue<string>("Token", "");
        var dash = await ApiManager.GET_DASH_V2(new REQ { UID = token, WHERE = _year.ToString() }, CancellationToken.None);
        var balance = await ApiManager.GET_BALANCE_DEF(new REQ { UID = token });
        decimal sell = dash.Total_Sell ?? 0, buy = dash.Total_Buy ?? 0, tax = dash.TAX ?? 0;
        _profit = sell - buy - tax;
        _profitCard = Card(Localizer.Localize("ReportProfitTitle"), "ReportProfitText", 0, "#01AB97");
        var months = (dash.SELL ?? new()).Zip(dash.BUY ?? new(), (s, b) =>
            new ChartItems { Lable = s.Text, FirstValue = s.Amount ?? 0, SecondValue = b.Amount ?? 0 }).ToList();

        Cards.Clear();
        Cards.Add(Card(Localizer.Localize("Turnover"), "ReportTurnoverText", sell, "#598CF5"));
        Cards.Add(Card(Localizer.Localize("Expenditure"), "ReportExpenditureText", buy, "#F56565"));
        Cards.Add(Card(Localizer.Localize("ReportVatTitle"), "ReportVatText", tax, "#1d243a"));
        Cards.Add(_extraCard);
        Cards.Add(_profitCard);
        Cards.Add(new ChartReportCardItem
        {
            CardItem = new()
            {
                new(Localizer.Localize("ReportBalanceInText"), Money(balance.SUM_IN)),
                new(Localizer.Localize("ReportBalanceOutText"), Money(balance.SUM_OUT)),
                new(Localizer.Localize("ReportBalanceText"), Money(balance.BALC)),
            },
            ChartItem = new()
            {
                new ChartItem(months, true),
                new ChartItem(months.Select(m => new ChartItems { Lable = m.Lable, FirstValue = m.SecondValue, SecondValue = m.FirstValue }).ToList(), false),
            },
        });
        EditAbleCardTextChange(_extraCard);
    });

    private ReportCardItem Card(string title, string textKey, decimal amount, string color) => new()
    {
        Title = $"{title} {_year}",
        SubHeading = Localizer.Localize(textKey),
        Amount = Money(amount),
        CardBackgroundColor = Colors.White,
        ColorValue = Color.FromArgb(color),
    };

    /// <summary>
    /// The expected profit less the typed extra expense (nothing typed counts as 0).
    /// </summary>
    [RelayCommand]
    private void EditAbleCardTextChange(EditableReportCardItem card)
    {
        decimal.TryParse(card.Amount, NumberStyles.Number, CultureInfo.CurrentCulture, out var extra);
        _profitCard.Amount = Money(_profit - extra);
    }

    /// <summary>
    /// The card's info icon opens the disclaimer.
    /// </summary>
    [RelayCommand]
    private Task CardIconTabbed(object card) => Shell.Current.GoToAsync(nameof(EmptyStatePage));

    [RelayCommand]
    private void CloseKeyboard() => KeyboardHelper.HideKeyboard();
}
