/// <summary>
/// The easing curves PennerEasingFunctions.GetFunction hands out.
/// </summary>
public enum PennerEasingFunctionType
{
	Linear,
	QuadEaseIn,
	QuadEaseInOut,
	CubicEaseIn,
	CubicEaseOut,
	CubicEaseInOut,
	BackEaseOut,
	BackEaseInOut,
	BackEaseOutIn,
}
