using System;
using System.Drawing;
using System.Runtime.InteropServices;

/// <summary>
/// The colour conversions (moved from Module1.19.cs).
/// </summary>
internal unsafe partial class Module1
{
	/// <summary>
	/// Maps 0..1 to a byte and clamps values outside that range; 0.5 gives 127 because the product
	/// is truncated, not rounded.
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
	/// Clamps to 0..255 and truncates, so 254.9 gives 254.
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

	internal static float ByteToFloat(byte val)
	{
		return (float)((double)val / 255.0);
	}

	internal static Color ScaleBrightness(Color color, double scale)
	{
		// Each channel is multiplied and then clamped like the byte helper; for example R=200 at
		// scale 1.5 gives 255, and alpha is kept.
		double num = (double)color.R * scale;
		int num2;
		if (num <= 0.0)
		{
			num2 = 0;
		}
		else
		{
			if (num >= 255.0)
			{
				num2 = 255;
			}
			else
			{
				num2 = ((int)(uint)num & 0xFF);
			}
		}
		byte r = (byte)num2;
		double num4 = (double)color.G * scale;
		int num5;
		if (num4 <= 0.0)
		{
			num5 = 0;
		}
		else
		{
			if (num4 >= 255.0)
			{
				num5 = 255;
			}
			else
			{
				num5 = ((int)(uint)num4 & 0xFF);
			}
		}
		byte g = (byte)num5;
		double num7 = (double)color.B * scale;
		int num8;
		if (num7 <= 0.0)
		{
			num8 = 0;
		}
		else
		{
			if (num7 >= 255.0)
			{
				num8 = 255;
			}
			else
			{
				num8 = ((int)(uint)num7 & 0xFF);
			}
		}
		byte b = (byte)num8;
		return Color.FromArgb(color.A, r, g, b);
	}

	/// <summary>
	/// Values are treated as equal within ±0.001; LessThan and GreaterThan use the same margin, so
	/// exactly one of the three holds.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NearlyEqual(double val1, double val2)
	{
		double num = val1 - val2;
		if (num < 0.001 && num > -0.001)
		{
			return true;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool LessThan(double val1, double val2)
	{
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
	/// Inputs are expected in 0..1; h comes out in degrees 0..360, and s and v in 0..1, with 0.001
	/// tolerance in all comparisons.
	/// </summary>
	internal unsafe static void RGBToHSV(double r, double g, double b, double* h, double* s, double* v)
	{
		double num = r;
		if (g - r >= 0.001)
		{
			num = g;
		}
		if (b - num >= 0.001)
		{
			num = b;
		}
		double num2 = r;
		if (g - r <= -0.001)
		{
			num2 = g;
		}
		if (b - num2 <= -0.001)
		{
			num2 = b;
		}
		*v = num;
		int num3;
		if ((num - 0.0 < 0.001) && (num - 0.0 > -0.001))
		{
			num3 = 1;
		}
		else
		{
			num3 = 0;
		}
		// Black (v near 0) gets zero saturation, which also avoids dividing by zero.
		if ((byte)num3 != 0)
		{
			*s = 0.0;
		}
		else
		{
			*s = (num - num2) / num;
		}
		int num4;
		if ((*s - 0.0 < 0.001) && (*s - 0.0 > -0.001))
		{
			num4 = 1;
		}
		else
		{
			num4 = 0;
		}
		// Grays get hue 0, and the per-channel distances are then never divided by a zero range.
		if ((byte)num4 != 0)
		{
			*h = 0.0;
		}
		else
		{
			*h = 0.0;
			double num5 = num - num2;
			double num6 = (num - r) / num5;
			double num7 = (num - g) / num5;
			double num8 = (num - b) / num5;
			int num9;
			if ((r - num < 0.001) && (r - num > -0.001))
			{
				num9 = 1;
			}
			else
			{
				num9 = 0;
			}
			// The sector is chosen from whichever channel equals the max; red is checked first, so
			// ties go to red, then green.
			if ((byte)num9 != 0)
			{
				*h = num8 - num7;
			}
			else
			{
				int num10;
				if ((g - num < 0.001) && (g - num > -0.001))
				{
					num10 = 1;
				}
				else
				{
					num10 = 0;
				}
				if ((byte)num10 != 0)
				{
					*h = num6 + 2.0 - num8;
				}
				else
				{
					int num11;
					if ((b - num < 0.001) && (b - num > -0.001))
					{
						num11 = 1;
					}
					else
					{
						num11 = 0;
					}
					if ((byte)num11 != 0)
					{
						*h = num7 + 4.0 - num6;
					}
				}
			}
			double num12 = *h * 60.0;
			*h = num12;
			// Negative hues, for example red-dominant with b > g, are wrapped into 0..360.
			if (num12 - 0.0 <= -0.001)
			{
				*h = num12 + 360.0;
			}
		}
	}

	internal unsafe static void RGBToHSV(byte rb, byte gb, byte bb, double* h, double* s, double* v)
	{
		// Scales the bytes into 0..1; the float cast limits precision to single.
		RGBToHSV((float)(rb / 255.0), (float)(gb / 255.0), (float)(bb / 255.0), h, s, v);
	}

	internal unsafe static void RGBToHSV(Color color, double* h, double* s, double* v)
	{
		RGBToHSV(color.R, color.G, color.B, h, s, v);
	}

	internal unsafe static void HSVToRGB(double h, double s, double v, double* r, double* g, double* b)
	{
		*r = v;
		*g = v;
		*b = v;
		int num;
		if ((s - 0.0 < 0.001) && (s - 0.0 > -0.001))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		// Zero saturation leaves all three channels at v whatever the hue; both branches give the
		// same gray.
		if ((byte)num != 0)
		{
			int num2;
			if ((h - -1.0 < 0.001) && (h - -1.0 > -0.001))
			{
				num2 = 1;
			}
			else
			{
				num2 = 0;
			}
			if ((byte)num2 != 0)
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
			// A hue of 360 is folded to 0 so the sector index stays within 0..5.
			if ((h - 360.0 < 0.001) && (h - 360.0 > -0.001))
			{
				h = 0.0;
			}
			h /= 60.0;
			int num3 = (int)h;
			double num4 = h - (double)num3;
			double num5 = (1.0 - s) * v;
			double num6 = (1.0 - num4 * s) * v;
			double num7 = (1.0 - (1.0 - num4) * s) * v;
			// With h=90 the sector is 1 and f=0.5, so r=(1-0.5s)v, g=v, b=(1-s)v.
			switch (num3)
			{
			case 0:
				*r = v;
				*g = num7;
				*b = num5;
				break;
			case 1:
				*r = num6;
				*g = v;
				*b = num5;
				break;
			case 2:
				*r = num5;
				*g = v;
				*b = num7;
				break;
			case 3:
				*r = num5;
				*g = num6;
				*b = v;
				break;
			case 4:
				*r = num7;
				*g = num5;
				*b = v;
				break;
			case 5:
				*r = v;
				*g = num5;
				*b = num6;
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
		return Color.FromArgb(alpha, UnitToByte(r), UnitToByte(g), UnitToByte(b));
	}
}
