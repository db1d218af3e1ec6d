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
    }
}
