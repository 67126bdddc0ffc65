/*
 * Holds one invoice's display values (relation name, total amount, number and a visibility flag)
 * as bindable properties that raise change notifications.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Kapitaal.Models;
public partial class InvoiceItemsView : ObservableObject
{
    [ObservableProperty]
    string relationName;

 
    [ObservableProperty]
    string invoiceTotalAmount;
    
   
    [ObservableProperty]
    string invoicenumber;
   
    [ObservableProperty]
    bool isvisable;


}
