/*
 * Animation play directions; each Description holds the matching CSS animation-direction keyword.
 */
using System.ComponentModel;

namespace Kapitaal.Enums;

public enum AnimationDirection
{
    [Description("normal")]
    Normal,

    [Description("reverse")]
    Reverse,

    [Description("alternate")]
    Alternate,

    [Description("alternate-reverse")]
    AlternateReverse
}
