/*
 * PreferencesForm is a Form subclass whose one helper, TransferControls, moves every child of one
 * control into another and records the source control in m_curSubFormP.
 */
using System.Drawing;
using System.Windows.Forms;

namespace layout
{
    /// ===================================================================================
    /// <summary>
    /// Base dialog box used for setting application preferences.
    /// </summary>
    /// ===================================================================================
    public class PreferencesForm : Form
    {
        protected Control m_curSubFormP;

        // ===================================================================================
        public PreferencesForm()
        {
            m_curSubFormP = null;
        }

        // ===================================================================================
        public void TransferControls(Control from, Control to)
        {
            if (to != null && from != null)
            {
                Size orgSize = from.Size;

                // The source takes the target's size while its children move, so children anchored
                // to its edges are laid out for the target first.
                from.Size = to.Size;

                int n = from.Controls.Count;

                if (n > 0)
                {
                    // Index 0 is read each time because adding a child to the target removes it
                    // from the source.
                    for (int i = n; i > 0; --i)
                    {
                        Control c = from.Controls[0];

                        to.Controls.Add(c);
                    }
                }

                from.Size = orgSize;

            }

            // This is assigned even when either control is null and nothing moved.
            m_curSubFormP = from;
            
        }
    }
}
