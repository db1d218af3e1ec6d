/*
 * Find-and-replace dialog for a native document that it reaches through a raw pointer. The search
 * reruns when the context combo box selection changes, when any option check box is clicked, or
 * when Return is pressed in the search box; Return in the replace box acts as the replace button.
 * Before switching to another document or context, it calls ResetSearchResults. Closing the form,
 * including by Escape, tells the owning main form through EndFindTextForm.
 */
#pragma warning disable 1591

namespace layout
{
	using std;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	public partial class FindTextForm : Form
	{
		private MainForm main_form_;
		private unsafe Document* document_;
		private unsafe std.bii* data_;
		private ulong current_index_;
		private string search_string_;
		private Panel contentPanel;
		private TextBox searchText;
		private TextBox replaceText;
		private Label resultsText;
		private Label findInLabel;
		private ComboBox findContextComboBox;
		private CheckBox caseSensitiveCheckBox;
		private CheckBox matchWholeWordCheckBox;
		private CheckBox skipLockedEntitiesCheckBox;
		private Button replaceButton;
		private Button replaceAllButton;
		private Button previousButton;
		private Button nextButton;
		private Container components;
		/// <summary>
		/// Clock value taken at the last double-click in either text box; zero means none is
		/// pending.
		/// </summary>
		private uint double_click_time_;

		/// <summary>
		/// Resets the results before swapping the pointer, so no stale match index refers to the
		/// new document.
		/// </summary>
		public unsafe void UpdateDocument(Document* document)
		{
			this.ResetSearchResults();
			document_ = document;
		}

		public void SetFindContext(FindContext context)
		{
			this.ResetSearchResults();
			// The cast assumes FindContext values follow the three combo items in order; a changed
			// index raises SelectedIndexChanged, which reruns the search.
			this.findContextComboBox.SelectedIndex = (int)context;
			GC.KeepAlive(this);
		}

		private void DisposeManagedResources()
		{
			if (components != null) {
				components.Dispose();
			}
			// The disposing path releases unmanaged resources too, so both kinds are freed on an
			// explicit Dispose.
			DisposeUnmanagedResources();
		}

		private void DisposeUnmanagedResources()
		{
			ReleaseUnmanagedResources();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool CaseSensitive()
		{
			bool @checked = this.caseSensitiveCheckBox.Checked;
			GC.KeepAlive(this);
			return @checked;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool MatchWholeWord()
		{
			bool @checked = this.matchWholeWordCheckBox.Checked;
			GC.KeepAlive(this);
			return @checked;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool IgnoreLockedEntities()
		{
			bool @checked = this.skipLockedEntitiesCheckBox.Checked;
			GC.KeepAlive(this);
			return @checked;
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FindTextForm));
			contentPanel = new Panel();
			findContextComboBox = new ComboBox();
			findInLabel = new Label();
			searchText = new TextBox();
			replaceText = new TextBox();
			resultsText = new Label();
			replaceButton = new Button();
			replaceAllButton = new Button();
			previousButton = new Button();
			nextButton = new Button();
			caseSensitiveCheckBox = new CheckBox();
			matchWholeWordCheckBox = new CheckBox();
			skipLockedEntitiesCheckBox = new CheckBox();
			contentPanel.SuspendLayout();
			SuspendLayout();
			contentPanel.Controls.Add(skipLockedEntitiesCheckBox);
			contentPanel.Controls.Add(matchWholeWordCheckBox);
			contentPanel.Controls.Add(caseSensitiveCheckBox);
			contentPanel.Controls.Add(findContextComboBox);
			contentPanel.Controls.Add(findInLabel);
			contentPanel.Controls.Add(searchText);
			contentPanel.Controls.Add(replaceText);
			contentPanel.Controls.Add(resultsText);
			contentPanel.Controls.Add(replaceButton);
			contentPanel.Controls.Add(replaceAllButton);
			contentPanel.Controls.Add(previousButton);
			contentPanel.Controls.Add(nextButton);
			resources.ApplyResources(contentPanel, "contentPanel");
			contentPanel.Name = "contentPanel";
			findContextComboBox.FormattingEnabled = true;
			object[] items = new object[3]
			{
				resources.GetString("findContextComboBox.Items"),
				resources.GetString("findContextComboBox.Items1"),
				resources.GetString("findContextComboBox.Items2")
			};
			findContextComboBox.Items.AddRange(items);
			resources.ApplyResources(findContextComboBox, "findContextComboBox");
			findContextComboBox.Name = "findContextComboBox";
			findContextComboBox.SelectedIndexChanged += FindTextForm_Search;
			resources.ApplyResources(findInLabel, "findInLabel");
			findInLabel.Name = "findInLabel";
			resources.ApplyResources(searchText, "searchText");
			searchText.Name = "searchText";
			searchText.MouseClick += Text_MouseClick;
			searchText.KeyDown += SearchText_KeyDown;
			searchText.MouseDoubleClick += Text_MouseDoubleClick;
			resources.ApplyResources(replaceText, "replaceText");
			replaceText.Name = "replaceText";
			replaceText.MouseClick += Text_MouseClick;
			replaceText.KeyDown += ReplaceText_KeyDown;
			replaceText.MouseDoubleClick += Text_MouseDoubleClick;
			resources.ApplyResources(resultsText, "resultsText");
			resultsText.BackColor = SystemColors.Control;
			resultsText.Name = "resultsText";
			resources.ApplyResources(replaceButton, "replaceButton");
			replaceButton.Name = "replaceButton";
			replaceButton.Click += ReplaceButton_Click;
			resources.ApplyResources(replaceAllButton, "replaceAllButton");
			replaceAllButton.Name = "replaceAllButton";
			replaceAllButton.Click += ReplaceAllButton_Click;
			resources.ApplyResources(previousButton, "previousButton");
			previousButton.Name = "previousButton";
			previousButton.Click += PreviousButton_Click;
			resources.ApplyResources(nextButton, "nextButton");
			nextButton.Name = "nextButton";
			nextButton.Click += NextButton_Click;
			resources.ApplyResources(caseSensitiveCheckBox, "caseSensitiveCheckBox");
			caseSensitiveCheckBox.Name = "caseSensitiveCheckBox";
			caseSensitiveCheckBox.UseVisualStyleBackColor = true;
			caseSensitiveCheckBox.Click += FindTextForm_Search;
			resources.ApplyResources(matchWholeWordCheckBox, "matchWholeWordCheckBox");
			matchWholeWordCheckBox.Name = "matchWholeWordCheckBox";
			matchWholeWordCheckBox.UseVisualStyleBackColor = true;
			matchWholeWordCheckBox.Click += FindTextForm_Search;
			resources.ApplyResources(skipLockedEntitiesCheckBox, "skipLockedEntitiesCheckBox");
			skipLockedEntitiesCheckBox.Name = "skipLockedEntitiesCheckBox";
			skipLockedEntitiesCheckBox.UseVisualStyleBackColor = true;
			skipLockedEntitiesCheckBox.Click += FindTextForm_Search;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(contentPanel);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FindTextForm";
			ShowInTaskbar = false;
			FormClosing += FindTextForm_FormClosing;
			Load += FindTextForm_Load;
			contentPanel.ResumeLayout(false);
			contentPanel.PerformLayout();
			ResumeLayout(false);
		}

		private unsafe void FindTextForm_Load(object sender, EventArgs e)
		{
			// Uses icon resource 1 of the application instance as the window icon.
			Icon = Icon.FromHandle(new IntPtr((void*)Module1.LoadIconW(Module1.hAppInst, 1L)));
			GC.KeepAlive(this);
		}

		private void FindTextForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			main_form_.EndFindTextForm();
			GC.KeepAlive(this);
		}

		private void FindTextForm_Search(object sender, EventArgs e)
		{
			Search();
		}

		private void SearchText_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) {
				Search();
				e.Handled = true;
				// Suppressing the key press keeps Return from reaching the text box as input.
				e.SuppressKeyPress = true;
			}
			GC.KeepAlive(this);
		}

		private void ReplaceText_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) {
				ReplaceButton_Click(sender, e);
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
			GC.KeepAlive(this);
		}

		private void Text_MouseClick(object sender, MouseEventArgs e)
		{
			int now = Module1.clock();
			// A single click counts only if it follows a recorded double-click within the
			// Module1.DoubleClickTime interval; the unsigned cast makes a negative elapsed time compare as
			// huge, so no select-all then.
			if (double_click_time_ > 0 && (uint)(now - (int)double_click_time_) < Module1.DoubleClickTime) {
				(sender as TextBox).SelectAll();
			}
			// Cleared on every click, so only the first click after a double-click selects all.
			double_click_time_ = 0u;
		}

		private void Text_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			double_click_time_ = (uint)Module1.clock();
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Escape) {
				// Closing raises FormClosing, which notifies the main form.
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				try {
					DisposeManagedResources();
				} finally {
					base.Dispose(true);
				}
			} else {
				try {
					DisposeUnmanagedResources();
				} finally {
					base.Dispose(false);
				}
			}
		}
	}
}
