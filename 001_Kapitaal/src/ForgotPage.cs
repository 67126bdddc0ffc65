namespace Kapitaal;

public partial class ForgotPage : ContentPage
{
}
