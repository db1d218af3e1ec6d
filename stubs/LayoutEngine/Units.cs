// Stand-in for the native layout engine's units: a document's length units, format and precision
// (UnitsInfo inside LengthInfo, as the native types nest them) and the length formatter that turns
// a length in inches into text and back.
using System;
using System.Globalization;
using layout;

namespace dorviza.utils
{
	/// <summary>
	/// units: 0 inches, 1 feet, 2 millimetres, 3 centimetres, 4 metres, 5 points; format: 0 decimal,
	/// 1 architectural, 2 engineering, 3 fractional; precision: decimals, or 1/2^precision of an
	/// inch for the fractional formats.
	/// </summary>
	public struct UnitsInfo
	{
		public int units, format, precision;
	}

	public struct LengthInfo
	{
		public UnitsInfo info;
	}
}

internal static unsafe partial class Module1
{
	static readonly double[] s_perInch = { 1, 1 / 12.0, 25.4, 2.54, 0.0254, 72 };
	static readonly string[] s_unitSuffix = { "\"", "'", " mm", " cm", " m", " pt" };

	internal static dorviza.utils.LengthInfo* GetLengthInfo(Document* doc)
	{
		return doc->Model.LengthInfoP;
	}

	internal static int GetPrecision(dorviza.utils.UnitsInfo* info) { return info->precision; }

	internal static void SetPrecision(dorviza.utils.UnitsInfo* info, int precision) { info->precision = precision; }

	/// <summary>The document's views show lengths in its new units.</summary>
	internal static void DocumentUnitsChanged(Document* doc) { doc->SetModified(); }

	/// <summary>A length in inches as text in the given units, format and precision.</summary>
	internal static string FormatLength(dorviza.utils.UnitsInfo* info, double inches)
	{
		CultureInfo ci = CultureInfo.CurrentCulture;
		string sign = inches < 0 ? "-" : "";
		inches = Math.Abs(inches);
		if (info->format == 0 || info->units > 1)
			return sign + (inches * s_perInch[info->units]).ToString("F" + info->precision, ci) + s_unitSuffix[info->units];
		if (info->format == 2)
		{
			double feet = Math.Floor(inches / 12);
			return sign + feet + "' " + (inches - feet * 12).ToString("F" + info->precision, ci) + "\"";
		}
		int den = 1 << info->precision;
		long parts = (long)Math.Round(inches * den);
		long whole = parts / den, num = parts % den;
		string text = "";
		if (info->format == 1)
		{
			text = whole / 12 + "' ";
			whole %= 12;
		}
		if (num == 0)
			return sign + text + whole + "\"";
		while (num % 2 == 0) { num /= 2; den /= 2; }
		return sign + text + (whole != 0 ? whole + " " : "") + num + "/" + den + "\"";
	}

	/// <summary>
	/// Reads a length typed in any of the formats ("3.5 mm", "2' 3 1/4\"", "7/8"); a number with
	/// no unit is in the given units. False when the text is not a length.
	/// </summary>
	internal static bool ParseLength(dorviza.utils.UnitsInfo* info, string text, out double inches)
	{
		inches = 0;
		text = text.Trim();
		bool negative = text.StartsWith("-");
		string rest = negative ? text.Substring(1) : text;
		int feetMark = rest.IndexOf('\'');
		if (feetMark >= 0)
		{
			double feet;
			if (!double.TryParse(rest.Substring(0, feetMark), NumberStyles.Float, CultureInfo.CurrentCulture, out feet))
				return false;
			inches = feet * 12;
			rest = rest.Substring(feetMark + 1).Trim().TrimStart('-').Trim();
			if (rest.Length == 0)
				return Sign(negative, ref inches);
		}
		int units = feetMark >= 0 ? 0 : info->units;
		for (int u = 0; u < s_unitSuffix.Length; u++)
			if (rest.EndsWith(s_unitSuffix[u].Trim()))
			{
				units = u;
				rest = rest.Substring(0, rest.Length - s_unitSuffix[u].Trim().Length).Trim();
				break;
			}
		double value = 0;
		foreach (string part in rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
		{
			string[] frac = part.Split('/');
			double a, b = 1;
			if (frac.Length > 2 || !double.TryParse(frac[0], NumberStyles.Float, CultureInfo.CurrentCulture, out a)
				|| (frac.Length == 2 && (!double.TryParse(frac[1], NumberStyles.Float, CultureInfo.CurrentCulture, out b) || b == 0)))
				return false;
			value += a / b;
		}
		if (rest.Length == 0 && feetMark < 0)
			return false;
		inches += value / s_perInch[units];
		return Sign(negative, ref inches);
	}

	static bool Sign(bool negative, ref double inches)
	{
		if (negative)
			inches = -inches;
		return true;
	}
}
