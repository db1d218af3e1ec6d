using System;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;

namespace Layout.FunctionControl
{
    /// <summary>
    /// First page of every property dialog: the element's name, and its position and size in
    /// millimetres on the page. Display must be set before SetInfo reads the element.
    /// </summary>
    public partial class FC_General : UserControl
    {
        private IElement m_Ele;
        private IDisplay m_Display;
        private IEnvelope m_Env;

        public event EventHandler PageChange;

        public IDisplay Display
        {
            set { m_Display = value; }
        }

        public FC_General(IElement pEle)
        {
            InitializeComponent();
            m_Ele = pEle;
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 111));
        }

        /// <summary>
        /// Shows the name and bounds. Each box remembers the text it was given, so a box the user
        /// leaves alone writes nothing back. An element without bounds can only be renamed.
        /// </summary>
        public void SetInfo()
        {
            txtName.Text = m_Ele.Name;
            m_Env = m_Ele.CalculateBounds(m_Display.DisplayTransformation);
            if (m_Env == null)
            {
                groupBox2.Enabled = false;
                return;
            }
            ShowValue(txtX, m_Env.XMin);
            ShowValue(txtY, m_Env.YMin);
            ShowValue(txtWidth, m_Env.Width);
            ShowValue(txtHeight, m_Env.Height);
        }

        /// <summary>
        /// Renames the element, scales it about its lower-left corner to the new size and moves
        /// that corner to the new position. A value that does not parse keeps the old one.
        /// </summary>
        public void GetElementInfo()
        {
            m_Ele.Name = txtName.Text;
            if (m_Env == null)
            {
                return;
            }
            double x = ReadValue(txtX, m_Env.XMin);
            double y = ReadValue(txtY, m_Env.YMin);
            double w = ReadValue(txtWidth, m_Env.Width);
            double h = ReadValue(txtHeight, m_Env.Height);
            ITransform2D pT2 = m_Ele as ITransform2D;
            if (w > 0 && h > 0 && m_Env.Width > 0 && m_Env.Height > 0 && (w != m_Env.Width || h != m_Env.Height))
            {
                PointClass pPt = new PointClass();
                pPt.put_Coords(m_Env.XMin, m_Env.YMin);
                pT2.ScaleEx(pPt, w / m_Env.Width, h / m_Env.Height);
            }
            pT2.Move(x - m_Env.XMin, y - m_Env.YMin);
            SetInfo();
        }

        /// <summary>Opens the symbol picker on a symbol: the symbol chosen, or null when cancelled.</summary>
        internal static ISymbol SelectSymbol(ISymbol pSym)
        {
            IGeoSymbolSelect pSymSel = new GeoSymbolSelectClass();
            pSymSel.AddSymbol(pSym);
            bool bRes = false;
            pSymSel.SelectSymbol(0, out bRes);
            pSymSel.GetSymbolAt(0, out pSym);
            return bRes ? pSym : null;
        }

        private static void ShowValue(TextBox box, double value)
        {
            box.Text = value.ToString("0.##");
            box.Tag = box.Text;
        }

        private static double ReadValue(TextBox box, double oldValue)
        {
            double value;
            if (box.Text == (string)box.Tag || !double.TryParse(box.Text, out value))
            {
                return oldValue;
            }
            return value;
        }

        private void SendPageChange()
        {
            if (PageChange != null)
                PageChange(this, null);
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            SendPageChange();
        }
    }
}
