using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dorviza.colorui;
using layout;
using Xunit;

namespace LayoutApp.Tests
{
	/// <summary>
	/// The prompts and the welcome dialog from the commands that show them, the developer tools, and
	/// the plumbing they run through.
	/// </summary>
	public unsafe class PromptsTests : IDisposable
	{
		readonly MainForm m_mainForm = new MainForm();
		readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

		public PromptsTests()
		{
			m_mainForm.Show();
		}

		public void Dispose()
		{
			m_mainForm.Dispose();
			Directory.Delete(m_dir, true);
		}

		/// <summary>Acts on the first shown form of type T once the (modal) loop is idle.</summary>
		static void WhenShown<T>(Action<T> act) where T : Form
		{
			EventHandler idle = null;
			idle = delegate
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (form == null)
					return;
				Application.Idle -= idle;
				act(form);
			};
			Application.Idle += idle;
		}

		static void Click(Form form, string button)
		{
			Control control = form.Controls.Find(button, true)[0];
			if (control is Button)
				((Button)control).PerformClick();
			else
				((RadioButton)control).PerformClick();
		}

		/// <summary>Shows a prompt without a modal loop, clicks the button and returns the form.</summary>
		static T Answer<T>(string button) where T : Form, new()
		{
			T form = new T();
			form.Show();
			Click(form, button);
			return form;
		}

		string NewFile(string name)
		{
			string path = Path.Combine(m_dir, name);
			File.WriteAllText(path, "page Saved\n");
			return path;
		}

		DocumentModel ActiveModel()
		{
			return m_mainForm.GetActiveDocForm().GetDocument()->Model;
		}

		[Fact]
		public void RevertToSavedReopensTheFileOnlyWhenRevertIsChosen()
		{
			string path = NewFile("plan.layout");
			m_mainForm.OpenFile(path, null, 0);
			DocForm edited = m_mainForm.GetActiveDocForm();
			ActiveModel().Modified = true;

			WhenShown<PromptRevertForm>(f => Click(f, "cancelBtn"));
			m_mainForm.GetCommandItems()[ToolKey.kFileRevertToSaved].PerformClick();
			Assert.Same(edited, m_mainForm.GetActiveDocForm());

			WhenShown<PromptRevertForm>(f => Click(f, "revertBtn"));
			m_mainForm.RunCommand(ToolKey.kFileRevertToSaved);
			Assert.True(edited.IsDisposed);
			Assert.Equal(path, ActiveModel().Path);
			Assert.False(ActiveModel().Modified);
		}

		[Fact]
		public void RevertAsksNothingForADocumentNeverSaved()
		{
			DocForm untitled = m_mainForm.GetActiveDocForm();
			m_mainForm.RunCommand(ToolKey.kFileRevertToSaved);
			Assert.Empty(Application.OpenForms.OfType<PromptRevertForm>());
			Assert.Same(untitled, m_mainForm.GetActiveDocForm());
		}

		[Fact]
		public void CheckForUpdateAsksAndUpgradeOrSnoozeIsKept()
		{
			Module1.OfferedVersion = new Version(99, 0);
			try
			{
				string message = null;
				WhenShown<UpdateNotification>(f => { message = f.Controls.Find("messageLabel", true)[0].Text; f.AcceptButton.PerformClick(); });
				m_mainForm.RunCommand(ToolKey.kHelpCheckWebForUpdate);
				Assert.StartsWith("Version 99.0 is available.", message);
				Assert.Equal(new Version(99, 0), Module1.UpgradeVersion);

				WhenShown<UpdateNotification>(f => f.CancelButton.PerformClick());
				m_mainForm.RunCommand(ToolKey.kHelpCheckWebForUpdate);
				Assert.Equal(new Version(99, 0), Module1.SnoozedVersion);
			}
			finally
			{
				Module1.OfferedVersion = Module1.UpgradeVersion = Module1.SnoozedVersion = null;
			}
		}

		[Fact]
		public void WelcomeDialogOpensThePickedFileOrKeepsTheChosenAction()
		{
			string path = NewFile("picked.layout");
			WhenShown<PUWelcomeDialog>(f => dorviza.webengine.WebViewHost.Navigate(f.WebView(), "welcome:open?" + path));
			m_mainForm.GetCommandItems()[ToolKey.kHelpWelcomeDialog].PerformClick();
			Assert.Equal(path, ActiveModel().Path);

			PUWelcomeDialog dialog = null;
			WhenShown<PUWelcomeDialog>(f => { dialog = f; dorviza.webengine.WebViewHost.Navigate(f.WebView(), "welcome:template"); });
			WhenShown<OpenTemplateForm>(f => f.Close());
			m_mainForm.RunCommand(ToolKey.kHelpWelcomeDialog);
			Assert.Equal(Rensario.eWelcomeResult.NewFromTemplate, dialog.GetResultingAction());
			Assert.Equal(path, ActiveModel().Path);

			WhenShown<PUWelcomeDialog>(f => f.Close());
			m_mainForm.RunCommand(ToolKey.kHelpWelcomeDialog);
			Assert.Equal(Rensario.eWelcomeResult.None, dialog.GetResultingAction());
			Assert.True(dialog.MinimumSize.Width >= 660 && dialog.MinimumSize.Height >= 440);
			MainForm.DestroyWelcomeWindow();
			Assert.True(dialog.IsDisposed);
		}

		[Fact]
		public void WelcomeAtStartMakesNoSecondNewDocument()
		{
			int windows = m_mainForm.MdiChildren.Length;
			WhenShown<PUWelcomeDialog>(f => dorviza.webengine.WebViewHost.Navigate(f.WebView(), "welcome:new"));
			m_mainForm.ShowStartDialogs();
			Assert.Equal(windows, m_mainForm.MdiChildren.Length);
			MainForm.DestroyWelcomeWindow();
		}

		[Fact]
		public void OnlyWindowsOlderThanSevenIsWarnedOf()
		{
			Assert.False(OSVersionWarnForm.IsSupported(new OperatingSystem(PlatformID.Win32NT, new Version(5, 1))));
			Assert.False(OSVersionWarnForm.IsSupported(new OperatingSystem(PlatformID.Win32Windows, new Version(4, 10))));
			Assert.True(OSVersionWarnForm.IsSupported(new OperatingSystem(PlatformID.Win32NT, new Version(6, 1))));
			Assert.True(OSVersionWarnForm.IsSupported(new OperatingSystem(PlatformID.Unix, new Version(5, 4))));
		}

		[Fact]
		public void EachPromptAnswerGivesItsResult()
		{
			Assert.Equal(PromptLayerDeleteForm.kPromptLayer_Move, Answer<PromptLayerDeleteForm>("moveButton").GetResultCode());
			Assert.Equal(PromptLayerDeleteForm.kPromptLayer_Delete, Answer<PromptLayerDeleteForm>("deleteButton").GetResultCode());
			Assert.Equal(PromptLayerDeleteForm.kPromptLayer_Cancel, Answer<PromptLayerDeleteForm>("cancelButton").GetResultCode());
			Assert.Equal(ShareLayerForm.ResultCode_Current, Answer<ShareLayerForm>("applyBtn").GetResultCode());
			ShareLayerForm share = new ShareLayerForm();
			share.Show();
			Click(share, "mergeRadioBtn");
			Click(share, "applyBtn");
			Assert.Equal(ShareLayerForm.ResultCode_Merge, share.GetResultCode());
			Assert.Equal(ShareLayerForm.ResultCode_Cancel, Answer<ShareLayerForm>("cancelBtn").GetResultCode());
			Assert.Equal(PromptRevertForm.kPromptRevert_Cancel, Answer<PromptRevertForm>("cancelBtn").getResultCode());
			Assert.Equal(DialogResult.Yes, Answer<PromptUnlockGroupForm>("unlockBtn").DialogResult);
			Assert.Equal(DialogResult.No, Answer<PromptUnlockGroupForm>("ungroupBtn").DialogResult);
			Assert.Equal(DialogResult.OK, Answer<PromptMakeLayerVisibleForm>("okBtn").DialogResult);
			Assert.Equal(DialogResult.No, Answer<PromptMakeLayerVisibleForm>("cancelBtn").DialogResult);
			Assert.Equal(DialogResult.Cancel, Answer<DontShowAgainForm>("cancel_button_").DialogResult);

			PromptAutoTextDeleteForm autoText = new PromptAutoTextDeleteForm();
			autoText.SetTag("<PageNumber>");
			autoText.Show();
			Assert.True(autoText.ShouldConvert());
			RadioButton keep = (RadioButton)autoText.Controls.Find("dontConvertRadioButton", true)[0];
			Assert.Contains("<PageNumber>", keep.Text);
			keep.Checked = true;
			Assert.False(autoText.ShouldConvert());
			foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != m_mainForm && !(f is DocForm)).ToList())
				f.Dispose();
		}

		[Fact]
		public void FeatureSwitchesShowsAndOkConfirms()
		{
			using (FeatureSwitchesForm form = new FeatureSwitchesForm())
			{
				WhenShown<FeatureSwitchesForm>(f => Click(f, "okButton"));
				Assert.Equal(DialogResult.OK, form.ShowDialog());
			}
		}

		[Fact]
		public void LengthFormatterFormatsAndParsesInTheChosenUnits()
		{
			using (LengthFormatterForm form = new LengthFormatterForm())
			{
				form.Show();
				Control input = form.Controls.Find("InputNum", true)[0], text = form.Controls.Find("LengthString", true)[0];
				input.Text = "30.25";
				Click(form, "BFormat");
				Assert.Equal("2' 6 1/4\"", text.Text);
				text.Text = "1' 1/2\"";
				Click(form, "BParse");
				Assert.Equal(12.5, double.Parse(input.Text));

				Click(form, "RMMillimeter");
				Click(form, "RBDecimal");
				input.Text = "2";
				Click(form, "BFormat");
				Assert.Equal((50.8).ToString("F2") + " mm", text.Text);
				text.Text = "not a length";
				Click(form, "BParse");
				Assert.Equal("", input.Text);
			}
		}

		[Fact]
		public void ZipRoundTripRestoresAFolder()
		{
			string folder = Path.Combine(m_dir, "plans");
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			File.WriteAllText(Path.Combine(folder, "a.txt"), "first");
			File.WriteAllText(Path.Combine(folder, "sub", "b.txt"), "second");
			using (ZipFileForm form = new ZipFileForm())
			{
				string zip = form.Zip(folder);
				Assert.Equal(folder + ".zip", zip);
				Directory.Delete(folder, true);
				Assert.Equal(m_dir, form.UnZip(zip));
			}
			Assert.Equal("first", File.ReadAllText(Path.Combine(folder, "a.txt")));
			Assert.Equal("second", File.ReadAllText(Path.Combine(folder, "sub", "b.txt")));
		}

		/// <summary>Raises Application's modal event as a modal loop does (Mono's loop raises none).</summary>
		static void RaiseThreadModal(string name)
		{
			EventHandler handler = (EventHandler)typeof(Application).GetField(name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
			if (handler != null)
				handler(null, EventArgs.Empty);
		}

		[Fact]
		public void ModalWatcherFollowsModalLoopsUntilDisposed()
		{
			ModalWatcher watcher = new ModalWatcher();
			RaiseThreadModal("EnterThreadModal");
			Assert.True(watcher.IsInThreadModal());
			RaiseThreadModal("LeaveThreadModal");
			Assert.False(watcher.IsInThreadModal());
			watcher.Dispose();
			RaiseThreadModal("EnterThreadModal");
			Assert.False(watcher.IsInThreadModal());
		}

		[Fact]
		public void NotificationArgsFreesItsDictionaryCopy()
		{
			dorviza.Dictionary source = new dorviza.Dictionary();
			NotificationArgs args = new NotificationArgs((sbyte*)null, &source);
			Assert.True(args.dictionary_ != null);
			args.Dispose();
			Assert.True(args.dictionary_ == null);
		}

		static void Popup(ContextMenu menu)
		{
			typeof(ContextMenu).GetMethod("OnPopup", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(menu, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void PageContextMenuRunsItsCommandsAndShowsTheirState()
		{
			DocForm docForm = m_mainForm.GetActiveDocForm();
			ContextMenu menu = docForm.GetPageHost().ContextMenu;
			Func<string, MenuItem> item = text => menu.MenuItems.Cast<MenuItem>().Single(i => i.Text == text);
			Popup(menu);
			Assert.False(item("Revert To Saved").Enabled);
			Assert.False(item("Group Edit Hide Rest Of Document").Checked);

			ActiveModel().Path = NewFile("saved.layout");
			docForm.GetDocument()->GetPageInfo()->SetDimEnabled(true);
			Popup(menu);
			Assert.True(item("Revert To Saved").Enabled);
			Assert.True(item("Group Edit Hide Rest Of Document").Checked);
			item("Full Screen").PerformClick();
			Application.OpenForms.OfType<FullScreenForm>().Single().Close();
		}

		/// <summary>
		/// The toolbar's Default Inspector Tray popup gets the draw filter's border while the tray
		/// shows, and its tools show and hide the inspectors.
		/// </summary>
		[Fact]
		public void ToolbarMarksTheShownDefaultTrayAndTogglesInspectors()
		{
			ToolStripDropDownButton window = (ToolStripDropDownButton)m_mainForm.Controls.OfType<ToolStrip>().Single().Items[0];
			ToolStripMenuItem tray = (ToolStripMenuItem)window.DropDownItems[0];
			Func<bool> bordered = delegate
			{
				window.ShowDropDown();
				using (Bitmap shot = new Bitmap(window.DropDown.Width, window.DropDown.Height))
				{
					window.DropDown.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
					window.HideDropDown();
					return shot.GetPixel(tray.Bounds.Left, tray.Bounds.Top + tray.Height / 2).ToArgb() == SystemColors.ControlText.ToArgb();
				}
			};
			Assert.NotNull(m_mainForm.GetInspectorAnyTray("colors"));
			tray.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Colors").PerformClick();
			Assert.Null(m_mainForm.GetInspectorAnyTray("colors"));

			Assert.True(bordered());
			m_mainForm.RunCommand(ToolKey.kWindowDefaultInspectorTray);
			Assert.False(bordered());
		}

		[Fact]
		public void ColorDraggedOntoAColorPanelBecomesItsColor()
		{
			using (ColorForm form = new ColorForm())
			{
				ColorPanel panel = (ColorPanel)form.Controls.Find("colorPanel", true)[0];
				DragEventArgs over = new DragEventArgs(new ColorDrag(this, Color.Teal), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
				RaiseOn(panel, "OnDragEnter", over);
				Assert.Equal(DragDropEffects.Copy, over.Effect);
				RaiseOn(panel, "OnDragDrop", new DragEventArgs(new ColorDrag(this, Color.Teal), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
				Assert.Equal(Color.Teal.ToArgb(), panel.ForeColor.ToArgb());
			}
		}

		static void RaiseOn(Control control, string method, EventArgs e)
		{
			typeof(Control).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { e });
		}

		[Fact]
		public void BitmapsFromHandlesKeepTheirPixels()
		{
			using (Bitmap source = new Bitmap(3, 2, PixelFormat.Format32bppArgb))
			{
				source.SetPixel(1, 1, Color.FromArgb(255, 10, 20, 30));
				using (Bitmap loaded = BitmapUtils.LoadHbitmapAndFixPixelFormat(source.GetHbitmap()))
					Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), loaded.GetPixel(1, 1).ToArgb());
			}
			Assert.Null(BitmapUtils.LoadHbitmapAndFixPixelFormat(IntPtr.Zero));
			Assert.True(BitmapUtils.GetUIScaleForWinForms() > 0);
		}
	}
}
