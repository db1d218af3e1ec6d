/*
 * Reads and edits the open document's length format, units and precision through a native pointer,
 * and mirrors them in three combo boxes. The type and unit boxes are filled once, then set from
 * the document. Each setter writes a field and then posts a units-changed notification. Nothing is
 * read or written while m_docP is null.
 */
namespace layout
{
	public unsafe partial class DocUnitsInfoForm
	{
		/// <summary>
		/// Writes through this pointer change the document's native data directly.
		/// </summary>
		private dorviza.utils.UnitsInfo* Units()
		{
			return (dorviza.utils.UnitsInfo*)Module1.GetLengthInfo(this.m_docP);
		}

		/// <summary>
		/// The choices of precision: fractions of an inch for the architectural and fractional
		/// formats in inches or feet, decimals otherwise.
		/// </summary>
		private string[] GetPrecisionStrings()
		{
			bool fractions = this.m_docP != null && (Units()->format == 1 || Units()->format == 3) && Units()->units <= 1;
			string[] strings = new string[7];
			for (int i = 0; i < strings.Length; i++)
			{
				// Seven entries: with fractions, i = 3 gives "1/8", and the list runs "1" to
				// "1/64". Otherwise i = 3 gives "0.000", and the list runs "0" to "0.000000".
				strings[i] = fractions ? (i == 0 ? "1" : "1/" + (1 << i)) : 0.0.ToString("F" + i);
			}
			return strings;
		}

		private void InitializeComboBoxes()
		{
			// Set before the selections below change.
			this.m_initializingFromModel = true;
			// Items are added only on the first call; later calls only reselect.
			if (this.typeCMB.Items.Count == 0)
			{
				foreach (string format in Module1.LengthFormatNames)
					this.typeCMB.Items.Add(Module1.Localize(format));
				foreach (string units in Module1.LengthUnitNames)
					this.unitsCMB.Items.Add(Module1.Localize(units));
			}
			if (this.m_docP != null)
			{
				// The format and units numbers are used as indices, so the box order must match
				// the names lists.
				this.typeCMB.SelectedIndex = Units()->format;
				this.unitsCMB.SelectedIndex = Units()->units;
			}
			// Rebuilt last, because its strings depend on the format and units chosen above.
			this.InitializePrecisionComboBox();
		}

		private void SetLengthFormat(int format)
		{
			if (this.m_docP != null)
			{
				Units()->format = format;
				// Writes the value first, so listeners see the new value.
				this.PostUnitsChanged();
			}
		}

		private void SetLengthUnits(int units)
		{
			if (this.m_docP != null)
			{
				Units()->units = units;
				this.PostUnitsChanged();
			}
		}

		/// <summary>Tells the listeners and the document's views, as SetLengthPrecision does.</summary>
		private void PostUnitsChanged()
		{
			Module1.PostNotification(Module1.GetNotificationCenter(), Module1.UnitsChangedNotification, (void*)Module1.GetLengthInfo(this.m_docP));
			Module1.DocumentUnitsChanged(this.m_docP);
		}
	}
}
