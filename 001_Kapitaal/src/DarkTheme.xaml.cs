/*
 * A MAUI resource dictionary whose entries come from its paired XAML markup.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Kapitaal {
    
    
    public partial class DarkTheme : global::Microsoft.Maui.Controls.ResourceDictionary {
        
        public DarkTheme() {
            // Loads the XAML-defined resources; skipping it leaves the dictionary empty.
            this.InitializeComponent();
        }
    }
}
