/*
 * Shows a received file as either a PDF or an image, using bytes passed in Shell query parameters,
 * and offers actions on it. ApplyQueryAttributes reads the parameters, chooses which button bars
 * are visible, and calls LoadPdf or LoadImage depending on the file name's extension. The fields
 * it sets (the name, the bytes and isPdf) are read later by the download, OK and email handlers.
 * Download and email both write the bytes to a file in the cache directory before sharing or
 * attaching it.
 */
using Kapitaal.ViewModels;
using Kapitaal.ViewModels.Startup;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading.Tasks;
using Page = Microsoft.Maui.Controls.Page;

namespace Kapitaal.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PdfPage : ContentPageBase, IQueryAttributable
{
    /// <summary>
    /// Bytes of the shown file, set only from the query and reused by the download, OK and email
    /// handlers.
    /// </summary>
    private byte[] currentFileData;
    private bool isPdf;
    private string fileName;
    private byte[] _pdfData;
    private bool showDownloadButton;
    /// <summary>
    /// Set to true by either LoadPdf overload and never cleared; OnBackButtonClicked reads it to
    /// pick Navigation.PopAsync over Shell "..".
    /// </summary>
    private bool ShouldUseNavigationPopAsync;

    readonly Service.ILocalizer _localizer = ServiceHelper.GetService<Service.ILocalizer>();
    public PdfPage()
    {
        InitializeComponent();
    }

    //receive Pdf as Array of bytes and passde to Pdf control
    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // The Back/Download bar shows unless the query carries shouldPassDataBack set to true, and
        // the OK/Retake bar and top back button take the opposite state; with no such key,
        // Back/Download is visible and OK/Retake is hidden.
        BackDownloadRegion.IsVisible = !query.ContainsKey("shouldPassDataBack") || !(bool)query["shouldPassDataBack"];
        OkRetakeRegion.IsVisible = !BackDownloadRegion.IsVisible;

        TopBackButton.IsVisible = !BackDownloadRegion.IsVisible;
        // When showEmailButton is true, the Send by Email button replaces Back and the top back
        // button is forced visible, overriding the value set just above.
        var showEmail = query.ContainsKey("showEmailButton") && (bool)query["showEmailButton"];
        if (showEmail)
        {
            SendByEmail.IsVisible = showEmail;
            BtnBack.IsVisible = !showEmail;
        }
        else
        {
            SendByEmail.IsVisible = false;
            BtnBack.IsVisible = true;
        }
        if (showEmail)
        {
            TopBackButton.IsVisible = showEmail;
        }
        // A field keeps its value from an earlier call when its key is absent.
        if (query.ContainsKey("fileName"))
        {
            fileName = query["fileName"].ToString();
        }
        if (query.ContainsKey("currentFileData"))
        {
            currentFileData = (byte[])query["currentFileData"];
        }
        if (query.ContainsKey("showDownloadButton"))
        {
            showDownloadButton = (bool)query["showDownloadButton"];
        }

        // The extension check ignores case, so "SCAN.PDF" loads as a PDF; every other name is
        // shown as an image.
        if (fileName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
        {
            // LoadPdf also shows the Back/Download bar (unless the OK/Retake bar shows) and
            // switches the Back button to Navigation.PopAsync.
            LoadPdf(currentFileData);
            isPdf = true;
        }
        else
        {
            LoadImage(currentFileData);
            isPdf = false;
        }

        downloadButton.IsVisible = showDownloadButton;

        // Empties the received dictionary once its values have been copied into fields.
        query.Clear();
    }

    //Pdf view.
    public void LoadPdf(byte[] pdfData)
    {
        IMG_VIEW.IsVisible = false;
        PDF_VIEW.IsVisible = true;
        // The Back/Download bar here follows the OK/Retake bar already set by
        // ApplyQueryAttributes, so this call must come after that setup.
        PDF_VIEW.PdfStream = new MemoryStream(pdfData);
        BackDownloadRegion.IsVisible = !OkRetakeRegion.IsVisible;
        ShouldUseNavigationPopAsync = true;
    }
    public void LoadPdf(Stream stream)
    {
        IMG_VIEW.IsVisible = false;
        PDF_VIEW.IsVisible = true;
        PDF_VIEW.PdfStream = stream;
        // Unlike the byte overload, this overload always shows the Back/Download bar.
        BackDownloadRegion.IsVisible = true;
        ShouldUseNavigationPopAsync = true;
    }
    public void LoadImage(byte[] imageData)
    {
        PDF_VIEW.IsVisible = false;
        IMG_VIEW.IsVisible = true;
        // The factory builds a new stream over the same array each time the image source opens it.
        IMG_VIEW.Source = ImageSource.FromStream(() => new MemoryStream(imageData));
    }

    private async void OnBackButtonClicked(object sender, EventArgs e)
    {
        // Navigation runs inside AsyncHelper.BlockUserInputAndExecute, as do the download and OK
        // handlers.
        await AsyncHelper.BlockUserInputAndExecute(async () =>
        {
            if (ShouldUseNavigationPopAsync)
            {
                await Navigation.PopAsync();
            }
            else
            {
                await Shell.Current.GoToAsync("..");
            }
        });
    }

    private async void OnDownloadButtonClicked(object sender, EventArgs e)
    {
        await AsyncHelper.BlockUserInputAndExecute(async () =>
        {
            if (string.IsNullOrEmpty(fileName))
            {
                // Fallback name used when none was given; an image with no name is saved as
                // image.png.
                fileName = isPdf ? "document.pdf" : "image.png";
            }
            string filePath = await SaveFileLocally(currentFileData, fileName);

            var shareRequest = new ShareFileRequest
            {
                Title = _localizer.Localize("ShareFileString"),
                File = new ShareFile(filePath)
            };
            await Share.RequestAsync(shareRequest);
        });
    }

    private async Task<string> SaveFileLocally(byte[] fileData, string fileName)
    {
        // Writes under the cache directory with the given name, replacing any file already there;
        // the write happens synchronously despite the async signature.
        string filePath = Path.Combine(FileSystem.CacheDirectory, fileName);
        File.WriteAllBytes(filePath, fileData);

        return filePath;
    }
    private async void OnOkButtonClicked(object sender, EventArgs e)
    {
        await AsyncHelper.BlockUserInputAndExecute(async () =>
        {
            // Goes back with the same file along with the okButtonTapped and shouldPassDataBack
            // flags, so the previous page can tell OK apart from Back.
            var navigationParameter = new Dictionary<string, object>
            {
                { "fileName", fileName },
                { "currentFileData", currentFileData },
                { "shouldPassDataBack", true },
                 { "okButtonTapped", true },
                 { "isPdf", isPdf }
            };
            await Shell.Current.GoToAsync("..", navigationParameter);
        });

    }
    private async void OnRetakeButtonClicked(object sender, EventArgs e)
    {
        // Retake runs ActionItemCommand on the ActionsPageViewModel taken from the service
        // container, passing an ActionsItems whose ActionId is 1.
        ServiceHelper.Current.GetService<ActionsPageViewModel>().ActionItemCommand.Execute(new Models.ActionsItems() { ActionId = 1 });
    }
    private async void SendByEmail_Clicked(object sender, EventArgs e)
    {
        try
        {
            // Does nothing when the device cannot compose email; any exception below is caught and
            // ignored.
            if (Microsoft.Maui.ApplicationModel.Communication.Email.Default.IsComposeSupported)
            {

                Microsoft.Maui.ApplicationModel.Communication.EmailMessage message = new()
                {
                    Subject = "Kapitaal Invoice",
                    Body = "Kapitaal Invoice"
                };
                string fileNames = fileName;

                string filePath = Path.Combine(FileSystem.CacheDirectory, fileNames);


                // Writes to the same cache path the download handler uses for this name, and
                // attaches the file only if it exists afterwards.
                File.WriteAllBytes(filePath, currentFileData);

                if (File.Exists(filePath))
                {
                    message.Attachments.Add(new Microsoft.Maui.ApplicationModel.Communication.EmailAttachment(filePath));
                }
                else
                {
                    return;
                }
                await Microsoft.Maui.ApplicationModel.Communication.Email.ComposeAsync(message);
            }
        }
        catch (Exception)
        {

        }
    }
    private async void ImageButton_Clicked(object sender, EventArgs e)
    {
        // Goes back through Shell directly, without the input blocking or the PopAsync choice used
        // in OnBackButtonClicked.
        await Shell.Current.GoToAsync("..");
    }
}
