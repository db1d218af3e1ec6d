/*
 * Edits copies of a template's element position relations in a grid and returns them only when the
 * user confirms saving. The constructor clones the incoming collection twice: a working list that
 * matches the grid row for row, and a shadow list that tests each addition or edit for conflicts
 * by checking whether its Count changes. Init must fill the lookup texts before FormLoad turns
 * each pair's enum values into grid strings. Add, edit, delete and clear keep both lists and the
 * grid at matching indexes.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using GeoStarCore;

namespace Layout.Forms
{
    public partial class ElementPairs : Form
    {
        /// <summary>
        /// Keeps the caller's collection until OK with Yes points it at a clone of the working
        /// list; No or Cancel leave it unchanged.
        /// </summary>
        public IElementPairs m_pElementPairs = null;
        /// <summary>
        /// Working list; pair i is shown in grid row i, so every change must touch both at the same
        /// index.
        /// </summary>
        private IElementPairs m_pNewElementPairs = null;
        /// <summary>
        /// Shadow list used only for conflict tests; a rejected Add leaves its Count unchanged,
        /// which the handlers check.
        /// </summary>
        private IElementPairs m_pNewElementPairs2 = null;
        private Collection<IElement> m_pElementCol = null;
        /// <summary>
        /// Filled by Init in the same order as m_pElementCol.
        /// </summary>
        private Collection<string> m_pNameCol = new Collection<string>();
        /// <summary>
        /// Texts for map-frame elements, indexed by the geometry-used enum cast to int, so value 0
        /// shows the first entry.
        /// </summary>
        private Collection<string> m_pPositionCol1 = new Collection<string>();
        /// <summary>
        /// Single entry for other elements, so their geometry-used value must be 0 or the lookup
        /// throws.
        /// </summary>
        private Collection<string> m_pPositionCol2 = new Collection<string>();
        /// <summary>
        /// Eighteen texts indexed by RelationshipType cast to int: nine horizontal ones first
        /// (source left, centre, right against target left, centre, right), then nine vertical
        /// ones; value 4, for example, is centre to centre horizontally.
        /// </summary>
        private Collection<string> m_pRelationCol = new Collection<string>();

        /// <summary>
        /// InitializeComponent must run before FormLoad adds rows, and Init before FormLoad because
        /// the grid texts come from its lists.
        /// </summary>
        public ElementPairs(IElementPairs pElementPairs, Collection<IElement> pElementCol)
        {
            this.InitializeComponent();
            m_pElementPairs = pElementPairs;
            m_pElementCol = pElementCol;
            // Both clones are separate from pElementPairs, so editing never alters the caller's
            // collection before saving.
            m_pNewElementPairs = CommonFun.ClonePairs(pElementPairs);
            m_pNewElementPairs2 = CommonFun.ClonePairs(pElementPairs);
            Init();
            FormLoad();
            //设置帮助文档
            this.Controls.Add(new DesktopHelp.CCHMHelpControl(GeoStarDesktop6.CLayout.m_Help,103));
        }

        /// <summary>
        /// Builds the element names and the lookup lists the grid uses to display enum values.
        /// </summary>
        private void Init()
        {
            foreach (IElement pElement in m_pElementCol)
            {
                m_pNameCol.Add(pElement.Name);
            }

            //位置关系
            m_pPositionCol1.Add("制图图框");
            m_pPositionCol1.Add("格网内图廓左上角点");
            m_pPositionCol1.Add("格网内图廓右上角点");
            m_pPositionCol1.Add("格网内图廓左下角点");
            m_pPositionCol1.Add("格网内图廓右下角点");
            m_pPositionCol1.Add("格网内图廓上边中点");
            m_pPositionCol1.Add("格网内图廓下边中点");

            m_pPositionCol2.Add("元素外框");

            //关系类型
            m_pRelationCol.Add("源元素左边与目的元素左边的水平距离");
            m_pRelationCol.Add("源元素左边与目的元素中心的水平距离");
            m_pRelationCol.Add("源元素左边与目的元素右边的水平距离");

            m_pRelationCol.Add("源元素中心与目的元素左边的水平距离");
            m_pRelationCol.Add("源元素中心与目的元素中心的水平距离");
            m_pRelationCol.Add("源元素中心与目的元素右边的水平距离");

            m_pRelationCol.Add("源元素右边与目的元素左边的水平距离");
            m_pRelationCol.Add("源元素右边与目的元素中心的水平距离");
            m_pRelationCol.Add("源元素右边与目的元素右边的水平距离");

            m_pRelationCol.Add("源元素顶边与目的元素顶边的垂直距离");
            m_pRelationCol.Add("源元素顶边与目的元素中心的垂直距离");
            m_pRelationCol.Add("源元素顶边与目的元素底边的垂直距离");

            m_pRelationCol.Add("源元素中心与目的元素顶边的垂直距离");
            m_pRelationCol.Add("源元素中心与目的元素中心的垂直距离");
            m_pRelationCol.Add("源元素中心与目的元素底边的垂直距离");

            m_pRelationCol.Add("源元素底边与目的元素顶边的垂直距离");
            m_pRelationCol.Add("源元素底边与目的元素中心的垂直距离");
            m_pRelationCol.Add("源元素底边与目的元素底边的垂直距离");
        }

        //显示已有的位置关系
        private void FormLoad()
        {
            ElementPair pPair = null;
            // Reads pairs by index; a null pair adds no row.
            for (int i = 0; i < m_pNewElementPairs.Count; i++)
            {
                m_pNewElementPairs.Item(i, out pPair);
                if (pPair != null)
                {
                    // Rows.Add returns the new row's index; the number shown is 1-based, so pair 0
                    // appears as "1".
                    int index = dataGridView1.Rows.Add((i + 1).ToString());
                    dataGridView1.Rows[index].Cells["RelationDistance"].Value = pPair.RelationshipContent;
                    dataGridView1.Rows[index].Cells["RelationType"].Value = m_pRelationCol[(int)pPair.RelationshipType];
                    dataGridView1.Rows[i].Cells["SourceName"].Value = pPair.FromElement.Name.ToString();
                    dataGridView1.Rows[i].Cells["TargetName"].Value = pPair.ToElement.Name.ToString();
                    
                    // If both elements are map frames, this first branch applies: source uses the
                    // frame texts, target the element text.
                    if (pPair.FromElement is IMapFrame)
                    {
                        dataGridView1.Rows[index].Cells["SourcePosition"].Value = m_pPositionCol1[(int)pPair.FromEleGeometryUsed];
                        dataGridView1.Rows[index].Cells["TargetPosition"].Value = m_pPositionCol2[(int)pPair.ToEleGeometryUsed];
                    }
                    else if (!(pPair.FromElement is IMapFrame) && pPair.ToElement is IMapFrame)
                    {
                        dataGridView1.Rows[index].Cells["SourcePosition"].Value = m_pPositionCol2[(int)pPair.FromEleGeometryUsed];
                        dataGridView1.Rows[index].Cells["TargetPosition"].Value = m_pPositionCol1[(int)pPair.ToEleGeometryUsed];
                    }
                    else if (!(pPair.FromElement is IMapFrame) && !(pPair.ToElement is IMapFrame))
                    {
                        dataGridView1.Rows[index].Cells["SourcePosition"].Value = m_pPositionCol2[(int)pPair.FromEleGeometryUsed];
                        dataGridView1.Rows[index].Cells["TargetPosition"].Value = m_pPositionCol2[(int)pPair.ToEleGeometryUsed];
                    }
                }
            }
        }

        //添加
        private void IDAdd_Click(object sender, EventArgs e)
        {
            // The dialog receives the names and elements so the user can choose the source and
            // target.
            ElementPairProp pEleProp = new ElementPairProp(m_pNameCol, m_pElementCol);
            if (pEleProp.ShowDialog() == DialogResult.OK)
            {
                ElementPair pEp = pEleProp.m_pElementPair;
                // Adds to the shadow first; an unchanged Count means the pair was refused as
                // conflicting, and nothing else is touched.
                int countBefore = m_pNewElementPairs2.Count;
                m_pNewElementPairs2.Add(pEp);
                if (countBefore == m_pNewElementPairs2.Count)
                {
                    MessageBox.Show("新位置关系与已有的位置关系冲突，增加失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The working list receives the pair only after the shadow accepted it, so both
                // stay the same length.
                m_pNewElementPairs.Add(pEp);
                // Rows.Count is taken before the add, so with 3 rows the new row is numbered "4".
                int index = dataGridView1.Rows.Add((dataGridView1.Rows.Count + 1).ToString());
                dataGridView1.Rows[index].Cells["RelationDistance"].Value = pEp.RelationshipContent;
                dataGridView1.Rows[index].Cells["RelationType"].Value = m_pRelationCol[(int)pEp.RelationshipType];
                dataGridView1.Rows[index].Cells["SourceName"].Value = pEp.FromElement.Name.ToString();
                dataGridView1.Rows[index].Cells["TargetName"].Value = pEp.ToElement.Name.ToString();
                if (pEp.FromElement is IMapFrame)
                {
                    dataGridView1.Rows[index].Cells["SourcePosition"].Value = m_pPositionCol1[(int)pEp.FromEleGeometryUsed];
                    dataGridView1.Rows[index].Cells["TargetPosition"].Value = m_pPositionCol2[(int)pEp.ToEleGeometryUsed];
                }
                else if (!(pEp.FromElement is IMapFrame) && pEp.ToElement is IMapFrame)
                {
                    dataGridView1.Rows[index].Cells["SourcePosition"].Value = m_pPositionCol2[(int)pEp.FromEleGeometryUsed];
                    dataGridView1.Rows[index].Cells["TargetPosition"].Value = m_pPositionCol1[(int)pEp.ToEleGeometryUsed];
                }
                else if (!(pEp.FromElement is IMapFrame) && !(pEp.ToElement is IMapFrame))
                {
                    dataGridView1.Rows[index].Cells["SourcePosition"].Value = m_pPositionCol2[(int)pEp.FromEleGeometryUsed];
                    dataGridView1.Rows[index].Cells["TargetPosition"].Value = m_pPositionCol2[(int)pEp.ToEleGeometryUsed];
                }
                // Selects the new row so Edit and Delete act on it next.
                dataGridView1.Rows[index].Selected = true;
            }
        }

        //修改
        private void IDEdit_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show("没有选择位置关系", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // With full-row selection and MultiSelect off, the current cell's row is the selected
            // pair's index.
            int index = dataGridView1.CurrentCell.RowIndex;
            ElementPair pEP = null;
            m_pNewElementPairs.Item(index, out pEP);
            // The dialog edits a clone, so cancelling leaves the stored pair as it was.
            ElementPair pNewEP = CommonFun.ClonePair(pEP);
            ElementPairProp pEleProp = new ElementPairProp(m_pNameCol, m_pElementCol, pNewEP);
            if (pEleProp.ShowDialog() == DialogResult.OK)
            {
                // Delete then Add brings Count back to its old value when accepted (3, 2, 3); a
                // refused Add leaves it one lower.
                int countBefore = m_pNewElementPairs2.Count;
                m_pNewElementPairs2.Delete(index);
                m_pNewElementPairs2.Add(pNewEP);
                if (countBefore != m_pNewElementPairs2.Count)
                {
                    string info =GeoStarDesktop6.CLayout.m_Help.ReadValue<string>("ElePairs_Modify_Error", "修改后的位置关系与已有的位置关系有冲突，修改失败！");
                    MessageBox.Show(info, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The shadow already lost the edited pair, so it is rebuilt from the working
                    // list to match again.
                    m_pNewElementPairs2 = CommonFun.ClonePairs(m_pNewElementPairs);
                    return;
                }

                // Delete plus Add moved the pair to the end of the shadow; InsertPair restores the
                // original order.
                InsertPair(index, pNewEP);

                dataGridView1.Rows[index].Cells["RelationDistance"].Value = pNewEP.RelationshipContent;
                dataGridView1.Rows[index].Cells["RelationType"].Value = m_pRelationCol[(int)pNewEP.RelationshipType];
                dataGridView1.Rows[index].Cells["SourceName"].Value = pNewEP.FromElement.Name.ToString();
                dataGridView1.Rows[index].Cells["TargetName"].Value = pNewEP.ToElement.Name.ToString();
                if (pNewEP.FromElement is IMapFrame)
                {
                    dataGridView1.Rows[index].Cells["SourcePosition"].Value = m_pPositionCol1[(int)pNewEP.FromEleGeometryUsed];
                    dataGridView1.Rows[index].Cells["TargetPosition"].Value = m_pPositionCol2[(int)pNewEP.ToEleGeometryUsed];
                }
                else if (!(pNewEP.FromElement is IMapFrame) && pNewEP.ToElement is IMapFrame)
                {
                    dataGridView1.Rows[index].Cells["SourcePosition"].Value = m_pPositionCol2[(int)pNewEP.FromEleGeometryUsed];
                    dataGridView1.Rows[index].Cells["TargetPosition"].Value = m_pPositionCol1[(int)pNewEP.ToEleGeometryUsed];
                }
                else if (!(pNewEP.FromElement is IMapFrame) && !(pNewEP.ToElement is IMapFrame))
                {
                    dataGridView1.Rows[index].Cells["SourcePosition"].Value = m_pPositionCol2[(int)pNewEP.FromEleGeometryUsed];
                    dataGridView1.Rows[index].Cells["TargetPosition"].Value = m_pPositionCol2[(int)pNewEP.ToEleGeometryUsed];
                }
            }
        }

        /// <summary>
        /// Rebuilds both lists with pPair at index: working list A, B, C and index 1 give A, clone
        /// of pPair, C in the shadow, then a clone of that becomes the working list.
        /// </summary>
        private void InsertPair(int index, ElementPair pPair)
        {
            m_pNewElementPairs2.DeleteAll();
            ElementPair ePair = null;
            for (int i = 0; i < m_pNewElementPairs.Count; i++)
            {
                if (i != index)
                {
                    m_pNewElementPairs.Item(i, out ePair);
                    m_pNewElementPairs2.Add(ePair);
                }
                else
                {
                    ePair = CommonFun.ClonePair(pPair);
                    m_pNewElementPairs2.Add(ePair);
                }
            }
            // The old working collection is emptied before the field is replaced by a fresh clone
            // of the shadow.
            m_pNewElementPairs.DeleteAll();
            m_pNewElementPairs = CommonFun.ClonePairs(m_pNewElementPairs2);
        }

        //删除
        private void IDDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show("没有选择位置关系", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DialogResult drt = MessageBox.Show("是否删除当前选中的位置关系", "提示",MessageBoxButtons.YesNo,MessageBoxIcon.Information);
            if (drt == DialogResult.Yes)
            {
                // Removes the same index from both lists and the grid so later indexes stay
                // aligned.
                int index = dataGridView1.CurrentCell.RowIndex;
                m_pNewElementPairs.Delete(index);
                m_pNewElementPairs2.Delete(index);
                dataGridView1.Rows.RemoveAt(index);
            }
        }

        //清空
        private void IDClear_Click(object sender, EventArgs e)
        {
            DialogResult drt = MessageBox.Show("是否删除所有的位置关系", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (drt == DialogResult.Yes)
            {
                // Clears both lists and the grid together, keeping their lengths equal at zero.
                m_pNewElementPairs.DeleteAll();
                m_pNewElementPairs2.DeleteAll();
                dataGridView1.Rows.Clear();
            }
        }

        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking a row runs the same path as Edit, including its no-selection check.
            IDEdit_Click(sender, e);
        }

        private void IDOK_Click(object sender, EventArgs e)
        {
            // Yes saves and closes, No closes without saving, and Cancel keeps the dialog open.
            DialogResult drt = MessageBox.Show("是否保存位置关系", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
            if (drt == DialogResult.Yes)
            {
                // Stores a clone of the working list, so later changes to the working list do not
                // reach the saved result.
                m_pElementPairs = CommonFun.ClonePairs(m_pNewElementPairs);
                this.Close();
            }
            else if (drt == DialogResult.No)
            {
                this.Close();
            }
        }
    }
}
