using UXDivers.Grial;

namespace Kapitaal;

public partial class WalkthroughPage : GrialPage
{
    public WalkthroughPage()
    {
        InitializeComponent();
        UseSystemSounds = true;
    }

    /// <summary>
    /// Opens the page registered under the button's ViewAction. A sender that is not a Button bound
    /// to a WalkthroughButton is ignored.
    /// </summary>
    public void NavigateToNextPage(object o, EventArgs args)
    {
        Thread.Sleep(100);
        MainThread.BeginInvokeOnMainThread((() =>
        {
            if (o is Button button)
                if (button.BindingContext is Kapitaal.Common.Classes.Base.Walkthrough.WalkthroughButton walkthroughButton)
                    MainPageFactory
                        .Create(walkthroughButton.ViewAction)
                        .PresentAsync();
        }));
    }
}
