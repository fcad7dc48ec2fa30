/*
 * Seven pen styles, numbered 0 through 6, from solid to null pen.
 */
namespace VIEWPR32Lib
{
	public enum enumPenStyle
	{
		Solid = 0,
		Dash = 1,
		Dot = 2,
		DashDot = 3,
		DashDotDot = 4,
		InsideFrame = 5,
		NullPen = 6
	}
}
