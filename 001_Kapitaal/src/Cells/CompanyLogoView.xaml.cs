/*
 * Displays a company logo supplied through the bindable CompanyLogo property, with a button that
 * closes the current modal page.
 */
using System;
using System.Runtime.CompilerServices;

namespace Kapitaal.Cells;

public partial class CompanyLogoView : ContentView
{
    public static readonly BindableProperty CompanyLogoProperty =
        BindableProperty.Create(nameof(CompanyLogo), typeof(ImageSource), typeof(CompanyLogoView));

    public ImageSource CompanyLogo
    {
        get => (ImageSource)GetValue(CompanyLogoProperty);
        set => SetValue(CompanyLogoProperty, value);
    }

    public CompanyLogoView()
	{
        InitializeComponent();
        BindingContext = this;
    }

    private void Button_Clicked(object sender, EventArgs e)
    {
        // The pop is not awaited, so the handler returns before the page has closed.
        Navigation.PopModalAsync();
    }
}
