namespace Kapitaal;

public partial class ForgotPageWithCode : ContentPage
{
    public void init(string email)
    {
    }
}
