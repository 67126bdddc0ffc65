// Stand-in for Mopups: the move animation a popup names in XAML; values are stored only (nothing animates here).
using System.ComponentModel;
using System.Globalization;
using Microsoft.Maui.Converters;
using Mopups.Animations.Base;

namespace Mopups.Animations;

public enum MoveAnimationOptions
{
    Center,
    Left,
    Right,
    Top,
    Bottom
}

public class MoveAnimation : IPopupAnimation
{
    public MoveAnimationOptions PositionIn { get; set; } = MoveAnimationOptions.Bottom;
    public MoveAnimationOptions PositionOut { get; set; } = MoveAnimationOptions.Bottom;

    public uint DurationIn { get; set; } = 300;
    public uint DurationOut { get; set; } = 300;

    [TypeConverter(typeof(EasingNameConverter))]
    public Easing EasingIn { get; set; } = Easing.Linear;

    [TypeConverter(typeof(EasingNameConverter))]
    public Easing EasingOut { get; set; } = Easing.Linear;
}

// XAML writes EasingIn="SpringIn". MAUI 10.0.100's XAML compiler fails ("Value cannot be null")
// on Easing's own converter, but runs a converter named on the property.
public class EasingNameConverter : TypeConverter
{
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
        new EasingTypeConverter().ConvertFromInvariantString((string)value);
}
