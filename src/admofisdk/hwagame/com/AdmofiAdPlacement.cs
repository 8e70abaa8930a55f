/*
 * Lists the seven screen positions a banner ad can take.
 */
namespace admofisdk.hwagame.com;
public enum AdmofiAdPlacement
{
	TopLeft,
	TopCenter,
	TopRight,
	Centered,
	BottomLeft,
	BottomCenter,
	BottomRight
}
