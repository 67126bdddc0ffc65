/*
 * MAUI content view whose layout comes entirely from its XAML markup.
 */
using Microsoft.Maui.Controls;

namespace Kapitaal.Controls
{
    public partial class ListLoadMoreButton : ContentView
    {
        public ListLoadMoreButton()
        {
            // Builds the XAML-declared children; named elements are unset before this call.
            InitializeComponent();
        }
    }
}
