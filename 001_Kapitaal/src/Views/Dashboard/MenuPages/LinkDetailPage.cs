namespace Kapitaal.Views.Dashboard.MenuPages;

public partial class LinkDetailPage : ContentPage
{
}
