/*
 * Drives a form that records one income or expense operation, usually with an attached document,
 * and sends it to the server. The constructor sets defaults (bank payment, rate "21", a date
 * window from DateUt). UpdateDateRange runs once and may ask the user to pick a quarter before it
 * opens the ActionsPage file picker. A picked file comes back either straight through
 * OnBytesReceived or, for previewable files, through PdfPage and then ApplyQueryAttributes; both
 * paths fill HasMadeTheMediaSelection, IsPdfVisible, SelectedFile and either PdfSource or
 * ImageSourceRevenue. Save reads that shared state with the amount, tax rate and payment method,
 * builds a MAIN_INPUT with one INPUT line and sends it through MediatR.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Kapitaal.Cells;
using Kapitaal.Helper;
using Kapitaal.Helpers.Converters;
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ServiceHandlers.Requests;
using Kapitaal.Views;
using Kapitaal.Views.Popups;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Mopups.Interfaces;
using Mopups.Pages;
using Mopups.Services;
using static Kapitaal.Enums.PaymentType;

namespace Kapitaal.ViewModels.Dashboard.TabsVM
{
    public partial class AddOperationViewModel : BaseViewModel
    {
        /// <summary>
        /// Set to "1" or "2" only by the IsExpense setter, so IsExpense must be assigned before
        /// Save, which copies TYPE into the payload and passes it to int.Parse for the INPUT line.
        /// </summary>
        private string TYPE;
        /// <summary>
        /// Save formats Id into the payload ID; nothing in this class assigns it, so it keeps its
        /// default of 0.
        /// </summary>
        private int Id;
        private bool _isExpense;

        // user's choice to "Ok"
        [ObservableProperty]
        private bool hasMadeTheMediaSelection;

        /// <summary>
        /// Backing fields for the three date properties below, which raise change notifications
        /// through SetProperty.
        /// </summary>
        private DateTime _dateOfCreation;
        private DateTime _minimumDate;
        private DateTime _maximumDate;

        /// <summary>
        /// Starts as the placeholder "addfile.png" and later holds a stream-based source; when
        /// PdfSource is null, Save casts this to StreamImageSource to read the file bytes back.
        /// </summary>
        [ObservableProperty] private ImageSource imageSourceRevenue;

        /// <summary>
        /// When not null, Save uploads these bytes and ignores ImageSourceRevenue.
        /// </summary>
        [ObservableProperty] private MemoryStream pdfSource;

        /// <summary>
        /// The enum is what Save uses to choose accounts and whether a file is required;
        /// PaymentSelected below is only the localized label.
        /// </summary>
        [ObservableProperty] private Kapitaal.Enums.PaymentType.Payments paymentSelectedEnum;


        [ObservableProperty] private string paymentSelected;

        [ObservableProperty] private bool isPdfVisible;

        [ObservableProperty] private string selectedFile;

        [ObservableProperty] private Color paymentMethodColor = Colors.Gray;

        [ObservableProperty] private string note;
        /// <summary>
        /// Set by PaymentMethod: false for Bank, true for any other choice.
        /// </summary>
        [ObservableProperty] private bool areDiscountFieldsVisible;
        [ObservableProperty] private string amount;
        /// <summary>
        /// The rates are strings, and Save's switch matches them literally, so a new entry here
        /// also needs a case there.
        /// </summary>
        [ObservableProperty] private List<string> taxTypes;
        [ObservableProperty] private string selectedTaxType;
        private readonly IMediator mediator;
        private readonly IServiceProvider _sp;
        private readonly ILocalizer _localizer;
        private readonly IPopupNavigation _popupNavigation;
        /// <summary>
        /// Lets UpdateDateRange do its work only on the first call.
        /// </summary>
        private bool first_open = true;


        public AddOperationViewModel(IServiceProvider sp,
            IMediator mediator,
            IPopupNavigation popupNavigation,
            ILocalizer localizer)
        {
            _sp = sp;
            _localizer = localizer;

            this.mediator = mediator;
            _popupNavigation = popupNavigation;

            ViewActionImage = new Command(ViewActionImageAction);

            // The label and the enum start on the same choice, Bank, and PaymentMethod keeps them
            // in step.
            PaymentSelected = _localizer.Localize("AddRevenueViewModelBankString");
            PaymentSelectedEnum = Payments.Bank;

            ImageSourceRevenue = "addfile.png";

            // The current quarter number and year go to RANGE_OF_THIS_Q, and its start and end
            // become the bounds of the date picker.
            DateUt.RANGE_OF_THIS_Q(DateUt.NUMB_OF_THIS_Q(DateTime.Now), DateTime.Now.Year, out DateTime start,
                out DateTime end);
            MinimumDate = start;
            MaximumDate = end;

            DateOfCreation = DateTime.Now;
            AreDiscountFieldsVisible = false;
            Amount = "";
            TaxTypes = new List<string> { "0", "9", "21" };
            // Index 2 is "21", so the default rate is the highest one listed.
            SelectedTaxType = TaxTypes[2];
        }

        /// <summary>
        /// Runs only once per view model. When DateUt.IS_MARGE() is true, it fetches the tasks for
        /// the stored token, and a task with TYPE 6 triggers a quarter-choice dialog. Every branch
        /// ends by opening the file picker.
        /// </summary>
        [RelayCommand]
        private async Task UpdateDateRange()
        {
            if (first_open)
            {
                first_open = false;
                if (DateUt.IS_MARGE())
                {
                    bool show_message = false;
                    string UID = StorageService.GetValue("Token", "");

                    List<INPUT> tasks = await ApiManager.GetTasks(new REQ { UID = UID });
                    // One matching task is enough, so the loop stops at the first one.
                    foreach (INPUT t in tasks)
                    {
                        if (t.TYPE == 6)
                        {
                            show_message = true;
                            break;
                        }
                    }

                    if (show_message)
                    {
                        string localizedkey = IsExpense
                            ? "PreviousQuarterDescriptionOUT"
                            : "PreviousQuarterDescriptionIN";
                        // prev_q comes from the date one month back; both labels go to the dialog
                        // together with the title and the description chosen by IsExpense.
                        string this_q = "Q" + DateUt.NUMB_OF_THIS_Q(DateTime.Now).ToString();
                        string prev_q = "Q" + DateUt.NUMB_OF_THIS_Q(DateTime.Now.AddMonths(-1)).ToString();

                        await DialogService.ShowConfirmationAsync(
                            async isYes =>
                            {
                                // On "no", the window shrinks to the last month before the end of
                                // the quarter that NUMB_OF_Q_BACK gives. If that end were 31
                                // March, MinimumDate becomes 28 or 29 February (AddMonths clamps
                                // to the month's last day) and DateOfCreation becomes 29 March.
                                if (!isYes)
                                {
                                    DateUt.NUMB_OF_Q_BACK(DateTime.Now, out int q_target, out int year_target);
                                    DateUt.RANGE_OF_THIS_Q(q_target, year_target, out DateTime _, out DateTime end);
                                    MinimumDate = end.AddMonths(-1);
                                    MaximumDate = end;
                                    DateOfCreation = end.AddDays(-2);
                                }

                                // The picker opens inside the callback, so it appears only after
                                // either answer has been handled.
                                await PushActionsModel();
                            },
                            Localizer.Localize("PreviousQuarterTitle"),
                            Localizer.Localize(localizedkey),
                            "",
                            this_q,
                            prev_q,
                            Color.FromArgb("#921461")
                        );
                    }
                    else
                    {
                        await PushActionsModel();
                    }
                }
                else
                {
                    await PushActionsModel();
                }
            }
        }

        /// <summary>
        /// Setting it fixes TYPE and clears the note in both branches, so switching between income
        /// and expense starts with an empty note.
        /// </summary>
        internal bool IsExpense
        {
            get => _isExpense;
            set
            {
                _isExpense = value;
                if (_isExpense)
                {
                    TYPE = "2";
                    Note = "";
                }
                else
                {
                    TYPE = "1";
                    Note = "";
                }
            }
        }

        public List<string> PaymentsMethods { get; set; }

        public DateTime DateOfCreation
        {
            get => _dateOfCreation;
            set => SetProperty(ref _dateOfCreation, value);
        }

        public DateTime MinimumDate
        {
            get => _minimumDate;
            set => SetProperty(ref _minimumDate, value);
        }

        public DateTime MaximumDate
        {
            get => _maximumDate;
            set => SetProperty(ref _maximumDate, value);
        }

        /// <summary>
        /// Resolves an ActionsPage from the service provider on every call and registers
        /// OnBytesReceived as its byte callback before pushing it modally.
        /// </summary>
        private async Task PushActionsModel()
        {
            ActionsPage page = _sp.GetService<ActionsPage>();
            page.Init(OnBytesReceived);
            // A chat sheet closed without a pick leaves its callbacks on the shared view model.
            page.Init((Action<MediaFileResult>)null);
            page.Init((Action<int>)null);
            await Application.Current.MainPage.Navigation.PushModalAsync(page);
        }

        public ICommand ViewActionImage { get; }


        /// <summary>
        /// Used as the ICommand target, so it is async void; BlockUserInputAndExecute wraps the
        /// picker call.
        /// </summary>
        private async void ViewActionImageAction()
        {
            await BlockUserInputAndExecute(PushActionsModel);
        }


        /// <summary>
        /// A retake only forwards the query and waits. Any other query copies the picked file's
        /// details into the view model.
        /// </summary>
        public override async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            if (query.ContainsKey("retakeButtonTapped"))
            {
                // The value must be a bool; the cast throws otherwise.
                var retakeButtonTapped = (bool)query["retakeButtonTapped"];
                if (retakeButtonTapped)
                {
                    if (!HasMadeTheMediaSelection)
                    {
                        // sort the event timing issue between ApplyQueryAttributes() and PopToRootAsync()
                        HasMadeTheMediaSelection = false;
                    }

                    // The base handler also gets the query on this path.
                    base.ApplyQueryAttributes(query);
                    await Task.Delay(250); //wait for the Pop animation to finish
                }
            }
            else
            {
                if (query.ContainsKey("okButtonTapped"))
                {
                    HasMadeTheMediaSelection = (bool)query["okButtonTapped"];
                }

                // isPdf is read before currentFileData because the data branch below decides
                // between PDF and image by IsPdfVisible.
                if (query.ContainsKey("isPdf"))
                {
                    IsPdfVisible = (bool)query["isPdf"];
                }

                if (query.ContainsKey("fileName"))
                {
                    SelectedFile = (string)query["fileName"];
                }

                if (query.ContainsKey("currentFileData"))
                {
                    byte[] data = (byte[])query["currentFileData"];
                    if (IsPdfVisible)
                    {
                        // The PDF bytes are kept as a stream that Save later turns back into an
                        // array with ToArray.
                        PdfSource = new MemoryStream(data);
                    }
                    else
                    {
                        // The factory creates a new stream on every call, so the image can be read
                        // again when Save pulls it back out. PdfSource is cleared so Save takes it.
                        PdfSource = null;
                        ImageSourceRevenue = ImageSource.FromStream(() => new MemoryStream(data));
                    }
                }

                base.ApplyQueryAttributes(query);
            }
        }

        /// <summary>
        /// A file that isn't previewable is taken at once. A previewable one goes to PdfPage with
        /// shouldPassDataBack, and its result returns through ApplyQueryAttributes.
        /// </summary>
        private async void OnBytesReceived(byte[] bytes, bool isPdf, string filePath, bool isPreviewable)
        {
            if (!isPreviewable)
            {
                HasMadeTheMediaSelection = true;
                IsPdfVisible = isPdf;
                SelectedFile = filePath;
                PdfSource = null;
                // Same as the image branch in ApplyQueryAttributes, so Save reads both paths the
                // same way.
                ImageSourceRevenue = ImageSource.FromStream(() => new MemoryStream(bytes));
            }
            else
            {
                var navigationParameter = new Dictionary<string, object>
                {
                    { "fileName", Path.GetFileName(filePath) },
                    { "currentFileData", bytes },
                    { "shouldPassDataBack", true }
                };

                await Shell.Current.GoToAsync("PdfPage", navigationParameter);
            }
        }

        /// <summary>
        /// Checks that the input is complete, works out the tax split and accounts, attaches the
        /// file and sends the request. Each early return leaves the form as it is.
        /// </summary>
        [RelayCommand]
        private async Task Save()
        {
            await BlockUserInputAndExecute(
                async () =>
                {
                    // Only cash income may be saved without a document; for example, a cash
                    // expense or a bank income still needs one.
                    bool file_requierd = true;
                    if (PaymentSelectedEnum == Payments.Cash)
                    {
                        if (!IsExpense)
                        {
                            file_requierd = false;
                        }
                    }

                    if (!HasMadeTheMediaSelection)
                    {
                        if (file_requierd)
                        {
                            await DialogService.AlertAsync(async _ => { },
                                Localizer.Localize("AlertText"),
                                Localizer.Localize("AddDocAlert"),
                                "",
                                ""
                            );
                            return;
                        }
                    }

                    // Without a connection, Save stops before building anything.
                    if (!await ConnectivityHelper.IsInternetAvailable())
                    {
                        return;
                    }

                    int TaxId = 0;
                    double AmountTaxVal = 0;
                    double AmountExc = 0;
                    double AmountInc = 0;
                    // Parsing uses the current culture; text that doesn't parse leaves AmountInc
                    // at 0.
                    double.TryParse(Amount, out AmountInc);
                    // The zero-amount check runs only for cash income without a file; with a file
                    // attached, an amount of 0 is accepted.
                    if (AmountInc == 0 && !file_requierd && !HasMadeTheMediaSelection)
                    {
                        await DialogService.AlertAsync(async _ => { },
                            Localizer.Localize("AlertText"),
                            Localizer.Localize("Addamounttxt"),
                            "",
                            ""
                        );
                        return;
                    }

                    // The entered amount includes the tax: the tax is the part of it at the rate,
                    // and the exclusive amount the remainder. For example, 121 at "21" gives 21
                    // tax and 100 exclusive. Any string not listed here leaves every value at 0.
                    switch (SelectedTaxType)
                    {
                        case "21":
                            TaxId = 2;
                            AmountTaxVal = MathHelper.PercentageRemainFrom(AmountInc, 21);
                            AmountExc = AmountInc - AmountTaxVal;
                            break;
                        case "9":
                            TaxId = 1;
                            AmountTaxVal = MathHelper.PercentageRemainFrom(AmountInc, 9);
                            AmountExc = AmountInc - AmountTaxVal;
                            break;
                        case "0":
                            AmountExc = AmountInc;
                            TaxId = 0;
                            break;
                    }

                    // DATE is the moment of saving, while INP_DATE and INP_PAY_DATE both take the
                    // chosen DateOfCreation; all three use the "dd-MM-yyyy HH:mm" format.
                    MAIN_INPUT payload = new MAIN_INPUT
                    {
                        ID = $"{Id}",
                        UID = StorageService.GetValue("Token", ""),
                        FILE_NA = Path.GetFileName(SelectedFile),
                        INP_NOTIC = await IUserService.GetOperationNumber(true),
                        USER_COMENT = Note,
                        TYPE = TYPE,
                        DATE = $"{DateTime.Now.ToString("dd-MM-yyyy HH:mm")}",
                        OCR = 1,
                        INP_DATE = $"{DateOfCreation.ToString("dd-MM-yyyy HH:mm")}",
                        SUM_INC = (decimal)AmountInc,
                        SUM_TAX_21 = TaxId == 2 ? (decimal)AmountTaxVal : 0,
                        SUM_TAX_9 = TaxId == 1 ? (decimal)AmountTaxVal : 0,
                        SUM_EXC = (decimal)AmountExc,
                        INFO = "-",
                        INTERN_COMENT = "-",
                        INP_NUMB = "-",
                        INP_PAY_DATE = $"{DateOfCreation.ToString("dd-MM-yyyy HH:mm")}",
                        CONTROL = 0,
                        STATUS = "0",
                        INP_TOPAY = "0"
                    };

                    // For an expense, in_ac is fixed and the payment method chooses out_ac; income
                    // mirrors this with out_ac fixed. A payment value outside the three cases
                    // leaves the chosen account at 0.
                    int in_ac = 0;
                    int out_ac = 0;
                    if (IsExpense)
                    {
                        in_ac = 4901;
                        //out_ac is the asset of a bank or cash or private
                        switch (PaymentSelectedEnum)
                        {

                            case Payments.Bank:
                                out_ac = 420;
                                break;
                            case Payments.Cash:
                                out_ac = 410; //kasje
                                break;
                            case Payments.Private:
                                out_ac = 520; //privegebruik aan firma
                                break;
                        }
                    }

                    if (!IsExpense)
                    {
                        //in_ac is the asset of a bank or cash or private
                        out_ac = 5101;
                        switch (PaymentSelectedEnum)
                        {

                            case Payments.Bank:
                                in_ac = 420;
                                break;
                            case Payments.Cash:
                                in_ac = 410; //kasje
                                // Cash income is the only case that sends OCR 0; every other
                                // combination keeps the 1 set above.
                                payload.OCR = 0;
                                break;
                            case Payments.Private:
                                in_ac = 520; //privegebruik aan firma
                                break;
                        }
                    }

                    // The single line repeats the amounts, tax and date of the payload with a
                    // quantity of one.
                    List<INPUT> input = new List<INPUT>
                    {
                        new INPUT
                        {
                            UID = payload.UID,
                            TEXT = "-",
                            INFO = "-",
                            TYPE = int.Parse(TYPE),
                            IN_DEF_AC = in_ac,
                            OUT_DEF_AC = out_ac,
                            DATE_USER = payload.INP_DATE,
                            AMINC = (decimal)AmountInc,
                            PRES_BTW = TaxId,
                            BTW = (decimal)AmountTaxVal,
                            AMEXC = (decimal)AmountExc,
                            QUINT = decimal.One
                        }
                    };
                    payload.LIST_INPUT = input;

                    // Bytes from PdfSource take priority; otherwise the image stream is read. A
                    // file that came through either path has cleared PdfSource, so it is read from
                    // the image.
                    if (HasMadeTheMediaSelection)
                    {
                        bool foundData = false;
                        if (PdfSource != null)
                        {
                            payload.FILE_CONTENT = PdfSource.ToArray();
                            foundData = true;
                        }

                        if (!foundData)
                        {
                            Stream o = await ((StreamImageSource)ImageSourceRevenue).Stream(
                                CancellationToken.None);
                            // The buffer is sized from the stream's Length and filled with a
                            // single Read call.
                            byte[] bytes1 = new byte[o.Length];
                            o.Read(bytes1, 0, bytes1.Length);
                            payload.FILE_CONTENT = bytes1;
                        }
                    }

                    // When the request returns false, nothing further happens and the form stays
                    // open.
                    if (await mediator.Send(new CreateMainInputRequest(payload)))
                    {
                        // The dashboard flag is cleared before the popup and navigation, and the
                        // expense page flag only after navigating back.
                        ServiceHelper.GetService<MainDashBoardPageViewModel>().IsLoaded = false;

                        SuccessPopup popup = ServiceHelper.GetService<SuccessPopup>();
                        popup.SuccessMessage = BaseViewModel.Localizer.Localize("ChangesSaveSuccessfully");

                        await MopupService.Instance.PushAsync(popup);
                        // Gives the success popup half a second on screen before the page pops
                        // back.
                        await Task.Delay(500);
                        await Shell.Current.GoToAsync(
                            "..");

                        ServiceHelper.GetService<ExpensePageViewModel>().IsLoaded = false;
                    }
                }
            );
        }

        /// <summary>
        /// The popup callback's actionId is cast to Payments; an id outside the three cases gives
        /// an empty label and, since it isn't Bank, shows the discount fields.
        /// </summary>
        [RelayCommand]
        private async Task PaymentMethod()
        {
            await Application.Current.MainPage.Navigation.PushModalAsync(new PaymentMethodsPopup(
                (action, actionId) =>
                {
                    Payments paymentMethodEnum = (Payments)actionId;
                    PaymentSelectedEnum = paymentMethodEnum;
                    PaymentSelected = paymentMethodEnum switch
                    {
                        Payments.Bank => _localizer.Localize("AddRevenueViewModelBankString"),
                        Payments.Cash => _localizer.Localize("AddRevenueViewModelCashString"),
                        Payments.Private => _localizer.Localize("AddRevenueViewModelPrivetString"),
                        _ => string.Empty
                    };
                    AreDiscountFieldsVisible = paymentMethodEnum != Payments.Bank;
                    PaymentMethodColor = Colors.Gray;
                }));
        }
    }
}
