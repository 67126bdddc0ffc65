/*
 * A reusable header with a back button that closes the current modal page; Title and ShowSearchBar
 * are bindable properties its markup reads.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Kapitaal.Cells;

public partial class BarBackButton : ContentView
{
    /// <summary>
    /// The search bar is shown unless a page sets this to false.
    /// </summary>
    public static readonly BindableProperty ShowSearchBarProperty =
        BindableProperty.Create(nameof(ShowSearchBar), typeof(bool), typeof(BarBackButton), true);

    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(nameof(Title), typeof(string), typeof(BarBackButton), string.Empty);

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public bool ShowSearchBar
    {
        get => (bool)GetValue(ShowSearchBarProperty);
        set => SetValue(ShowSearchBarProperty, value);
    }

    public BarBackButton()
    {
        InitializeComponent();
        // Binding the view to itself lets its markup bind straight to Title and ShowSearchBar.
        BindingContext = this;
    }

    private async void Button_Clicked(object sender, EventArgs e)
    {
        // Pops via the application's main page navigation rather than this view's own Navigation.
        await Application.Current.MainPage.Navigation.PopModalAsync();
    }
}
