/*
 * Drives a page that builds a new invoice, or edits one passed in under the "INVO" navigation key.
 * Its lines live in InvoiceItemsListViewing and the page totals in SubTotal, Tax and Total. Lines
 * and the chosen relation arrive as WeakReferenceMessenger messages: the constructor registers for
 * them and Back unregisters. Each line change recalculates every line and re-sums the totals.
 * ApplyQueryAttributes sets the earliest allowed invoice date and fetches an invoice number; Save
 * checks the relation and lines, asks for confirmation, posts the invoice, returns to the parent
 * list and opens the generated PDF when one can be fetched.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Kapitaal.Helper;
using Kapitaal.Helpers.Converters;
using Kapitaal.Helpers.Maping;
using Kapitaal.Models;
using MediatR;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using Microsoft.Maui.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Kapitaal.ViewModels.Dashboard.Menus
{
    public partial class CreateInvoiceViewModel : BaseViewModel, IRecipient<InvoiceLineItemMessage>, IRecipient<RelationItemMessage>
    {
        [ObservableProperty]
        private string pageTitle;

        [ObservableProperty]
        private ObservableCollection<InvoiceLineItems> invoiceItemsListViewing;

        [ObservableProperty]
        private bool hasLines;

        [ObservableProperty]
        private double tax;

        [ObservableProperty]
        private double subTotal;

        [ObservableProperty]
        private double total;

        [ObservableProperty]
        private string invoiceNumber;

        /// <summary>
        /// Set only by Receive(RelationItemMessage); Save stops with an alert while it is null.
        /// </summary>
        [ObservableProperty]
        private Relation relationItem;

        /// <summary>
        /// Creation date sent with the invoice and the base of its expiration date; starts at the
        /// current local time.
        /// </summary>
        [ObservableProperty]
        private DateTime invoDatecreate;

        /// <summary>
        /// Lower date bound computed in ApplyQueryAttributes: the start of the current quarter, or
        /// of the quarter before when a task of TYPE 6 is open.
        /// </summary>
        [ObservableProperty]
        private DateTime invoMinRange;

        /// <summary>
        /// Holds 0 through 180, which is 181 entries, as choices for the day count in SelectedDay.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<int> dayRange;

        private readonly IMediator _mediator;

        private InvoiceLineItems item_invoice = new InvoiceLineItems();

        /// <summary>
        /// Number of days Save adds to InvoDatecreate to form the expiration date.
        /// </summary>
        [ObservableProperty]
        private int selectedDay = 30;

        /// <summary>
        /// Carries the tax-inclusive flag and company info into the Save payload; replaced by the
        /// edited invoice when one is passed in.
        /// </summary>
        private INVO _currentInvoice = new INVO();
        /// <summary>
        /// Source of temporary line ids from 1000 to 9998, since Random.Next excludes its upper
        /// bound.
        /// </summary>
        private readonly Random _random = new Random();

        public CreateInvoiceViewModel(IMediator mediator)
        {
            // Initialize DayRange with values from 0 to 180
            DayRange = new ObservableCollection<int>();
            for (int i = 0; i <= 180; i++)
            {
                DayRange.Add(i);
            }

            // Subscribes to both message types the class implements IRecipient for; Back removes
            // the subscription when the page is left.
            WeakReferenceMessenger.Default.RegisterAll(this);

            InvoDatecreate = DateTime.Now;
            _mediator = mediator;

            InvoiceItemsListViewing = new ObservableCollection<InvoiceLineItems>();
            ShouldGoBackOnBackCommand = true;

            PageTitle = Localizer.Localize("CreateInvoicePageTitle");
            _currentInvoice = new INVO();
        }

        /// <summary>
        /// Merges one incoming line. Id 0 marks a new line, which gets a random id and goes to the
        /// top. Any other id replaces the line with that id in place, or is inserted at the top
        /// when no such line exists.
        /// </summary>
        public void Receive(InvoiceLineItemMessage message)
        {
            if (Equals(message.Value, null)) return;

            if (message.Value.Id == 0)
            {
                message.Value.Id = _random.Next(1000, 9999);
                InvoiceItemsListViewing.Insert(0, message.Value);
            }
            else
            {
                // FirstOrDefault yields null when no id matches, and IndexOf(null) then returns
                // -1, which selects the insert branch.
                int currentItemIndex = InvoiceItemsListViewing.IndexOf(InvoiceItemsListViewing.Where(item => item.Id == message.Value.Id).FirstOrDefault());

                if (currentItemIndex != -1)
                {
                    InvoiceItemsListViewing[currentItemIndex] = message.Value;
                }
                else
                {
                    InvoiceItemsListViewing.Insert(0, message.Value);
                }
            }

            // After updating, check if list has items and refresh calculations
            this.HasLines = InvoiceItemsListViewing?.Any() == true;
            if (HasLines)
            {
                // Update the Inc_exc state for all items in the list based on the new message value
                bool newInclusiveState = message.Value.Inc_exc;
                // The invoice uses one tax mode for all lines: the latest line's Inc_exc overrides
                // every line, so adding one inclusive line flips earlier exclusive lines to
                // inclusive before the totals are recomputed.
                foreach (var item in InvoiceItemsListViewing)
                {
                    item.Inc_exc = newInclusiveState;
                }

                // also update the _currentInvoice object
                if (_currentInvoice != null)
                {
                    _currentInvoice.IsEntriesIncludeTax = newInclusiveState;
                } else
                {
                    // Reached when ApplyQueryAttributes stored null because the "INVO" value was
                    // not an INVO; a fresh INVO keeps Save's reads of _currentInvoice working.
                    _currentInvoice = new INVO();
                    _currentInvoice.IsEntriesIncludeTax = newInclusiveState;
                }
            }
            RefreshCalculations();
        }

        public void Receive(RelationItemMessage message)
        {
            // object.Equals with null is a plain null check; a null relation leaves the current
            // one in place.
            if (Equals(message.Value, null)) return;

            this.RelationItem = message.Value;
        }

        public void HideKeyboard()
        {
            KeyboardHelper.HideKeyboard();
        }

        /// <summary>
        /// Recalculates each line from its price, quantity and tax mode before summing, so the
        /// totals follow any Inc_exc change just made.
        /// </summary>
        private void RefreshCalculations()
        {
            // With no lines left the totals go back to 0.
            if (this.InvoiceItemsListViewing != null)
            {
                foreach (var item in InvoiceItemsListViewing)
                {
                    Calculate_item(item);
                }

                SubTotal = this.InvoiceItemsListViewing.Sum(x => x.Subtotal);
                Tax = this.InvoiceItemsListViewing.Sum(x => x.Tax_val);
                Total = this.InvoiceItemsListViewing.Sum(x => x.Total);
            }
        }

        private void Calculate_item(InvoiceLineItems item_c)
        {
            // Tax_per goes through TaxHelper to get the percentage used in both branches below.
            int per_val = TaxHelper.TaxPercent_Val_from_id(item_c.Tax_per);

            // With Inc_exc true, Price × Quantity is taken as the line total and the tax is split
            // out of it; with Inc_exc false, it is the subtotal and the tax is added on top. For
            // example, 10 × 3 makes 30 the Total in the first case and the Subtotal in the second.
            if (item_c.Inc_exc) // Is Include
            {
                item_c.Total = item_c.Price * item_c.Quantity;
                // Subtotal is whatever remains of the gross Total once the tax part is removed, so
                // Subtotal + Tax_val equals Total in both branches.
                item_c.Tax_val = MathHelper.PercentageRemainFrom(item_c.Total, per_val);
                item_c.Subtotal = item_c.Total - item_c.Tax_val;
            }
            else
            {
                item_c.Subtotal = item_c.Price * item_c.Quantity;
                item_c.Tax_val = MathHelper.PercentageFrom(item_c.Subtotal, per_val);
                item_c.Total = item_c.Subtotal + item_c.Tax_val;
            }
        }

        /// <summary>
        /// Runs on navigation to the page. An "INVO" entry switches to edit mode and loads that
        /// invoice's lines. The method then sets the earliest allowed date and fetches an invoice
        /// number before handing the query to the base class.
        /// </summary>
        public override async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            if (query.ContainsKey("INVO"))
            {
                // as yields null for a value of another type; the check below then returns from
                // the whole method, skipping the date bound, the invoice number and the base call.
                _currentInvoice = query["INVO"] as INVO;

                this.PageTitle = Localizer.Localize("EditInvoicePageTitle");

                if (Equals(_currentInvoice, null)) return;

                HasLines = _currentInvoice.InvoiceItems.Any();
                bool is_inclusive = _currentInvoice.IsEntriesIncludeTax;
                foreach (var item in _currentInvoice.InvoiceItems)
                {
                    // Pushes the invoice-level tax mode onto each stored item before each is
                    // wrapped in a new InvoiceLineItems below.
                    item.isPriceInclusiveOfTax = is_inclusive;
                }

                // The page works on these new line objects; recalculation writes its results into
                // them.
                InvoiceItemsListViewing = new ObservableCollection<InvoiceLineItems>(
                    _currentInvoice.InvoiceItems.Select(s => new InvoiceLineItems(s)).ToList());

                // RefreshCalculations below overwrites this Tax value with the sum over the lines.
                this.Tax = _currentInvoice.TotalIncTax;
                this.InvoiceNumber = _currentInvoice.InvoiceNumber;

                RefreshCalculations();
            }
            // Takes today's quarter number, then the first day of that quarter from DateUt.
            int Curr_Q_NUM = DateUt.NUMB_OF_THIS_Q(DateTime.Now);
            DateTime Q_start = DateUt.Q_Date(Curr_Q_NUM, DateUt.RangeDate.Start);

            // An open task of TYPE 6 moves the bound back one quarter; for example, the start of
            // the third quarter becomes the start of the second.
            if (await Is_task_open())
            {
                Q_start = Q_start.AddMonths(-3);
            }

            InvoMinRange = Q_start;

            // The fetched number is what Save sends and what it passes to
            // SaveAndIncrementInvoiceNumberAsync after a successful create.
            this.InvoiceNumber = await IUserService.GetInvoiceNumberAsync();
            base.ApplyQueryAttributes(query);
        }

        /// <summary>
        /// Sends the stored "Token" value, or an empty string when there is none, as the UID.
        /// Returns true at the first task with TYPE 6; a null or empty list gives false.
        /// </summary>
        private async Task<bool> Is_task_open()
        {
            string uid = StorageService.GetValue("Token", "");
            List<INPUT> inputs = await ApiManager.GetTasks(new REQ { UID = uid });

            if (inputs != null && inputs.Any())
            {
                foreach (var item in inputs)
                {
                    if (item.TYPE == 6) return true;
                }
            }
            return false;
        }

        [RelayCommand]
        private async Task Save()
        {
            // A relation name must be longer than two characters; this failure and the no-lines
            // failure both show an alert and stop before input is blocked or any network call is
            // made.
            if (this.RelationItem == null || this.RelationItem.RelationName.Length <= 2)
            {
                await DialogService.AlertAsync(async isClose => { }, Localizer.Localize("StringError"),
                    Localizer.Localize("CreateInvoiceErrorNoRelation"), "", "");
                return;
            }

            if (InvoiceItemsListViewing == null || InvoiceItemsListViewing.Count == 0)
            {
                await DialogService.AlertAsync(async isClose => { }, Localizer.Localize("StringError"),
                    Localizer.Localize("CreateInvoiceErrorNoLines"), "", "");
                return;
            }
            await BlockUserInputAndExecute(async () =>
            {
                string UID_TOKEN = StorageService.GetValue("Token", "");

                // Company settings are fetched once, taking the first entry, and reused on later
                // saves.
                if (Company_Info == null) Company_Info = (await ApiManager.GET_SETING(UID_TOKEN)).FirstOrDefault();

                this._currentInvoice.UserCompanyInfo = Company_Info;


                // The payload is built before the connectivity check and the confirmation, so it
                // captures the page's values at this moment. ExpirationDate is InvoDatecreate plus
                // SelectedDay days as dd-MM-yyyy text; with the default of 30, an invoice created
                // on the 1st of a 31-day month expires on the 31st.
                INVO payload = new INVO
                {
                    UserId = UID_TOKEN,
                    Status = "1",
                    UserCompanyInfo = _currentInvoice.UserCompanyInfo,
                    IsEntriesIncludeTax = _currentInvoice.IsEntriesIncludeTax,
                    InvoiceNumber = this.InvoiceNumber,
                    CreatedAt = (InvoDatecreate),
                    ExpirationDate = InvoDatecreate.AddDays(SelectedDay).ToString("dd-MM-yyyy"),
                    // In cents, as the PDF shows them, with the VAT per rate the page shows, so
                    // this copy booked from the list books its VAT.
                    TotalExcludeTax = Math.Round(SubTotal, 2).ToString(),
                    TotalIncludeTax = Math.Round(Total, 2).ToString(),
                    SumOfTax21Val = Math.Round(InvoiceItemsListViewing.Where(i => i.Tax_per == 21).Sum(i => (decimal)i.Tax_val), 2),
                    SumOfTax9Val = Math.Round(InvoiceItemsListViewing.Where(i => i.Tax_per == 9).Sum(i => (decimal)i.Tax_val), 2),
                    Relation = RelationItem,
                    InvoiceItems = InvoiceItemsListViewing.Select((item) => item.ToInvoItem()).ToList()
                };

                try
                {
                    // Without a connection the save ends here with no message.
                    if (!await ConnectivityHelper.IsInternetAvailable()) return;

                    await DialogService.ShowConfirmationAsync(async isYes =>
                    {
                        if (isYes)
                        {
                            // These busy flags are cleared again on the failed-create path and at
                            // the end of the success path.
                            IsLoaded = false;
                            IsBusy = true;
                            await Task.Delay(200);

                            // A null id means the create call failed; nothing else runs and the
                            // invoice number is not incremented.
                            string id = await ApiManager.Create_INVO(payload);
                            if (id == null)
                            {
                                await DialogService.AlertAsync(isClose => { }, Localizer.Localize("StringError"),
                                Localizer.Localize("CreateInvoiceErrorMessage"), "", "");

                                IsLoaded = true;
                                IsBusy = false;
                                return;
                            }

                            payload.Id = id;

                            Dictionary<string, object> navigationParameter = null;
                            // Requests the PDF in the background while the app navigates back;
                            // this task writes navigationParameter, which is read only after await
                            // pdfTask below.
                            var pdfTask = Task.Run(async () =>
                            {
                                navigationParameter = await Load_pdf(UID_TOKEN, payload);
                            });

                            // 📌 **Background Task: Save & Increment ONLY on Success**
                            var invoiceSaveTask = Task.Run(async () =>
                            {
                                try
                                {
                                    await IUserService.SaveAndIncrementInvoiceNumberAsync(InvoiceNumber);
                                }
                                catch (Exception ex)
                                {
                                    Console.WriteLine($"Error saving and incrementing invoice number: {ex.Message}");
                                }
                            });

                            // Reloads the parent page first. The parent is then marked busy while
                            // the success popup shows and UpdateUI receives the payload, which now
                            // carries the server id.
                            await GoBackAndReloadParentAsync();

                            InvoicePageViewModel PARENT_VM = ServiceHelper.GetService<InvoicePageViewModel>();
                            PARENT_VM.IsBusy = true;
                            PARENT_VM.IsLoaded = false;
                            await Task.Delay(200);

                            SuccessPopup success = ServiceHelper.GetService<SuccessPopup>();
                            success.SuccessMessage = Localizer.Localize("ChangesSaveSuccessfully");
                            await Mopups.Services.MopupService.Instance.PushAsync(success);

                            await PARENT_VM.UpdateUI(payload);

                            // The PDF is awaited only after the parent update, so the popup and
                            // list update do not wait on the download.
                            await pdfTask;

                            // A null parameter set means no PDF came back; the app then stays on
                            // the parent, and only the flags below are reset.
                            if (navigationParameter != null)
                            {
                                IsLoaded = true;
                                IsBusy = false;
                                PARENT_VM.IsBusy = false;
                                PARENT_VM.IsLoaded = true;
                                await Shell.Current.GoToAsync("PdfPage", navigationParameter);
                            }

                            IsLoaded = true;
                            IsBusy = false;
                            PARENT_VM.IsBusy = false;
                            PARENT_VM.IsLoaded = true;
                        }
                    }, Localizer.Localize("AddingInvoiceLineString"), Localizer.Localize("AreYouSureToAddInvoiceLineString"), "");
                }
                catch (Exception)
                {
                    // Any exception reaching this handler shows the same message as a failed
                    // create.
                    await DialogService.AlertAsync(async isClose => { }, Localizer.Localize("StringError"),
                    Localizer.Localize("CreateInvoiceErrorMessage"), "", "");
                }
            });
        }

        /// <summary>
        /// Fetches the generated PDF for the saved id and packs it into the parameter set Save
        /// passes to PdfPage. Returns null when the server returns nothing.
        /// </summary>
        private async Task<Dictionary<string, object>> Load_pdf(string uid, INVO item)
        {
            // A GUID in "D" format is 36 characters, so Substring(8) sends a fresh 28-character
            // value starting at its first hyphen.
            INVO_PDF req = await ApiManager.GET_INVO_PDF_OBJ(new REQ()
            { UID = uid, ID = item.Id, WHERE = Guid.NewGuid().ToString("D").Substring(8) });

            if (req == null) return null;

            // The Base64 text holds compressed bytes; they are decoded and then decompressed by
            // StringZip before being handed on.
            var compresed_pdf_bytes = Convert.FromBase64String(req.PDF_Base64);
            var decompressed_pdf_bytes = StringZip.Decompress_ARR(compresed_pdf_bytes);

            Dictionary<string, object> navigationParameter = new Dictionary<string, object>
            {
                { "fileName", item.InvoiceNumber + ".pdf" },
                { "currentFileData", decompressed_pdf_bytes },
                { "showDownloadButton", true },
                { "showEmailButton", true }
            };

            return navigationParameter;
        }

        [RelayCommand]
        private async Task AddInvoiceRelation()
        {
            await BlockUserInputAndExecute(async () =>
            {
                // Passes the current relation under "REL"; RelationItem changes only when a
                // RelationItemMessage arrives.
                await Shell.Current.GoToAsync("RelationPage", new Dictionary<string, object>
                {
                    { "REL", RelationItem }
                });
            });
        }

        [RelayCommand]
        private async Task AddInvoiceLine()
        {
            await BlockUserInputAndExecute(async () =>
            {
                // Closes the keyboard, then opens the line page with no parameters.
                KeyboardHelper.HideKeyboard();

                await Shell.Current.GoToAsync("AddLineInvoice");
            });
        }

        [RelayCommand]
        private async Task Edit(InvoiceLineItems item)
        {
            // The line object in the list gets a new id before it is passed for editing, so a
            // message returning this id replaces the entry at the same position in Receive instead
            // of adding a new one.
            item.Id = _random.Next(1000, 9999);
            await Shell.Current.GoToAsync("AddLineInvoice", new Dictionary<string, object>
            {
                { "InvoiceLineItems", item }
            });
        }

        [RelayCommand]
        private async Task Delete(InvoiceLineItems item)
        {
            await BlockUserInputAndExecute(async () =>
            {
                // The removal runs only on a yes; HasLines becomes false when the last line goes.
                await DialogService.ShowConfirmationAsync(isYes =>
                {
                    if (isYes)
                    {
                        InvoiceItemsListViewing.Remove(item);
                        HasLines = InvoiceItemsListViewing.Any();

                        ServiceHelper.GetService<MainDashBoardPageViewModel>().IsLoaded = false;

                        Task.Delay(100);

                        RefreshCalculations();
                    }
                }, Localizer.Localize("DeleteInvoiceLineAlertTitle"),
                  Localizer.Localize("DeleteInvoiceLineAlertMessage"), "");
            });
        }


        /// <summary>
        /// Unregisters from the messenger before going back, so this instance stops receiving line
        /// and relation messages once the page is left.
        /// </summary>
        protected override Task Back(object param)
        {
            WeakReferenceMessenger.Default.UnregisterAll(this);
            return base.Back(param);
        }
    }
}
