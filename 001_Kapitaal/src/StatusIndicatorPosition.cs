/*
 * Four corner positions for a status indicator; TopRight is the default.
 */
namespace Kapitaal;

public enum StatusIndicatorPosition
{
	TopRight,
	TopLeft,
	BottomRight,
	BottomLeft
}
