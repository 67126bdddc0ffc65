/*
 * Header badge modes with hyphenated keys; GreyOutIncomplete, being zero, is the default.
 */
using System.ComponentModel;

namespace Kapitaal.Enums;

public enum HeaderBadgeView
{
    [Description("grey-out-incomplete")]
    GreyOutIncomplete,

    [Description("all")]
    All,
}
