/*
 * A swipeable chat list item whose visual layout is defined in XAML.
 */
using Microsoft.Maui.Controls.Xaml;
using Kapitaal.ViewModels;

namespace Kapitaal.Views.Templates.Chat;

public partial class LeftAudioMessageItemTemplate : SwipeView
{
    public LeftAudioMessageItemTemplate()
    {
        InitializeComponent();
    }
}
