using System.Globalization;

namespace Kapitaal.Controls;

/// <summary>
/// Keeps an entry to a number: a change that does not parse as a decimal is undone.
/// </summary>
public class NumericEntryBehavior : Behavior<Entry>
{
    protected override void OnAttachedTo(Entry entry)
    {
        entry.Keyboard = Keyboard.Numeric;
        entry.TextChanged += OnTextChanged;
        base.OnAttachedTo(entry);
    }

    protected override void OnDetachingFrom(Entry entry)
    {
        entry.TextChanged -= OnTextChanged;
        base.OnDetachingFrom(entry);
    }

    private static void OnTextChanged(object sender, TextChangedEventArgs e)
    {
        if (!string.IsNullOrEmpty(e.NewTextValue) && !decimal.TryParse(e.NewTextValue, NumberStyles.Number, CultureInfo.CurrentCulture, out _))
            ((Entry)sender).Text = e.OldTextValue;
    }
}
