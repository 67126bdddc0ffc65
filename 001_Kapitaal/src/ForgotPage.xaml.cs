using Kapitaal.ViewModels.Startup;
using Kapitaal.Views;

namespace Kapitaal;

public partial class ForgotPage : ContentPageBase
{
    public ForgotPage(ForgotPageViewModel vm) : base(vm)
    {
        InitializeComponent();
    }
}
