/*
 * Fills this resource dictionary with the entries declared in its paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace Kapitaal;

public partial class MyAppTheme : ResourceDictionary
{
    public MyAppTheme()
    {
        InitializeComponent();
    }
}
