/*
 * Edits the line spacing of the selected text. The constructor reads the spacing through Module1
 * into the radio buttons and up-downs, and OK writes the shown values back the same way.
 */
using System;
using System.Windows.Forms;

namespace layout
{
	public unsafe partial class TextSpacingForm
	{
		/// <summary>Opens on the spacing of the selected text.</summary>
		public TextSpacingForm(PageViewController* pageViewController)
		{
			m_pageViewController = pageViewController;
			InitializeComponent();
			TextSpacing spacing;
			Module1.GetSelectionTextSpacing(pageViewController, &spacing);
			// Raised only while the constructor loads the controls, and lowered once all four
			// values are set.
			m_inSetText = true;
			// kind is used directly as an index into the four buttons, so it must be 0 to 3.
			KindButtons()[spacing.kind].Checked = true;
			// Each value must lie within its up-down's Minimum and Maximum, or setting Value
			// throws.
			fixedLineSpaceAmntUpdown.Value = (decimal)spacing.fixedPoints;
			beforeSpaceUpdown.Value = (decimal)spacing.before;
			afterSpaceUpdown.Value = (decimal)spacing.after;
			m_inSetText = false;
		}

		/// <summary>In the order of TextSpacing.kind.</summary>
		private RadioButton[] KindButtons()
		{
			return new RadioButton[] { singleSpaceRB, onePoint5SpacingRB, doubleSpaceRB, fixedSpacingRB };
		}

		/// <summary>Gives the selected text the spacing shown.</summary>
		private void okBtn_Click(object sender, EventArgs e)
		{
			TextSpacing spacing;
			// FindIndex gives the position of the checked button, so doubleSpaceRB gives 2, or -1
			// when none is checked.
			spacing.kind = Array.FindIndex(KindButtons(), b => b.Checked);
			spacing.fixedPoints = (float)fixedLineSpaceAmntUpdown.Value;
			spacing.before = (float)beforeSpaceUpdown.Value;
			spacing.after = (float)afterSpaceUpdown.Value;
			Module1.SetSelectionTextSpacing(m_pageViewController, &spacing);
		}
	}
}
