/*
 * Converts invoice models into MAIN_INPUT records with one INPUT line per invoice item, maps an
 * INPUT to an ExpenseItems entry, and turns an InvoiceLineItems into an INVO_ITEM with string
 * fields. The token overload works out each line's gross, net and VAT from the item's price,
 * quantity and VAT id through TaxHelper and MATH. The single-argument overload copies totals the
 * invoice already holds. Both give every line accounts 360 and 5101 and type 1.
 */
using Kapitaal.Models;

namespace Kapitaal.Helpers.Maping
{
    public static class Maping
    {
        public static ExpenseItems? MapInputToExpenseItems(INPUT input)
        {
            // The stream factory runs when the image is loaded and creates a new MemoryStream over
            // FILE_CONTENT each time, so the bytes are read at display time, not here.
            return new ExpenseItems
            {
                ExpenseNum = input.TEXT,
                ExpenseDate = input.DATE_USER,
                ExpenseSortOfpay = input.T_TYPE,
                Expenseimage = ImageSource.FromStream(() => new MemoryStream(input.FILE_CONTENT))
            };
        }

        public static MAIN_INPUT ConvertInvoToMainInput(string token, INVO invoice)
        {
            var result = new MAIN_INPUT();

            result.ID = invoice.Id;
            // The token fills both UID and ACID, while the lines below take UID from
            // invoice.UserId.
            result.UID = token;
            result.ACID = token;
            result.STATUS = "1";
            result.CONTROL = 1;
            result.DATE = invoice.CreateDate;
            result.INP_DATE = invoice.CreateDate;
            result.INP_PAY_DATE = invoice.ExpirationDate;
            result.USER_COMENT = invoice.InvoiceNumber + " " + invoice.Note;
            result.INP_NOTIC = invoice.Relation.RelationName;
            result.INTERN_COMENT = "-";
            result.INP_NUMB = invoice.InvoiceNumber;
            result.INP_TOPAY = invoice.InvoiceToPay;
            result.OCR = 0;
            result.REL_ID = "";
            // decimal.Parse throws on empty or non-numeric totals and uses the current culture's
            // decimal separator, unlike the TryParse fallbacks used for the items.
            result.SUM_EXC = decimal.Parse(invoice.TotalExcludeTax);
            result.SUM_INC = decimal.Parse(invoice.TotalIncludeTax);
            result.SUM_TAX_0 = decimal.Zero;
            result.SUM_TAX_9 = decimal.Parse(invoice.SumOfTax9);
            result.SUM_TAX_21 = decimal.Parse(invoice.SumOfTax21);
            result.SUM_DISC = decimal.Parse(invoice.SUM_DISC);
            result.TYPE = "1";
            result.FILE_NA = "";
            result.INFO = "-";
            result.LIST_INPUT = new List<INPUT>();

            foreach (var item in invoice.InvoiceItems)
            {
                decimal cost1;
                decimal cost2 = 0;
                decimal cost3 = 0;
                decimal parsedNumber;
                int parsedId;


                // Vat holds a tax option id that is turned into 9, 21 or 0 percent; "21" gives 21
                // directly, and an unparsable Vat gives id 0.
                int gbid = int.TryParse(item.Vat, out parsedId) ? parsedId : 0;
                int vat_percent__as_val = Converters.TaxHelper.TaxPercent_Val_from_id(gbid);
                // An unparsable quantity falls back to 1, and a parsed 0 gives an AMEXC of 0
                // below.
                decimal quantity = decimal.TryParse(item.Quantity, out parsedNumber) ? parsedNumber : 1;

                // When prices include tax, price × quantity is the gross (AMINC),
                // MATH.PercentageRemainFrom gives the net, and the difference is the VAT. The VAT
                // is taken before rounding, so the three rounded values can be a cent away from
                // net + VAT = gross.
                if (invoice.IsEntriesIncludeTax)
                {
                    cost1 = decimal.TryParse(item.Price, out parsedNumber) ? parsedNumber : 0;
                    cost1 *= quantity;
                    cost2 = Kapitaal.Helper.MATH.PercentageRemainFrom(cost1, vat_percent__as_val);
                    cost3 = Math.Round(cost1 - cost2, 2);
                    cost2 = Math.Round(cost2, 2);
                    cost1 = Math.Round(cost1, 2);
                }
                else
                {
                    // When prices exclude tax, price × quantity is the net, MATH.PercentageFrom
                    // gives the VAT on it, and the gross is their unrounded sum rounded to two
                    // places.
                    cost2 = decimal.TryParse(item.Price, out parsedNumber) ? parsedNumber : 0;
                    cost2 *= quantity;
                    cost3 = Kapitaal.Helper.MATH.PercentageFrom(cost2, vat_percent__as_val);
                    cost1 = Math.Round(cost3 + cost2, 2);
                    cost2 = Math.Round(cost2, 2);
                    cost3 = Math.Round(cost3, 2);
                }

                // Parse DISC_TYPE and DISC_VAL for each item
                int discType = int.TryParse(item.DISC_TYPE, out int discTypeValue) ? discTypeValue : 0;
                decimal discVal = decimal.TryParse(item.DISC_VAL, out decimal discValValue) ? discValValue : 0;

                result.LIST_INPUT.Add(new INPUT
                {
                    UID = invoice.UserId,
                    TEXT = item.Description,
                    AMINC = cost1,
                    PRES_BTW = int.TryParse(item.Vat, out parsedId) ? parsedId : 0,
                    BTW = cost3,
                    QUINT = quantity,
                    DATE_USER = item.Date,
                    AMEXC = quantity != 0 ? cost2 / quantity : 0,
                    IN_DEF_AC = 360,
                    OUT_DEF_AC = 5101,
                    TYPE = 1,
                    DISC_TYPE = discType,
                    DISC_VAL = discVal
                });
            }

            return result;
        }

        public static MAIN_INPUT ConvertInvoToMainInput(INVO invo)
        {
            // The invoice's stored totals are copied instead of recomputed, and REL_ID points back
            // to the invoice id.
            var result = new MAIN_INPUT(invo.Id)
            {
                ID = invo.Id,
                UID = invo.UserId,
                ACID = invo.UserId,
                STATUS = "1",
                INP_NUMB = invo.InvoiceNumber,
                INP_NOTIC = invo.InvoiceNumber,
                DATE = invo.CreateDate,
                INP_DATE = invo.CreateDate,
                INP_PAY_DATE = invo.ExpirationDate,
                INP_TOPAY = invo.InvoiceToPay,
                SUM_TAX_0 = invo.SumOfTax0Val,
                SUM_TAX_9 = invo.SumOfTax9Val,
                SUM_TAX_21 = invo.SumOfTax21Val,
                SUM_EXC = (decimal)invo.TotalExTax,
                SUM_INC = (decimal)invo.TotalIncTax,
                LIST_INPUT = new List<INPUT>(),
                OCR = 0,
                CONTROL = 1,
                TYPE = "1",
                REL_ID = invo.Id,
                SET1 = 41
            };

            foreach (var item in invo.InvoiceItems)
            {
                var input = new INPUT
                {
                    UID = result.UID,
                    TEXT = item.Description,
                    AMINC = decimal.TryParse(item.Price, out var price) ? price : decimal.Zero,
                    PRES_BTW = int.TryParse(item.Vat, out int tax) ? tax : 0,
                    BTW = (decimal)item.Vat_VAL,
                    QUINT = decimal.TryParse(item.Quantity, out var quantity) ? quantity : decimal.One,
                    DATE_USER = item.Date,
                    MAIN_ID = result.ID,
                    AMEXC = decimal.TryParse(item.Total, out var total) ? total : decimal.Zero,
                    IN_DEF_AC = 360,
                    OUT_DEF_AC = 5101,
                    TYPE = 1
                };

                result.LIST_INPUT.Add(input);
            }

            return result;
        }

        /// <summary>
        /// Date is always today in dd-MM-yyyy, not taken from the line. Numbers are written with
        /// the current culture's ToString; the line's total and VAT in cents.
        /// </summary>
        public static INVO_ITEM ToInvoItem(this InvoiceLineItems data_in)
        {
            return new INVO_ITEM()
            {
                Detail = data_in.Desciption_trimer_details,
                Date = DateTime.Now.ToString("dd-MM-yyyy"),
                Price = data_in.Price.ToString(),
                Vat = data_in.Tax_per.ToString(),
                Quantity = data_in.Quantity.ToString(),
                Total = Math.Round(data_in.Total, 2).ToString(),
                Vat_VAL = Math.Round(data_in.Tax_val, 2),
                ProductId = "",
                Description = data_in.Desciption_details
            };
        }
    }
}
