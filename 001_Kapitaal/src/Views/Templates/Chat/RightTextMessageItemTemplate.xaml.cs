/*
 * A SwipeView subclass whose content and layout come entirely from its paired XAML markup.
 */
using Kapitaal.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using UXDivers.Grial;

namespace Kapitaal.Views.Templates.Chat;

public partial class RightTextMessageItemTemplate : SwipeView
{
	public RightTextMessageItemTemplate()
    {
        // Builds the elements declared in XAML; without it the view stays empty.
        InitializeComponent();
    }
}
