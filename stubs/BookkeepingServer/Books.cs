// Stand-in for the bookkeeping back end's calculations: invoice totals, dashboard, balance and VAT-return figures from the stored data.
using System.Globalization;
using BookkeepingServer.Data;

namespace BookkeepingServer;

public static class Books
{
    private static readonly string[] Months = { "jan", "feb", "mrt", "apr", "mei", "jun", "jul", "aug", "sep", "okt", "nov", "dec" };
    /// <summary>The app's culture (nl): decimal comma, dot for thousands.</summary>
    public static readonly NumberFormatInfo Nl = new() { NumberDecimalSeparator = ",", NumberGroupSeparator = "." };

    /// <summary>Reads an amount the app wrote as text, with "," or "." as decimal separator (the last one wins when both appear).</summary>
    public static decimal Num(string s)
    {
        if (string.IsNullOrWhiteSpace(s)) return 0;
        s = s.Trim().Replace("€", "").Replace(" ", "");
        var nl = s.LastIndexOf(',') > s.LastIndexOf('.');
        return decimal.TryParse(s, NumberStyles.Number, nl ? Nl : NumberFormatInfo.InvariantInfo, out var v) ? v : 0;
    }

    /// <summary>Reads "dd-MM-yyyy" with anything after it (e.g. " 10:30"); MinValue when it isn't a date.</summary>
    public static DateTime Date(string s)
    {
        if (string.IsNullOrEmpty(s)) return DateTime.MinValue;
        if (s.Length >= 10 && DateTime.TryParseExact(s[..10], "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)) return d;
        return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
    }

    public static int IdNum(string id) => int.TryParse(id, out var n) ? n : 0;

    /// <summary>VAT percent of an invoice line's Vat: a percent (9, 21) or a tax-option id (1, 4, 6, 14 = 9%; 2, 5, 7, 15 = 21%).</summary>
    public static int VatPct(string vat) => (int)Num(vat) switch
    {
        9 or 1 or 4 or 6 or 14 => 9,
        21 or 2 or 5 or 7 or 15 => 21,
        _ => 0
    };

    public static string Money(decimal v) => "€ " + v.ToString("#,##0.00", Nl);

    public static DateTime BookingDate(MAIN_INPUT b) => Date(string.IsNullOrEmpty(b.INP_DATE) ? b.DATE : b.INP_DATE);

    public static decimal Vat(MAIN_INPUT b) => b.SUM_TAX_0 + b.SUM_TAX_9 + b.SUM_TAX_21;

    /// <summary>One invoice line as the app computes it: (net, vat, total incl. VAT, percent).</summary>
    public static (decimal Net, decimal Vat, decimal Total, int Pct) Line(INVO invoice, INVO_ITEM item)
    {
        var pct = VatPct(item.Vat);
        var qty = string.IsNullOrWhiteSpace(item.Quantity) ? 1 : Num(item.Quantity);
        var amount = Num(item.Price) * qty;
        if (!invoice.IsEntriesIncludeTax)
            return (amount, amount * pct / 100, amount + amount * pct / 100, pct);
        var vat = amount * pct / (100 + pct);
        return (amount - vat, vat, amount, pct);
    }

    /// <summary>Fills the members the server derives from the lines: VAT sums, missing totals, amount to pay, CreateDate.</summary>
    public static void Complete(INVO i)
    {
        i.InvoiceItems ??= new();
        i.Status = string.IsNullOrEmpty(i.Status) ? "1" : i.Status;
        if (i.CreatedAt == default) i.CreatedAt = DateTime.Now;
        // Amounts go back in the separator the app used for the totals it sent ("." by default: the app's nl culture is set to "." decimals).
        var f = i.TotalIncludeTax?.Contains(',') == true && !i.TotalIncludeTax.Contains('.') ? Nl : NumberFormatInfo.InvariantInfo;
        decimal net = 0, vat9 = 0, vat21 = 0, total = 0;
        foreach (var item in i.InvoiceItems)
        {
            var l = Line(i, item);
            net += l.Net;
            total += l.Total;
            if (l.Pct == 9) vat9 += l.Vat;
            if (l.Pct == 21) vat21 += l.Vat;
            if (item.Vat_VAL == 0) item.Vat_VAL = (double)Math.Round(l.Vat, 2);
            if (string.IsNullOrEmpty(item.Total)) item.Total = l.Total.ToString("0.00", f);
        }
        i.SumOfTax0Val = 0;
        i.SumOfTax9Val = Math.Round(vat9, 2);
        i.SumOfTax21Val = Math.Round(vat21, 2);
        i.SumOfTax9 = i.SumOfTax9Val.ToString("0.00", f);
        i.SumOfTax21 = i.SumOfTax21Val.ToString("0.00", f);
        if (string.IsNullOrEmpty(i.SUM_DISC)) i.SUM_DISC = "0";
        if (string.IsNullOrEmpty(i.TotalExcludeTax)) i.TotalExcludeTax = net.ToString("0.00", f);
        if (string.IsNullOrEmpty(i.TotalIncludeTax)) i.TotalIncludeTax = total.ToString("0.00", f);
        if (string.IsNullOrEmpty(i.InvoiceToPay)) i.InvoiceToPay = i.TotalIncludeTax;
        i.TotalExTax = (double)Num(i.TotalExcludeTax);
        i.TotalIncTax = (double)Num(i.TotalIncludeTax);
        i.CreateDate = i.CreatedAt.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
    }

    public static decimal OpenInvoices(UserData u) => u.Invoices.Where(i => i.Status == "1").Sum(i => Num(i.TotalIncludeTax));

    /// <summary>Dashboard of one year: revenue (TYPE "1") and expense (TYPE "2") bookings by month, VAT balance, open invoices.</summary>
    public static DASH Dash(UserData u, int year)
    {
        var sell = u.Bookings.Where(b => b.TYPE == "1" && BookingDate(b).Year == year).ToList();
        var buy = u.Bookings.Where(b => b.TYPE == "2" && BookingDate(b).Year == year).ToList();
        List<DashboardItem> ByMonth(List<MAIN_INPUT> list) => Enumerable.Range(1, 12).Select(m => new DashboardItem
        {
            Text = Months[m - 1],
            Date = new DateTime(year, m, 1),
            Amount = (double)list.Where(b => BookingDate(b).Month == m).Sum(b => b.SUM_INC)
        }).ToList();
        return new DASH
        {
            Total_Sell = sell.Sum(b => b.SUM_INC),
            Total_Buy = buy.Sum(b => b.SUM_INC),
            TAX = sell.Sum(Vat) - buy.Sum(Vat),
            OPEN_INVO = OpenInvoices(u),
            SELL = ByMonth(sell),
            BUY = ByMonth(buy)
        };
    }

    /// <summary>All-time balance: revenue in, expenses out, their difference, and what open invoices still bring in.</summary>
    public static BALANCE Balance(UserData u, string id)
    {
        var sumIn = u.Bookings.Where(b => b.TYPE == "1").Sum(b => b.SUM_INC);
        var sumOut = u.Bookings.Where(b => b.TYPE == "2").Sum(b => b.SUM_INC);
        return new BALANCE { UID = u.User.ID, ID = id, SUM_IN = sumIn, SUM_OUT = sumOut, BALC = sumIn - sumOut, OPEN_INVO = OpenInvoices(u) };
    }

    public static (DateTime From, DateTime To) Quarter(DateTime d)
    {
        var from = new DateTime(d.Year, (d.Month - 1) / 3 * 3 + 1, 1);
        return (from, from.AddMonths(3).AddDays(-1));
    }

    /// <summary>Fills a VAT return from the bookings of its quarter: revenue and VAT at 21% (1a), 9% (1b), 0% (1e), input VAT (5b) and the result.</summary>
    public static void VatFigures(UserData u, ANG_ITEM a, DateTime from, DateTime to)
    {
        var q = u.Bookings.Where(b => BookingDate(b) >= from && BookingDate(b) <= to).ToList();
        var sell = q.Where(b => b.TYPE == "1").ToList();
        string S(decimal v) => Math.Round(v, 2).ToString("0.00", Nl);
        decimal btw1 = sell.Sum(b => b.SUM_TAX_21), btw2 = sell.Sum(b => b.SUM_TAX_9), pre = q.Where(b => b.TYPE == "2").Sum(Vat);
        a.OMZET1 = S(sell.Where(b => b.SUM_TAX_21 != 0).Sum(b => b.SUM_EXC));
        a.OMZET2 = S(sell.Where(b => b.SUM_TAX_21 == 0 && b.SUM_TAX_9 != 0).Sum(b => b.SUM_EXC));
        a.OMZET3 = S(sell.Where(b => b.SUM_TAX_21 == 0 && b.SUM_TAX_9 == 0).Sum(b => b.SUM_EXC));
        a.BTW1 = S(btw1);
        a.BTW2 = S(btw2);
        a.BTW3 = S(0);
        a.ICP_VAL = S(0);
        a.VOORBET_BTW = S(pre);
        a.RESULT = S(btw1 + btw2 - pre);
    }
}
