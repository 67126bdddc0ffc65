/*
 * Builds a padded, rounded Grid with a centered Label and returns it as the template's visual
 * root, with colors taken from theme resources.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Kapitaal
{
    public partial class App : Application
    {
        private sealed partial class dg
        {
            internal object LoadDataTemplate()
            {
                Grid grid = new Grid
                {
                    Padding = new Thickness(20, 5)
                };
                // A dynamic resource is looked up by key and reapplied whenever that resource
                // changes, so the background follows theme switches at runtime.
                grid.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainColorBackGround");
                grid.SetValue(UXDivers.Grial.Effects.CornerRadiusProperty, new CornerRadius(25));

                Label label = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    FontSize = 18.0,
                    WidthRequest = 80.0
                };
                // TemplateBinding reads Text from the templated parent control, not from the
                // BindingContext.
                label.SetBinding(Label.TextProperty, new TemplateBinding("Text"));
                label.SetDynamicResource(Label.TextColorProperty, "OnSurfaceColor");

                grid.Children.Add(label);
                return grid;
            }
        }
    }
}
