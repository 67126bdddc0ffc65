/*
 * Outcome recorded for a step; Continued, being zero, is the default.
 */
using System.ComponentModel;

namespace Kapitaal.Enums;

public enum StepStatus
{
    [Description("continued")]
    Continued,

    [Description("completed")]
    Completed,

    [Description("skipped")]
    Skipped,
}
