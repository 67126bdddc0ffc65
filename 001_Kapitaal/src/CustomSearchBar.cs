using System.Windows.Input;

namespace Kapitaal;

/// <summary>
/// A search bar whose clear button and search key run commands.
/// </summary>
public class CustomSearchBar : SearchBar
{
    public static readonly BindableProperty ClearButtonColorProperty = BindableProperty.Create(nameof(ClearButtonColor), typeof(Color), typeof(CustomSearchBar));
    public static readonly BindableProperty ClearCommandProperty = BindableProperty.Create(nameof(ClearCommand), typeof(ICommand), typeof(CustomSearchBar));
    public static readonly BindableProperty CompletedCommandProperty = BindableProperty.Create(nameof(CompletedCommand), typeof(ICommand), typeof(CustomSearchBar));

    public Color ClearButtonColor { get => (Color)GetValue(ClearButtonColorProperty); set => SetValue(ClearButtonColorProperty, value); }
    public ICommand ClearCommand { get => (ICommand)GetValue(ClearCommandProperty); set => SetValue(ClearCommandProperty, value); }
    public ICommand CompletedCommand { get => (ICommand)GetValue(CompletedCommandProperty); set => SetValue(CompletedCommandProperty, value); }

    public CustomSearchBar()
    {
        SearchButtonPressed += (s, e) => CompletedCommand?.Execute(null);
        TextChanged += (s, e) =>
        {
            if (string.IsNullOrEmpty(e.NewTextValue) && !string.IsNullOrEmpty(e.OldTextValue))
                ClearCommand?.Execute(null);
        };
    }
}
