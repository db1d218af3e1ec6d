using System;
using System.Drawing;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;

namespace Layout.FunctionControl
{
    /// <summary>
    /// Text page: content, font, character height and width in points, and colour of a text
    /// element's symbol.
    /// </summary>
    public partial class FC_Text : UserControl
    {
        private IElement m_Ele;

        public event EventHandler PageChange;

        public FC_Text(IElement pEle)
        {
            InitializeComponent();
            m_Ele = pEle;
            cmbFont.Items.AddRange(new object[] { "宋体", "黑体", "楷体", "仿宋", "Arial", "Times New Roman" });
            ITextSymbol pSym = (pEle as ITextElement).Symbol;
            txtText.Text = pSym.Text;
            cmbFont.Text = pSym.Font;
            txtHeight.Text = pSym.Height.ToString();
            txtWidth.Text = pSym.Width.ToString();
            btnColor.BackColor = CommonFun.GetColorFormArgb(pSym.Color);
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 112));
        }

        /// <summary>
        /// Writes the page into the element's own symbol, so a caller holding that symbol sees
        /// the new text, and fits the element's box to the text, keeping its top-left corner.
        /// Sizes that do not parse or are not positive keep their old value.
        /// </summary>
        public void GetTextElement()
        {
            ITextElement pTextEle = m_Ele as ITextElement;
            ITextSymbol pSym = pTextEle.Symbol;
            pSym.Text = txtText.Text;
            pSym.Font = cmbFont.Text;
            double dValue;
            if (double.TryParse(txtHeight.Text, out dValue) && dValue > 0)
                pSym.Height = dValue;
            if (double.TryParse(txtWidth.Text, out dValue) && dValue > 0)
                pSym.Width = dValue;
            pSym.Color = CommonFun.GetColorToArgb(btnColor.BackColor);
            pTextEle.Symbol = pSym;

            IEnvelope pEnv = m_Ele.Geometry as IEnvelope;
            if (pEnv == null)
                return;
            IPoint pPoint = new PointClass();
            pPoint.X = pEnv.XMin;
            pPoint.Y = pEnv.YMax;
            Polygon pPolygon = new PolygonClass();
            pSym.QueryBoundary(0, null, pPoint, pPolygon);
            if (pPolygon.Envelope != null)
            {
                pEnv.XMax = pEnv.XMin + pPolygon.Envelope.Width;
                pEnv.YMin = pEnv.YMax - pPolygon.Envelope.Height;
            }
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = btnColor.BackColor;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                btnColor.BackColor = dlg.Color;
                SendPageChange();
            }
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
