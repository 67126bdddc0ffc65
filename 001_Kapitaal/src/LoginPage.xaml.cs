/*
 * Login page that reloads its view model each time it appears and opens agreement PDFs when
 * tapped. Each tap handler passes a key to LoadAsync, which maps it to a file path under a base
 * URL read from an environment variable. LoadAsync then downloads the bytes, pushes a PdfPage and
 * hands it the bytes.
 */
using Microsoft.Maui;
using Kapitaal.Views;

namespace Kapitaal;

public partial class LoginPage : ContentPageBase
{
    System.IServiceProvider sp;
    public LoginPage(ViewModels.Startup.LoginPageViewModel vm, System.IServiceProvider sp)
        : base(vm)
    {
        try {
            this.sp = sp;
            InitializeComponent();
        } catch (System.Exception ex) {}
    }

    protected override void OnAppearing()
    {
        // LoadViewModel runs on every appearance, not only the first, and the cast relies on
        // ViewModel being the LoginPageViewModel given to the constructor.
        base.OnAppearing();
        ((ViewModels.Startup.LoginPageViewModel)this.ViewModel).LoadViewModel();
    }

    private async void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        await LoadAsync("Algemenevoorwaarden");
    }

    private async void TapGestureRecognizer_Tapped_1(object sender, TappedEventArgs e)
    {
        await LoadAsync("Aanvullende");
    }

    private async void TapGestureRecognizer_Tapped_2(object sender, TappedEventArgs e)
    {
        await LoadAsync("Privacyverklaring");
    }

    async Task LoadAsync(string fileName)
    {
        HttpClientHandler clientHandler = new HttpClientHandler();
        HttpClient httpClient = new HttpClient(clientHandler);
        try
        {
            string docsUrl = Environment.GetEnvironmentVariable("KAPITAAL_DOCS_URL") ?? "https://docs.example";
            // "0" marks an unmatched key, so an unknown fileName downloads and shows nothing.
            string fileUrl = "0";
            switch (fileName)
            {
                case "Algemenevoorwaarden":
                    fileUrl = docsUrl + "/files/Algemene_Voorwaarden.pdf";
                    break;
                case "Aanvullende":
                    fileUrl = docsUrl + "/files/Aanvullende_algene_voorwaarden.pdf";
                    break;
                case "Privacyverklaring":
                    fileUrl = docsUrl + "/files/Privacyverklaring.pdf";
                    break;
            }

            if (fileUrl != "0")
            {
                byte[] pdfByteArray = await httpClient.GetByteArrayAsync(fileUrl);
                var page = new PdfPage();
                // The page is pushed before LoadPdf, so the bytes load into a page already on the
                // navigation stack.
                await Navigation.PushAsync(page);
                page.LoadPdf(pdfByteArray);
            }
        }
        catch (Exception ex)
        {

        }
        finally
        {
            // Disposing in finally releases the client whether the download succeeds or throws.
            httpClient.Dispose();
        }
    }
}
