using Kapitaal.ViewModels.Startup;
using Kapitaal.Views;

namespace Kapitaal;

public partial class ForgotPageWithCode : ContentPageBase
{
    public ForgotPageWithCode(ForgotPageWithCodeViewModel vm) : base(vm)
    {
        InitializeComponent();
    }

    /// <summary>
    /// The address the code was sent to; the code and new password are checked for it.
    /// </summary>
    public void init(string email)
    {
        ((ForgotPageWithCodeViewModel)ViewModel).Init(email);
    }
}
