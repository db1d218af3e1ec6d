/*
 * Edits the properties of a scale bar element, which is either a simple scale line or a complex
 * filled scale. The constructors take the element's map surround, clone its line symbols and call
 * FormLoad. FormLoad copies each level's divide value, mark height and label flags into three-slot
 * arrays and fills the text boxes. Leave, CheckedChanged and symbol-click handlers change only
 * those arrays and the cloned symbols. GetScaleBar is the step that writes them back to the scale
 * bar. Every text, check or symbol change raises PageChange so the owner can react.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;
using GeoSpatialAnalysis;
using GeoSystemSupport;

namespace Layout.FunctionControl
{
    public partial class FC_ScaleLine : UserControl
    {
        /// <summary>
        /// Decides the layout in FormLoad. InsertNew shows the begin/end boxes, and only then does
        /// GetScaleBar write divide ranges. ViewProperty hides those boxes and the type combo.
        /// </summary>
        private CLayout.FormType m_pFormType;
        /// <summary>
        /// Repointed by ScaleType_SelectedIndexChanged to the simple or the complex object. All
        /// per-level reads and writes go through it.
        /// </summary>
        private IGeoScaleBar m_pScaleBar;		//当前editor对应的比例尺
        private IGeoScaleLine m_pScaleLine;		//当前editor对应的简单比例尺
        private IGeoComplexScale m_pComplexScale;//当前editor对应的复杂比例尺

        private IElement m_pEleLine;			//新建时简单比例尺对应的Element
        private IElement m_pEleComplex;			//新建时复杂比例尺对应的Element
        
        /// <summary>
        /// These are clones, so a symbol picked in the dialogs reaches the scale bar only when
        /// GetScaleBar assigns it back. The single-element constructor sets only the ones that
        /// match the bar's type, and the click handlers return early on a null symbol.
        /// </summary>
        private ILineSymbol m_pLineSym;			//editor修改前的线条符号
        private ILineSymbol m_pTopSym;			//editor修改前的上线符号
        private ILineSymbol m_pBottonSym;		//editor修改前的底线符号

        /// <summary>
        /// Three slots, indexed by CbbLevel.SelectedIndex, which offers "1" to "3". The loops run
        /// to DivideLevel, so a DivideLevel above 3 would index past the arrays.
        /// </summary>
        private double[] m_dfBegin = new double[3];			//刻划从
        private double[] m_dfEnd = new double[3];			//刻划到
        private double[] m_dfValue = new double[3];			//间隔
        private double[] m_dfHeight = new double[3];		//刻度高度
        private bool[] m_bShowAZero = new bool[3];			//是否显示零前的标注
        private bool[] m_bShowBZero = new bool[3];			//是否显示零后的标注
        /// <summary>
        /// Insert constructor. pEle must hold a simple scale line and pEle2 a complex scale, and
        /// both are kept so ScaleType can switch between them. LevelFilled is shown one-based: a
        /// stored 0 displays as "1".
        /// </summary>
        public FC_ScaleLine(IElement pEle,IElement pEle2, CLayout.FormType pFormType)
        {
			InitializeComponent();
			m_pFormType		= pFormType;
            m_pEleLine = pEle;
			m_pScaleBar	= (pEle as IMapSurroundFrame).MapSurround as IGeoScaleBar;
			m_pScaleLine	= m_pScaleBar as IGeoScaleLine;

            m_pEleComplex = pEle2;
            m_pComplexScale = (pEle2 as IMapSurroundFrame).MapSurround as IGeoComplexScale;
            textLevelFilled.Text = (m_pComplexScale.LevelFilled + 1).ToString();

            m_pLineSym		= (m_pScaleLine.LineSymbol as IClone).Clone() as ILineSymbol;
			m_pTopSym		= (m_pComplexScale.TopLineSymbol as IClone).Clone() as ILineSymbol;
            m_pBottonSym = (m_pComplexScale.BottomLineSymbol as IClone).Clone() as ILineSymbol;
			FormLoad();
			Controls.Add(new CCHMHelpControl(CLayout.m_Help,129));
		}

		/// <summary>
		/// Picks the branch from the surround's actual type. Setting ScaleType.SelectedIndex fires
		/// ScaleType_SelectedIndexChanged, which shows the symbol buttons that match that type.
		/// </summary>
		public FC_ScaleLine(IElement pEle, CLayout.FormType pFormType)
        {
			InitializeComponent();
			m_pFormType		= pFormType;
			m_pScaleBar = (pEle as IMapSurroundFrame).MapSurround as IGeoScaleBar;
			if (m_pScaleBar is IGeoScaleLine)
			{
                m_pScaleLine = m_pScaleBar as IGeoScaleLine;
				m_pLineSym		= (m_pScaleLine.LineSymbol as IClone).Clone() as ILineSymbol;

				ScaleType2.Text = "简单";
				ScaleType.SelectedIndex = 0;
			}
			else if (m_pScaleBar is IGeoComplexScale)
			{
				m_pComplexScale		= m_pScaleBar as IGeoComplexScale;

				m_pTopSym		= (m_pComplexScale.TopLineSymbol as IClone).Clone() as ILineSymbol;
				m_pBottonSym	= (m_pComplexScale.BottomLineSymbol as IClone).Clone() as ILineSymbol;
				
				ScaleType2.Text = "复杂有充填";
				textLevelFilled.Text = (m_pComplexScale.LevelFilled + 1).ToString();
				ScaleType.SelectedIndex = 1;
			}
			FormLoad();
		}

		//CLayout::ScaleLineClose--比例尺数据set,窗口关闭
		public void ScaleLineClose(out IGeoScaleBar pScaleBar)
		{
			// Hands back the current bar as it is. Pending edits are applied only by GetScaleBar.
			pScaleBar = m_pScaleBar;
		}

		/// <summary>
		/// Applies the symbols for the selected type, then the zero position and the per-level
		/// values. The filled level goes back to zero-based: text "2" stores 1. Convert.ToInt32
		/// throws on text such as "1.5", which the key filter lets through because it allows '.'.
		/// </summary>
		public IGeoScaleBar GetScaleBar()
		{
			if (ScaleType.SelectedIndex == 0)
			{
				m_pScaleLine.LineSymbol = m_pLineSym;
			}
			else if (ScaleType.SelectedIndex == 1)
			{
				m_pComplexScale.TopLineSymbol		= m_pTopSym;
				m_pComplexScale.BottomLineSymbol	= m_pBottonSym;
				m_pComplexScale.LevelFilled = Convert.ToInt32(textLevelFilled.Text) - 1;
			}

			m_pScaleBar.ZeroPosition	= Convert.ToInt32(textZeroPos.Text);
			
			for (int i = 0; i < m_pScaleBar.DivideLevel; i++)
			{
                // Begin/end boxes exist only when inserting, so ranges are written only then.
                if (m_pFormType == CLayout.FormType.InsertNew)
				{
					m_pScaleBar.PutDivideRange(i, m_dfBegin[i], m_dfEnd[i]);
                }
				m_pScaleBar.set_DivideValue(i, m_dfValue[i]);
				m_pScaleBar.set_MarkHeight(i, m_dfHeight[i]);

				// m_bShowAZero was read from ShowLabelAfter in FormLoad, so this pairing writes
				// each flag back to the property it came from.
				m_pScaleBar.set_ShowLabelAfter(i, m_bShowAZero[i]);
				m_pScaleBar.set_ShowLabelBefore(i, m_bShowBZero[i]);
			}

			return m_pScaleBar;
        }

		/// <summary>
		/// Array filling must come before CbbLevel.SelectedIndex = 0, because that assignment fires
		/// CbbLevel_SelectedIndexChanged, which fills the boxes from the arrays.
		/// </summary>
		private void FormLoad()
		{
			for (int i=0;i<m_pScaleBar.DivideLevel;i++)
			{
				m_dfValue[i]=m_pScaleBar.get_DivideValue(i);
				m_dfHeight[i]=m_pScaleBar.get_MarkHeight(i);
				m_bShowAZero[i]=m_pScaleBar.get_ShowLabelAfter(i);
				m_bShowBZero[i]=m_pScaleBar.get_ShowLabelBefore(i);
			}

            textLevel.Text = m_pScaleBar.DivideLevel.ToString();
            
			textZeroPos.Text = m_pScaleBar.ZeroPosition.ToString();

			if (m_pFormType == CLayout.FormType.ViewProperty)
			{
				ScaleType.Visible = false;

				label9.Visible = false;
				label10.Visible = false;
				MarkBegin.Visible = false;
				MarkEnd.Visible = false;

				// Moves the distance and height row up into the space left by the hidden begin/end
				// row.
				MarkDistance.Location = new Point(97, 40);
				MarkHight.Location	= new Point(284, 40);
				label7.Location		= new Point(14, 41);
				label8.Location		= new Point(195, 41);

			}
			else if (m_pFormType == CLayout.FormType.InsertNew)
			{
				ScaleType2.Visible = false;

				// Fires ScaleType_SelectedIndexChanged, so a new bar starts as the simple scale
				// line with the complex-only controls hidden.
				ScaleType.SelectedIndex = 0;

				// Default ranges in mm: level 1 runs from 10 to 70, and levels 2 and 3 run from 0
				// to 70.
				m_dfBegin[0] = 10;
				m_dfEnd[0] = 70;
				m_dfBegin[1] = 0;
				m_dfEnd[1] = 70;
				m_dfBegin[2] = 0;
				m_dfEnd[2] = 70;
			}

			CbbLevel.SelectedIndex = 0;
		}
		
        /// <summary>
        /// Only repoints m_pScaleBar and toggles controls. The per-level arrays keep the values
        /// FormLoad read from the first object, and GetScaleBar applies them to whichever object is
        /// selected.
        /// </summary>
        private void ScaleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ScaleType.SelectedIndex == 0)
            {
                m_pScaleBar = m_pScaleLine as IGeoScaleBar;

                label4.Visible = false;
                textLevelFilled.Visible = false;
                TopLineSym.Visible = false;
                BottomLineSym.Visible = false;
                LineSymbol.Visible = true;
            }
            else if (ScaleType.SelectedIndex == 1)
            {
                m_pScaleBar = m_pComplexScale as IGeoScaleBar;

                label4.Visible = true;
                textLevelFilled.Visible = true;
                TopLineSym.Visible = true;
                BottomLineSym.Visible = true;
                LineSymbol.Visible = false;
            }
        }

        /// <summary>
        /// Refills the boxes for the chosen level. Each Text assignment raises TextChanged and so
        /// PageChange. Setting Checked raises CheckedChanged, which stores the same flag back into
        /// this level's slot.
        /// </summary>
        private void CbbLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
			int i =CbbLevel.SelectedIndex;
            if (m_pFormType == CLayout.FormType.InsertNew)
            {
                MarkBegin.Text = Convert.ToString(m_dfBegin[i]);
                MarkEnd.Text = Convert.ToString(m_dfEnd[i]);
            }
            MarkDistance.Text = Convert.ToString(m_dfValue[i]);
            MarkHight.Text = Convert.ToString(m_dfHeight[i]);
            checkBox1.Checked = m_bShowAZero[i];
            checkBox2.Checked = m_bShowBZero[i];
        }

		/// <summary>
		/// The picker gets the cloned symbol in slot 0. Only a confirmed choice replaces it and
		/// notifies; a cancel leaves the symbol unchanged.
		/// </summary>
		private void LineSymbol_Click(object sender, EventArgs e)
		{
			if (m_pLineSym == null)
			{
				return;
			}
			bool bSelect = false;
			IGeoSymbolSelect pSelect = new GeoSymbolSelectClass();
			pSelect.AddSymbol(m_pLineSym as ISymbol);
			pSelect.SelectSymbol(0, out bSelect);
			if (bSelect)
			{
				ISymbol pSym;
				pSelect.GetSymbolAt(0, out pSym);
				m_pLineSym = pSym as ILineSymbol;

				SendPageChange();
			}
		}

		private void TopLineSym_Click(object sender, EventArgs e)
		{
			if (m_pTopSym == null)
			{
				return;
			}
			bool bSelect = false;
			IGeoSymbolSelect pSelect = new GeoSymbolSelectClass();
			pSelect.AddSymbol(m_pTopSym as ISymbol);
			pSelect.SelectSymbol(0, out bSelect);
			if (bSelect)
			{
				ISymbol pSym;
				pSelect.GetSymbolAt(0, out pSym);
				m_pTopSym = pSym as ILineSymbol;

				SendPageChange();
			}
		}

		private void BottomLineSym_Click(object sender, EventArgs e)
		{
			if (m_pBottonSym == null)
			{
				return;
			}
			bool bSelect = false;
			IGeoSymbolSelect pSelect = new GeoSymbolSelectClass();
			pSelect.AddSymbol(m_pBottonSym as ISymbol);
			pSelect.SelectSymbol(0, out bSelect);
			if (bSelect)
			{
				ISymbol pSym;
				pSelect.GetSymbolAt(0, out pSym);
				m_pBottonSym = pSym as ILineSymbol;

				SendPageChange();
			}
		}

        /// <summary>
        /// Lets through digits, backspace (char 8) and '.'. The begin/end filters also allow '-'.
        /// Pasted text skips this filter, so the Leave handlers still parse the value.
        /// base.OnKeyPress raises this control's own KeyPress with the same arguments.
        /// </summary>
        private void MarkDistance_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
                e.Handled = true;
            base.OnKeyPress(e);
        }

        private void MarkHight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
                e.Handled = true;
            base.OnKeyPress(e);
        }

        private void MarkBegin_KeyPress(object sender, KeyPressEventArgs e)
        {
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '-' && e.KeyChar != '.')
				e.Handled = true;
            base.OnKeyPress(e);
        }

        private void MarkEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '-' && e.KeyChar != '.')
				e.Handled = true;
            base.OnKeyPress(e);
        }

        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
                e.Handled = true;
            base.OnKeyPress(e);
        }

        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
                e.Handled = true;
            base.OnKeyPress(e);
        }


		/// <summary>
		/// Reports bad text and refocuses but stores nothing. GetScaleBar parses the text again.
		/// </summary>
		private void textZeroPos_Leave(object sender, EventArgs e)
		{
			try
			{
				Convert.ToInt32(textZeroPos.Text);
			}
			catch(Exception)
			{
				MessageBox.Show("零点位置错误,请重新输入", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textZeroPos.Focus();
				return;
			}
		}

		private void textLevelFilled_Leave(object sender, EventArgs e)
		{
			try
			{
				Convert.ToInt32(textLevelFilled.Text);
			}
			catch (Exception)
			{
				MessageBox.Show("充填层数错误,请重新输入", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textLevelFilled.Focus();
				return;
			}
		}

		private void MarkBegin_Leave(object sender, EventArgs e)
		{
			double dBegin = 0;
			// The end is read from its box rather than the array, so the check uses the value on
			// screen.
			double dEnd = Convert.ToDouble(MarkEnd.Text.Trim());
			try
			{
				dBegin = Convert.ToDouble(MarkBegin.Text);
			}
			catch(Exception)
			{
				MessageBox.Show("刻划起点错误,请重新输入", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				MarkBegin.Text = Convert.ToString(m_dfBegin[CbbLevel.SelectedIndex]);
				MarkBegin.Focus();
				return;
			}

			// A start not below the end puts back the stored value.
			if (dBegin >= dEnd)
			{
				MarkBegin.Text = Convert.ToString(m_dfBegin[CbbLevel.SelectedIndex]);
				return;
			}
			else
			{
				// Only a valid start reaches the array. With the end at 70, entering 20 stores 20
				// for the selected level.
				m_dfBegin[CbbLevel.SelectedIndex] = dBegin;
			}
		}

		private void MarkEnd_Leave(object sender, EventArgs e)
		{
			double dBegin = Convert.ToDouble(MarkBegin.Text.Trim());
			double dEnd = 0;
			try
			{
				dEnd = Convert.ToDouble(MarkEnd.Text);
			}
			catch(Exception)
			{
				MessageBox.Show("刻划终点错误,请重新输入", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				MarkEnd.Text = Convert.ToString(m_dfEnd[CbbLevel.SelectedIndex]);
				MarkEnd.Focus();
				return;
			}

			// Equal values are rejected too: a begin of 10 and an end of 10 restores the stored
			// end.
			if (dBegin >= dEnd)
			{
				MarkEnd.Text = Convert.ToString(m_dfEnd[CbbLevel.SelectedIndex]);
				return;
			}
			else
			{
				m_dfEnd[CbbLevel.SelectedIndex] = dEnd;
			}
		}

		private void MarkDistance_Leave(object sender, EventArgs e)
		{
			try
			{
				// On failure the array keeps its previous value while the box still shows the bad
				// text.
				m_dfValue[CbbLevel.SelectedIndex] = Convert.ToDouble(MarkDistance.Text);
			}
			catch(Exception)
			{
				MessageBox.Show("间隔大小错误,请重新输入", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				MarkDistance.Focus();
			}
		}

		private void MarkHight_Leave(object sender, EventArgs e)
		{
			try
			{
				m_dfHeight[CbbLevel.SelectedIndex] = Convert.ToDouble(MarkHight.Text);
			}
			catch(Exception)
			{
				MessageBox.Show("刻划高度错误,请重新输入", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				MarkHight.Focus();
			}
		}

        /// <summary>
        /// Raised with null EventArgs after each edit.
        /// </summary>
        public event EventHandler PageChange;
		/// <summary>
		/// Does nothing when no handler is attached.
		/// </summary>
		private void SendPageChange()
		{
			if (PageChange != null)
			{
				PageChange(this, null);
			}
		}

		private void textZeroPos_TextChanged(object sender, EventArgs e)
		{
			SendPageChange();
		}

		private void textLevelFilled_TextChanged(object sender, EventArgs e)
		{
			SendPageChange();
		}

		private void MarkBegin_TextChanged(object sender, EventArgs e)
		{
			SendPageChange();
		}

		private void MarkDistance_TextChanged(object sender, EventArgs e)
		{
			SendPageChange();
		}

		private void MarkEnd_TextChanged(object sender, EventArgs e)
		{
			SendPageChange();
		}

		private void MarkHight_TextChanged(object sender, EventArgs e)
		{
			SendPageChange();
		}

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Writes to the slot of the level currently chosen in CbbLevel.
            m_bShowAZero[CbbLevel.SelectedIndex] = checkBox1.Checked;
            SendPageChange();
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            m_bShowBZero[CbbLevel.SelectedIndex] = checkBox2.Checked;
            SendPageChange();
        }
    }
}
