using Microsoft.Maui.Controls;

namespace Kapitaal
{
    /// <summary>
    /// Represents a custom ResourceDictionary that defines the application's styling resources for the light colour theme.
    /// </summary>
    public partial class LightTheme : ResourceDictionary
    {
        public LightTheme()
        {
            // Loads the XAML keys; each StaticResource needs its key defined above it.
            InitializeComponent();
        }
    }
}
