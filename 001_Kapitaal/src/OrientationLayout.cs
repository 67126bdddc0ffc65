/*
 * Four layout orientations, each plain or inverted; Horizontal is the default.
 */
namespace Kapitaal;

public enum OrientationLayout
{
	Horizontal,
	Vertical,
	InvertedHorizontal,
	InvertedVertical
}
