using System.Collections.Generic;
using System.Windows.Forms;

namespace layout
{
    public partial class ScaleForm
    {
        /// <summary>
        /// Follows the active view: the engine's will-change and changed notifications reach
        /// OnPVCWillChange and OnPVCChanged, and a new scale list resyncs the form.
        /// </summary>
        public unsafe ScaleForm()
        {
            InitializeComponent();
            Module1.ObserveWhileAlive(this, Module1.PageViewControllerWillChangeNotification, OnPVCWillChange);
            Module1.ObserveWhileAlive(this, Module1.PageViewControllerChangedNotification, OnPVCChanged);
            Module1.ObserveWhileAlive(this, Module1.ScalesChangedNotification, SyncUI);
            SyncUI(null);
        }

        /// <summary>The scale controller of the active view, or null.</summary>
        private static unsafe ScaleUIController* Controller()
        {
            return Module1.ActiveViewController == null ? null : Module1.GetScaleUIController(Module1.ActiveViewController);
        }

        private unsafe void SyncLengthUnitsComboBox()
        {
            ScaleUIController* controllerP = Controller();
            SyncComboBox(unitsCombo, Module1.LengthUnitNames, controllerP == null ? -1 : Module1.GetSelectedLengthUnitsIndex(controllerP));
        }

        private unsafe void SyncLengthUnitsFormatComboBox()
        {
            ScaleUIController* controllerP = Controller();
            SyncComboBox(unitsFormatCombo, Module1.LengthFormatNames, controllerP == null ? -1 : Module1.GetSelectedLengthFormatIndex(controllerP));
        }

        private unsafe void SyncScaleComboBox()
        {
            ScaleUIController* controllerP = Controller();
            SyncComboBox(scaleCombo, Module1.Scales, controllerP == null ? -1 : Module1.GetSelectedScaleIndex(controllerP));
        }

        /// <summary>
        /// Refills the list when its entries differ, then selects the controller's index (read
        /// before the refill, which the selection handlers see as a change and write back).
        /// Without a controller (index -1) nothing is selected and the list is disabled.
        /// </summary>
        private static void SyncComboBox(ComboBox combo, IList<string> entries, int index)
        {
            bool same = combo.Items.Count == entries.Count;
            for (int i = 0; same && i < entries.Count; i++)
                same = (string)combo.Items[i] == entries[i];
            if (!same)
            {
                combo.Items.Clear();
                foreach (string entry in entries)
                    combo.Items.Add(entry);
            }
            combo.SelectedIndex = index < combo.Items.Count ? index : -1;
            combo.Enabled = index >= 0;
        }
    }
}
