/*
 * Builds a bindable invoice line from an INVO_ITEM. It copies the texts, price, quantity and VAT
 * code, and TaxHelper maps the code to a percentage. MathHelper then works out subtotal, tax and
 * total, depending on whether the price includes tax.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Kapitaal.Helpers;
using Kapitaal.Helpers.Converters;

namespace Kapitaal.Models
{
    public partial class InvoiceLineItems : ObservableObject
    {


        [ObservableProperty]
        int id;

        [ObservableProperty]
        string desciption_details;

        [ObservableProperty]
        string desciption_trimer_details;

        [ObservableProperty]
        double price;

        [ObservableProperty]
        double quantity;

        [ObservableProperty]
        double subtotal;

        [ObservableProperty]
        double total;

        [ObservableProperty]
        bool inc_exc=true;

        [ObservableProperty]
        int tax_per_id;

        [ObservableProperty]
        int tax_per;

        [ObservableProperty]
        double tax_val;



     


        public class TaxOptionList
        {
            public string Description { get; set; }
            public int Id { get; set; }
        }

        public InvoiceLineItems() { }
        public InvoiceLineItems(INVO_ITEM i) {

            // Any exception in the steps below is caught and ignored, so the line keeps only the
            // values set before the failure.
            try {


                // Null or empty texts are replaced with empty strings on the source item itself.
                if (string.IsNullOrEmpty(i.Description)) { i.Description = ""; }
                if (string.IsNullOrEmpty(i.Detail)) { i.Detail = ""; }



                Desciption_details = i.Description;
                Desciption_trimer_details = i.Detail;
                Price = Convert.ToDouble(i.Price);
                Quantity = Convert.ToDouble(i.Quantity);
                Total = Convert.ToDouble(i.Total);
                // tax_val, tax_per_id, tax_per and inc_exc are written through their fields and
                // raise no change notification; Tax_per is set through its property.
                tax_val = Convert.ToDouble(i.Vat_VAL);
                // Vat is read as a double and truncated, so 3.7 becomes 3, before the helpers map
                // it to an option and a percentage.
                tax_per_id = (int)Convert.ToDouble(i.Vat);

                tax_per_id = (int) TaxHelper.TaxOptionType_from_id(tax_per_id);
                tax_per = TaxHelper.TaxPercent_Val_from_id(tax_per_id);
                Tax_per = tax_per;
                inc_exc = i.isPriceInclusiveOfTax;


                // When isPriceInclusiveOfTax is true, Total is Price times Quantity and the tax
                // is taken out of it. With Price 10 and Quantity 3, Total is 30.
                if (i.isPriceInclusiveOfTax)
                {

                    // Both branches overwrite the incoming Total and Vat_VAL amounts, so only
                    // Price, Quantity and the percentage decide the results.
                    Total = Price * Quantity;
                    tax_val = MathHelper.PercentageRemainFrom(Total, Tax_per);
                    Subtotal = Total - tax_val;
                   

                }
                else
                {

                    // When isPriceInclusiveOfTax is false, tax is added on top of Price times
                    // Quantity instead.
                    Subtotal = Price * Quantity;
                    Tax_val = MathHelper.PercentageFrom(Subtotal, Tax_per);
                    Total = Subtotal + Tax_val;





                }

            }
            catch
            {

            }
         

        }
    }



}
