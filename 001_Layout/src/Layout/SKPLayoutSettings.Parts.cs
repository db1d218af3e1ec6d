using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace layout
{
	public partial class SKPLayoutSettings
	{
		public SKPLayoutSettings(SKPAttribsForm attribsForm)
		{
			m_pSKPAttribsForm = attribsForm;
			InitializeComponent();
		}

		private void SetAutoButtonState()
		{
		}

		private unsafe void PopulateScaleValues(SkpModelRef* modelRef)
		{
		}

		private void collapseCameraButton_Click(object sender, EventArgs e)
		{
		}

		private void collapseEffectsButton_Click(object sender, EventArgs e)
		{
		}

		private void constantSizeCB_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void dashScaleCMB_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void dashWidthCMB_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void dashWidthCMB_Validated(object sender, EventArgs e)
		{
		}

		private void datePicker_ValueChanged(object sender, EventArgs e)
		{
		}

		private void fogCB_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void fogColorPanel_Activated(object sender, EventArgs e)
		{
		}

		private void fogColorPanel_ColorChange(object sender, EventArgs e)
		{
		}

		private void fogColorPanel_Deactivated(object sender, EventArgs e)
		{
		}

		private void hybridToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void lockButton_Click(object sender, EventArgs e)
		{
		}

		private void orthoCB_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void overrideFogColorCB_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void rasterToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void resetAllButton_Click(object sender, EventArgs e)
		{
		}

		private void resetCameraButton_Click(object sender, EventArgs e)
		{
		}

		private void resetEffectsButton_Click(object sender, EventArgs e)
		{
		}

		private void scaleValues_LostFocus(object sender, EventArgs e)
		{
		}

		private void scaleValues_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void sceneList_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void shadowsCB_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void standardViewsCB_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void vectorToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void dashScaleCMB_Validating(object sender, CancelEventArgs e)
		{
		}

		private void dashWidthCMB_Validating(object sender, CancelEventArgs e)
		{
		}

		private void scaleValues_OnKeyPress(object sender, KeyPressEventArgs e)
		{
		}
	}
}
