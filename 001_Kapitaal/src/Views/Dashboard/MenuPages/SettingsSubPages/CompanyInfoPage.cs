namespace Kapitaal.Views.Dashboard.MenuPages.SettingsSubPages;

public partial class CompanyInfoPage : ContentPage
{
}
