using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace layout
{
	/// <summary>
	/// The document setup window: the content panels of the units, grid, rendering and groups
	/// forms, one at a time as picked in the list. Each pane changes the document at once.
	/// </summary>
	public unsafe partial class DocInfoForm : Form
	{
		/// <summary>The order of the entries in paneLB.</summary>
		public const int kUnitsPaneIndex = 0;
		public const int kGridPaneIndex = 1;
		public const int kRenderingPaneIndex = 2;
		public const int kGroupPaneIndex = 3;

		private ListBox paneLB;
		private Panel dialogPanel;
		private Button closeBtn;
		private Document* m_docP;
		private DocUnitsInfoForm m_unitsForm = new DocUnitsInfoForm();
		private GridForm m_gridForm = new GridForm();
		private RenderingInfoForm m_renderingForm = new RenderingInfoForm();
		private GroupForm m_groupForm = new GroupForm();

		public DocInfoForm(Document* docP, int startupPaneIndex)
		{
			m_docP = docP;
			InitializeComponent();
			Form[] panes = { m_unitsForm, m_gridForm, m_renderingForm, m_groupForm };
			Panel[] panels = { m_unitsForm.GetContentPanel(), m_gridForm.GetContentPanel(), m_renderingForm.GetContentPanel(), m_groupForm.GetContentPanel() };
			for (int i = 0; i < panes.Length; i++)
			{
				paneLB.Items.Add(panes[i].Text);
				panels[i].Visible = false;
				dialogPanel.Controls.Add(panels[i]);
				LoadPane(i);
			}
			paneLB.SelectedIndex = startupPaneIndex;
		}

		/// <summary>
		/// Shows the modeless window, owned by the main window, for the active document at the pane;
		/// one shown for another document is closed first. It closes with its document's window.
		/// </summary>
		public static void ShowForDocument(MainForm mainForm, int pane)
		{
			DocForm docForm = mainForm.GetActiveDocForm();
			DocInfoForm form = mainForm.OwnedForms.OfType<DocInfoForm>().FirstOrDefault();
			if (form != null && (docForm == null || form.m_docP != docForm.GetDocument()))
			{
				form.Close();
				form = null;
			}
			if (form == null && docForm != null)
			{
				form = new DocInfoForm(docForm.GetDocument(), pane);
				docForm.FormClosing += delegate { form.Close(); };
				form.Show(mainForm);
			}
			if (form != null)
			{
				form.paneLB.SelectedIndex = pane;
				form.Activate();
			}
		}

		/// <summary>Fills the pane with the document's current values.</summary>
		private void LoadPane(int pane)
		{
			switch (pane)
			{
				case kUnitsPaneIndex: m_unitsForm.SetDocument(m_docP); break;
				case kGridPaneIndex: m_gridForm.SetDocument(m_docP); break;
				case kRenderingPaneIndex: m_renderingForm.SetDocument(m_docP); break;
				case kGroupPaneIndex: m_groupForm.Update(); break;
			}
		}

		/// <summary>Shows the pane, filled anew: the units may have changed how the grid shows.</summary>
		public void ChangeSelectedPane(int selectedPane)
		{
			LoadPane(selectedPane);
			for (int i = 0; i < dialogPanel.Controls.Count; i++)
				dialogPanel.Controls[i].Visible = i == selectedPane;
		}

		private void InitializeComponent()
		{
			paneLB = new ListBox();
			dialogPanel = new Panel();
			closeBtn = new Button();
			paneLB.Bounds = new Rectangle(8, 8, 120, 372);
			paneLB.IntegralHeight = false;
			paneLB.SelectedIndexChanged += delegate { ChangeSelectedPane(paneLB.SelectedIndex); };
			dialogPanel.Bounds = new Rectangle(136, 0, 440, 380);
			closeBtn.Bounds = new Rectangle(480, 390, 88, 26);
			closeBtn.Text = Module1.Localize("Close");
			closeBtn.Click += delegate { Close(); };
			ClientSize = new Size(576, 424);
			Controls.AddRange(new Control[] { paneLB, dialogPanel, closeBtn });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = Module1.Localize("Document Setup");
			FormClosing += delegate { m_gridForm.DeactivateColorPanel(); };
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_unitsForm.Dispose();
				m_gridForm.Dispose();
				m_renderingForm.Dispose();
				m_groupForm.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
