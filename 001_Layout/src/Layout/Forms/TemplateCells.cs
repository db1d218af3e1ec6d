using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;

namespace Layout.Forms
{
    /// <summary>
    /// Template cells: the elements whose content is filled in when the template is applied.
    /// Each row names an element (the cell's ID), the cell's name and tag, and a default
    /// content. Like ElementPairs, the caller reads m_pCells after any close: the new cells after
    /// OK, the cells it passed in otherwise.
    /// </summary>
    public partial class TemplateCells : Form
    {
        public ITemplateCells m_pCells = null;

        public TemplateCells(ITemplateCells pCells, Collection<IElement> pEleCol)
        {
            InitializeComponent();
            m_pCells = pCells;
            foreach (IElement pElement in pEleCol)
            {
                if (!CellElement.Items.Contains(pElement.Name))
                    CellElement.Items.Add(pElement.Name);
            }
            CellTag.Items.AddRange(new object[] { "TextContent", "MapCode", "Envelope", "JoinMapTable", "SlopeRuler" });
            FormLoad();
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 107));
        }

        private void FormLoad()
        {
            TemplateCell pCell = null;
            for (int i = 0; i < m_pCells.Count; i++)
            {
                m_pCells.Item(i, out pCell);
                if (pCell == null)
                    continue;
                // A cell may name an element of the template's map, which is not in the list.
                if (pCell.ID != null && !CellElement.Items.Contains(pCell.ID))
                    CellElement.Items.Add(pCell.ID);
                if (pCell.Tag != null && !CellTag.Items.Contains(pCell.Tag))
                    CellTag.Items.Add(pCell.Tag);
                dataGridView1.Rows.Add(pCell.ID, pCell.Name, pCell.Tag, pCell.FillContent as string);
            }
        }

        private void IDAdd_Click(object sender, EventArgs e)
        {
            if (CellElement.Items.Count == 0)
                return;
            int index = dataGridView1.Rows.Add(CellElement.Items[0], "Cell" + (dataGridView1.Rows.Count + 1), "TextContent", "");
            dataGridView1.CurrentCell = dataGridView1.Rows[index].Cells["CellName"];
        }

        private void IDDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell == null)
            {
                MessageBox.Show("没有选择分格区", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            dataGridView1.Rows.RemoveAt(dataGridView1.CurrentCell.RowIndex);
        }

        /// <summary>Rows without an element or a name are left out; an empty content is no content.</summary>
        private void IDOK_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            ITemplateCells pNewCells = new TemplateCellsClass();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                string sID = row.Cells["CellElement"].Value as string;
                string sName = row.Cells["CellName"].Value as string;
                if (string.IsNullOrEmpty(sID) || string.IsNullOrEmpty(sName))
                    continue;
                TemplateCell pCell = new TemplateCellClass();
                pCell.ID = sID;
                pCell.Name = sName;
                pCell.Tag = row.Cells["CellTag"].Value as string;
                string sContent = row.Cells["CellContent"].Value as string;
                pCell.FillContent = string.IsNullOrEmpty(sContent) ? null : sContent;
                pNewCells.Add(pCell);
            }
            m_pCells = pNewCells;
            this.DialogResult = DialogResult.OK;
        }
    }
}
