/*
 * Edits the dimension style of the current selection through a native controller, which the form
 * creates and must free with ReleaseController. The constructor fills the combo boxes.
 * SyncForAttributes then copies each controller value into the controls with is_syncing_ raised.
 * The change handlers write to the controller only while that flag is down, so programmatic
 * updates are not written back. Page view controller, dimension style and scale notifications are
 * observed with ObserveWhileAlive and routed to SyncSelection, SyncAttributes and SyncScales. The
 * offset boxes parse typed lengths and write one end or both, depending on is_linked_.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace layout
{
    public unsafe partial class DimensionForm
    {
        /// <summary>
        /// The form owns its controller of the selection's dimension style; it resyncs when the
        /// selection, the style or the scale list changes.
        /// </summary>
        public DimensionForm()
        {
            InitializeComponent();
            controller_ = CSWrapperLayoutUI.NewController();
            // Index 0 holds the image with the ends apart and index 1 the joined one, which
            // matches how SyncForAttributes picks the image from is_linked_.
            offsetLinkImages_ = new Bitmap[] { DrawLinkImage(false), DrawLinkImage(true) };
            // The flag is raised so that filling the combo boxes, which can fire their
            // SelectedIndexChanged handlers, sends nothing to the controller.
            is_syncing_ = true;
            InitializeComboBoxes();
            is_syncing_ = false;
            SyncScales(null);
            SyncForAttributes();
            Module1.ObserveWhileAlive(this, Module1.PageViewControllerChangedNotification, SyncSelection);
            Module1.ObserveWhileAlive(this, Module1.DimensionStyleChangedNotification, SyncAttributes);
            Module1.ObserveWhileAlive(this, Module1.ScalesChangedNotification, SyncScales);
        }

        /// <summary>The link button's image: the two ends joined (linked) or apart.</summary>
        private static Bitmap DrawLinkImage(bool linked)
        {
            // The image is 10 by 36 pixels: short ticks at y 1 and y 34, joined by a vertical line
            // at x 7. When not linked, that line stops at y 12 and resumes at y 23, leaving a gap
            // in the middle.
            Bitmap image = new Bitmap(10, 36);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.DrawLine(Pens.Black, 0, 1, 7, 1);
                g.DrawLine(Pens.Black, 0, 34, 7, 34);
                g.DrawLine(Pens.Black, 7, 1, 7, linked ? 34 : 12);
                if (!linked)
                    g.DrawLine(Pens.Black, 7, 23, 7, 34);
            }
            return image;
        }

        private static void FillComboBox(ComboBox combo, IEnumerable<string> entries)
        {
            // Clearing first makes a refill replace the entries rather than append to them. It
            // also drops the selection, so callers set the index again afterwards.
            combo.Items.Clear();
            foreach (string entry in entries)
                combo.Items.Add(entry);
        }

        private void InitializeLeaderStyleComboBox()
        {
            FillComboBox(leaderStyleCMB, Module1.LeaderStyleNames);
        }

        /// <summary>Refills the scale list; the refill does not write to the controller.</summary>
        private void InitializeScaleComboBox()
        {
            // The previous flag is restored rather than cleared, so a refill nested inside a sync
            // leaves the outer sync's guard raised.
            bool syncing = is_syncing_;
            is_syncing_ = true;
            FillComboBox(scaleValuesCMB, Module1.Scales);
            is_syncing_ = syncing;
        }

        private void InitializeLengthUnitsComboBox()
        {
            FillComboBox(lengthUnitsCMB, Module1.LengthUnitNames);
        }

        private void InitializeLengthUnitsFormatComboBox()
        {
            FillComboBox(lengthUnitsFormatCMB, Module1.LengthFormatNames);
        }

        /// <summary>
        /// The precisions of the length format: decimal places ("0.00"), or for the fractional
        /// formats the smallest fraction of an inch ("1/8\"").
        /// </summary>
        private void InitializeLengthPrecisionComboBox()
        {
            List<string> entries = new List<string>();
            // Fractional entries are used when the length format index is non-zero and the length
            // units index is at most 1.
            bool fractional = CSWrapperLayoutUI.GetLengthFormat(controller_) != 0 && CSWrapperLayoutUI.GetLengthUnits(controller_) <= 1;
            // There are seven entries, i from 0 to 6. The decimal list runs "0", "0.0" through
            // "0.000000". The fractional list runs 1", 1/2", 1/4" through 1/64", since 1 << 6 is
            // 64.
            for (int i = 0; i <= 6; i++)
                entries.Add(fractional ? (i == 0 ? "1\"" : "1/" + (1 << i) + "\"") : i == 0 ? "0" : "0." + new string('0', i));
            FillComboBox(lengthPrecisionCMB, entries);
        }

        private void InitializeAngleUnitsComboBox()
        {
            FillComboBox(angleUnitsCMB, Module1.AngleUnitNames);
            // Angle precision always offers the same four entries, zero to three decimal places.
            FillComboBox(anglePrecisionCMB, new string[] { "0", "0.0", "0.00", "0.000" });
        }

        private void InitializeOffsetTypeComboBoxes()
        {
            FillComboBox(startOffsetType, Module1.OffsetTypeNames);
            FillComboBox(endOffsetType, Module1.OffsetTypeNames);
        }

        private void ReleaseController()
        {
            // The null check and the reset below make a second call do nothing.
            if (controller_ != null)
            {
                CSWrapperLayoutUI.DeleteController(controller_);
                controller_ = null;
            }
        }

        /// <summary>Shows every attribute of the controller; the controls do not write back meanwhile.</summary>
        private void SyncForAttributes()
        {
            is_syncing_ = true;
            leaderStyleCMB.SelectedIndex = CSWrapperLayoutUI.GetLeaderStyle(controller_);
            scaleValuesCMB.SelectedIndex = CSWrapperLayoutUI.GetScaleIndex(controller_);
            autoScaleCheckBox.Checked = CSWrapperLayoutUI.GetAutoScaleState(controller_) == DimensionStyleController.CheckBoxState.kChecked;
            // The scale list is enabled only when auto scale is off and the controller reports
            // shapes.
            scaleValuesCMB.Enabled = !autoScaleCheckBox.Checked && CSWrapperLayoutUI.HasShapes(controller_);
            lengthUnitsCMB.SelectedIndex = CSWrapperLayoutUI.GetLengthUnits(controller_);
            lengthUnitsFormatCMB.SelectedIndex = CSWrapperLayoutUI.GetLengthFormat(controller_);
            lengthUnitsFormatCMB.Enabled = CSWrapperLayoutUI.HasEditableLengthFormat(controller_);
            // The precision list is rebuilt only after units and format are selected, because its
            // entries depend on both; only then can its index be set.
            InitializeLengthPrecisionComboBox();
            lengthPrecisionCMB.SelectedIndex = CSWrapperLayoutUI.GetLengthPrecision(controller_);
            angleUnitsCMB.SelectedIndex = CSWrapperLayoutUI.GetAngleUnits(controller_);
            anglePrecisionCMB.SelectedIndex = CSWrapperLayoutUI.GetAnglePrecision(controller_);
            UpdateDisplayUnitsCheckBox();
            UpdateDisplayDashesCheckBox();
            SetVerticalAlignmentButton(CSWrapperLayoutUI.GetVerticalAlignment(controller_));
            SetRotationAlignmentButton(CSWrapperLayoutUI.GetRotationAlignment(controller_));
            startOffsetType.SelectedIndex = CSWrapperLayoutUI.GetStartOffsetType(controller_, true);
            endOffsetType.SelectedIndex = CSWrapperLayoutUI.GetEndOffsetType(controller_, true);
            startOffsetLength.Text = FormatOffsetLength(CSWrapperLayoutUI.GetStartOffsetLength(controller_, true));
            endOffsetLength.Text = FormatOffsetLength(CSWrapperLayoutUI.GetEndOffsetLength(controller_, true));
            // The image index follows is_linked_: 1 is the joined image, 0 the one with the ends
            // apart.
            offsetChainButton.Image = offsetLinkImages_[is_linked_ ? 1 : 0];
            is_syncing_ = false;
            // Keeps the form from being collected before this point while the controller calls
            // above run.
            GC.KeepAlive(this);
        }

        private string FormatOffsetLength(double inches)
        {
            // The units info is fetched from the controller each time, so the text follows the
            // current length units and format.
            dorviza.utils.UnitsInfo info = CSWrapperLayoutUI.GetLengthUnitsInfo(controller_);
            return Module1.FormatLength(&info, inches);
        }

        /// <summary>
        /// Reads the typed length into the offset (both ends while linked); text that is not a
        /// length is replaced by the offset it had.
        /// </summary>
        private void UpdateOffsetLength(TextBox box, bool start)
        {
            dorviza.utils.UnitsInfo info = CSWrapperLayoutUI.GetLengthUnitsInfo(controller_);
            double inches;
            if (!Module1.ParseLength(&info, box.Text, out inches))
            {
                // Besides restoring the offset boxes, the full resync rewrites every other control
                // from the controller.
                SyncForAttributes();
                return;
            }
            // While linked, both setters run whichever box was edited. For example, typing 2
            // inches in the end box with is_linked_ true sets the start offset, then the end
            // offset, to 2.
            if (start || is_linked_)
                CSWrapperLayoutUI.SetStartOffsetLength(controller_, inches);
            if (!start || is_linked_)
                CSWrapperLayoutUI.SetEndOffsetLength(controller_, inches);
        }

        private void UpdateStartOffsetLength()
        {
            UpdateOffsetLength(startOffsetLength, true);
        }

        private void UpdateEndOffsetLength()
        {
            UpdateOffsetLength(endOffsetLength, false);
        }

        private void angleUnitsCMB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard skips changes made by SyncForAttributes or by list refills, so only a
            // user's pick reaches the controller.
            if (!is_syncing_)
                CSWrapperLayoutUI.SetAngleUnits(controller_, angleUnitsCMB.SelectedIndex);
        }

        private void lengthUnitsCMB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
                CSWrapperLayoutUI.SetLengthUnits(controller_, lengthUnitsCMB.SelectedIndex);
        }

        private void lengthUnitsFormatCMB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!is_syncing_)
                CSWrapperLayoutUI.SetLengthFormat(controller_, lengthUnitsFormatCMB.SelectedIndex);
        }
    }
}
