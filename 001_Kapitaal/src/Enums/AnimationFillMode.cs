/*
 * Animation fill modes; each Description holds the matching CSS animation-fill-mode keyword.
 */
using System.ComponentModel;

namespace Kapitaal.Enums;

public enum AnimationFillMode
{
    [Description("none")]
    None,

    [Description("forwards")]
    Forwards,

    [Description("backwards")]
    Backwards,

    [Description("both")]
    Both
}
