using System;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;

namespace Layout.Forms
{
    /// <summary>
    /// Fills the cells of a template being applied: one row per cell, its content editable and
    /// shown first as the cell's content, else the text the template has in that element. OK
    /// writes every content back into its cell; Cancel stops applying the template.
    /// </summary>
    public partial class CellFill : Form
    {
        private ITemplateCells m_pCells;
        private ITemplate m_pTemplate;

        public ITemplateCells TemplateCells
        {
            set { m_pCells = value; }
        }

        public ITemplate Template
        {
            set { m_pTemplate = value; }
        }

        public CellFill()
        {
            InitializeComponent();
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 106));
        }

        private void CellFill_Load(object sender, EventArgs e)
        {
            TemplateCell pCell = null;
            for (int i = 0; i < m_pCells.Count; i++)
            {
                m_pCells.Item(i, out pCell);
                string sContent = pCell.FillContent as string;
                if (sContent == null && pCell.FillContent == null)
                    sContent = TemplateText(pCell.ID);
                dataGridView1.Rows.Add(pCell.Name, pCell.ID, sContent);
                // Contents that are not text (such as a spatial reference) are kept as they are.
                dataGridView1.Rows[i].ReadOnly = pCell.FillContent != null && !(pCell.FillContent is string);
            }
        }

        /// <summary>The text of the first text element with this ID in the template, or "".</summary>
        private string TemplateText(string sID)
        {
            GeoEnumUnknown pEnum = null;
            m_pTemplate.FindElementByID(sID, out pEnum);
            if (pEnum == null)
                return "";
            object pObj = null;
            pEnum.Reset();
            for (pEnum.Next(out pObj); pObj != null; pEnum.Next(out pObj))
            {
                if (pObj is ITextElement)
                    return (pObj as ITextElement).Symbol.Text;
            }
            return "";
        }

        private void IDOK_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            TemplateCell pCell = null;
            for (int i = 0; i < m_pCells.Count; i++)
            {
                if (dataGridView1.Rows[i].ReadOnly)
                    continue;
                m_pCells.Item(i, out pCell);
                pCell.FillContent = dataGridView1.Rows[i].Cells["CellContent"].Value as string ?? "";
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
