using System.Collections.ObjectModel;
using System.Windows.Input;
using Kapitaal.Helpers;
using Kapitaal.Models;
using Kapitaal.ViewModels.Dashboard.TabsVM;

namespace Kapitaal.ViewModels.Dashboard;

/// <summary>
/// The dashboard: cards with the year's totals and the revenue and expense charts, as the server
/// computes them (GET_DASH_V2). The four filter pills pick the year: this one and the three before.
/// </summary>
public partial class MainDashBoardPageViewModel : BaseViewModel
{
    public ObservableCollection<CardViewItem> CardViews { get; } = new();
    public ObservableCollection<ChartItem> ChartPages { get; } = new();

    [ObservableProperty] bool isDataBusy;
    [ObservableProperty] bool isDataLoaded;

    [ObservableProperty] string buttonText1;
    [ObservableProperty] string buttonText2;
    [ObservableProperty] string buttonText3;
    [ObservableProperty] string buttonText4;
    [ObservableProperty] Color buttonTextColor1;
    [ObservableProperty] Color buttonTextColor2;
    [ObservableProperty] Color buttonTextColor3;
    [ObservableProperty] Color buttonTextColor4;

    public ICommand ButtonCommand1 { get; }
    public ICommand ButtonCommand2 { get; }
    public ICommand ButtonCommand3 { get; }
    public ICommand ButtonCommand4 { get; }

    int yearsBack;

    public MainDashBoardPageViewModel()
    {
        ButtonCommand1 = new AsyncRelayCommand(() => SelectYear(0));
        ButtonCommand2 = new AsyncRelayCommand(() => SelectYear(1));
        ButtonCommand3 = new AsyncRelayCommand(() => SelectYear(2));
        ButtonCommand4 = new AsyncRelayCommand(() => SelectYear(3));
        ShowYears();
    }

    int Year => DateTime.Today.Year - yearsBack;

    /// <summary>
    /// Loads the cards and charts of the chosen year, unless they are loaded already.
    /// </summary>
    public async Task LoadAsync()
    {
        if (IsLoaded)
            return;
        IsLoaded = true;
        IsDataBusy = true;
        IsDataLoaded = false;
        try
        {
            var year = Year.ToString();
            var dash = await ApiManager.GET_DASH_V2(new REQ { UID = StorageService.GetValue("Token", ""), WHERE = year }, CancellationToken.None);
            if (!DASH.ValidateResponse(dash))
                return;
            CardViews.Clear();
            CardViews.Add(Card("MainBlue", "Turnover", year, dash.Total_Sell));
            CardViews.Add(Card("MainGold", "Expenditure", year, dash.Total_Buy));
            CardViews.Add(Card("DarkAccentColor", "DashboardVatText", year, dash.TAX));
            CardViews.Add(Card("OrangeWait", "DashboardOpenInvoicesText", year, dash.OPEN_INVO));
            ChartPages.Clear();
            ChartPages.Add(new ChartItem(ChartValues(dash.SELL), true));
            ChartPages.Add(new ChartItem(ChartValues(dash.BUY), false));
            IsDataLoaded = true;
        }
        finally
        {
            IsDataBusy = false;
        }
    }

    static CardViewItem Card(string color, string key, string year, decimal? amount) => new()
    {
        Color = ResourceHelper.FindResource<Color>(color),
        Lable = Localizer.Localize(key),
        Year = year,
        Amount = "€ " + (amount ?? 0).ToString("N2")
    };

    /// <summary>
    /// The server's twelve months, brought to the nine points the chart shows.
    /// </summary>
    static List<ChartItems> ChartValues(List<DashboardItem> items) =>
        DASH.ReduceToNineItems(DASH.StandardizeListLength(items, 12))
            .Select(i => new ChartItems { Lable = i.Text, FirstValue = i.Amount ?? 1 }).ToList();

    Task SelectYear(int back)
    {
        yearsBack = back;
        ShowYears();
        IsLoaded = false;
        return LoadAsync();
    }

    void ShowYears()
    {
        var year = DateTime.Today.Year;
        Color ColorOf(int back) => ResourceHelper.FindResource<Color>(back == yearsBack ? "MainGold" : "MainBlue");
        ButtonText1 = year.ToString();
        ButtonText2 = (year - 1).ToString();
        ButtonText3 = (year - 2).ToString();
        ButtonText4 = (year - 3).ToString();
        ButtonTextColor1 = ColorOf(0);
        ButtonTextColor2 = ColorOf(1);
        ButtonTextColor3 = ColorOf(2);
        ButtonTextColor4 = ColorOf(3);
    }

    [RelayCommand]
    Task TappedRevenue() => OpenList(false);

    [RelayCommand]
    Task TappedExpense() => OpenList(true);

    /// <summary>
    /// Opens the revenue or expense list; switching between the two makes the list load again.
    /// </summary>
    Task OpenList(bool expense)
    {
        var list = ServiceHelper.GetService<ExpensePageViewModel>();
        if (list.IsExpenseSelected != expense)
        {
            list.IsExpenseSelected = expense;
            list.IsLoaded = false;
        }
        return Shell.Current.GoToAsync("ExpensePage");
    }

    [RelayCommand]
    Task TappedRevenueOption() => Shell.Current.GoToAsync("AddRevenue");

    [RelayCommand]
    Task TappedExpenseOption() => Shell.Current.GoToAsync("AddExpense");
}
