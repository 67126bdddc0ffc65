/*
 * Three configuration kinds numbered 1 to 3, so a zero value names no member.
 */
namespace Kapitaal.Enums;
public enum ConfigType
{
	Positive = 1,
	Balance = 2,
	Negative = 3
}
