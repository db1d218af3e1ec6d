/*
 * Shows a document's rendering settings in combo boxes and a check box, and writes each change the
 * user makes back to that document. SetDocument stores the document pointer and fills the
 * controls. Each control's handler then passes a setter to Apply, which changes the document's
 * settings and reports the document as changed. While SetDocument fills the controls, m_inSetDoc
 * makes Apply do nothing, so filling the controls is not written back as a change. With no
 * document set, the controls keep what they show and no change is applied.
 */
using System;

namespace layout
{
    public unsafe partial class RenderingInfoForm
    {
        private Document* m_docP;

        /// <summary>Shows the rendering settings of the document.</summary>
        public void SetDocument(Document* docP)
        {
            m_docP = docP;
            if (docP == null)
                return;
            RenderingSettings rendering = docP->Model.Rendering;
            m_inSetDoc = true;
            // Each stored setting must be -1 or a valid index of its combo box, or setting
            // SelectedIndex throws.
            viewportEditQualityComboBox.SelectedIndex = rendering.ViewportEditQuality;
            imageEditQualityComboBox.SelectedIndex = rendering.ImageEditQuality;
            viewportOutputQualityComboBox.SelectedIndex = rendering.ViewportOutputQuality;
            imageOutputQualityComboBox.SelectedIndex = rendering.ImageOutputQuality;
            renderOverrideCB.Checked = rendering.OverrideRenderMode;
            renderModeComboBox.SelectedIndex = rendering.RenderMode;
            // The mode combo box is usable only while the override box is checked;
            // renderOverrideCB_Click keeps the two in step when the box is clicked.
            renderModeComboBox.Enabled = rendering.OverrideRenderMode;
            m_inSetDoc = false;
        }

        /// <summary>Changes the document's settings, unless the form is filling its controls.</summary>
        private void Apply(Action<RenderingSettings> change)
        {
            if (!m_inSetDoc && m_docP != null)
            {
                change(m_docP->Model.Rendering);
                Module1.DocumentChanged(m_docP);
            }
        }

        private void viewportEditQualityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Apply(r => r.ViewportEditQuality = viewportEditQualityComboBox.SelectedIndex);
        }

        private void imageEditQualityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Apply(r => r.ImageEditQuality = imageEditQualityComboBox.SelectedIndex);
        }

        private void viewportOutputQualityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Apply(r => r.ViewportOutputQuality = viewportOutputQualityComboBox.SelectedIndex);
        }

        private void imageOutputQualityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Apply(r => r.ImageOutputQuality = imageOutputQualityComboBox.SelectedIndex);
        }

        /// <summary>The render mode is chosen only while it overrides the models' own.</summary>
        private void renderOverrideCB_Click(object sender, EventArgs e)
        {
            renderModeComboBox.Enabled = renderOverrideCB.Checked;
            Apply(r => r.OverrideRenderMode = renderOverrideCB.Checked);
        }

        private void renderModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Apply(r => r.RenderMode = renderModeComboBox.SelectedIndex);
        }
    }
}
