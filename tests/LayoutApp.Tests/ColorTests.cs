using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dorviza.colorui;
using layout;
using Xunit;
using static LayoutApp.Tests.Harness;

namespace LayoutApp.Tests
{
	/// <summary>
	/// The colour inspector as the main window shows it in its inspector tray, worked through its
	/// controls with simulated mouse and keyboard input.
	/// </summary>
	public class ColorTests : IDisposable
	{
		private readonly string m_folder = Path.Combine(Path.GetTempPath(), "ColorTests" + Guid.NewGuid().ToString("N"));
		private MainForm m_mainForm;
		private Control m_inspector;

		public ColorTests()
		{
			ColorForm.s_settingsFolder = m_folder;
			m_inspector = OpenInspector();
		}

		public void Dispose()
		{
			CloseInspector();
			if (Directory.Exists(m_folder))
				Directory.Delete(m_folder, true);
		}

		/// <summary>A new main window (a new run, as far as the inspector goes) and its colour inspector.</summary>
		private Control OpenInspector()
		{
			m_mainForm = new MainForm();
			m_mainForm.Show();
			if (m_mainForm.GetInspectorAnyTray("colors") == null)
				WindowMenuItem(m_mainForm, "colors").PerformClick();
			m_mainForm.GetInspectorAnyTray("colors").IsMinimized = false;
			Application.DoEvents();
			return m_mainForm.GetInspectorAnyTray("colors").panBody;
		}

		private void CloseInspector()
		{
			ColorForm colorForm = (ColorForm)InspectorForm(m_mainForm, "colors");
			m_mainForm.Close();
			m_mainForm.Dispose();
			colorForm.Dispose();
		}

		private T Find<T>(string name) where T : Control
		{
			return (T)m_inspector.Controls.Find(name, true).Single();
		}

		private Color Swatch
		{
			get { return Color.FromArgb(Find<ColorPanel>("colorPanel").ForeColor.ToArgb()); }
		}

		/// <summary>A left click at the point of the control.</summary>
		private static void Click(Control control, int x, int y)
		{
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
			Call(control, "OnMouseDown", e);
			Call(control, "OnMouseUp", e);
		}

		/// <summary>Paints the control off screen, raising its Paint event.</summary>
		private static void Paint(Control control)
		{
			using (Bitmap bitmap = new Bitmap(Math.Max(1, control.Width), Math.Max(1, control.Height)))
			using (Graphics g = Graphics.FromImage(bitmap))
				Call(control, "OnPaint", new PaintEventArgs(g, control.ClientRectangle));
		}

		/// <summary>Focus leaves the text box: it is validated.</summary>
		private static void Leave(TextBox textBox)
		{
			CancelEventArgs cancel = new CancelEventArgs();
			Call(textBox, "OnValidating", cancel);
			if (!cancel.Cancel)
				Call(textBox, "OnValidated", EventArgs.Empty);
		}

		private void SelectTab(string name)
		{
			TabControl tabs = Find<TabControl>("tabCtrl");
			tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Name == name);
		}

		private string[] Texts(params string[] names)
		{
			return names.Select(n => Find<TextBox>(n).Text).ToArray();
		}

		private string MakeImage(Color color)
		{
			Directory.CreateDirectory(m_folder);
			string path = Path.Combine(m_folder, "image.png");
			using (Bitmap bitmap = new Bitmap(40, 40))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
					g.Clear(color);
				bitmap.Save(path);
			}
			return path;
		}

		/// <summary>
		/// The rim of the wheel at the right is pure red; the brightness slider's middle is 50 %,
		/// which truncates to 127; the alpha slider's middle is 50 %, which rounds to 128.
		/// </summary>
		[Fact]
		public void WheelBrightnessAndAlphaSetTheColor()
		{
			ColorWheel wheel = Find<ColorWheel>("wheelTab_colorWheel");
			Click(wheel, wheel.Width - 1, wheel.Height / 2);
			Assert.Equal(Color.FromArgb(255, 255, 0, 0), Swatch);

			ColorSlider bright = Find<ColorSlider>("wheelTab_brightSlider");
			Click(bright, bright.Width / 2, bright.Height / 2);
			Assert.Equal("50", Find<TextBox>("wheelTab_brightValueTextBox").Text);
			Assert.Equal(Color.FromArgb(255, 127, 0, 0), Swatch);

			ColorSlider alpha = Find<ColorSlider>("wheelTab_alphaSlider");
			Click(alpha, alpha.Width / 2, alpha.Height / 2);
			Assert.Equal("50", Find<TextBox>("wheelTab_AlphaValueTextBox").Text);
			Assert.Equal(Color.FromArgb(128, 127, 0, 0), Swatch);
		}

		[Fact]
		public void RgbTextBoxesAndSlidersSetTheColor()
		{
			SelectTab("rgbTabPage");
			Find<TextBox>("rgbTab_redTextBox").Text = "10";
			Assert.Equal(Color.FromArgb(255, 10, 255, 255), Swatch);

			Click(Find<ColorSlider>("rgbTab_greenSlider"), 0, 5);
			Assert.Equal(Color.FromArgb(255, 10, 0, 255), Swatch);
			Assert.Equal(new[] { "10", "0", "255" }, Texts("rgbTab_redTextBox", "rgbTab_greenTextBox", "rgbTab_blueTextBox"));
		}

		/// <summary>
		/// Live typing takes only whole numbers in range; leaving the box puts the maximum in place
		/// of text that does not parse and clamps numbers out of range.
		/// </summary>
		[Fact]
		public void InvalidTextIsRefusedAndClampedOnLeaving()
		{
			SelectTab("rgbTabPage");
			TextBox red = Find<TextBox>("rgbTab_redTextBox");
			red.Text = "0";
			red.Text = "abc";
			Assert.Equal(Color.FromArgb(255, 0, 255, 255), Swatch);
			Leave(red);
			Assert.Equal("255", red.Text);
			Assert.Equal(Color.FromArgb(255, 255, 255, 255), Swatch);

			SelectTab("hsbTabPage");
			TextBox hue = Find<TextBox>("hsbTab_HueTextBox");
			hue.Text = "0";
			Find<TextBox>("hsbTab_SaturationTextBox").Text = "100";
			hue.Text = "360";
			Assert.Equal(Color.FromArgb(255, 255, 0, 0), Swatch);
			Leave(hue);
			Assert.Equal("359", hue.Text);
			Assert.Equal(359, Find<ColorSlider>("hsbTab_hueSlider").Value);
		}

		/// <summary>Each tab shows the colour the other set; HSB → RGB → HSB comes back the same.</summary>
		[Fact]
		public void RgbAndHsbRoundTrip()
		{
			SelectTab("rgbTabPage");
			Find<TextBox>("rgbTab_redTextBox").Text = "200";
			Find<TextBox>("rgbTab_greenTextBox").Text = "100";
			Find<TextBox>("rgbTab_blueTextBox").Text = "50";
			SelectTab("hsbTabPage");
			Assert.Equal(new[] { "20", "75", "78" }, Texts("hsbTab_HueTextBox", "hsbTab_SaturationTextBox", "hsbTab_BrightnessTextBox"));

			Find<TextBox>("hsbTab_HueTextBox").Text = "200";
			SelectTab("rgbTabPage");
			Assert.Equal(new[] { "49", "149", "198" }, Texts("rgbTab_redTextBox", "rgbTab_greenTextBox", "rgbTab_blueTextBox"));
			SelectTab("hsbTabPage");
			Assert.Equal(new[] { "200", "75", "78" }, Texts("hsbTab_HueTextBox", "hsbTab_SaturationTextBox", "hsbTab_BrightnessTextBox"));
		}

		/// <summary>A grey level from the box; black keeps the hue and saturation the wheel had.</summary>
		[Fact]
		public void GrayBoxSetsAGray()
		{
			SelectTab("rgbTabPage");
			Find<TextBox>("rgbTab_greenTextBox").Text = "0";
			SelectTab("graysTabPage");
			Find<TextBox>("graysTab_GrayTextBox").Text = "64";
			Assert.Equal(Color.FromArgb(255, 64, 64, 64), Swatch);

			Find<TextBox>("graysTab_GrayTextBox").Text = "0";
			SelectTab("wheelTabPage");
			ColorWheel wheel = Find<ColorWheel>("wheelTab_colorWheel");
			Assert.Equal(0.0, wheel.Brightness);
			Assert.Equal(300.0, wheel.Hue, 3);
			Assert.Equal(1.0, wheel.Saturation, 3);
		}

		/// <summary>
		/// The image chosen gives the colour under the mouse and is shown again in the next run;
		/// after Reset the default is.
		/// </summary>
		[Fact]
		public void ChosenImageGivesItsColorsAndIsKeptUntilReset()
		{
			Color chosen = Color.FromArgb(255, 0, 0, 200);
			Image defaultImage = Find<ColorImagePanel>("imageTab_colorImagePanel").Image;
			SelectTab("imageTabPage");
			PickFile(MakeImage(chosen));
			Find<Button>("chooseImageBtn").PerformClick();
			ColorImagePanel image = Find<ColorImagePanel>("imageTab_colorImagePanel");
			Click(image, image.Width / 2, image.Height / 2);
			Assert.Equal(chosen, Swatch);
			CloseInspector();

			m_inspector = OpenInspector();
			image = Find<ColorImagePanel>("imageTab_colorImagePanel");
			Paint(image);
			Assert.Equal(chosen.ToArgb(), ((Bitmap)image.Image).GetPixel(0, 0).ToArgb());
			SelectTab("imageTabPage");
			Find<Button>("resetImageBtn").PerformClick();
			CloseInspector();

			m_inspector = OpenInspector();
			image = Find<ColorImagePanel>("imageTab_colorImagePanel");
			Paint(image);
			Assert.Equal(defaultImage.Size, image.Image.Size);
			Assert.NotEqual(chosen.ToArgb(), ((Bitmap)image.Image).GetPixel(0, 0).ToArgb());
		}

		[Fact]
		public void NamedListSetsTheColor()
		{
			SelectTab("listTabPage");
			Paint(Find<Panel>("listContentPanel"));
			ListBox list = Find<ListBox>("listTab_ColorList");
			list.SelectedItem = list.Items.Cast<ColorListItem>().Single(i => i.ToString() == "Orange");
			Assert.Equal(Color.FromArgb(255, 255, 165, 0), Swatch);
		}

		/// <summary>The dropper takes the screen colour under the pointer where it is released, opaque.</summary>
		[Fact]
		public void DropperPicksTheScreenColor()
		{
			using (Form target = new Form())
			{
				target.StartPosition = FormStartPosition.Manual;
				// the bottom-right corner of the screen
				target.Location = new Point(1180, 940);
				target.Size = new Size(90, 70);
				target.BackColor = Color.FromArgb(30, 160, 90);
				target.Show();
				for (int i = 0; i < 20; i++)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(50);
				}
				ColorDropper dropper = Find<ColorDropper>("colorDropper1");
				Call(dropper, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				// released with the pointer over the target (Mono's release event does not say where)
				Cursor.Position = target.PointToScreen(new Point(20, 20));
				Call(dropper, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				Assert.Equal(Color.FromArgb(255, 30, 160, 90), Swatch);
			}
		}

		/// <summary>
		/// The swatch dropped on the tray fills the cell under the mouse; a click on it gives the
		/// colour back; the tray comes back in the next run.
		/// </summary>
		[Fact]
		public void TrayKeepsAColorAndGivesItBack()
		{
			Color color = Color.FromArgb(200, 10, 20, 30);
			ColorPanel swatch = Find<ColorPanel>("colorPanel");
			swatch.ForeColor = color;
			ColorTray tray = Find<ColorTray>("colorTray1");
			Paint(tray);
			Point cell = tray.PointToScreen(new Point(tray.Width / 2, tray.Height * 3 / 4));
			Call(tray, "OnDragDrop", new DragEventArgs(new ColorDrag(swatch, color), 0, cell.X, cell.Y, DragDropEffects.Copy, DragDropEffects.Copy));
			swatch.ForeColor = Color.White;
			Click(tray, tray.Width / 2, tray.Height * 3 / 4);
			Assert.Equal(color, Swatch);
			CloseInspector();

			m_inspector = OpenInspector();
			tray = Find<ColorTray>("colorTray1");
			Paint(tray);
			Assert.Equal(new[] { color }, Enumerable.Range(0, tray.CellCount).Select(tray.GetColor).Where(c => !c.IsEmpty));
		}

		/// <summary>
		/// A click activates the grid's colour well of Document Setup, which stays open beside the
		/// main window: the inspector shows its colour, and from then on the colour picked goes to
		/// the document's grid, which the page is drawn with.
		/// </summary>
		[Fact]
		public unsafe void ActiveColorPanelOfAnotherScreenTakesTheColor()
		{
			m_mainForm.RunCommand(ToolKey.kFileDocumentSetup);
			using (DocInfoForm setup = m_mainForm.OwnedForms.OfType<DocInfoForm>().Single())
			{
				setup.ChangeSelectedPane(DocInfoForm.kGridPaneIndex);
				((CheckBox)setup.Controls.Find("showgridCB", true).Single()).Checked = true;
				ColorPanel major = (ColorPanel)setup.Controls.Find("majorColorPanel", true).Single();
				Click(major, 2, 2);
				Assert.Same(major, ColorPanel.ActiveColorPanel);
				Assert.Equal(major.ForeColor, Swatch);

				SelectTab("rgbTabPage");
				Find<TextBox>("rgbTab_greenTextBox").Text = "128";
				Color picked = Color.FromArgb(255, 160, 128, 255);
				Assert.Equal(picked, major.ForeColor);
				Assert.Equal(picked, m_mainForm.GetActiveDocForm().GetDocument()->Model.Grid.MajorColor);
				Control page = m_mainForm.GetActiveDocForm().GetPageHost().Controls[0];
				using (Bitmap shot = new Bitmap(page.Width, page.Height))
				{
					page.DrawToBitmap(shot, page.ClientRectangle);
					Assert.Contains(picked.ToArgb(), Enumerable.Range(0, shot.Width).Select(x => shot.GetPixel(x, shot.Height / 2).ToArgb()));
				}

				Click(major, 2, 2);
				Assert.Null(ColorPanel.ActiveColorPanel);
				Find<TextBox>("rgbTab_greenTextBox").Text = "0";
				Assert.Equal(picked, major.ForeColor);
			}
		}
	}
}
