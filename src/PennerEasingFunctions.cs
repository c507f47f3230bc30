/// <summary>
/// Robert Penner's easing equations. Each takes the elapsed time t, the start value b, the change c
/// and the duration d, and gives the eased value; with b 0, c 1 and d 1 it maps progress 0..1 to
/// eased progress (the Back curves overshoot past 1 before settling).
/// </summary>
public static class PennerEasingFunctions
{
	public delegate float PennerEasingFunction(float t, float b, float c, float d);

	/// <summary>
	/// Penner's overshoot constant; it sets how far past the target the Back curves go, about ten
	/// percent.
	/// </summary>
	private const float BackOvershoot = 1.70158f;

	public static PennerEasingFunction GetFunction(PennerEasingFunctionType type)
	{
		// Any type without its own case, Linear included, falls to the default and gets Linear.
		switch (type)
		{
			case PennerEasingFunctionType.QuadEaseIn: return QuadEaseIn;
			case PennerEasingFunctionType.QuadEaseInOut: return QuadEaseInOut;
			case PennerEasingFunctionType.CubicEaseIn: return CubicEaseIn;
			case PennerEasingFunctionType.CubicEaseOut: return CubicEaseOut;
			case PennerEasingFunctionType.CubicEaseInOut: return CubicEaseInOut;
			case PennerEasingFunctionType.BackEaseOut: return BackEaseOut;
			case PennerEasingFunctionType.BackEaseInOut: return BackEaseInOut;
			case PennerEasingFunctionType.BackEaseOutIn: return BackEaseOutIn;
			default: return Linear;
		}
	}

	/// <summary>
	/// Every curve divides by d, so d must be non-zero; a float divide by zero gives infinity or
	/// NaN instead of throwing.
	/// </summary>
	public static float Linear(float t, float b, float c, float d)
	{
		return c * t / d + b;
	}

	public static float QuadEaseIn(float t, float b, float c, float d)
	{
		t /= d;
		return c * t * t + b;
	}

	public static float QuadEaseInOut(float t, float b, float c, float d)
	{
		// Time is measured in half-durations, 0 to 2; below 1 is the first half. With d 1: t 0.25
		// gives 0.125, t 0.75 gives 0.875.
		t /= d / 2;
		if (t < 1)
		{
			return c / 2 * t * t + b;
		}
		t -= 1;
		return -c / 2 * (t * (t - 2) - 1) + b;
	}

	public static float CubicEaseIn(float t, float b, float c, float d)
	{
		t /= d;
		return c * t * t * t + b;
	}

	public static float CubicEaseOut(float t, float b, float c, float d)
	{
		// Shifted to run from -1 to 0. With d 1, t 0.5 gives 1 - 0.125 = 0.875.
		t = t / d - 1;
		return c * (t * t * t + 1) + b;
	}

	public static float CubicEaseInOut(float t, float b, float c, float d)
	{
		t /= d / 2;
		if (t < 1)
		{
			return c / 2 * t * t * t + b;
		}
		t -= 2;
		return c / 2 * (t * t * t + 2) + b;
	}

	public static float BackEaseIn(float t, float b, float c, float d)
	{
		t /= d;
		return c * t * t * ((BackOvershoot + 1) * t - BackOvershoot) + b;
	}

	public static float BackEaseOut(float t, float b, float c, float d)
	{
		t = t / d - 1;
		return c * (t * t * ((BackOvershoot + 1) * t + BackOvershoot) + 1) + b;
	}

	public static float BackEaseInOut(float t, float b, float c, float d)
	{
		// A larger overshoot, about 2.595, because each half covers only half the change.
		float s = BackOvershoot * 1.525f;
		t /= d / 2;
		if (t < 1)
		{
			return c / 2 * (t * t * ((s + 1) * t - s)) + b;
		}
		t -= 2;
		return c / 2 * (t * t * ((s + 1) * t + s) + 2) + b;
	}

	public static float BackEaseOutIn(float t, float b, float c, float d)
	{
		// First half runs BackEaseOut from b to b + c/2, second half BackEaseIn from there to b +
		// c; each half has its time doubled to span a full d.
		if (t < d / 2)
		{
			return BackEaseOut(t * 2, b, c / 2, d);
		}
		return BackEaseIn(t * 2 - d, b + c / 2, c / 2, d);
	}
}
