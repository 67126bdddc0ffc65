/*
 * Header text modes with hyphenated keys; None, being zero, is the default.
 */
using System.ComponentModel;

namespace Kapitaal.Enums;

public enum HeaderTextView
{
    [Description("none")]
    None,

    [Description("only-active-text")]
    OnlyActiveText,

    [Description("all")]
    All,
}
