/*
 * Shows a popup with a header, an optional icon and message, and an OK button; services come from
 * ServiceHelper when it is built. Tapping the button calls the optional callback with true, then
 * pops the top popup with animation.
 */
using Kapitaal.Service;
using Mopups.Interfaces;

namespace Kapitaal.Views.Popups;

[Microsoft.Maui.Controls.Xaml.XamlCompilation(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class AlertPopup : Mopups.Pages.PopupPage
{
    Action<bool>? _callBack;
    private readonly IPopupNavigation _popupNavigation;

    public AlertPopup(Action<bool>? callBack, string headerText, string message = "", string icon = "", string okButtonText = "")
    {
        InitializeComponent();
        _callBack = callBack;
        var localizer = ServiceHelper.GetService<ILocalizer>();
        _popupNavigation = ServiceHelper.GetService<IPopupNavigation>();

        HeaderLabel.Text = headerText;

        ImageIcon.IconText = icon;
        // With no icon, the icon view is hidden and its margin cleared so it takes no space.
        if (string.IsNullOrEmpty(icon))
        {
            ImageIcon.Margin = 0;
            ImageIcon.IsVisible = false;
        }
        MessageLabel.Text = message;
        // Spacing is added only when there is message text.
        if (!string.IsNullOrEmpty(message))
        {
            MessageLabel.Margin = new Thickness(0, 30, 0, 20);
        }
       
        // Blank or whitespace-only button text falls back to the localized "AlertOkButtonText"
        // string.
        OkButtonText.Text = string.IsNullOrWhiteSpace(okButtonText) ? localizer.Localize("AlertOkButtonText") : okButtonText;
    }

    private async void ImageButton_Clicked(object? sender, EventArgs e)
    {
        // The callback runs before the popup closes and only ever gets true.
        if (!object.Equals(_callBack, null))
        {
            _callBack.Invoke(true);
        }
        await _popupNavigation.PopAsync(true);
    }
}
