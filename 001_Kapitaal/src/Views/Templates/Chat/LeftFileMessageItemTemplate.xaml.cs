/*
 * MAUI content view whose visual content is declared in its paired XAML markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using System.Runtime.CompilerServices;
namespace Kapitaal.Views.Templates.Chat;

public partial class LeftFileMessageItemTemplate : ContentView
{
    public LeftFileMessageItemTemplate()
    {
        // Builds the XAML-declared elements, so named children exist only after this call.
        InitializeComponent();
    }
}
