using System.Drawing.Printing;

namespace dorviza.utils
{
    /// <summary>
    /// A PrintDocument whose print job can be cancelled between pages.
    /// </summary>
    public class SafePrintDocument : PrintDocument 
    {
        public bool Cancelled; //Add a Cancelled field to your PrintDocument-derived class

        public SafePrintDocument()
        {
            Cancelled = false;
        }
        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs args) //Override the OnQueryPageSettings method
        {
            // PrintDocument raises QueryPageSettings before each page, so setting Cancelled stops
            // the job at the next page boundary.
            args.Cancel = Cancelled; //Set the Cancel property of the print args to refect the cancel state of the print job.
            base.OnQueryPageSettings(args);
            // Cleared after the base call so the next print of the same document does not start
            // out cancelled.
            Cancelled = false; //Then reset the Cancelled state field to false - just to keep things clean.
        }
    }
}
