using System;
using System.Globalization;
using dorviza.utils;

namespace layout
{
	public partial class LengthFormatterForm
	{
		/// <summary>The units, format and precision chosen in the form.</summary>
		private UnitsInfo GetUnitsInfo()
		{
			UnitsInfo info = new UnitsInfo();
			info.units = m_Unit;
			info.format = m_Format;
			int.TryParse(m_Precision.Text, out info.precision);
			return info;
		}

		/// <summary>Format: the length in inches typed in InputNum, as text in LengthString.</summary>
		private unsafe void Calculate_Click(object sender, EventArgs e)
		{
			double inches;
			if (!double.TryParse(InputNum.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out inches))
				return;
			UnitsInfo info = GetUnitsInfo();
			LengthString.Text = Module1.FormatLength(&info, inches);
		}

		/// <summary>Parse: the text in LengthString, as a length in inches in InputNum.</summary>
		private unsafe void BParse_Click(object sender, EventArgs e)
		{
			UnitsInfo info = GetUnitsInfo();
			double inches;
			InputNum.Text = Module1.ParseLength(&info, LengthString.Text, out inches) ? inches.ToString(CultureInfo.CurrentCulture) : "";
		}
	}
}
