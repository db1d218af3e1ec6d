/*
 * Edits the major and minor tick settings of a map grid, which can be either a graticule or a
 * measured grid. The constructor copies the grid's symbols, per-side visibility flags, tick
 * lengths and subtick count into fields and controls. User edits change only that working copy,
 * and each edit raises PageChange. The grid itself changes only when GetMapGrid writes the copy
 * back, so the host must call it to commit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GeoStarCore;
using GeoStarDesktop6;
using GeoSystemSupport;
using DesktopHelp;

namespace Layout.FunctionControl
{
	public class FC_MapGridLine : UserControl
	{
		/// <summary>
		/// Set only when the grid passed in is an IGraticule. It is a typed view of the same object
		/// held in m_pMapGrid.
		/// </summary>
		private IGraticule m_pGraticule;

		private IMeasuredGrid m_pMeasureGrid;

		/// <summary>
		/// Decides which branch GetMapGrid takes. The graticule test comes first, so an object that
		/// implements both interfaces is treated as a graticule.
		/// </summary>
		private IMapGrid m_pMapGrid;

		/// <summary>
		/// Holds a clone of the grid's tick symbol, so symbol edits stay off the grid until
		/// GetMapGrid.
		/// </summary>
		private ILineSymbol m_pMajorSym;

		private ILineSymbol m_pMinorSym;

		/// <summary>
		/// The eight side flags are filled by the Query*Visibility calls at load time. After that,
		/// each one follows its checkbox.
		/// </summary>
		private bool m_bMajorTop;

		private bool m_bMajorBottom;

		private bool m_bMajorLeft;

		private bool m_bMajorRight;

		private bool m_bMinorTop;

		private bool m_bMinorBottom;

		private bool m_bMinorLeft;

		private bool m_bMinorRight;

		private EventHandler m_PageChange;

		private IContainer components;

		private GroupBox groupBox1;

		private Button BMajorSymbol;

		private Label label2;

		private Label label1;

		private NumericUpDown numericUpDown1;

		private CheckBox checkMajorRight;

		private CheckBox checkMajorLeft;

		private CheckBox checkMajorBottom;

		private CheckBox checkMajorTop;

		private GroupBox groupBox2;

		private NumericUpDown numericUpDown3;

		private Label label5;

		private Button BMinorSymbol;

		private Label label3;

		private Label label4;

		private NumericUpDown numericUpDown2;

		private CheckBox checkMinorRight;

		private CheckBox checkMinorLeft;

		private CheckBox checkMinorBottom;

		private CheckBox checkMinorTop;

		public event EventHandler PageChange
		{
			add
			{
				EventHandler eventHandler = this.m_PageChange;

				while (true)
				{
					EventHandler eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler2, value);

					// Lock-free subscribe: the combined delegate is stored only if no other thread
					// has replaced the field since it was read, and otherwise the loop retries
					// with the newer value.
					eventHandler = System.Threading.Interlocked.CompareExchange(ref this.m_PageChange, value2, eventHandler2);

					if (object.ReferenceEquals(eventHandler, eventHandler2))
					{
						break;
					}
				}
			}

			remove
			{
				EventHandler eventHandler = this.m_PageChange;

				while (true)
				{
					EventHandler value2 = (EventHandler)System.Delegate.Remove(eventHandler, value);

					eventHandler = System.Threading.Interlocked.CompareExchange(ref this.m_PageChange, value2, eventHandler);

					if (object.ReferenceEquals(eventHandler, value2))
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// InitializeComponent must run first, because the load methods write into controls it
		/// creates. If the grid is neither type, all fields stay null or false and GetMapGrid does
		/// nothing.
		/// </summary>
		public FC_MapGridLine(IMapGrid pMapGrid)
		{
			this.InitializeComponent();
			m_pMapGrid = pMapGrid;
			if (pMapGrid is IGraticule)
			{
				m_pGraticule = (pMapGrid as IGraticule);
				FormLoadGraticule();
			}
			else if (pMapGrid is IMeasuredGrid)
			{
				m_pMeasureGrid = (pMapGrid as IMeasuredGrid);
				FormLoadMeasureGrid();
			}

			this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 125));
		}

		/// <summary>
		/// Writes the working copy back to the grid that was passed to the constructor.
		/// </summary>
		public void GetMapGrid()
		{
			if (m_pMapGrid is IGraticule)
			{
				m_pGraticule.TickLineSymbol = m_pMajorSym;
				m_pGraticule.SubTickLineSymbol = m_pMinorSym;
				// The argument order is left, top, right, bottom. This matches the Query calls in
				// the load methods, not the top/bottom/left/right order of the checkboxes.
				m_pGraticule.SetTickVisibility(m_bMajorLeft, m_bMajorTop, m_bMajorRight, m_bMajorBottom);
				m_pGraticule.SetSubTickVisibility(m_bMinorLeft, m_bMinorTop, m_bMinorRight, m_bMinorBottom);
				m_pGraticule.TickLength = (double)numericUpDown1.Value;
				m_pGraticule.SubTickLength = (double)numericUpDown2.Value;
				// The decimal spinner value is cast to int, so any fraction is dropped. For
				// example, 3.7 becomes 3.
				m_pGraticule.SubTickCount = (int)numericUpDown3.Value;
			}
			else if (m_pMapGrid is IMeasuredGrid)
			{
				m_pMeasureGrid.TickLineSymbol = m_pMajorSym;
				m_pMeasureGrid.SubTickLineSymbol = m_pMinorSym;
				m_pMeasureGrid.SetTickVisibility(m_bMajorLeft, m_bMajorTop, m_bMajorRight, m_bMajorBottom);
				m_pMeasureGrid.SetSubTickVisibility(m_bMinorLeft, m_bMinorTop, m_bMinorRight, m_bMinorBottom);
				m_pMeasureGrid.TickLength = (double)numericUpDown1.Value;
				m_pMeasureGrid.SubTickLength = (double)numericUpDown2.Value;
				m_pMeasureGrid.SubTickCount = (int)numericUpDown3.Value;
			}
		}

		/// <summary>
		/// Each symbol is cast to IClone before the copy is made. If a grid's symbol were null or
		/// not cloneable, Clone would be called on null and throw.
		/// </summary>
		private void FormLoadGraticule()
		{
			m_pMajorSym = (((m_pGraticule.TickLineSymbol as ILineSymbol) as IClone).Clone() as ILineSymbol);
			m_pMinorSym = (((m_pGraticule.SubTickLineSymbol as ILineSymbol) as IClone).Clone() as ILineSymbol);
			// The fields are filled by ref before the checkboxes are set. The CheckedChanged
			// handlers then write back the same values they already hold.
			m_pGraticule.QueryTickVisibility(ref m_bMajorLeft, ref m_bMajorTop, ref m_bMajorRight, ref m_bMajorBottom);
			checkMajorTop.Checked = m_bMajorTop;
			checkMajorBottom.Checked = m_bMajorBottom;
			checkMajorLeft.Checked = m_bMajorLeft;
			checkMajorRight.Checked = m_bMajorRight;
			// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum,
			// which stay at the defaults 0 and 100 here. During construction no PageChange handler
			// is attached yet, so ValueChanged raises nothing.
			numericUpDown1.Value = (decimal)m_pGraticule.TickLength;
			m_pGraticule.QuerySubTickVisibility(ref m_bMinorLeft, ref m_bMinorTop, ref m_bMinorRight, ref m_bMinorBottom);
			checkMinorTop.Checked = m_bMinorTop;
			checkMinorBottom.Checked = m_bMinorBottom;
			checkMinorLeft.Checked = m_bMinorLeft;
			checkMinorRight.Checked = m_bMinorRight;
			numericUpDown2.Value = (decimal)m_pGraticule.SubTickLength;
			numericUpDown3.Value = m_pGraticule.SubTickCount;
		}

		private void FormLoadMeasureGrid()
		{
			m_pMajorSym = (((m_pMeasureGrid.TickLineSymbol as ILineSymbol) as IClone).Clone() as ILineSymbol);
			m_pMinorSym = (((m_pMeasureGrid.SubTickLineSymbol as ILineSymbol) as IClone).Clone() as ILineSymbol);
			m_pMeasureGrid.QueryTickVisibility(ref m_bMajorLeft, ref m_bMajorTop, ref m_bMajorRight, ref m_bMajorBottom);
			checkMajorTop.Checked = m_bMajorTop;
			checkMajorBottom.Checked = m_bMajorBottom;
			checkMajorLeft.Checked = m_bMajorLeft;
			checkMajorRight.Checked = m_bMajorRight;
			numericUpDown1.Value = (decimal)m_pMeasureGrid.TickLength;
			m_pMeasureGrid.QuerySubTickVisibility(ref m_bMinorLeft, ref m_bMinorTop, ref m_bMinorRight, ref m_bMinorBottom);
			checkMinorTop.Checked = m_bMinorTop;
			checkMinorBottom.Checked = m_bMinorBottom;
			checkMinorLeft.Checked = m_bMinorLeft;
			checkMinorRight.Checked = m_bMinorRight;
			numericUpDown2.Value = (decimal)m_pMeasureGrid.SubTickLength;
			numericUpDown3.Value = m_pMeasureGrid.SubTickCount;
		}

		private void BMajorSymbol_Click(object sender, EventArgs e)
		{
			IGeoSymbolSelect iGeoSymbolSelect = new GeoSymbolSelectClass();
			ISymbol symbol = null;
			// With no current symbol, the selector is restricted to line symbols. Otherwise the
			// current symbol is preloaded at index 0 for editing.
			if (m_pMajorSym == null)
			{
				iGeoSymbolSelect.SetSymbolType(geoSYMBOLTYPE.geoSYMBOLTYPE_LINE);
			}
			else
			{
				iGeoSymbolSelect.AddSymbol(m_pMajorSym as ISymbol);
			}
			bool bSelect = false;
			// bSelect is true only when the user confirms. On cancel, the stored symbol and the
			// page stay as they were.
			iGeoSymbolSelect.SelectSymbol(0, out bSelect);
			if (bSelect)
			{
				iGeoSymbolSelect.GetSymbolAt(0, out symbol);
				// The as-cast leaves m_pMajorSym null if the chosen symbol is not a line symbol.
				m_pMajorSym = (symbol as ILineSymbol);
				SendPageChange();
			}
		}

		/// <summary>
		/// Same flow as BMajorSymbol_Click, but for the subtick symbol.
		/// </summary>
		private void BMinorSymbol_Click(object sender, EventArgs e)
		{
			IGeoSymbolSelect iGeoSymbolSelect = new GeoSymbolSelectClass();
			ISymbol symbol = null;
			if (m_pMinorSym == null)
			{
				iGeoSymbolSelect.SetSymbolType(geoSYMBOLTYPE.geoSYMBOLTYPE_LINE);
			}
			else
			{
				iGeoSymbolSelect.AddSymbol(m_pMinorSym as ISymbol);
			}
			bool bSelect = false;
			iGeoSymbolSelect.SelectSymbol(0, out bSelect);
			if (bSelect)
			{
				iGeoSymbolSelect.GetSymbolAt(0, out symbol);
				m_pMinorSym = (symbol as ILineSymbol);
				SendPageChange();
			}
		}

		/// <summary>
		/// Each checkbox handler mirrors its control into the matching field and notifies the host,
		/// so the host can preview or mark the page changed.
		/// </summary>
		private void checkMajorTop_CheckedChanged(object sender, EventArgs e)
		{
			m_bMajorTop = checkMajorTop.Checked;
			SendPageChange();
		}

		private void checkMajorBottom_CheckedChanged(object sender, EventArgs e)
		{
			m_bMajorBottom = checkMajorBottom.Checked;
			SendPageChange();
		}

		private void checkMajorLeft_CheckedChanged(object sender, EventArgs e)
		{
			m_bMajorLeft = checkMajorLeft.Checked;
			SendPageChange();
		}

		private void checkMajorRight_CheckedChanged(object sender, EventArgs e)
		{
			m_bMajorRight = checkMajorRight.Checked;
			SendPageChange();
		}

		private void checkMinorTop_CheckedChanged(object sender, EventArgs e)
		{
			m_bMinorTop = checkMinorTop.Checked;
			SendPageChange();
		}

		private void checkMinorBottom_CheckedChanged(object sender, EventArgs e)
		{
			m_bMinorBottom = checkMinorBottom.Checked;
			SendPageChange();
		}

		private void checkMinorLeft_CheckedChanged(object sender, EventArgs e)
		{
			m_bMinorLeft = checkMinorLeft.Checked;
			SendPageChange();
		}

		private void checkMinorRight_CheckedChanged(object sender, EventArgs e)
		{
			m_bMinorRight = checkMinorRight.Checked;
			SendPageChange();
		}

		private void SendPageChange()
		{
			if (m_PageChange != null)
			{
				// Sends null as the event arguments. Subscribers get only the sender.
				m_PageChange(this, null);
			}
		}

		/// <summary>
		/// The spinner values are not cached in fields. GetMapGrid reads them straight from the
		/// controls.
		/// </summary>
		private void numericUpDown1_ValueChanged(object sender, EventArgs e)
		{
			SendPageChange();
		}

		private void numericUpDown2_ValueChanged(object sender, EventArgs e)
		{
			SendPageChange();
		}

		private void numericUpDown3_ValueChanged(object sender, EventArgs e)
		{
			SendPageChange();
		}

		/// <summary>
		/// Only components is disposed here. The child controls are released through base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds two group boxes, one for major ticks and one for minor ticks. Each has side
		/// checkboxes, a length spinner and a symbol button, and the minor group also has the
		/// subtick-count spinner.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.BMajorSymbol = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.checkMajorRight = new System.Windows.Forms.CheckBox();
			this.checkMajorLeft = new System.Windows.Forms.CheckBox();
			this.checkMajorBottom = new System.Windows.Forms.CheckBox();
			this.checkMajorTop = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.BMinorSymbol = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.checkMinorRight = new System.Windows.Forms.CheckBox();
			this.checkMinorLeft = new System.Windows.Forms.CheckBox();
			this.checkMinorBottom = new System.Windows.Forms.CheckBox();
			this.checkMinorTop = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.BMajorSymbol);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.numericUpDown1);
			this.groupBox1.Controls.Add(this.checkMajorRight);
			this.groupBox1.Controls.Add(this.checkMajorLeft);
			this.groupBox1.Controls.Add(this.checkMajorBottom);
			this.groupBox1.Controls.Add(this.checkMajorTop);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(390, 100);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "主分划线";
			// 
			// BMajorSymbol
			// 
			this.BMajorSymbol.Location = new System.Drawing.Point(281, 58);
			this.BMajorSymbol.Name = "BMajorSymbol";
			this.BMajorSymbol.Size = new System.Drawing.Size(70, 23);
			this.BMajorSymbol.TabIndex = 7;
			this.BMajorSymbol.Text = "符号";
			this.BMajorSymbol.UseVisualStyleBackColor = true;
			this.BMajorSymbol.Click += new System.EventHandler(this.BMajorSymbol_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(163, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(17, 12);
			this.label2.TabIndex = 6;
			this.label2.Text = "mm";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(39, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 12);
			this.label1.TabIndex = 5;
			this.label1.Text = "长度:";
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(89, 60);
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(59, 21);
			this.numericUpDown1.TabIndex = 4;
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			// 
			// checkMajorRight
			// 
			this.checkMajorRight.AutoSize = true;
			this.checkMajorRight.Location = new System.Drawing.Point(315, 27);
			this.checkMajorRight.Name = "checkMajorRight";
			this.checkMajorRight.Size = new System.Drawing.Size(36, 16);
			this.checkMajorRight.TabIndex = 3;
			this.checkMajorRight.Text = "右";
			this.checkMajorRight.UseVisualStyleBackColor = true;
			this.checkMajorRight.CheckedChanged += new System.EventHandler(this.checkMajorRight_CheckedChanged);
			// 
			// checkMajorLeft
			// 
			this.checkMajorLeft.AutoSize = true;
			this.checkMajorLeft.Location = new System.Drawing.Point(223, 27);
			this.checkMajorLeft.Name = "checkMajorLeft";
			this.checkMajorLeft.Size = new System.Drawing.Size(36, 16);
			this.checkMajorLeft.TabIndex = 2;
			this.checkMajorLeft.Text = "左";
			this.checkMajorLeft.UseVisualStyleBackColor = true;
			this.checkMajorLeft.CheckedChanged += new System.EventHandler(this.checkMajorLeft_CheckedChanged);
			// 
			// checkMajorBottom
			// 
			this.checkMajorBottom.AutoSize = true;
			this.checkMajorBottom.Location = new System.Drawing.Point(131, 27);
			this.checkMajorBottom.Name = "checkMajorBottom";
			this.checkMajorBottom.Size = new System.Drawing.Size(36, 16);
			this.checkMajorBottom.TabIndex = 1;
			this.checkMajorBottom.Text = "下";
			this.checkMajorBottom.UseVisualStyleBackColor = true;
			this.checkMajorBottom.CheckedChanged += new System.EventHandler(this.checkMajorBottom_CheckedChanged);
			// 
			// checkMajorTop
			// 
			this.checkMajorTop.AutoSize = true;
			this.checkMajorTop.Location = new System.Drawing.Point(39, 27);
			this.checkMajorTop.Name = "checkMajorTop";
			this.checkMajorTop.Size = new System.Drawing.Size(36, 16);
			this.checkMajorTop.TabIndex = 0;
			this.checkMajorTop.Text = "上";
			this.checkMajorTop.UseVisualStyleBackColor = true;
			this.checkMajorTop.CheckedChanged += new System.EventHandler(this.checkMajorTop_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.numericUpDown3);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.BMinorSymbol);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.numericUpDown2);
			this.groupBox2.Controls.Add(this.checkMinorRight);
			this.groupBox2.Controls.Add(this.checkMinorLeft);
			this.groupBox2.Controls.Add(this.checkMinorBottom);
			this.groupBox2.Controls.Add(this.checkMinorTop);
			this.groupBox2.Location = new System.Drawing.Point(3, 109);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(390, 143);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "次分化线";
			// 
			// numericUpDown3
			// 
			this.numericUpDown3.Location = new System.Drawing.Point(221, 98);
			this.numericUpDown3.Name = "numericUpDown3";
			this.numericUpDown3.Size = new System.Drawing.Size(130, 21);
			this.numericUpDown3.TabIndex = 17;
			this.numericUpDown3.ValueChanged += new System.EventHandler(this.numericUpDown3_ValueChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(39, 102);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(167, 12);
			this.label5.TabIndex = 16;
			this.label5.Text = "每个主分划线间次分划的个数:";
			// 
			// BMinorSymbol
			// 
			this.BMinorSymbol.Location = new System.Drawing.Point(281, 60);
			this.BMinorSymbol.Name = "BMinorSymbol";
			this.BMinorSymbol.Size = new System.Drawing.Size(70, 23);
			this.BMinorSymbol.TabIndex = 15;
			this.BMinorSymbol.Text = "符号";
			this.BMinorSymbol.UseVisualStyleBackColor = true;
			this.BMinorSymbol.Click += new System.EventHandler(this.BMinorSymbol_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(163, 73);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(17, 12);
			this.label3.TabIndex = 14;
			this.label3.Text = "mm";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(39, 65);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(35, 12);
			this.label4.TabIndex = 13;
			this.label4.Text = "长度:";
			// 
			// numericUpDown2
			// 
			this.numericUpDown2.Location = new System.Drawing.Point(89, 61);
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Size = new System.Drawing.Size(59, 21);
			this.numericUpDown2.TabIndex = 12;
			this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
			// 
			// checkMinorRight
			// 
			this.checkMinorRight.AutoSize = true;
			this.checkMinorRight.Location = new System.Drawing.Point(315, 24);
			this.checkMinorRight.Name = "checkMinorRight";
			this.checkMinorRight.Size = new System.Drawing.Size(36, 16);
			this.checkMinorRight.TabIndex = 11;
			this.checkMinorRight.Text = "右";
			this.checkMinorRight.UseVisualStyleBackColor = true;
			this.checkMinorRight.CheckedChanged += new System.EventHandler(this.checkMinorRight_CheckedChanged);
			// 
			// checkMinorLeft
			// 
			this.checkMinorLeft.AutoSize = true;
			this.checkMinorLeft.Location = new System.Drawing.Point(223, 24);
			this.checkMinorLeft.Name = "checkMinorLeft";
			this.checkMinorLeft.Size = new System.Drawing.Size(36, 16);
			this.checkMinorLeft.TabIndex = 10;
			this.checkMinorLeft.Text = "左";
			this.checkMinorLeft.UseVisualStyleBackColor = true;
			this.checkMinorLeft.CheckedChanged += new System.EventHandler(this.checkMinorLeft_CheckedChanged);
			// 
			// checkMinorBottom
			// 
			this.checkMinorBottom.AutoSize = true;
			this.checkMinorBottom.Location = new System.Drawing.Point(131, 24);
			this.checkMinorBottom.Name = "checkMinorBottom";
			this.checkMinorBottom.Size = new System.Drawing.Size(36, 16);
			this.checkMinorBottom.TabIndex = 9;
			this.checkMinorBottom.Text = "下";
			this.checkMinorBottom.UseVisualStyleBackColor = true;
			this.checkMinorBottom.CheckedChanged += new System.EventHandler(this.checkMinorBottom_CheckedChanged);
			// 
			// checkMinorTop
			// 
			this.checkMinorTop.AutoSize = true;
			this.checkMinorTop.Location = new System.Drawing.Point(39, 24);
			this.checkMinorTop.Name = "checkMinorTop";
			this.checkMinorTop.Size = new System.Drawing.Size(36, 16);
			this.checkMinorTop.TabIndex = 8;
			this.checkMinorTop.Text = "上";
			this.checkMinorTop.UseVisualStyleBackColor = true;
			this.checkMinorTop.CheckedChanged += new System.EventHandler(this.checkMinorTop_CheckedChanged);
			// 
			// FC_MapGridLine
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "FC_MapGridLine";
			this.Size = new System.Drawing.Size(396, 255);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
