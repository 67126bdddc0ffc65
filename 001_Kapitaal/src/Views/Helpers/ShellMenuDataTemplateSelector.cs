using Kapitaal.Models;

namespace Kapitaal.Views.Helpers;

/// <summary>
/// Menu entries get the menu item template, anything else in the list the separator.
/// </summary>
public class ShellMenuDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate MenuItemTemplate { get; set; }
    public DataTemplate MenuSeparatorItemTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container) =>
        item is MainMenuItems ? MenuItemTemplate : MenuSeparatorItemTemplate;
}
