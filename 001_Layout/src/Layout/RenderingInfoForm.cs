/*
 * A borderless form whose rendering-quality controls all sit inside one content panel, laid out
 * and labelled from the form's resources. Each combo box is a drop-down list filled from resource
 * strings and wired to a selection handler, and the override checkbox is wired to a click handler.
 */
#pragma warning disable 1591

using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinStatusBar;
using Microsoft.Win32;

namespace layout
{
    public partial class RenderingInfoForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel renderingInfoContentPanel;
        private System.Windows.Forms.Label DisplayRenderingLabel;
        private System.Windows.Forms.Panel displaySeparator;
        private System.Windows.Forms.Label viewportEditQualityLabel;
        private System.Windows.Forms.ComboBox viewportEditQualityComboBox;
        private System.Windows.Forms.Label imageEditQualityLabel;
        private System.Windows.Forms.ComboBox imageEditQualityComboBox;
        private System.Windows.Forms.Label OutputRenderingLabel;
        private System.Windows.Forms.Panel outputSeparator;
        private System.Windows.Forms.Label viewportOutputQualityLabel;
        private System.Windows.Forms.ComboBox viewportOutputQualityComboBox;
        private System.Windows.Forms.Label imageOutputQualityLabel;
        private System.Windows.Forms.ComboBox imageOutputQualityComboBox;
        private System.Windows.Forms.CheckBox renderOverrideCB;
        private System.Windows.Forms.ComboBox renderModeComboBox;
        private bool m_inSetDoc = false;	
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run here; otherwise GetContentPanel would return null.
        /// </summary>
        public RenderingInfoForm()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Returns the live panel, not a copy; adding it to another control's Controls collection
        /// moves it out of this form.
        /// </summary>
        public System.Windows.Forms.Panel GetContentPanel()
        {
            return renderingInfoContentPanel;
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenderingInfoForm));
            this.renderingInfoContentPanel = new System.Windows.Forms.Panel();
            this.DisplayRenderingLabel = new System.Windows.Forms.Label();
            this.displaySeparator = new System.Windows.Forms.Panel();
            this.viewportEditQualityLabel = new System.Windows.Forms.Label();
            this.viewportEditQualityComboBox = new System.Windows.Forms.ComboBox();
            this.imageEditQualityLabel = new System.Windows.Forms.Label();
            this.imageEditQualityComboBox = new System.Windows.Forms.ComboBox();
            this.OutputRenderingLabel = new System.Windows.Forms.Label();
            this.outputSeparator = new System.Windows.Forms.Panel();
            this.viewportOutputQualityLabel = new System.Windows.Forms.Label();
            this.viewportOutputQualityComboBox = new System.Windows.Forms.ComboBox();
            this.imageOutputQualityLabel = new System.Windows.Forms.Label();
            this.imageOutputQualityComboBox = new System.Windows.Forms.ComboBox();
            this.renderOverrideCB = new System.Windows.Forms.CheckBox();
            this.renderModeComboBox = new System.Windows.Forms.ComboBox();
            this.renderingInfoContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // renderingInfoContentPanel
            // 
            this.renderingInfoContentPanel.Controls.Add(this.DisplayRenderingLabel);
            this.renderingInfoContentPanel.Controls.Add(this.displaySeparator);
            this.renderingInfoContentPanel.Controls.Add(this.viewportEditQualityLabel);
            this.renderingInfoContentPanel.Controls.Add(this.viewportEditQualityComboBox);
            this.renderingInfoContentPanel.Controls.Add(this.imageEditQualityLabel);
            this.renderingInfoContentPanel.Controls.Add(this.imageEditQualityComboBox);
            this.renderingInfoContentPanel.Controls.Add(this.OutputRenderingLabel);
            this.renderingInfoContentPanel.Controls.Add(this.outputSeparator);
            this.renderingInfoContentPanel.Controls.Add(this.viewportOutputQualityLabel);
            this.renderingInfoContentPanel.Controls.Add(this.viewportOutputQualityComboBox);
            this.renderingInfoContentPanel.Controls.Add(this.imageOutputQualityLabel);
            this.renderingInfoContentPanel.Controls.Add(this.imageOutputQualityComboBox);
            this.renderingInfoContentPanel.Controls.Add(this.renderOverrideCB);
            this.renderingInfoContentPanel.Controls.Add(this.renderModeComboBox);
            resources.ApplyResources(this.renderingInfoContentPanel, "renderingInfoContentPanel");
            this.renderingInfoContentPanel.Name = "renderingInfoContentPanel";
            // 
            // DisplayRenderingLabel
            // 
            resources.ApplyResources(this.DisplayRenderingLabel, "DisplayRenderingLabel");
            this.DisplayRenderingLabel.Name = "DisplayRenderingLabel";
            // 
            // displaySeparator
            // 
            resources.ApplyResources(this.displaySeparator, "displaySeparator");
            this.displaySeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.displaySeparator.Name = "displaySeparator";
            // 
            // viewportEditQualityLabel
            // 
            resources.ApplyResources(this.viewportEditQualityLabel, "viewportEditQualityLabel");
            this.viewportEditQualityLabel.Name = "viewportEditQualityLabel";
            // 
            // viewportEditQualityComboBox
            // 
            this.viewportEditQualityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.viewportEditQualityComboBox.FormattingEnabled = true;
            this.viewportEditQualityComboBox.Items.AddRange(new object[] {
                resources.GetString("viewportEditQualityComboBox.Items"),
                resources.GetString("viewportEditQualityComboBox.Items1"),
                resources.GetString("viewportEditQualityComboBox.Items2")});
            resources.ApplyResources(this.viewportEditQualityComboBox, "viewportEditQualityComboBox");
            this.viewportEditQualityComboBox.Name = "viewportEditQualityComboBox";
            this.viewportEditQualityComboBox.SelectedIndexChanged += new System.EventHandler(this.viewportEditQualityComboBox_SelectedIndexChanged);
            // 
            // imageEditQualityLabel
            // 
            resources.ApplyResources(this.imageEditQualityLabel, "imageEditQualityLabel");
            this.imageEditQualityLabel.Name = "imageEditQualityLabel";
            // 
            // imageEditQualityComboBox
            // 
            this.imageEditQualityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.imageEditQualityComboBox.FormattingEnabled = true;
            this.imageEditQualityComboBox.Items.AddRange(new object[] {
                resources.GetString("imageEditQualityComboBox.Items"),
                resources.GetString("imageEditQualityComboBox.Items1"),
                resources.GetString("imageEditQualityComboBox.Items2")});
            resources.ApplyResources(this.imageEditQualityComboBox, "imageEditQualityComboBox");
            this.imageEditQualityComboBox.Name = "imageEditQualityComboBox";
            this.imageEditQualityComboBox.SelectedIndexChanged += new System.EventHandler(this.imageEditQualityComboBox_SelectedIndexChanged);
            // 
            // OutputRenderingLabel
            // 
            resources.ApplyResources(this.OutputRenderingLabel, "OutputRenderingLabel");
            this.OutputRenderingLabel.Name = "OutputRenderingLabel";
            // 
            // outputSeparator
            // 
            resources.ApplyResources(this.outputSeparator, "outputSeparator");
            this.outputSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.outputSeparator.Name = "outputSeparator";
            // 
            // viewportOutputQualityLabel
            // 
            resources.ApplyResources(this.viewportOutputQualityLabel, "viewportOutputQualityLabel");
            this.viewportOutputQualityLabel.Name = "viewportOutputQualityLabel";
            // 
            // viewportOutputQualityComboBox
            // 
            this.viewportOutputQualityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.viewportOutputQualityComboBox.FormattingEnabled = true;
            this.viewportOutputQualityComboBox.Items.AddRange(new object[] {
                resources.GetString("viewportOutputQualityComboBox.Items"),
                resources.GetString("viewportOutputQualityComboBox.Items1"),
                resources.GetString("viewportOutputQualityComboBox.Items2")});
            resources.ApplyResources(this.viewportOutputQualityComboBox, "viewportOutputQualityComboBox");
            this.viewportOutputQualityComboBox.Name = "viewportOutputQualityComboBox";
            this.viewportOutputQualityComboBox.SelectedIndexChanged += new System.EventHandler(this.viewportOutputQualityComboBox_SelectedIndexChanged);
            // 
            // imageOutputQualityLabel
            // 
            resources.ApplyResources(this.imageOutputQualityLabel, "imageOutputQualityLabel");
            this.imageOutputQualityLabel.Name = "imageOutputQualityLabel";
            // 
            // imageOutputQualityComboBox
            // 
            this.imageOutputQualityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.imageOutputQualityComboBox.FormattingEnabled = true;
            this.imageOutputQualityComboBox.Items.AddRange(new object[] {
                resources.GetString("imageOutputQualityComboBox.Items"),
                resources.GetString("imageOutputQualityComboBox.Items1"),
                resources.GetString("imageOutputQualityComboBox.Items2")});
            resources.ApplyResources(this.imageOutputQualityComboBox, "imageOutputQualityComboBox");
            this.imageOutputQualityComboBox.Name = "imageOutputQualityComboBox";
            this.imageOutputQualityComboBox.SelectedIndexChanged += new System.EventHandler(this.imageOutputQualityComboBox_SelectedIndexChanged);
            // 
            // renderOverrideCB
            // 
            resources.ApplyResources(this.renderOverrideCB, "renderOverrideCB");
            this.renderOverrideCB.Name = "renderOverrideCB";
            this.renderOverrideCB.UseVisualStyleBackColor = true;
            this.renderOverrideCB.Click += new System.EventHandler(this.renderOverrideCB_Click);
            // 
            // renderModeComboBox
            // 
            this.renderModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.renderModeComboBox.FormattingEnabled = true;
            this.renderModeComboBox.Items.AddRange(new object[] {
                resources.GetString("renderModeComboBox.Items"),
                resources.GetString("renderModeComboBox.Items1")});
            resources.ApplyResources(this.renderModeComboBox, "renderModeComboBox");
            this.renderModeComboBox.Name = "renderModeComboBox";
            this.renderModeComboBox.SelectedIndexChanged += new System.EventHandler(this.renderModeComboBox_SelectedIndexChanged);
            // 
            // RenderingInfoForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.renderingInfoContentPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RenderingInfoForm";
            this.renderingInfoContentPanel.ResumeLayout(false);
            this.renderingInfoContentPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Disposes the components container, and the finally block still calls base.Dispose if
        /// that throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            try { if (disposing) { if (components != null) components.Dispose(); } }
            finally { base.Dispose(disposing); }
        }
    }
}
