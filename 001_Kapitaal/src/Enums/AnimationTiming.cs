/*
 * Animation timing curves; Description holds the hyphenated CSS keyword, e.g. EaseInOut becomes
 * ease-in-out.
 */
using System.ComponentModel;

namespace Kapitaal.Enums;

public enum AnimationTiming
{
    [Description("ease")]
    Ease,

    [Description("linear")]
    Linear,

    [Description("ease-in")]
    EaseIn,

    [Description("ease-out")]
    EaseOut,

    [Description("ease-in-out")]
    EaseInOut
}
