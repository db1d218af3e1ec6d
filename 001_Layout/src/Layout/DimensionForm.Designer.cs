namespace layout
{
    partial class DimensionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DimensionForm));
            this.contentPanel = new System.Windows.Forms.Panel();
            this.offsetChainButton = new System.Windows.Forms.Button();
            this.endOffsetLength = new System.Windows.Forms.TextBox();
            this.startOffsetLength = new System.Windows.Forms.TextBox();
            this.endOffsetType = new System.Windows.Forms.ComboBox();
            this.startOffsetType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.leaderStyleCMB = new System.Windows.Forms.ComboBox();
            this.leaderStyleLabel = new System.Windows.Forms.Label();
            this.angleLbl = new System.Windows.Forms.Label();
            this.angleUnitsCMB = new System.Windows.Forms.ComboBox();
            this.anglePrecisionCMB = new System.Windows.Forms.ComboBox();
            this.displayUnitsCheckBox = new System.Windows.Forms.CheckBox();
            this.displayDashesCheckBox = new System.Windows.Forms.CheckBox();
            this.rotationAlignmentPanel = new System.Windows.Forms.Panel();
            this.perpendicularButton = new System.Windows.Forms.RadioButton();
            this.verticalButton = new System.Windows.Forms.RadioButton();
            this.alignButton = new System.Windows.Forms.RadioButton();
            this.horizontalButton = new System.Windows.Forms.RadioButton();
            this.horizontalSeparatorPanel = new System.Windows.Forms.Panel();
            this.verticalAlignmentPanel = new System.Windows.Forms.Panel();
            this.aboveButton = new System.Windows.Forms.RadioButton();
            this.belowButton = new System.Windows.Forms.RadioButton();
            this.centerButton = new System.Windows.Forms.RadioButton();
            this.autoScaleCheckBox = new System.Windows.Forms.CheckBox();
            this.scaleValuesCMB = new System.Windows.Forms.ComboBox();
            this.lengthPrecisionCMB = new System.Windows.Forms.ComboBox();
            this.lengthLabel = new System.Windows.Forms.Label();
            this.lengthUnitsFormatCMB = new System.Windows.Forms.ComboBox();
            this.lengthUnitsCMB = new System.Windows.Forms.ComboBox();
            this.lengthPrecisionLabel = new System.Windows.Forms.Label();
            this.contentPanel.SuspendLayout();
            this.rotationAlignmentPanel.SuspendLayout();
            this.verticalAlignmentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.offsetChainButton);
            this.contentPanel.Controls.Add(this.endOffsetLength);
            this.contentPanel.Controls.Add(this.startOffsetLength);
            this.contentPanel.Controls.Add(this.endOffsetType);
            this.contentPanel.Controls.Add(this.startOffsetType);
            this.contentPanel.Controls.Add(this.label3);
            this.contentPanel.Controls.Add(this.label2);
            this.contentPanel.Controls.Add(this.label1);
            this.contentPanel.Controls.Add(this.panel1);
            this.contentPanel.Controls.Add(this.leaderStyleCMB);
            this.contentPanel.Controls.Add(this.leaderStyleLabel);
            this.contentPanel.Controls.Add(this.angleLbl);
            this.contentPanel.Controls.Add(this.angleUnitsCMB);
            this.contentPanel.Controls.Add(this.anglePrecisionCMB);
            this.contentPanel.Controls.Add(this.displayUnitsCheckBox);
            this.contentPanel.Controls.Add(this.displayDashesCheckBox);
            this.contentPanel.Controls.Add(this.rotationAlignmentPanel);
            this.contentPanel.Controls.Add(this.horizontalSeparatorPanel);
            this.contentPanel.Controls.Add(this.verticalAlignmentPanel);
            this.contentPanel.Controls.Add(this.autoScaleCheckBox);
            this.contentPanel.Controls.Add(this.scaleValuesCMB);
            this.contentPanel.Controls.Add(this.lengthPrecisionCMB);
            this.contentPanel.Controls.Add(this.lengthLabel);
            this.contentPanel.Controls.Add(this.lengthUnitsFormatCMB);
            this.contentPanel.Controls.Add(this.lengthUnitsCMB);
            this.contentPanel.Controls.Add(this.lengthPrecisionLabel);
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Name = "contentPanel";
            // 
            // offsetChainButton
            // 
            resources.ApplyResources(this.offsetChainButton, "offsetChainButton");
            this.offsetChainButton.Name = "offsetChainButton";
            this.offsetChainButton.UseVisualStyleBackColor = true;
            this.offsetChainButton.Click += new System.EventHandler(this.chainButton_Clicked);
            // 
            // endOffsetLength
            // 
            resources.ApplyResources(this.endOffsetLength, "endOffsetLength");
            this.endOffsetLength.Name = "endOffsetLength";
            this.endOffsetLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.endOffsetLength_KeyDown);
            this.endOffsetLength.Leave += new System.EventHandler(this.endOffsetLength_TextChanged);
            // 
            // startOffsetLength
            // 
            resources.ApplyResources(this.startOffsetLength, "startOffsetLength");
            this.startOffsetLength.Name = "startOffsetLength";
            this.startOffsetLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.startOffsetLength_KeyDown);
            this.startOffsetLength.Leave += new System.EventHandler(this.startOffsetLength_TextChanged);
            // 
            // endOffsetType
            // 
            this.endOffsetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.endOffsetType, "endOffsetType");
            this.endOffsetType.Name = "endOffsetType";
            this.endOffsetType.SelectedIndexChanged += new System.EventHandler(this.endOffsetTypeCMB_SelectedIndexChanged);
            this.endOffsetType.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.listControl_OnMouseWheel);
            // 
            // startOffsetType
            // 
            this.startOffsetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.startOffsetType, "startOffsetType");
            this.startOffsetType.Name = "startOffsetType";
            this.startOffsetType.SelectedIndexChanged += new System.EventHandler(this.startOffsetTypeCMB_SelectedIndexChanged);
            this.startOffsetType.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.listControl_OnMouseWheel);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Name = "panel1";
            // 
            // leaderStyleCMB
            // 
            resources.ApplyResources(this.leaderStyleCMB, "leaderStyleCMB");
            this.leaderStyleCMB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.leaderStyleCMB.FormattingEnabled = true;
            this.leaderStyleCMB.Name = "leaderStyleCMB";
            this.leaderStyleCMB.SelectedIndexChanged += new System.EventHandler(this.leaderStyleCMB_SelectedIndexChanged);
            this.leaderStyleCMB.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.listControl_OnMouseWheel);
            // 
            // leaderStyleLabel
            // 
            resources.ApplyResources(this.leaderStyleLabel, "leaderStyleLabel");
            this.leaderStyleLabel.Name = "leaderStyleLabel";
            // 
            // angleLbl
            // 
            resources.ApplyResources(this.angleLbl, "angleLbl");
            this.angleLbl.Name = "angleLbl";
            // 
            // angleUnitsCMB
            // 
            resources.ApplyResources(this.angleUnitsCMB, "angleUnitsCMB");
            this.angleUnitsCMB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.angleUnitsCMB.Name = "angleUnitsCMB";
            this.angleUnitsCMB.SelectedIndexChanged += new System.EventHandler(this.angleUnitsCMB_SelectedIndexChanged);
            this.angleUnitsCMB.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.listControl_OnMouseWheel);
            // 
            // anglePrecisionCMB
            // 
            resources.ApplyResources(this.anglePrecisionCMB, "anglePrecisionCMB");
            this.anglePrecisionCMB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.anglePrecisionCMB.Name = "anglePrecisionCMB";
            this.anglePrecisionCMB.SelectedIndexChanged += new System.EventHandler(this.anglePrecisionCMB_SelectedIndexChanged);
            this.anglePrecisionCMB.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.listControl_OnMouseWheel);
            // 
            // displayUnitsCheckBox
            // 
            resources.ApplyResources(this.displayUnitsCheckBox, "displayUnitsCheckBox");
            this.displayUnitsCheckBox.Name = "displayUnitsCheckBox";
            this.displayUnitsCheckBox.UseVisualStyleBackColor = true;
            this.displayUnitsCheckBox.CheckedChanged += new System.EventHandler(this.displayUnitsCheckBox_CheckedChanged);
            // 
            // displayDashesCheckBox
            // 
            resources.ApplyResources(this.displayDashesCheckBox, "displayDashesCheckBox");
            this.displayDashesCheckBox.Name = "displayDashesCheckBox";
            this.displayDashesCheckBox.UseVisualStyleBackColor = true;
            this.displayDashesCheckBox.CheckedChanged += new System.EventHandler(this.displayDashesCheckBox_CheckedChanged);
            // 
            // rotationAlignmentPanel
            // 
            this.rotationAlignmentPanel.Controls.Add(this.perpendicularButton);
            this.rotationAlignmentPanel.Controls.Add(this.verticalButton);
            this.rotationAlignmentPanel.Controls.Add(this.alignButton);
            this.rotationAlignmentPanel.Controls.Add(this.horizontalButton);
            resources.ApplyResources(this.rotationAlignmentPanel, "rotationAlignmentPanel");
            this.rotationAlignmentPanel.Name = "rotationAlignmentPanel";
            // 
            // perpendicularButton
            // 
            resources.ApplyResources(this.perpendicularButton, "perpendicularButton");
            this.perpendicularButton.Name = "perpendicularButton";
            this.perpendicularButton.TabStop = true;
            this.perpendicularButton.UseVisualStyleBackColor = true;
            this.perpendicularButton.CheckedChanged += new System.EventHandler(this.perpendicularButton_CheckedChanged);
            // 
            // verticalButton
            // 
            resources.ApplyResources(this.verticalButton, "verticalButton");
            this.verticalButton.Name = "verticalButton";
            this.verticalButton.TabStop = true;
            this.verticalButton.UseVisualStyleBackColor = true;
            this.verticalButton.CheckedChanged += new System.EventHandler(this.verticalButton_CheckedChanged);
            // 
            // alignButton
            // 
            resources.ApplyResources(this.alignButton, "alignButton");
            this.alignButton.Name = "alignButton";
            this.alignButton.TabStop = true;
            this.alignButton.UseVisualStyleBackColor = true;
            this.alignButton.CheckedChanged += new System.EventHandler(this.alignButton_CheckedChanged);
            // 
            // horizontalButton
            // 
            resources.ApplyResources(this.horizontalButton, "horizontalButton");
            this.horizontalButton.Name = "horizontalButton";
            this.horizontalButton.TabStop = true;
            this.horizontalButton.UseVisualStyleBackColor = true;
            this.horizontalButton.CheckedChanged += new System.EventHandler(this.horizontalButton_CheckedChanged);
            // 
            // horizontalSeparatorPanel
            // 
            resources.ApplyResources(this.horizontalSeparatorPanel, "horizontalSeparatorPanel");
            this.horizontalSeparatorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.horizontalSeparatorPanel.Name = "horizontalSeparatorPanel";
            // 
            // verticalAlignmentPanel
            // 
            this.verticalAlignmentPanel.Controls.Add(this.aboveButton);
            this.verticalAlignmentPanel.Controls.Add(this.belowButton);
            this.verticalAlignmentPanel.Controls.Add(this.centerButton);
            resources.ApplyResources(this.verticalAlignmentPanel, "verticalAlignmentPanel");
            this.verticalAlignmentPanel.Name = "verticalAlignmentPanel";
            // 
            // aboveButton
            // 
            resources.ApplyResources(this.aboveButton, "aboveButton");
            this.aboveButton.Name = "aboveButton";
            this.aboveButton.TabStop = true;
            this.aboveButton.UseVisualStyleBackColor = true;
            this.aboveButton.CheckedChanged += new System.EventHandler(this.aboveButton_CheckedChanged);
            // 
            // belowButton
            // 
            resources.ApplyResources(this.belowButton, "belowButton");
            this.belowButton.Name = "belowButton";
            this.belowButton.TabStop = true;
            this.belowButton.UseVisualStyleBackColor = true;
            this.belowButton.CheckedChanged += new System.EventHandler(this.belowButton_CheckedChanged);
            // 
            // centerButton
            // 
            resources.ApplyResources(this.centerButton, "centerButton");
            this.centerButton.Name = "centerButton";
            this.centerButton.TabStop = true;
            this.centerButton.UseVisualStyleBackColor = true;
            this.centerButton.CheckedChanged += new System.EventHandler(this.centerButton_CheckedChanged);
            // 
            // autoScaleCheckBox
            // 
            resources.ApplyResources(this.autoScaleCheckBox, "autoScaleCheckBox");
            this.autoScaleCheckBox.Name = "autoScaleCheckBox";
            this.autoScaleCheckBox.UseVisualStyleBackColor = true;
            this.autoScaleCheckBox.CheckedChanged += new System.EventHandler(this.autoScaleCheckBox_CheckedChanged);
            // 
            // scaleValuesCMB
            // 
            resources.ApplyResources(this.scaleValuesCMB, "scaleValuesCMB");
            this.scaleValuesCMB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scaleValuesCMB.FormattingEnabled = true;
            this.scaleValuesCMB.Name = "scaleValuesCMB";
            this.scaleValuesCMB.SelectedIndexChanged += new System.EventHandler(this.scaleValuesCMB_SelectedIndexChanged);
            this.scaleValuesCMB.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.listControl_OnMouseWheel);
            // 
            // lengthPrecisionCMB
            // 
            resources.ApplyResources(this.lengthPrecisionCMB, "lengthPrecisionCMB");
            this.lengthPrecisionCMB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lengthPrecisionCMB.Name = "lengthPrecisionCMB";
            this.lengthPrecisionCMB.SelectedIndexChanged += new System.EventHandler(this.lengthPrecisionCMB_SelectedIndexChanged);
            this.lengthPrecisionCMB.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.listControl_OnMouseWheel);
            // 
            // lengthLabel
            // 
            resources.ApplyResources(this.lengthLabel, "lengthLabel");
            this.lengthLabel.Name = "lengthLabel";
            // 
            // lengthUnitsFormatCMB
            // 
            resources.ApplyResources(this.lengthUnitsFormatCMB, "lengthUnitsFormatCMB");
            this.lengthUnitsFormatCMB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lengthUnitsFormatCMB.Name = "lengthUnitsFormatCMB";
            this.lengthUnitsFormatCMB.SelectedIndexChanged += new System.EventHandler(this.lengthUnitsFormatCMB_SelectedIndexChanged);
            this.lengthUnitsFormatCMB.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.listControl_OnMouseWheel);
            // 
            // lengthUnitsCMB
            // 
            resources.ApplyResources(this.lengthUnitsCMB, "lengthUnitsCMB");
            this.lengthUnitsCMB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lengthUnitsCMB.Name = "lengthUnitsCMB";
            this.lengthUnitsCMB.SelectedIndexChanged += new System.EventHandler(this.lengthUnitsCMB_SelectedIndexChanged);
            this.lengthUnitsCMB.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.listControl_OnMouseWheel);
            // 
            // lengthPrecisionLabel
            // 
            resources.ApplyResources(this.lengthPrecisionLabel, "lengthPrecisionLabel");
            this.lengthPrecisionLabel.Name = "lengthPrecisionLabel";
            // 
            // DimensionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contentPanel);
            this.Name = "DimensionForm";
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.rotationAlignmentPanel.ResumeLayout(false);
            this.verticalAlignmentPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.ComboBox lengthPrecisionCMB;
        private System.Windows.Forms.Label lengthLabel;
        private System.Windows.Forms.ComboBox lengthUnitsFormatCMB;
        private System.Windows.Forms.ComboBox lengthUnitsCMB;
        private System.Windows.Forms.ComboBox scaleValuesCMB;
        private System.Windows.Forms.CheckBox autoScaleCheckBox;
        private System.Windows.Forms.Panel verticalAlignmentPanel;
        private System.Windows.Forms.RadioButton aboveButton;
        private System.Windows.Forms.Panel horizontalSeparatorPanel;
        private System.Windows.Forms.RadioButton belowButton;
        private System.Windows.Forms.RadioButton centerButton;
        private System.Windows.Forms.Panel rotationAlignmentPanel;
        private System.Windows.Forms.RadioButton verticalButton;
        private System.Windows.Forms.RadioButton alignButton;
        private System.Windows.Forms.RadioButton horizontalButton;
        private System.Windows.Forms.Label lengthPrecisionLabel;
        private System.Windows.Forms.CheckBox displayUnitsCheckBox;
        private System.Windows.Forms.CheckBox displayDashesCheckBox;
        private System.Windows.Forms.Label angleLbl;
        private System.Windows.Forms.ComboBox angleUnitsCMB;
        private System.Windows.Forms.ComboBox anglePrecisionCMB;
        private System.Windows.Forms.RadioButton perpendicularButton;
        private System.Windows.Forms.ComboBox leaderStyleCMB;
        private System.Windows.Forms.Label leaderStyleLabel;
        private System.Windows.Forms.TextBox endOffsetLength;
        private System.Windows.Forms.TextBox startOffsetLength;
        private System.Windows.Forms.ComboBox endOffsetType;
        private System.Windows.Forms.ComboBox startOffsetType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button offsetChainButton;

        private System.Windows.Forms.ToolTip m_ToolTip;
        
    }
}
