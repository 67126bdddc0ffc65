namespace Kapitaal.Views.Dashboard.MenuPages.SettingsSubPages;

public partial class CompanyInfoEditPage : ContentPage
{
}
