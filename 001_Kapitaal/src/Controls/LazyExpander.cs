using CommunityToolkit.Maui.Views;

namespace Kapitaal.Controls;

/// <summary>
/// An expander that builds its content from ContentTemplate the first time it opens.
/// </summary>
public class LazyExpander : Expander
{
    public static readonly BindableProperty ContentTemplateProperty = BindableProperty.Create(nameof(ContentTemplate), typeof(ControlTemplate), typeof(LazyExpander));

    public ControlTemplate ContentTemplate
    {
        get => (ControlTemplate)GetValue(ContentTemplateProperty);
        set => SetValue(ContentTemplateProperty, value);
    }

    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName == nameof(IsExpanded) && IsExpanded && Content == null && ContentTemplate != null)
            Content = (View)ContentTemplate.CreateContent();
    }
}
