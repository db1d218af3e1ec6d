/*
 * Converts colours between unit doubles (0..1), bytes (0..255) and HSV, and compares doubles with
 * a tolerance of 0.001. The HSV routines repeat the NearlyEqual, LessThan and GreaterThan tests
 * inline, with the same tolerance. The colour form of HSVToRGB runs the pointer form and turns
 * each unit result into a byte through UnitToByte.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

/// <summary>
/// The colour conversions (moved from Module1.19.cs).
/// </summary>
internal unsafe partial class Module1
{
	/// <summary>
	/// Maps 0..1 onto 0..255 by truncation: 0.5 gives 127 (127.5 cut down), anything at or below 0
	/// gives 0, and anything at or above 1 gives 255.
	/// </summary>
	internal static byte UnitToByte(double val)
	{
		int result;
		if (val <= 0.0)
		{
			result = 0;
		}
		else
		{
			if (val >= 1.0)
			{
				result = 255;
			}
			else
			{
				result = ((int)(uint)(val * 255.0) & 0xFF);
			}
		}
		return (byte)result;
	}

	/// <summary>
	/// Clamps to 0..255 and drops the fraction, so 254.9 gives 254 and -3 gives 0.
	/// </summary>
	internal static byte ClampToByte(double val)
	{
		int result;
		if (val <= 0.0)
		{
			result = 0;
		}
		else
		{
			if (val >= 255.0)
			{
				result = 255;
			}
			else
			{
				result = ((int)(uint)val & 0xFF);
			}
		}
		return (byte)result;
	}

	/// <summary>
	/// The reverse of UnitToByte apart from truncation: 255 gives 1.0 and 128 gives about 0.502.
	/// </summary>
	internal static float ByteToFloat(byte val)
	{
		return (float)((double)val / 255.0);
	}

	/// <summary>
	/// Multiplies R, G and B by scale and clamps each as ClampToByte does, keeping alpha. For
	/// example, (200, 100, 50) at scale 1.5 gives (255, 150, 75).
	/// </summary>
	internal static Color ScaleBrightness(Color color, double scale)
	{
		double scaledR = (double)color.R * scale;
		int clampedR;
		if (scaledR <= 0.0)
		{
			clampedR = 0;
		}
		else
		{
			if (scaledR >= 255.0)
			{
				clampedR = 255;
			}
			else
			{
				clampedR = ((int)(uint)scaledR & 0xFF);
			}
		}
		byte r = (byte)clampedR;
		double scaledG = (double)color.G * scale;
		int clampedG;
		if (scaledG <= 0.0)
		{
			clampedG = 0;
		}
		else
		{
			if (scaledG >= 255.0)
			{
				clampedG = 255;
			}
			else
			{
				clampedG = ((int)(uint)scaledG & 0xFF);
			}
		}
		byte g = (byte)clampedG;
		double scaledB = (double)color.B * scale;
		int clampedB;
		if (scaledB <= 0.0)
		{
			clampedB = 0;
		}
		else
		{
			if (scaledB >= 255.0)
			{
				clampedB = 255;
			}
			else
			{
				clampedB = ((int)(uint)scaledB & 0xFF);
			}
		}
		byte b = (byte)clampedB;
		return Color.FromArgb(color.A, r, g, b);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NearlyEqual(double val1, double val2)
	{
		// The difference must be strictly inside ±0.001, so a difference of exactly 0.001 counts
		// as unequal.
		double difference = val1 - val2;
		if (difference < 0.001 && difference > -0.001)
		{
			return true;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool LessThan(double val1, double val2)
	{
		// val1 must be smaller by at least 0.001, so LessThan(1.0, 1.0005) is false; GreaterThan
		// mirrors this.
		if (val1 - val2 <= -0.001)
		{
			return true;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GreaterThan(double val1, double val2)
	{
		if (val1 - val2 >= 0.001)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Takes r, g and b in 0..1. v becomes the largest component, s becomes (max-min)/max, and h
	/// becomes degrees in 0..360. Example: (1, 0.5, 0) gives v 1 and s 1; red is the max, so h = (1
	/// - 0.5) * 60 = 30.
	/// </summary>
	internal unsafe static void RGBToHSV(double r, double g, double b, double* h, double* s, double* v)
	{
		double max = r;
		if (g - r >= 0.001)
		{
			max = g;
		}
		if (b - max >= 0.001)
		{
			max = b;
		}
		double min = r;
		if (g - r <= -0.001)
		{
			min = g;
		}
		if (b - min <= -0.001)
		{
			min = b;
		}
		*v = max;
		int isBlack;
		// Black gets saturation 0, which keeps the division by max from dividing by zero.
		if ((max - 0.0 < 0.001) && (max - 0.0 > -0.001))
		{
			isBlack = 1;
		}
		else
		{
			isBlack = 0;
		}
		if ((byte)isBlack != 0)
		{
			*s = 0.0;
		}
		else
		{
			*s = (max - min) / max;
		}
		int isGray;
		if ((*s - 0.0 < 0.001) && (*s - 0.0 > -0.001))
		{
			isGray = 1;
		}
		else
		{
			isGray = 0;
		}
		// A colour with no saturation has no defined hue, and 0 is stored.
		if ((byte)isGray != 0)
		{
			*h = 0.0;
		}
		else
		{
			*h = 0.0;
			double range = max - min;
			double redDistance = (max - r) / range;
			double greenDistance = (max - g) / range;
			double blueDistance = (max - b) / range;
			int redIsMax;
			if ((r - max < 0.001) && (r - max > -0.001))
			{
				redIsMax = 1;
			}
			else
			{
				redIsMax = 0;
			}
			// The hue is counted in sixths: about -1..1 when red is max, 1..3 when green is, and
			// 3..5 when blue is.
			if ((byte)redIsMax != 0)
			{
				*h = blueDistance - greenDistance;
			}
			else
			{
				int greenIsMax;
				if ((g - max < 0.001) && (g - max > -0.001))
				{
					greenIsMax = 1;
				}
				else
				{
					greenIsMax = 0;
				}
				if ((byte)greenIsMax != 0)
				{
					*h = redDistance + 2.0 - blueDistance;
				}
				else
				{
					int blueIsMax;
					if ((b - max < 0.001) && (b - max > -0.001))
					{
						blueIsMax = 1;
					}
					else
					{
						blueIsMax = 0;
					}
					if ((byte)blueIsMax != 0)
					{
						*h = greenDistance + 4.0 - redDistance;
					}
				}
			}
			double degrees = *h * 60.0;
			*h = degrees;
			// A negative hue wraps around by adding 360. For example, -0.5 sixths is -30°, which
			// becomes 330°.
			if (degrees - 0.0 <= -0.001)
			{
				*h = degrees + 360.0;
			}
		}
	}

	internal unsafe static void RGBToHSV(byte rb, byte gb, byte bb, double* h, double* s, double* v)
	{
		// Each byte is scaled into 0..1 and passes through float, so 128 arrives as about 0.50196
		// at float precision.
		RGBToHSV((float)(rb / 255.0), (float)(gb / 255.0), (float)(bb / 255.0), h, s, v);
	}

	internal unsafe static void RGBToHSV(Color color, double* h, double* s, double* v)
	{
		RGBToHSV(color.R, color.G, color.B, h, s, v);
	}

	/// <summary>
	/// The reverse of RGBToHSV: h in degrees, s and v in 0..1, and r, g and b written in 0..1.
	/// </summary>
	internal unsafe static void HSVToRGB(double h, double s, double v, double* r, double* g, double* b)
	{
		*r = v;
		*g = v;
		*b = v;
		int isGray;
		if ((s - 0.0 < 0.001) && (s - 0.0 > -0.001))
		{
			isGray = 1;
		}
		else
		{
			isGray = 0;
		}
		// With no saturation, all three components stay at v whatever the hue.
		if ((byte)isGray != 0)
		{
			int hueUnset;
			if ((h - -1.0 < 0.001) && (h - -1.0 > -0.001))
			{
				hueUnset = 1;
			}
			else
			{
				hueUnset = 0;
			}
			if ((byte)hueUnset != 0)
			{
				*b = v;
				*g = v;
				*r = v;
			}
			else
			{
				*b = v;
				*g = v;
				*r = v;
			}
		}
		else
		{
			// A hue of 360 is folded to 0 so that the sector stays within 0..5.
			if ((h - 360.0 < 0.001) && (h - 360.0 > -0.001))
			{
				h = 0.0;
			}
			h /= 60.0;
			// Example: h 90, s 1, v 1 gives h/60 = 1.5, so sector 1 and fraction 0.5. Then falling
			// is 0.5 and low is 0, giving r 0.5, g 1 and b 0.
			int sector = (int)h;
			double fraction = h - (double)sector;
			double low = (1.0 - s) * v;
			double falling = (1.0 - fraction * s) * v;
			double rising = (1.0 - (1.0 - fraction) * s) * v;
			// A sector outside 0..5, as from a hue above 360, matches no case and leaves all three
			// at v.
			switch (sector)
			{
			case 0:
				*r = v;
				*g = rising;
				*b = low;
				break;
			case 1:
				*r = falling;
				*g = v;
				*b = low;
				break;
			case 2:
				*r = low;
				*g = v;
				*b = rising;
				break;
			case 3:
				*r = low;
				*g = falling;
				*b = v;
				break;
			case 4:
				*r = rising;
				*g = low;
				*b = v;
				break;
			case 5:
				*r = v;
				*g = low;
				*b = falling;
				break;
			}
		}
	}

	/// <summary>
	/// The colour of hue h (degrees) and saturation s and value v (0..1), with the given alpha.
	/// </summary>
	internal static Color HSVToRGB(double h, double s, double v, int alpha)
	{
		double r, g, b;
		HSVToRGB(h, s, v, &r, &g, &b);
		// Each unit component goes through UnitToByte, which clamps it and truncates it to a byte.
		return Color.FromArgb(alpha, UnitToByte(r), UnitToByte(g), UnitToByte(b));
	}
}
