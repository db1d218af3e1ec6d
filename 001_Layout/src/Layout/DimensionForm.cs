/*
 * Inspector panel for dimension style settings. Each control handler pushes the user's edit
 * through static CSWrapperLayoutUI calls to the native DimensionStyleController held in
 * controller_, and the Update/Set helpers push controller state back into the controls. While the
 * form is writing to its own controls, is_syncing_ is set so the change events they raise do not
 * write the same values back to the controller. The offset chain button links the start and end
 * offsets so that an edit to one is copied to the other. GC.KeepAlive(this) after the native calls
 * keeps the form reachable until those calls have returned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace layout
{
	public unsafe partial class DimensionForm : BaseInspectorForm, IInspectorForm
    {

        /// <summary>
        /// Offset chain state, flipped by chainButton_Clicked; when true, an offset type edit on
        /// either end is copied to the other end.
        /// </summary>
        private bool is_linked_;
        /// <summary>
        /// Chain button images, indexed 0 when unlinked and 1 when linked.
        /// </summary>
        private Bitmap[] offsetLinkImages_;
        private dorviza.units.LengthInfo* info_;
        /// <summary>
        /// True while code, not the user, is changing control values; every handler that writes to
        /// the controller checks it first.
        /// </summary>
        private bool is_syncing_;
        /// <summary>
        /// Native controller passed to every CSWrapperLayoutUI call; released in Dispose when
        /// disposing is true.
        /// </summary>
        private DimensionStyleController* controller_;
        


        /// <summary>
        /// The designer adds every control to contentPanel, so returning it hands the whole
        /// inspector UI to the host.
        /// </summary>
        public virtual Panel GetContentPanel()
        {
            return (contentPanel);
        }

        public virtual void OnVisibilityChanged(bool visible, bool minimized)
        {

        }

        /// <summary>
        /// The argument is ignored; a selection change and an attribute change both refresh through
        /// SyncForAttributes.
        /// </summary>
        public void SyncSelection(object obj)
        {
            SyncForAttributes();
        }

        public void SyncAttributes(object obj)
        {
            SyncForAttributes();           
        }

        /// <summary>
        /// Rebuilds the scale list first, then reselects the controller's current scale, because
        /// the old index may not match the rebuilt items.
        /// </summary>
        public void SyncScales(object obj)
        {

            InitializeScaleComboBox();
            scaleValuesCMB.SelectedIndex = CSWrapperLayoutUI.GetScaleIndex(controller_);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Fills each drop-down list; the selection handlers index into these items, so they must
        /// be filled before any index is read from or written to the controller.
        /// </summary>
        private void InitializeComboBoxes()
        {
            InitializeLeaderStyleComboBox();
            InitializeScaleComboBox();
            InitializeLengthUnitsComboBox();
            InitializeLengthUnitsFormatComboBox();
            InitializeLengthPrecisionComboBox();
            InitializeAngleUnitsComboBox();
            InitializeOffsetTypeComboBoxes();

        }

        /// <summary>
        /// The box is enabled only when the length format is editable and the controller supports
        /// display units; otherwise it is shown disabled and unchecked.
        /// </summary>
        private void UpdateDisplayUnitsCheckBox()
        {
            if (CSWrapperLayoutUI.HasEditableLengthFormat(controller_) && CSWrapperLayoutUI.SupportsDisplayUnits(controller_))
            {
                displayUnitsCheckBox.Enabled = true;
                displayUnitsCheckBox.Checked = (CSWrapperLayoutUI.GetDisplayUnitsState(controller_) == DimensionStyleController.CheckBoxState.kChecked) ? true : false;
            }
            else
            {
                // Enabled is cleared before Checked, so the CheckedChanged event raised by the
                // next line fails the Enabled test in displayUnitsCheckBox_CheckedChanged and
                // nothing is written to the controller.
                displayUnitsCheckBox.Enabled = false;
                displayUnitsCheckBox.Checked = false;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same rule as UpdateDisplayUnitsCheckBox, but for dash display.
        /// </summary>
        private void UpdateDisplayDashesCheckBox()
        {
            if (CSWrapperLayoutUI.HasEditableLengthFormat(controller_) && CSWrapperLayoutUI.SupportsDisplayDashes(controller_) )
            {
                displayDashesCheckBox.Enabled = true;
                displayDashesCheckBox.Checked = (CSWrapperLayoutUI.GetDisplayDashesState(controller_) == DimensionStyleController.CheckBoxState.kChecked) ? true : false;
            }
            else
            {
                displayDashesCheckBox.Enabled = false;
                displayDashesCheckBox.Checked = false;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Maps controller indices to buttons: 0 above, 1 center, 2 below. Any other value, for
        /// example -1, leaves all three unchecked. Checking one radio button in
        /// verticalAlignmentPanel unchecks the other two in that panel.
        /// </summary>
        private void SetVerticalAlignmentButton(int vertical_alignment_index)
        {
            if (vertical_alignment_index == 0)
            {
                aboveButton.Checked = true;
            }
            else if (vertical_alignment_index == 1)
            {
                centerButton.Checked = true;
            }
            else if (vertical_alignment_index == 2)
            {
                belowButton.Checked = true;
            }
            else
            {
                aboveButton.Checked = false;
                centerButton.Checked = false;
                belowButton.Checked = false;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Maps controller indices to buttons: 0 horizontal, 1 vertical, 2 align, 3 perpendicular.
        /// Any other value unchecks all four.
        /// </summary>
        private void SetRotationAlignmentButton(int rotation_alignment_index)
        {
            if (rotation_alignment_index == 0)
            {
                horizontalButton.Checked = true;
            }
            else if (rotation_alignment_index == 1)
            {
                verticalButton.Checked = true;
            }
            else if (rotation_alignment_index == 2)
            {
                alignButton.Checked = true;
            }
            else if (rotation_alignment_index == 3)
            {
                perpendicularButton.Checked = true;
            }
            else
            {
                horizontalButton.Checked = false;
                verticalButton.Checked = false;
                alignButton.Checked = false;
                perpendicularButton.Checked = false;
            }
            
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The controller is released inside try so that base.Dispose still runs if
        /// ReleaseController throws. The false path only calls the base class and leaves the native
        /// controller alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseController();

                }
                finally
                {
                    base.Dispose(true);
                }

            }
            else
            {
                base.Dispose(false);
            }
        }
        #region Length Control

        /// <summary>
        /// The combo box index is passed to the controller as the precision value, so the item
        /// order must match the controller's precision indices.
        /// </summary>
        private void lengthPrecisionCMB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
            {
                CSWrapperLayoutUI.SetLengthPrecision(controller_, lengthPrecisionCMB.SelectedIndex);
            }
            GC.KeepAlive(this);
        }

        #endregion
        #region Separator Control

        /// <summary>
        /// No write happens while the form is syncing its controls.
        /// </summary>
        private void scaleValuesCMB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
            {
                CSWrapperLayoutUI.SetScaleIndex(controller_, scaleValuesCMB.SelectedIndex);
                // a change to the scale value can cause a change to the index as well
                is_syncing_ = true;
                // The controller may settle on a different index than the one chosen. Writing it
                // back with is_syncing_ set stops this handler from calling SetScaleIndex a second
                // time when the assignment re-raises the event.
                scaleValuesCMB.SelectedIndex = CSWrapperLayoutUI.GetScaleIndex(controller_);
                is_syncing_ = false;
            }
        }

        /// <summary>
        /// Always sets the start type. When the ends are linked it also sets the end type to the
        /// same index and copies the start length to the end, so that both ends match.
        /// </summary>
        private void startOffsetTypeCMB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
            {
                CSWrapperLayoutUI.SetStartOffsetType(controller_, startOffsetType.SelectedIndex);
                if (is_linked_)
                {
                    CSWrapperLayoutUI.SetEndOffsetType(controller_, startOffsetType.SelectedIndex);
                    CSWrapperLayoutUI.SetEndOffsetLength(controller_, CSWrapperLayoutUI.GetStartOffsetLength(controller_, true));
                }
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Mirror of the start handler: when the ends are linked, the end type and end length are
        /// copied to the start.
        /// </summary>
        private void endOffsetTypeCMB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
            {
                CSWrapperLayoutUI.SetEndOffsetType(controller_, endOffsetType.SelectedIndex);
                if (is_linked_)
                {
                    CSWrapperLayoutUI.SetStartOffsetType(controller_, endOffsetType.SelectedIndex);
                    CSWrapperLayoutUI.SetStartOffsetLength(controller_, CSWrapperLayoutUI.GetEndOffsetLength(controller_, true));
                }
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// The designer wires this to Leave, not TextChanged, so the typed value is committed when
        /// focus leaves the box.
        /// </summary>
        private void startOffsetLength_TextChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
            {
                UpdateStartOffsetLength();
            }
        }

        /// <summary>
        /// Pressing Enter also commits the value; this path does not check is_syncing_.
        /// </summary>
        private void startOffsetLength_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                UpdateStartOffsetLength();
        }

        private void endOffsetLength_TextChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
            {
                UpdateEndOffsetLength();
            }
        }

        private void endOffsetLength_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                UpdateEndOffsetLength();
        }

        #endregion

        #region Vertical Alignment Control

        /// <summary>
        /// CheckedChanged fires on both the button being unchecked and the one being checked.
        /// Testing Checked means only the newly selected button writes to the controller, so each
        /// change makes one SetVerticalAlignment call.
        /// </summary>
        private void aboveButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
            {
                if (aboveButton.Checked)
                    CSWrapperLayoutUI.SetVerticalAlignment(controller_, 0);
            }

            GC.KeepAlive(this);
        }

        private void centerButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
            {
                if (centerButton.Checked)
                    CSWrapperLayoutUI.SetVerticalAlignment(controller_, 1);
            }

            GC.KeepAlive(this);
        }

        private void belowButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
            {
                if (belowButton.Checked)
                    CSWrapperLayoutUI.SetVerticalAlignment(controller_, 2);
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region Rotation Alignment Control

        /// <summary>
        /// Indices here match SetRotationAlignmentButton: vertical is 1, horizontal 0, align 2,
        /// perpendicular 3.
        /// </summary>
        private void verticalButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
            {
                if (verticalButton.Checked)
                    CSWrapperLayoutUI.SetRotationAlignment(controller_, 1);
            }

            GC.KeepAlive(this);
        }
        private void horizontalButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
            {
                if (horizontalButton.Checked)
                    CSWrapperLayoutUI.SetRotationAlignment(controller_, 0);
            }

            GC.KeepAlive(this);
        }

        private void alignButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
            {
                if (alignButton.Checked)
                    CSWrapperLayoutUI.SetRotationAlignment(controller_, 2);
            }
            GC.KeepAlive(this);
        }

        private void perpendicularButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
            {
                if (perpendicularButton.Checked)
                    CSWrapperLayoutUI.SetRotationAlignment(controller_, 3);
            }

            GC.KeepAlive(this);
        }
        #endregion

        private void leaderStyleCMB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
            {
                CSWrapperLayoutUI.SetLeaderStyle(controller_, leaderStyleCMB.SelectedIndex);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// After writing the new state, the scale list is enabled only when the controller reports
        /// auto scale as not checked and there are shapes. For example, turning auto scale on reads
        /// back kChecked, so linked is true and scaleValuesCMB is disabled.
        /// </summary>
        private void autoScaleCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
            {
                CSWrapperLayoutUI.SetAutoScale(controller_, autoScaleCheckBox.Checked);
                bool hasShapes = CSWrapperLayoutUI.HasShapes(controller_);
                bool linked = (CSWrapperLayoutUI.GetAutoScaleState(controller_) == DimensionStyleController.CheckBoxState.kChecked);
                scaleValuesCMB.Enabled = (!linked && hasShapes) ? true : false;
            }

            GC.KeepAlive(this);
        }

        private void displayUnitsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // don't change to checked if the checkbox is disabled
            if (!is_syncing_ && displayUnitsCheckBox.Enabled)
            {
                // Only reached while the box is enabled, because UpdateDisplayUnitsCheckBox
                // disables the box before clearing it.
                CSWrapperLayoutUI.SetDisplayUnits(controller_, displayUnitsCheckBox.Checked);
            }

            GC.KeepAlive(this);
        }

        private void displayDashesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // don't change to checked if the checkbox is disabled
            if (!is_syncing_ && displayDashesCheckBox.Enabled)
            {
                CSWrapperLayoutUI.SetDisplayDashes(controller_, displayDashesCheckBox.Checked);
            }

            GC.KeepAlive(this);
        }

        #region Angle Controls

        private void anglePrecisionCMB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
            {
                CSWrapperLayoutUI.SetAnglePrecision(controller_, anglePrecisionCMB.SelectedIndex);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Toggles the link and swaps the button image. When the ends become linked, the start type
        /// and length are written back to the start, then copied to the end, so both ends hold the
        /// start's values. Unlinking writes nothing to the controller.
        /// </summary>
        private void chainButton_Clicked(object sender, EventArgs e)
        {
            if (!is_syncing_)
            {
                is_linked_ = (is_linked_ == false);
                offsetChainButton.Image = offsetLinkImages_[is_linked_ ? 1 : 0];
                if (is_linked_)
                {
                    CSWrapperLayoutUI.SetStartOffsetType(controller_, CSWrapperLayoutUI.GetStartOffsetType(controller_, true));
                    CSWrapperLayoutUI.SetStartOffsetLength(controller_, CSWrapperLayoutUI.GetStartOffsetLength(controller_, true));
                    CSWrapperLayoutUI.SetEndOffsetType(controller_, CSWrapperLayoutUI.GetStartOffsetType(controller_, true));
                    CSWrapperLayoutUI.SetEndOffsetLength(controller_, CSWrapperLayoutUI.GetStartOffsetLength(controller_, true));
                }
            }
            GC.KeepAlive(this);
        }
        #endregion
    }
}
