/*
 * Initializes the app's components, then sets a new MainPage as its root page.
 */
namespace Kapitaal;
public partial class App : Application
{
    public App()
    {
        InitializeComponent();

        MainPage = new MainPage();
    }

    private sealed partial class CapturedState
    {
        public CapturedState()
        {
        }
    }
}
