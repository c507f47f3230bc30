// Util is called without a namespace from files that do not import DORTATIA: one class under
// both names.
global using Util = DORTATIA.Util;

using System;
using UnityEngine;
using DORTATIA.Config;

namespace DORTATIA
{
	/// <summary>
	/// Small maths, time and text helpers shared across the game.
	/// </summary>
	public static class Util
	{
		/// <summary>
		/// The Unix epoch (UTC); stands for "no time set".
		/// </summary>
		public static readonly DateTime EPOCH_START = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		/// <summary>
		/// The number format of the numbers views show (e.g. ToString("N0", Util.F) gives "1,234").
		/// </summary>
		public static readonly IFormatProvider F = System.Globalization.CultureInfo.InvariantCulture;

		private const float NEARLY_EQUAL_EPSILON = 0.0001f;

		/// <summary>
		/// Formats with string.Format; LocalizedString arguments are put in as their localized text.
		/// The spec "+" ("{0:+}") shows a number with its sign: "+12", "-3", "0"; "+M" before a
		/// number format ("{0:+M#,###.##}") does the same in that format: "+25", "-10".
		/// </summary>
		public static LocalizedString Format(string format, params object[] args)
		{
			format = format.Replace(":+}", ":+#,0;-#,0;0}");
			format = System.Text.RegularExpressions.Regex.Replace(format, @":\+M([^}]*)}", ":+$1;-$1;$1}");
			object[] formatArgs = new object[args.Length];
			for (int i = 0; i < args.Length; i++)
			{
				LocalizedString localized = args[i] as LocalizedString;
				formatArgs[i] = localized != null ? (string)localized : args[i];
			}
			return string.Format(format, formatArgs);
		}

		/// <summary>
		/// Starts the FSM over from its start state, as re-enabling a PlayMaker FSM does.
		/// </summary>
		public static void RestartFSM(PlayMakerFSM fsm)
		{
			fsm.enabled = false;
			fsm.enabled = true;
		}

		/// <summary>
		/// Unclamped: t outside 0..1 (an overshooting ease) goes past the ends.
		/// </summary>
		public static float Lerp(float from, float to, float t)
		{
			return from + (to - from) * t;
		}

		public static Vector3 Lerp(Vector3 from, Vector3 to, float t)
		{
			return new Vector3(Lerp(from.x, to.x, t), Lerp(from.y, to.y, t), Lerp(from.z, to.z, t));
		}

		public static Color Lerp(Color from, Color to, float t)
		{
			return new Color(Lerp(from.r, to.r, t), Lerp(from.g, to.g, t), Lerp(from.b, to.b, t), Lerp(from.a, to.a, t));
		}

		/// <summary>
		/// The matrix that takes a local position into texture space: moved by offset, divided by
		/// scale, then moved to the pivot. With pivot (0.5, 0.5, 0.5), a box of the given size whose
		/// centre is at -offset maps onto 0..1.
		/// </summary>
		public static Matrix4x4 TextureTransformMatrix(Vector3 pivot, Vector3 scale, Vector3 offset)
		{
			return Matrix4x4.Translate(pivot) * Matrix4x4.Scale(new Vector3(1f / scale.x, 1f / scale.y, 1f / scale.z)) * Matrix4x4.Translate(offset);
		}

		public static bool NearlyEqual(float a, float b)
		{
			return Math.Abs(a - b) < NEARLY_EQUAL_EPSILON;
		}

		public static int Ceil(double value)
		{
			return (int)Math.Ceiling(value);
		}

		public static long Floor(double value)
		{
			return (long)Math.Floor(value);
		}

		public static long Round(double value)
		{
			return (long)Math.Round(value);
		}

		public static int Max(int a, int b)
		{
			return Math.Max(a, b);
		}

		public static long Max(long a, long b)
		{
			return Math.Max(a, b);
		}

		public static int Max(int a, int b, int c)
		{
			return Math.Max(a, Math.Max(b, c));
		}

		public static int Min(int a, int b)
		{
			return Math.Min(a, b);
		}

		public static float Min(float a, float b)
		{
			return Math.Min(a, b);
		}

		public static long Clamp(long value, long min, long max)
		{
			return Math.Max(min, Math.Min(max, value));
		}

		/// <summary>
		/// "#RRGGBB" or "#RRGGBBAA" (the "#" optional) to a colour; anything unreadable gives white.
		/// </summary>
		public static Color StringToColor(string hex)
		{
			string digits = hex == null ? string.Empty : hex.TrimStart('#');
			uint value;
			if ((digits.Length != 6 && digits.Length != 8) || !uint.TryParse(digits, System.Globalization.NumberStyles.HexNumber, null, out value))
			{
				return Color.white;
			}
			if (digits.Length == 6)
			{
				value = (value << 8) | 0xFF;
			}
			return new Color(((value >> 24) & 0xFF) / 255f, ((value >> 16) & 0xFF) / 255f, ((value >> 8) & 0xFF) / 255f, (value & 0xFF) / 255f);
		}

		/// <summary>
		/// Marks a value as deliberately kept though nothing reads it.
		/// </summary>
		public static void Unused(object value)
		{
		}
	}
}
