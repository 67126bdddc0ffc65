// Stand-in for the bookkeeping back end's document service: writes small one-page PDFs (invoices, receipts, VAT returns, documents).
using System.Globalization;
using System.Text;
using BookkeepingServer.Data;

namespace BookkeepingServer;

public static class Pdf
{
    /// <summary>A one-page A4 PDF with Helvetica text and lines.</summary>
    private sealed class Page
    {
        private readonly StringBuilder _c = new();
        public double Y = 790;

        public Page Text(double x, double y, string s, double size = 10, bool bold = false)
        {
            if (y > 30)
                _c.Append(FormattableString.Invariant($"BT /{(bold ? "F2" : "F1")} {size} Tf {x:0.##} {y:0.##} Td (")).Append(Escape(s)).Append(") Tj ET\n");
            return this;
        }

        /// <summary>Text whose right edge is at x (approximate Helvetica widths).</summary>
        public Page Right(double x, double y, string s, double size = 10, bool bold = false) =>
            Text(x - (s ?? "").Sum(ch => char.IsDigit(ch) || ch == '€' ? 0.556 : ch is ',' or '.' or ' ' ? 0.278 : 0.6) * size, y, s, size, bold);

        /// <summary>Writes a line of text at the cursor and moves it down.</summary>
        public Page Next(string s, double size = 10, bool bold = false, double x = 50)
        {
            Text(x, Y, s, size, bold);
            Y -= size + 4;
            return this;
        }

        public Page Rule(double y)
        {
            _c.Append(FormattableString.Invariant($"0.5 w 50 {y:0.##} m 545 {y:0.##} l S\n"));
            return this;
        }

        private static string Escape(string s) => (s ?? "").Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");

        /// <summary>WinAnsi bytes: Latin-1 plus the euro sign at 0x80.</summary>
        private static byte[] Ansi(string s) => s.Select(ch => ch == '€' ? (byte)0x80 : ch < 256 ? (byte)ch : (byte)'?').ToArray();

        public byte[] ToBytes()
        {
            var content = Ansi(_c.ToString());
            var ms = new MemoryStream();
            var offsets = new List<long>();
            void Write(string s) => ms.Write(Ansi(s));
            Write("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R /F2 5 0 R >> >> /Contents 6 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>"
            };
            for (var i = 0; i < objects.Length; i++)
            {
                offsets.Add(ms.Position);
                Write($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            offsets.Add(ms.Position);
            Write($"6 0 obj\n<< /Length {content.Length} >>\nstream\n");
            ms.Write(content);
            Write("\nendstream\nendobj\n");
            var xref = ms.Position;
            Write($"xref\n0 {offsets.Count + 1}\n0000000000 65535 f \n");
            foreach (var o in offsets) Write($"{o:D10} 00000 n \n");
            Write($"trailer\n<< /Size {offsets.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return ms.ToArray();
        }
    }

    private static Page Header(string title, SETING company)
    {
        var p = new Page();
        if (company != null)
        {
            p.Right(545, 790, company.NAME, 12, true);
            p.Right(545, 775, company.ADDRES);
            p.Right(545, 762, company.CITY);
            p.Right(545, 749, "KvK " + company.CO_KVK + "  BTW " + company.CO_BTW);
            p.Right(545, 736, company.EMAIL + "  " + company.TEL);
        }
        p.Text(50, 790, title, 18, true);
        p.Y = 700;
        return p;
    }

    public static byte[] Document(string title, params string[] lines)
    {
        var p = Header(title, null);
        foreach (var l in lines) p.Next(l);
        return p.ToBytes();
    }

    public static byte[] Booking(MAIN_INPUT b)
    {
        var p = Header(b.TYPE == "2" ? "Inkoopbon" : "Verkoopbon", null)
            .Next("Nummer: " + b.INP_NOTIC).Next("Datum: " + b.INP_DATE).Next("Omschrijving: " + b.USER_COMENT).Next("");
        return p.Next("Bedrag excl. BTW: " + Books.Money(b.SUM_EXC)).Next("BTW: " + Books.Money(Books.Vat(b)))
            .Next("Totaal incl. BTW: " + Books.Money(b.SUM_INC), 10, true).ToBytes();
    }

    public static byte[] Payment(PAY pay, SETING customer) =>
        Header("Factuur abonnement", null).Next("Factuur: " + pay.FILE_LINK).Next("Datum: " + pay.DATE.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture))
            .Next("Aan: " + customer?.NAME).Next("Omschrijving: " + pay.FAC_NAME).Next("")
            .Next("Bedrag: " + Books.Money(pay.AMOUNT), 12, true).ToBytes();

    public static byte[] VatReturn(ANG_ITEM a, SETING company)
    {
        var p = Header($"BTW-aangifte Q{a.QUART}", company).Next("Kenmerk: " + a.OUR_REF).Next("Datum: " + a.DATE).Next("");
        void Row(string label, string omzet, string btw)
        {
            p.Text(50, p.Y, label);
            if (omzet != null) p.Right(400, p.Y, "€ " + omzet);
            p.Right(545, p.Y, "€ " + btw);
            p.Y -= 16;
        }
        p.Text(50, p.Y, "Rubriek", 10, true).Right(400, p.Y, "Omzet", 10, true).Right(545, p.Y, "BTW", 10, true);
        p.Rule(p.Y - 4).Y -= 20;
        Row("1a Leveringen belast met hoog tarief", a.OMZET1, a.BTW1);
        Row("1b Leveringen belast met laag tarief", a.OMZET2, a.BTW2);
        Row("1e Leveringen belast met 0% of niet bij u belast", a.OMZET3, a.BTW3);
        Row("3b Leveringen naar landen binnen de EU", a.ICP_VAL, "0,00");
        Row("5b Voorbelasting", null, a.VOORBET_BTW);
        p.Rule(p.Y + 10);
        Row("Totaal te betalen / terug te vragen", null, a.RESULT);
        return p.ToBytes();
    }

    /// <summary>The invoice as the customer receives it: company (the user's settings), relation, lines and totals.</summary>
    public static byte[] Invoice(INVO i, SETING company)
    {
        var p = Header("FACTUUR", company);
        var r = i.Relation ?? new Relation();
        p.Next(string.IsNullOrEmpty(r.RelationName) ? $"{r.FirstName} {r.LastName}".Trim() : r.RelationName, 11, true)
            .Next(r.Address).Next(r.City + (string.IsNullOrEmpty(r.Country) ? "" : " (" + r.Country.ToUpperInvariant() + ")"));
        if (!string.IsNullOrEmpty(r.KvkNumber)) p.Next("KvK " + r.KvkNumber);
        if (!string.IsNullOrEmpty(r.VatNumber)) p.Next("BTW " + r.VatNumber);
        p.Y -= 10;
        p.Next("Factuurnummer: " + i.InvoiceNumber).Next("Factuurdatum: " + i.CreatedAt.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture))
            .Next("Vervaldatum: " + i.ExpirationDate);
        p.Y -= 10;
        p.Text(50, p.Y, "Omschrijving", 10, true).Right(330, p.Y, "Aantal", 10, true).Right(410, p.Y, "Prijs", 10, true)
            .Right(460, p.Y, "BTW", 10, true).Right(545, p.Y, "Totaal", 10, true);
        p.Rule(p.Y - 4).Y -= 20;
        foreach (var item in i.InvoiceItems ?? new())
        {
            var l = Books.Line(i, item);
            p.Text(50, p.Y, item.Description).Right(330, p.Y, item.Quantity).Right(410, p.Y, Books.Money(Books.Num(item.Price)))
                .Right(460, p.Y, l.Pct + "%").Right(545, p.Y, Books.Money(l.Total));
            if (!string.IsNullOrEmpty(item.Detail)) p.Text(60, p.Y -= 12, item.Detail, 8);
            p.Y -= 16;
        }
        p.Rule(p.Y + 8).Y -= 8;
        void Total(string label, decimal v, bool bold = false)
        {
            p.Text(330, p.Y, label, 10, bold).Right(545, p.Y, Books.Money(v), 10, bold);
            p.Y -= 16;
        }
        Total("Subtotaal excl. BTW", Books.Num(i.TotalExcludeTax));
        if (i.SumOfTax9Val != 0) Total("BTW 9%", i.SumOfTax9Val);
        if (i.SumOfTax21Val != 0) Total("BTW 21%", i.SumOfTax21Val);
        Total("Totaal incl. BTW", Books.Num(i.TotalIncludeTax), true);
        p.Y -= 20;
        p.Next($"Gelieve het bedrag voor {i.ExpirationDate} over te maken op {company?.CO_IBAN} o.v.v. factuurnummer {i.InvoiceNumber}.", 9);
        if (!string.IsNullOrEmpty(i.Note)) p.Next(i.Note, 9);
        return p.ToBytes();
    }
}
