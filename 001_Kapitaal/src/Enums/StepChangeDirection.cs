/*
 * Direction of a step change; None, being zero, is the default value.
 */
using System.ComponentModel;

namespace Kapitaal.Enums;

public enum StepChangeDirection
{
    [Description("none")]
    None,

    [Description("forward")]
    Forward,

    [Description("backward")]
    Backward,
}
