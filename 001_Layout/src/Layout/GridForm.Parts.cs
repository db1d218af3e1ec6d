/*
 * Connects the form's controls to the grid settings of one document. SetDocument loads the
 * controls from the document's grid and sets m_duringUpdate while it does, so that the change
 * events it raises are ignored. Each control's handler passes its edit through Apply, which writes
 * the document's grid and reports the change through Module1.DocumentChanged. The major spacing
 * goes through m_validatedMajorSpacing and is shown in the document's length units.
 */
using System;

namespace layout
{
	public unsafe partial class GridForm
	{
		/// <summary>
		/// Null when there is no document; Apply and ValidateMajorSpacing then do nothing.
		/// </summary>
		private Document* m_docP;

		/// <summary>Shows the grid of the document; without one the controls are disabled.</summary>
		public void SetDocument(Document* docP)
		{
			// Stored before the null check, so later handler calls see null and make no change.
			m_docP = docP;
			if (docP == null)
			{
				DisableControls();
				return;
			}
			GridSettings grid = docP->Model.Grid;
			// Setting Checked or Value below raises the handlers that call Apply. This flag makes
			// Apply skip them, so loading does not mark the document changed. It is cleared only
			// after EnableControls.
			m_duringUpdate = true;
			showgridCB.Checked = grid.Show;
			styleLineRB.Checked = grid.Lines;
			// Both radio buttons are set as opposites, so loading does not depend on the buttons
			// clearing each other.
			stylePointsRB.Checked = !grid.Lines;
			showMajorCheckBox.Checked = grid.ShowMajor;
			showMinorCheckBox.Checked = grid.ShowMinor;
			m_validatedMajorSpacing = (float)grid.MajorSpacing;
			majorSpacingEdt.Text = FormatLength(m_validatedMajorSpacing);
			majorColorPanel.ForeColor = grid.MajorColor;
			minorColorPanel.ForeColor = grid.MinorColor;
			minorDivisionsSpinner.Value = grid.MinorDivisions;
			clipGridToMarginsCB.Checked = grid.ClipToMargins;
			printGridCheckBox.Checked = grid.Print;
			gridOnTopCB.Checked = grid.OnTop;
			EnableControls();
			m_duringUpdate = false;
		}

		/// <summary>Ends the colour choice of the grid's active colour panel.</summary>
		public void DeactivateColorPanel()
		{
			if (m_selColorPanelP != null)
				m_selColorPanelP.Deactivate();
		}

		/// <summary>Changes the document's grid, unless the form is filling its controls.</summary>
		private void Apply(Action<GridSettings> change)
		{
			// Skips both form-driven updates and the no-document state.
			if (!m_duringUpdate && m_docP != null)
			{
				change(m_docP->Model.Grid);
				Module1.DocumentChanged(m_docP);
			}
		}

		private dorviza.utils.UnitsInfo* Units()
		{
			return (dorviza.utils.UnitsInfo*)Module1.GetLengthInfo(m_docP);
		}

		/// <summary>A spacing is a length in the document's units (or with its own unit) above zero.</summary>
		private bool ValidateMajorSpacing()
		{
			double spacing;
			// The null check runs first, so Units() is never called without a document. A spacing
			// of "0" or a negative spacing is rejected.
			if (m_docP == null || !Module1.ParseLength(Units(), majorSpacingEdt.Text, out spacing) || spacing <= 0)
				return false;
			// Stored only when the input is valid; on a bad entry the previous spacing stays.
			m_validatedMajorSpacing = (float)spacing;
			return true;
		}

		private string FormatLength(float length)
		{
			return Module1.FormatLength(Units(), length);
		}

		private void majorSpacingEdt_Validated(object sender, EventArgs e)
		{
			// Rewrites the box from the stored value, so the text always shows the last accepted
			// spacing in the document's format.
			majorSpacingEdt.Text = FormatLength(m_validatedMajorSpacing);
			Apply(g => g.MajorSpacing = m_validatedMajorSpacing);
		}

		private void showgridCB_CheckedChanged(object sender, EventArgs e)
		{
			Apply(g => g.Show = showgridCB.Checked);
		}

		private void showMajorCheckBox_Click(object sender, EventArgs e)
		{
			Apply(g => g.ShowMajor = showMajorCheckBox.Checked);
		}

		private void showMinorCheckBox_Click(object sender, EventArgs e)
		{
			Apply(g => g.ShowMinor = showMinorCheckBox.Checked);
		}

		private void styleRBClick(object sender, EventArgs e)
		{
			// Both style buttons share this handler. Lines becomes true only for the line button
			// and false for the points button.
			Apply(g => g.Lines = sender == styleLineRB);
		}

		private void majorColorPanel_Activated(object sender, EventArgs e)
		{
			// Tracks the open panel so that DeactivateColorPanel can end its colour choice.
			m_selColorPanelP = majorColorPanel;
		}

		private void majorColorPanel_Deactivated(object sender, EventArgs e)
		{
			m_selColorPanelP = null;
		}

		private void minorColorPanel_Activated(object sender, EventArgs e)
		{
			m_selColorPanelP = minorColorPanel;
		}

		private void minorColorPanel_Deactivated(object sender, EventArgs e)
		{
			m_selColorPanelP = null;
		}

		private void colorPanel_ColorChange(object sender, EventArgs e)
		{
			Apply(g =>
			{
				// Both panels share this handler; the sender decides which grid colour changes.
				if (sender == majorColorPanel)
					g.MajorColor = majorColorPanel.ForeColor;
				else
					g.MinorColor = minorColorPanel.ForeColor;
			});
		}

		private void minorDivisionsSpinner_ValueChanged(object sender, EventArgs e)
		{
			// The spinner's decimal Value is cast to int, which truncates any fraction.
			Apply(g => g.MinorDivisions = (int)minorDivisionsSpinner.Value);
		}

		private void clipGridToMargins_Click(object sender, EventArgs e)
		{
			Apply(g => g.ClipToMargins = clipGridToMarginsCB.Checked);
		}

		private void printGridCheckBox_Click(object sender, EventArgs e)
		{
			Apply(g => g.Print = printGridCheckBox.Checked);
		}

		private void gridOnTopCB_CheckedChanged(object sender, EventArgs e)
		{
			Apply(g => g.OnTop = gridOnTopCB.Checked);
		}
	}
}
