using Kapitaal.Common.DataInterface.ValuePicker;
using Mopups.Pages;
using Mopups.Services;
using UXDivers.Grial;

namespace Kapitaal;

public partial class ValuePickerPopup : PopupPage
{
    public ValuePickerPopup()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The result is nullable, so every handler must accept null.
    /// </summary>
    public Action<IValuePickerResult?>? ValuePickerResult;
    protected override Task OnAppearingAnimationEndAsync()
    {
        return base.OnAppearingAnimationEndAsync();
    }
}
