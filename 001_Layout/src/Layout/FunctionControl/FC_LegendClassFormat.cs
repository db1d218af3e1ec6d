/*
 * A WinForms user control that edits the format shared by all items of a legend held by a map
 * surround frame element. The constructor reads the first legend item, and the first legend class
 * inside it, to fill the check boxes, patch size boxes and arrangement list, and it keeps cloned
 * text symbols in fields. Where there is no item or no format, fixed defaults are used instead.
 * Each edit, including a symbol picked through the font buttons, only changes these fields or
 * controls and raises PageChange. Nothing reaches the legend until GetLegendClassFormatInfo copies
 * the values onto every legend item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GeoStarDesktop6;
using GeoStarCore;
using GeoSystemSupport;

namespace Layout.FunctionControl
{
    public class FC_LegendClassFormat : UserControl
    {
        #region members

        /// <summary>
        /// Held as a clone of the first item's layer-name symbol, so editing it in the picker
        /// leaves the legend alone until the values are applied.
        /// </summary>
        ITextSymbol m_pLayerNameSym = null;   // 图层名称符号
        ITextSymbol m_pHeadingSym = null;     // 标题符号
        ITextSymbol m_pLabelSym = null;       // 标注符号
        ITextSymbol m_pDescriptionSym = null; // 说明符号
        /// <summary>
        /// Used only in the constructor to choose the combo index; GetLegendClassFormatInfo reads
        /// the combo box, not this field.
        /// </summary>
        geoLEGENDCLASS_ARRANGEMENT m_eArrange = geoLEGENDCLASS_ARRANGEMENT.geoLEGENDCLASS_ARRANGEMENT_PATCH_LABEL_DESCRIPTION;   // 图例子项排列方式
        /// <summary>
        /// Must be an IMapSurroundFrame whose MapSurround is an IGeoLegend; otherwise the as-casts
        /// give null and the next member access throws.
        /// </summary>
        IElement m_Ele=null;
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.CheckBox chkShowDescription;
        public System.Windows.Forms.CheckBox chkShowLabel;
        public System.Windows.Forms.CheckBox chkShowHeading;
        public System.Windows.Forms.CheckBox chkShowLayerName;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cmbClassArrange;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtPatchWidth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button cmdDesSym;
        private System.Windows.Forms.Button cmdLabelSym;
        private System.Windows.Forms.Button cmdHeadingSym;
        private System.Windows.Forms.Button cmdLayerNameSym;
        public System.Windows.Forms.TextBox txtPatchHeight;
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// Raised with null EventArgs on every edit. It has no subscriber while the constructor
        /// runs, so setting the controls' initial values does not raise it to anyone.
        /// </summary>
        public event EventHandler PageChange;
        public FC_LegendClassFormat(IElement pEle)
        {
            InitializeComponent();
            m_Ele = pEle;

            // The item order must match the arrangement enum, because the combo index is always
            // the enum value minus one (see below and GetLegendClassFormatInfo).
            cmbClassArrange.Items.Add("图块-标注-说明");
            cmbClassArrange.Items.Add("图块-说明-标注");
            cmbClassArrange.Items.Add("标注-图块-说明");
            cmbClassArrange.Items.Add("标注-说明-图块");
            cmbClassArrange.Items.Add("说明-图块-标注");
            cmbClassArrange.Items.Add("说明-标注-图块");

            IMapSurroundFrame pMapFrame = pEle as IMapSurroundFrame;
            IGeoLegend pLegend = pMapFrame.MapSurround as IGeoLegend;

            // Only the first legend item is read, on the assumption that all items share one
            // format; the write-back makes them share it.
            int count = pLegend.ItemCount;
            if (count > 0)
            {
                IGeoLegendItem pLegendItem = pLegend.get_LegendItem(0); //获取图例中的图例项
                if (pLegendItem != null)
                {
                    //图例项标签格式
                    IGeoLegendClassFormat pGeoLegendClassFormat = pLegendItem.LegendClassFormat;              
                    //取一个图例子项
                    IGeoLegendClass pGeoLegendClass = null;
                    // Skips container elements that are not legend classes; if none is found,
                    // pGeoLegendClass stays null and the label and description flags fall back to
                    // the defaults below.
                    for (int i = 0; i < pLegendItem.LegendElementContainer.GetCount(); i++)
                    {
                        pGeoLegendClass = pLegendItem.LegendElementContainer.get_Element(i) as IGeoLegendClass;
                        if (pGeoLegendClass != null)
                            break;
                    }
                    chkShowLayerName.Checked = pLegendItem.ShowLayername;
                    chkShowHeading.Checked = pLegendItem.ShowHeading;
                    // Cloned so that picker edits change a private copy, not the item's own
                    // symbol.
                    m_pLayerNameSym = (pLegendItem.LayernameSymbol as IClone).Clone() as ITextSymbol;
                    m_pHeadingSym = (pLegendItem.HeadingSymbol as IClone).Clone() as ITextSymbol;


                    if (pGeoLegendClassFormat != null)
                    {
                        m_eArrange = pGeoLegendClassFormat.Arrangement; // 图例子项排列方式
                        m_pLabelSym = (pGeoLegendClassFormat.LabelSymbol as IClone).Clone() as ITextSymbol;   // 图例子项标签符号
                        m_pDescriptionSym = (pGeoLegendClassFormat.DescriptionSymbol as IClone).Clone() as ITextSymbol;   // 图例子项描述符号
                        txtPatchHeight.Text = pGeoLegendClassFormat.PatchHeight.ToString();        //图例子项图块高度（毫米）
                        txtPatchWidth.Text = pGeoLegendClassFormat.PatchWidth.ToString(); //图例子项图块宽度（毫米）
                    }
                    else
                    {
                        // Default patch of 8.0 mm wide by 4.0 mm high, the same as in the other
                        // two fallback branches.
                        m_eArrange = geoLEGENDCLASS_ARRANGEMENT.geoLEGENDCLASS_ARRANGEMENT_PATCH_LABEL_DESCRIPTION;
                        m_pLabelSym = new TextSymbol();
                        m_pDescriptionSym = new TextSymbol();
                        txtPatchHeight.Text = "4.0";
                        txtPatchWidth.Text = "8.0";
                    }

                    if (pGeoLegendClass != null)
                    {
                        chkShowLabel.Checked = pGeoLegendClass.ShowLabel;
                        chkShowDescription.Checked = pGeoLegendClass.ShowDescription;
                    }
                    else
                    {
                        chkShowLabel.Checked = true;
                        chkShowDescription.Checked = false;
                    }
                }
                else
                {
                    chkShowLayerName.Checked = false;
                    chkShowHeading.Checked = false;

                    m_pLayerNameSym = new TextSymbol();
                    m_pHeadingSym = new TextSymbol();

                    m_eArrange = geoLEGENDCLASS_ARRANGEMENT.geoLEGENDCLASS_ARRANGEMENT_PATCH_LABEL_DESCRIPTION;
                    m_pLabelSym = new TextSymbol();
                    m_pDescriptionSym = new TextSymbol();

                    txtPatchHeight.Text = "4.0";
                    txtPatchWidth.Text = "8.0";

                    chkShowLabel.Checked = true;
                    chkShowDescription.Checked = false;
                }
            }//end if (count > 0)
            else
            {
                //没有图例项
                chkShowLayerName.Checked = false;
                chkShowHeading.Checked = false;

                m_pLayerNameSym = new TextSymbol();
                m_pHeadingSym = new TextSymbol();

                m_eArrange = geoLEGENDCLASS_ARRANGEMENT.geoLEGENDCLASS_ARRANGEMENT_PATCH_LABEL_DESCRIPTION;
                m_pLabelSym = new TextSymbol();
                m_pDescriptionSym = new TextSymbol();

                txtPatchHeight.Text = "4.0";
                txtPatchWidth.Text = "8.0";

                chkShowLabel.Checked = true;
                chkShowDescription.Checked = false;
            }

            // An arrangement value of 3, for example, selects index 2, the third entry in the list
            // above.
            cmbClassArrange.SelectedIndex = (int)m_eArrange - 1;
            // Set explicitly because CheckedChanged does not fire when a check box keeps its
            // default unchecked state, so the handlers alone would leave these buttons enabled.
            cmdLayerNameSym.Enabled = chkShowLayerName.Checked;
            cmdHeadingSym.Enabled = chkShowHeading.Checked;
            cmdLabelSym.Enabled = chkShowLabel.Checked;
            cmdDesSym.Enabled = chkShowDescription.Checked;
            this.Controls.Add(new DesktopHelp.CCHMHelpControl(CLayout.m_Help, 118));
        }
        public void GetLegendClassFormatInfo()
        {
            try
            {
                IMapSurroundFrame pMapFrame = m_Ele as IMapSurroundFrame;
                IGeoLegend pLegend = pMapFrame.MapSurround as IGeoLegend;

                if (Convert.ToDouble(txtPatchWidth.Text) > 1000)
                {
                    txtPatchWidth.Text = "999";
                }
                if (Convert.ToDouble(txtPatchHeight.Text) > 1000)
                {
                    txtPatchHeight.Text = "999";
                }

                for (int j = 0; j < pLegend.ItemCount; j++)
                {
                    IGeoLegendItem pLegendItem = pLegend.get_LegendItem(j);
                    pLegendItem.ShowHeading = chkShowHeading.Checked;
                    pLegendItem.ShowLayername = chkShowLayerName.Checked;

                    //除图例名称、标题外,各图例项格式一致
                    pLegendItem.LayernameSymbol = (m_pLayerNameSym as IClone).Clone() as ITextSymbol;
                    // The clone is needed because each item's text is replaced with its own
                    // layer's name; a shared symbol would end up with the last layer's name on
                    // every item.
                    pLegendItem.LayernameSymbol.Text = pLegendItem.Layer.Name;
                    pLegendItem.HeadingSymbol = (m_pHeadingSym as IClone).Clone() as ITextSymbol;
                    pLegendItem.HeadingSymbol.Text = pLegendItem.Layer.Name;

                    IGeoLegendClassFormat pGeoLegendClassFormat = pLegendItem.LegendClassFormat;
                    if (pGeoLegendClassFormat != null)
                    {
                        pGeoLegendClassFormat.LabelSymbol = m_pLabelSym; // 图例子项标签符号
                        pGeoLegendClassFormat.DescriptionSymbol = m_pDescriptionSym;    // 图例子项描述符号
                        // The inverse of the constructor's mapping: index 0 becomes enum value 1.
                        pGeoLegendClassFormat.Arrangement = (geoLEGENDCLASS_ARRANGEMENT)(cmbClassArrange.SelectedIndex + 1);      // 图例子项排列方式
                        pGeoLegendClassFormat.PatchWidth = Convert.ToDouble(txtPatchWidth.Text); //图例子项图块宽度（毫米）
                        pGeoLegendClassFormat.PatchHeight = Convert.ToDouble(txtPatchHeight.Text);        //图例子项图块高度（毫米）

                        // Items whose LegendClassFormat is null are skipped, so their arrangement,
                        // patch size and label symbols stay as they were.
                        pLegendItem.LegendClassFormat = (pGeoLegendClassFormat as GeoLegendClassFormat);
                    }

                    //设置是否显示标注及说明
                    for (int i = 0; i < pLegendItem.LegendElementContainer.GetCount(); i++)
                    {
                        IGeoLegendElement pElement = pLegendItem.LegendElementContainer.get_Element(i);
                        IGeoLegendClass pGeoLegendClass = pElement as IGeoLegendClass;
                        if (pGeoLegendClass != null)
                        {
                            pGeoLegendClass.ShowDescription = chkShowDescription.Checked;
                            pGeoLegendClass.ShowLabel = chkShowLabel.Checked;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so items updated before the failure keep
                // their new values.
                CLayout.m_Help.Log(ex);
            }
        }

        #region 【↓  事件相应  ↓】
        /// <summary>
        /// All four check box handlers enable their font button only while the matching text is
        /// shown, then raise PageChange.
        /// </summary>
        private void chkShowLayerName_CheckedChanged(object sender, EventArgs e)
        {
            cmdLayerNameSym.Enabled = chkShowLayerName.Checked;
            SendPageChange();
        }//end function

        private void chkShowHeading_CheckedChanged(object sender, EventArgs e)
        {
            cmdHeadingSym.Enabled = chkShowHeading.Checked;
            SendPageChange();
        }//end function

        private void chkShowLabel_CheckedChanged(object sender, EventArgs e)
        {
            cmdLabelSym.Enabled = chkShowLabel.Checked;
            SendPageChange();
        }//end function

        private void chkShowDescription_CheckedChanged(object sender, EventArgs e)
        {
            cmdDesSym.Enabled = chkShowDescription.Checked;
            SendPageChange();
        }//end function

        private void cmdLayerNameSym_Click(object sender, EventArgs e)
        {
            GeoSymbolSelect pGeoSymbolSelect = new GeoSymbolSelect();

            // The held symbol can be null only if the picker earlier returned a symbol that is not
            // an ITextSymbol; after that, this button does nothing.
            if (m_pLayerNameSym == null)
                return;

            pGeoSymbolSelect.AddSymbol(m_pLayerNameSym as ISymbol);//设置symbolbox
            bool b;
            // The held symbol is replaced, and PageChange raised, only when b comes back true.
            pGeoSymbolSelect.SelectSymbol(0, out b);
            if (b == true)
            {
                ISymbol pSymbol;
                pGeoSymbolSelect.GetSymbolAt(0, out pSymbol);
                m_pLayerNameSym = pSymbol as ITextSymbol;
                SendPageChange();
            }
        }//end function

        /// <summary>
        /// Same picker flow as the layer-name button, applied to the heading symbol.
        /// </summary>
        private void cmdHeadingSym_Click(object sender, EventArgs e)
        {
            GeoSymbolSelect pGeoSymbolSelect = new GeoSymbolSelect();

            if (m_pHeadingSym == null)
                return;

            pGeoSymbolSelect.AddSymbol(m_pHeadingSym as ISymbol);//设置symbolbox
            bool b;
            pGeoSymbolSelect.SelectSymbol(0, out b);
            if (b == true)
            {
                ISymbol pSymbol;
                pGeoSymbolSelect.GetSymbolAt(0, out pSymbol);
                m_pHeadingSym = pSymbol as ITextSymbol;
                SendPageChange();
            }
        }//end function

        /// <summary>
        /// Same picker flow, applied to the legend-class label symbol.
        /// </summary>
        private void cmdLabelSym_Click(object sender, EventArgs e)
        {
            GeoSymbolSelect pGeoSymbolSelect = new GeoSymbolSelect();

            if (m_pLabelSym == null)
                return;

            pGeoSymbolSelect.AddSymbol(m_pLabelSym as ISymbol);//设置symbolbox
            bool b;
            pGeoSymbolSelect.SelectSymbol(0, out b);
            if (b == true)
            {
                ISymbol pSymbol;
                pGeoSymbolSelect.GetSymbolAt(0, out pSymbol);
                m_pLabelSym = pSymbol as ITextSymbol;
                SendPageChange();
            }
        }//end function

        /// <summary>
        /// Same picker flow, applied to the legend-class description symbol.
        /// </summary>
        private void cmdDesSym_Click(object sender, EventArgs e)
        {
            GeoSymbolSelect pGeoSymbolSelect = new GeoSymbolSelect();

            if (m_pDescriptionSym == null)
                return;

            pGeoSymbolSelect.AddSymbol(m_pDescriptionSym as ISymbol);//设置symbolbox
            bool b;
            pGeoSymbolSelect.SelectSymbol(0, out b);
            if (b == true)
            {
                ISymbol pSymbol;
                pGeoSymbolSelect.GetSymbolAt(0, out pSymbol);
                m_pDescriptionSym = pSymbol as ITextSymbol;
                SendPageChange();
            }
        }//end function
        #endregion

        #region 【↓  其它函数  ↓】
        /// <summary>
        /// The single point through which every edit notifies the owner; the null check lets the
        /// control work with no subscriber.
        /// </summary>
        private void SendPageChange()
        {
            if (PageChange != null)
                PageChange(this, null);
        }
        #endregion

        /// <summary>
        /// The arrangement is not stored here; the combo index is read directly when the values are
        /// applied.
        /// </summary>
        private void cmbClassArrange_SelectedIndexChanged(object sender, EventArgs e)
        {
            SendPageChange();
        }

        /// <summary>
        /// Raised on every keystroke, including intermediate text that would not yet parse.
        /// </summary>
        private void txtPatchWidth_TextChanged(object sender, EventArgs e)
        {
            SendPageChange();
        }

        private void txtPatchHeight_TextChanged(object sender, EventArgs e)
        {
            SendPageChange();
        }

        /// <summary>
        /// Lets through digits, backspace (char 8) and '.', and marks any other typed key as
        /// handled so it never reaches the box. Repeated dots and pasted text still get in, so
        /// parsing can fail later.
        /// </summary>
        private void txtPatchWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != (char)8 && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Same key filter as the width box.
        /// </summary>
        private void txtPatchHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != (char)8 && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer container, then lets the base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their handlers; the constructor calls it first because it
        /// fills these controls straight afterwards. groupBox2 and groupBox3 are 1-pixel-high dark
        /// bars that serve only as separator lines.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPatchHeight = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPatchWidth = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdDesSym = new System.Windows.Forms.Button();
            this.cmdLabelSym = new System.Windows.Forms.Button();
            this.cmdHeadingSym = new System.Windows.Forms.Button();
            this.cmdLayerNameSym = new System.Windows.Forms.Button();
            this.cmbClassArrange = new System.Windows.Forms.ComboBox();
            this.chkShowDescription = new System.Windows.Forms.CheckBox();
            this.chkShowLabel = new System.Windows.Forms.CheckBox();
            this.chkShowHeading = new System.Windows.Forms.CheckBox();
            this.chkShowLayerName = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPatchHeight);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtPatchWidth);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmdDesSym);
            this.groupBox1.Controls.Add(this.cmdLabelSym);
            this.groupBox1.Controls.Add(this.cmdHeadingSym);
            this.groupBox1.Controls.Add(this.cmdLayerNameSym);
            this.groupBox1.Controls.Add(this.cmbClassArrange);
            this.groupBox1.Controls.Add(this.chkShowDescription);
            this.groupBox1.Controls.Add(this.chkShowLabel);
            this.groupBox1.Controls.Add(this.chkShowHeading);
            this.groupBox1.Controls.Add(this.chkShowLayerName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(390, 239);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "图例项样式";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // txtPatchHeight
            // 
            this.txtPatchHeight.Location = new System.Drawing.Point(277, 204);
            this.txtPatchHeight.Name = "txtPatchHeight";
            this.txtPatchHeight.Size = new System.Drawing.Size(72, 21);
            this.txtPatchHeight.TabIndex = 17;
            this.txtPatchHeight.TextChanged += new System.EventHandler(this.txtPatchHeight_TextChanged);
            this.txtPatchHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPatchHeight_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(364, 208);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 16;
            this.label5.Text = "mm";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(203, 208);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 15;
            this.label4.Text = "图块高度:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(171, 208);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "mm";
            // 
            // txtPatchWidth
            // 
            this.txtPatchWidth.Location = new System.Drawing.Point(84, 204);
            this.txtPatchWidth.Name = "txtPatchWidth";
            this.txtPatchWidth.Size = new System.Drawing.Size(72, 21);
            this.txtPatchWidth.TabIndex = 13;
            this.txtPatchWidth.TextChanged += new System.EventHandler(this.txtPatchWidth_TextChanged);
            this.txtPatchWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPatchWidth_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 208);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "图块宽度:";
            // 
            // cmdDesSym
            // 
            this.cmdDesSym.Location = new System.Drawing.Point(232, 158);
            this.cmdDesSym.Name = "cmdDesSym";
            this.cmdDesSym.Size = new System.Drawing.Size(70, 23);
            this.cmdDesSym.TabIndex = 11;
            this.cmdDesSym.Text = "字体...";
            this.cmdDesSym.UseVisualStyleBackColor = true;
            this.cmdDesSym.Click += new System.EventHandler(this.cmdDesSym_Click);
            // 
            // cmdLabelSym
            // 
            this.cmdLabelSym.Location = new System.Drawing.Point(50, 158);
            this.cmdLabelSym.Name = "cmdLabelSym";
            this.cmdLabelSym.Size = new System.Drawing.Size(70, 23);
            this.cmdLabelSym.TabIndex = 10;
            this.cmdLabelSym.Text = "字体...";
            this.cmdLabelSym.UseVisualStyleBackColor = true;
            this.cmdLabelSym.Click += new System.EventHandler(this.cmdLabelSym_Click);
            // 
            // cmdHeadingSym
            // 
            this.cmdHeadingSym.Location = new System.Drawing.Point(232, 94);
            this.cmdHeadingSym.Name = "cmdHeadingSym";
            this.cmdHeadingSym.Size = new System.Drawing.Size(70, 23);
            this.cmdHeadingSym.TabIndex = 9;
            this.cmdHeadingSym.Text = "字体...";
            this.cmdHeadingSym.UseVisualStyleBackColor = true;
            this.cmdHeadingSym.Click += new System.EventHandler(this.cmdHeadingSym_Click);
            // 
            // cmdLayerNameSym
            // 
            this.cmdLayerNameSym.Location = new System.Drawing.Point(50, 94);
            this.cmdLayerNameSym.Name = "cmdLayerNameSym";
            this.cmdLayerNameSym.Size = new System.Drawing.Size(70, 23);
            this.cmdLayerNameSym.TabIndex = 8;
            this.cmdLayerNameSym.Text = "字体...";
            this.cmdLayerNameSym.UseVisualStyleBackColor = true;
            this.cmdLayerNameSym.Click += new System.EventHandler(this.cmdLayerNameSym_Click);
            // 
            // cmbClassArrange
            // 
            this.cmbClassArrange.FormattingEnabled = true;
            this.cmbClassArrange.Location = new System.Drawing.Point(153, 24);
            this.cmbClassArrange.Name = "cmbClassArrange";
            this.cmbClassArrange.Size = new System.Drawing.Size(158, 20);
            this.cmbClassArrange.TabIndex = 7;
            this.cmbClassArrange.SelectedIndexChanged += new System.EventHandler(this.cmbClassArrange_SelectedIndexChanged);
            // 
            // chkShowDescription
            // 
            this.chkShowDescription.AutoSize = true;
            this.chkShowDescription.Location = new System.Drawing.Point(232, 132);
            this.chkShowDescription.Name = "chkShowDescription";
            this.chkShowDescription.Size = new System.Drawing.Size(120, 16);
            this.chkShowDescription.TabIndex = 6;
            this.chkShowDescription.Text = "显示图例子项说明";
            this.chkShowDescription.UseVisualStyleBackColor = true;
            this.chkShowDescription.CheckedChanged += new System.EventHandler(this.chkShowDescription_CheckedChanged);
            // 
            // chkShowLabel
            // 
            this.chkShowLabel.AutoSize = true;
            this.chkShowLabel.Location = new System.Drawing.Point(50, 132);
            this.chkShowLabel.Name = "chkShowLabel";
            this.chkShowLabel.Size = new System.Drawing.Size(120, 16);
            this.chkShowLabel.TabIndex = 5;
            this.chkShowLabel.Text = "显示图例子项标注";
            this.chkShowLabel.UseVisualStyleBackColor = true;
            this.chkShowLabel.CheckedChanged += new System.EventHandler(this.chkShowLabel_CheckedChanged);
            // 
            // chkShowHeading
            // 
            this.chkShowHeading.AutoSize = true;
            this.chkShowHeading.Location = new System.Drawing.Point(232, 68);
            this.chkShowHeading.Name = "chkShowHeading";
            this.chkShowHeading.Size = new System.Drawing.Size(108, 16);
            this.chkShowHeading.TabIndex = 4;
            this.chkShowHeading.Text = "显示图例项标题";
            this.chkShowHeading.UseVisualStyleBackColor = true;
            this.chkShowHeading.CheckedChanged += new System.EventHandler(this.chkShowHeading_CheckedChanged);
            // 
            // chkShowLayerName
            // 
            this.chkShowLayerName.AutoSize = true;
            this.chkShowLayerName.Location = new System.Drawing.Point(50, 68);
            this.chkShowLayerName.Name = "chkShowLayerName";
            this.chkShowLayerName.Size = new System.Drawing.Size(84, 16);
            this.chkShowLayerName.TabIndex = 3;
            this.chkShowLayerName.Text = "显示图层名";
            this.chkShowLayerName.UseVisualStyleBackColor = true;
            this.chkShowLayerName.CheckedChanged += new System.EventHandler(this.chkShowLayerName_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(79, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "排列方式:";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox3.Location = new System.Drawing.Point(15, 189);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(380, 1);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "groupBox3";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Location = new System.Drawing.Point(6, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(380, 1);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // FC_LegendClassFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "FC_LegendClassFormat";
            this.Size = new System.Drawing.Size(396, 255);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }//end class
}//end namespace
