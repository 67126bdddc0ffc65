namespace Kapitaal.ViewModels;

public partial class ChatPageViewModel : BaseViewModel
{
}
