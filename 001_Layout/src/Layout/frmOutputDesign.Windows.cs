using System.Windows.Forms;

namespace Layout
{
    public partial class frmOutputDesign
    {
        /// <summary>
        /// Disposes the item windows: Close would leave the newest one open, as c_Closing cancels.
        /// </summary>
        void DoCloseWindows()
        {
            foreach (var f in MdiChildren)
                f.Dispose();
        }

        /// <summary>
        /// Covers the working area, as Maximized does where a window manager applies it (Mono has
        /// none under Xvfb). Mono reports the first location of each form after its Load, which
        /// enabled Save; the freshly opened designer is unchanged, as DoOpenWindows marks it.
        /// </summary>
        protected override void OnCreateControl()
        {
            Bounds = Screen.FromControl(this).WorkingArea;
            base.OnCreateControl();
            SaveToolStripMenuItem.Enabled = false;
        }
    }
}
