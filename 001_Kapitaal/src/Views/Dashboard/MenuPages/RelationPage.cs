namespace Kapitaal.Views.Dashboard.MenuPages;

public partial class RelationPage : ContentPage
{
}
