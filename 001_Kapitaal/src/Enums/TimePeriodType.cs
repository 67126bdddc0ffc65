/*
 * Period lengths numbered 1 to 3, so a zero value matches no member.
 */
namespace Kapitaal.Enums;

public enum TimePeriodType
{
    Week = 1,
    Month = 2,
    Quarter = 3
}
