/*
 * Dialog that creates or edits an element pair: a source element, a target element, an anchor
 * position on each, a relationship type and a distance. The constructor sets the mode, then Init
 * builds the option lists and finds the map frame's name, and FormAddLoad or FormEditLoad fills
 * the combo boxes. The two selection handlers keep the source and target apart and refill the
 * anchor list, using the longer list when the chosen element's name equals m_MapName. textDis
 * filters keystrokes and is parsed into m_pDis when it loses focus. IDOK_Click writes every choice
 * back into the public m_pElementPair, which the caller reads after the dialog closes.
 */
using System;
using System.Windows.Forms;
using GeoStarCore;
using GeoStarDesktop6;


using System.Collections.ObjectModel;
using DesktopHelp;

namespace Layout.Forms
{
    public partial class ElementPairProp : Form
    {
        /// <summary>
        /// Mode flag: 1 builds a new pair in FormAddLoad, 2 edits the pair passed in; IDOK_Click
        /// branches on it.
        /// </summary>
        private int m_function;
        /// <summary>
        /// Anchor choices used when the element is the map frame; the selected index is stored as
        /// FromEleGeometryUsed or ToEleGeometryUsed, so the order of entries is part of the stored
        /// data.
        /// </summary>
        private Collection<string> m_pPositionCol1 = new Collection<string>();
        /// <summary>
        /// One anchor choice, the element's outer frame, for every other element, so its index is
        /// always 0.
        /// </summary>
        private Collection<string> m_pPositionCol2 = new Collection<string>();
        /// <summary>
        /// The index of each label is cast straight to geoElementRelationshipType on OK and read
        /// back from RelationshipType in edit mode, so these entries must stay in enum order.
        /// </summary>
        private Collection<string> m_pRelationCol = new Collection<string>();
        /// <summary>
        /// Combo boxes show these names, and IDOK_Click finds elements by matching the combo text
        /// against IElement.Name, so each name should equal the name of an element in m_pEleCol.
        /// </summary>
        private Collection<string> m_pNameCol;
        private Collection<IElement> m_pEleCol;
        public ElementPair m_pElementPair;
        /// <summary>
        /// Distance taken from textDis; it starts at 0 in new mode and reaches the pair only in
        /// IDOK_Click.
        /// </summary>
        private double m_pDis;
        /// <summary>
        /// Name of the first IMapFrame found by Init, or "1_1" if there is none.
        /// </summary>
        private string m_MapName = "1_1";

        /// <summary>
        /// 新建
        /// </summary>
        public ElementPairProp(Collection<string> NameCol, Collection<IElement> EleCol)
        {
            InitializeComponent();
            m_function = 1;
            m_pNameCol = NameCol;
            m_pEleCol = EleCol;
            // Init must run before the load method, because the load method reads the lists and
            // m_MapName that Init fills.
            Init();
            FormAddLoad();
            // Adds a help control with id 102; the edit constructor does not add one.
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 102));
        }

        /// <summary>
        /// 编辑
        /// </summary>
        public ElementPairProp(Collection<string> NameCol, Collection<IElement> EleCol, ElementPair pElementPair)
        {
            InitializeComponent();
            m_function = 2;
            m_pNameCol = NameCol;
            m_pEleCol = EleCol;
            // The existing pair is changed in place when OK is pressed, not copied.
            m_pElementPair = pElementPair;
            Init();
            FormEditLoad();
        }

        private void Init()
        {
            // The break keeps the first map frame when several are present.
            foreach (IElement ele in m_pEleCol)
            {
                if (ele is IMapFrame)
                {
                    m_MapName = ele.Name;
                    break;
                }
            }
            // Seven anchors for the map frame: the frame itself, then the four inner-border
            // corners and the midpoints of the top and bottom edges.
            m_pPositionCol1.Add("制图图框");
            m_pPositionCol1.Add("格网内图廓左上角点");
            m_pPositionCol1.Add("格网内图廓右上角点");
            m_pPositionCol1.Add("格网内图廓左下角点");
            m_pPositionCol1.Add("格网内图廓右下角点");
            m_pPositionCol1.Add("格网内图廓上边中点");
            m_pPositionCol1.Add("格网内图廓下边中点");
            m_pPositionCol2.Add("元素外框");

            // Nine horizontal relations pair the source's left, center or right with the target's
            // left, center or right; nine vertical ones do the same with top, center and bottom.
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

        private void FormAddLoad()
        {
            // A new pair defaults to the first two elements, matching SelectedIndex 0 and 1 below;
            // this needs at least two entries in both collections.
            m_pElementPair = new ElementPairClass();
            m_pElementPair.FromElement = m_pEleCol[0];
            m_pElementPair.ToElement = m_pEleCol[1];

            foreach (string str in m_pNameCol)
            {
                this.CBFormEle.Items.Add(str);
                CBToEle.Items.Add(str);
            }

            CBFormEle.SelectedIndex = 0;
            CBToEle.SelectedIndex = 1;

            // The anchor list depends on whether the chosen element is the map frame.
            if (m_pElementPair.FromElement.Name == m_MapName)
            {
                foreach (string str in m_pPositionCol1)
                {
                    CBFormPositon.Items.Add(str);
                }
                CBFormPositon.SelectedIndex = 0;
            }
            else
            {
                foreach (string str in m_pPositionCol2)
                {
                    CBFormPositon.Items.Add(str);
                }
                CBFormPositon.SelectedIndex = 0;
            }

            if (m_pElementPair.ToElement.Name == m_MapName)
            {
                foreach (string str in m_pPositionCol1)
                {
                    CBToPosition.Items.Add(str);
                }
                CBToPosition.SelectedIndex = 0;
            }
            else
            {
                foreach (string str in m_pPositionCol2)
                {
                    this.CBToPosition.Items.Add(str);
                }
                this.CBToPosition.SelectedIndex = 0;
            }

            foreach (string str in m_pRelationCol)
            {
                CBRelation.Items.Add(str);
            }
            CBRelation.SelectedIndex = 0;

            // The text starts at "0" to match the default m_pDis.
            textDis.Text = "0";
        }

        private void FormEditLoad()
        {
            foreach (string str in m_pNameCol)
            {
                CBFormEle.Items.Add(str);
                CBToEle.Items.Add(str);
            }

            // IndexOf gives -1 for a name not in the list, which leaves the combo with no
            // selection.
            CBFormEle.SelectedIndex = CBFormEle.Items.IndexOf(m_pElementPair.FromElement.Name);
            CBToEle.SelectedIndex = CBToEle.Items.IndexOf(m_pElementPair.ToElement.Name);

            if (m_pElementPair.FromElement.Name == m_MapName)
            {
                foreach (string str in m_pPositionCol1)
                {
                    CBFormPositon.Items.Add(str);
                }
                // The saved anchor index must fall inside the list just loaded for this element.
                CBFormPositon.SelectedIndex = m_pElementPair.FromEleGeometryUsed;
            }
            else
            {
                foreach (string str in m_pPositionCol2)
                {
                    CBFormPositon.Items.Add(str);
                }
                this.CBFormPositon.SelectedIndex = m_pElementPair.FromEleGeometryUsed;
            }


            if (m_pElementPair.ToElement.Name == m_MapName)
            {
                foreach (string str in m_pPositionCol1)
                {
                    CBToPosition.Items.Add(str);
                }
                CBToPosition.SelectedIndex = m_pElementPair.ToEleGeometryUsed;
            }
            else
            {
                foreach (string str in m_pPositionCol2)
                {
                    CBToPosition.Items.Add(str);
                }
                this.CBToPosition.SelectedIndex = m_pElementPair.ToEleGeometryUsed;
            }

            foreach (string str in m_pRelationCol)
            {
                CBRelation.Items.Add(str);
            }
            CBRelation.SelectedIndex = (int)m_pElementPair.RelationshipType;

            // The stored distance goes to text and is parsed back; if parsing fails, m_pDis falls
            // back to 0.
            textDis.Text = m_pElementPair.RelationshipContent.ToString();
            if (!double.TryParse(textDis.Text, out m_pDis))
            {
                m_pDis = 0;
            }
        }

        private void IDOK_Click(object sender, EventArgs e)
        {
            // New mode: both elements are looked up again by the names now shown.
            if (m_function == 1)
            {
                foreach (IElement ele in m_pEleCol)
                {
                    if (this.CBFormEle.Text == ele.Name)
                    {
                        
                        m_pElementPair.FromElement = ele;
                        break;
                    }
                }

                foreach (IElement ele in m_pEleCol)
                {
                    if (this.CBToEle.Text == ele.Name)
                    {
                        m_pElementPair.ToElement = ele;
                        break;
                    }
                }
            }
            else if (m_function == 2)
            {
                // Edit mode: an element is replaced only when its name changed, so an unchanged
                // pair keeps its current element objects.
                if (m_pElementPair.FromElement.Name != CBFormEle.Text)
                {
                    foreach (IElement ele in m_pEleCol)
                    {
                        if (this.CBFormEle.Text == ele.Name)
                        {

                            m_pElementPair.FromElement = ele;
                            break;
                        }
                    }
                }
                if (m_pElementPair.ToElement.Name != CBToEle.Text)
                {
                    foreach (IElement ele in m_pEleCol)
                    {
                        if (this.CBToEle.Text == ele.Name)
                        {
                            m_pElementPair.ToElement = ele;
                            break;
                        }
                    }
                }
            }


            // Anchors, relation and distance are written in both modes.
            m_pElementPair.FromEleGeometryUsed = this.CBFormPositon.SelectedIndex;
            m_pElementPair.ToEleGeometryUsed = this.CBToPosition.SelectedIndex;
            m_pElementPair.RelationshipType = (geoElementRelationshipType)this.CBRelation.SelectedIndex;
            // m_pDis holds the value last parsed in textDis_Leave, or the value from loading if
            // the box was never left.
            m_pElementPair.RelationshipContent = m_pDis;
        }

        private void CBFormEle_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string strForm = CBFormEle.Text;
            string strTo = CBToEle.Text;
            // Source and target may not be the same element: the other box moves to a neighbouring
            // entry, stepping back when it is already at the last one, and gets that element's
            // anchor list. This needs at least two names.
            if (strForm == strTo)
            {
                if (CBToEle.SelectedIndex == CBToEle.Items.Count - 1)
                {
                    CBToEle.SelectedIndex = CBToEle.SelectedIndex - 1;
                }
                else
                {
                    CBToEle.SelectedIndex = CBToEle.SelectedIndex + 1;
                }
                // Refreshes the other box's anchor list. That handler sees two different names, so
                // the calls stop there. Example with names A, B, C: source set to B while the
                // target is B at index 1 moves the target to C at index 2; had it been at index 2,
                // it would move back to index 1.
                CBToEle_SelectionChangeCommitted(sender, e);
            }

            // The source's anchor list is rebuilt and reset to its first entry whenever the source
            // changes.
            CBFormPositon.Items.Clear();
            if (strForm == m_MapName)
            {
                foreach (string str in m_pPositionCol1)
                {
                    CBFormPositon.Items.Add(str);
                }
                CBFormPositon.SelectedIndex = 0;
            }
            else
            {
                foreach (string str in m_pPositionCol2)
                {
                    CBFormPositon.Items.Add(str);
                }
                CBFormPositon.SelectedIndex = 0;
            }
        }

        private void CBToEle_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string strForm = CBFormEle.Text;
            string strTo = CBToEle.Text;
            // Mirror of the source handler: a clash moves the source box to a neighbouring entry
            // instead.
            if (strForm == strTo)
            {
                if (CBFormEle.SelectedIndex == CBFormEle.Items.Count - 1)
                {
                    CBFormEle.SelectedIndex = CBFormEle.SelectedIndex - 1;
                }
                else
                {
                    CBFormEle.SelectedIndex = CBFormEle.SelectedIndex + 1;
                }
                CBFormEle_SelectionChangeCommitted(sender, e);
            }

            // The target's anchor list is rebuilt and reset to index 0.
            CBToPosition.Items.Clear();
            if (strTo == m_MapName)
            {
                foreach (string str in m_pPositionCol1)
                {
                    CBToPosition.Items.Add(str);
                }
                CBToPosition.SelectedIndex = 0;
            }
            else
            {
                foreach (string str in m_pPositionCol2)
                {
                    CBToPosition.Items.Add(str);
                }
                this.CBToPosition.SelectedIndex = 0;
            }
        }

        private void textDis_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace (char 8) and the minus sign get through; a decimal point is
            // rejected, so typed values are whole numbers.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != (char)8) && e.KeyChar != '-')
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        private void textDis_Leave(object sender, EventArgs e)
        {
            try
            {
                m_pDis = Convert.ToDouble(textDis.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("输入距离错误,请重新输入!", "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
                textDis.Focus();
            }
        }
    }
}
