using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using dorviza.colorui;

namespace layout
{
	public partial class ColorForm
	{
		/// <summary>The folder that keeps the colour tray and the chosen image's path between runs.</summary>
		internal static string s_settingsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Layout");

		/// <summary>
		/// Every tab starts in line with the swatch, and the form follows the active colour panel
		/// of any screen from now on (and the one active already).
		/// </summary>
		public ColorForm()
		{
			InitializeComponent();
			m_defaultImage = imageTab_colorImagePanel.Image;
			SyncColor(colorPanel.ForeColor, kSync_All);
			ColorPanel.ActiveColorPanelChanged += new EventHandler(ColorPanel_ActiveColorPanelChanged);
			Disposed += delegate { ColorPanel.ActiveColorPanelChanged -= new EventHandler(ColorPanel_ActiveColorPanelChanged); };
			if (ColorPanel.ActiveColorPanel != null)
				AddFocusColorPanel(ColorPanel.ActiveColorPanel);
		}

		/// <summary>The focus moves to the newly active colour panel, or to none.</summary>
		private void ColorPanel_ActiveColorPanelChanged(object sender, EventArgs e)
		{
			if (m_focusColorPanelP == ColorPanel.ActiveColorPanel)
				return;
			if (m_focusColorPanelP != null)
				RemoveFocusColorPanel(m_focusColorPanelP);
			if (ColorPanel.ActiveColorPanel != null)
				AddFocusColorPanel(ColorPanel.ActiveColorPanel);
		}

		private string ColorTrayFile
		{
			get { return Path.Combine(s_settingsFolder, "ColorTray.txt"); }
		}

		private string ChooserImageFile
		{
			get { return Path.Combine(s_settingsFolder, "ColorImage.txt"); }
		}

		/// <summary>Shows the image last chosen, if its file is still there; else the default stays.</summary>
		private void DeferedLoadImageChooserImage()
		{
			m_imageChooserImageLoaded = true;
			if (File.Exists(ChooserImageFile))
			{
				string path = File.ReadAllText(ChooserImageFile);
				if (File.Exists(path))
					imageTab_colorImagePanel.Image = LoadImage(path);
			}
		}

		private static Image LoadImage(string path)
		{
			using (Image image = Image.FromFile(path))
				return new Bitmap(image);
		}

		/// <summary>The named colours of the system's colour table (not the user-interface colours).</summary>
		private void FillColorList()
		{
			foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
			{
				Color color = Color.FromKnownColor(known);
				if (!color.IsSystemColor)
					listTab_ColorList.Items.Add(new ColorListItem(color.Name, color));
			}
		}

		/// <summary>
		/// Fills the tray from its file: one line per cell, the colour's ARGB in hexadecimal, or
		/// empty for an empty cell.
		/// </summary>
		private void LoadColorTray()
		{
			m_colorTrayLoaded = true;
			if (!File.Exists(ColorTrayFile))
				return;
			string[] lines = File.ReadAllLines(ColorTrayFile);
			m_inLoadTray = true;
			for (int i = 0; i < lines.Length && i < colorTray1.CellCount; i++)
			{
				int argb;
				bool filled = int.TryParse(lines[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb);
				colorTray1.SetColor(i, filled ? Color.FromArgb(argb) : Color.Empty);
			}
			m_inLoadTray = false;
		}

		private void SaveColorTray()
		{
			string[] lines = new string[colorTray1.CellCount];
			for (int i = 0; i < lines.Length; i++)
			{
				Color color = colorTray1.GetColor(i);
				lines[i] = color.IsEmpty ? "" : color.ToArgb().ToString("X8");
			}
			Directory.CreateDirectory(s_settingsFolder);
			File.WriteAllLines(ColorTrayFile, lines);
		}

		/// <summary>The brightness slider runs from black to the colour given.</summary>
		private void SetWheelSlidersBackground(Color color)
		{
			this.wheelTab_brightSlider.MinColor = Color.Black;
			this.wheelTab_brightSlider.MaxColor = Color.FromArgb((int)byte.MaxValue, color);
		}

		/// <summary>
		/// Brings the parts named by the kSync_* flags in line with the colour: the swatch and the
		/// focused colour panel of another screen (kSync_Panel), and each tab's sliders and text
		/// boxes. It runs with the guard raised. A grey keeps the hue the wheel and the HSB tab
		/// show, and black their saturation too.
		/// </summary>
		private unsafe void SyncColor(Color color, uint syncFlags)
		{
			bool modifying = this.m_modifyingInternal;
			this.m_modifyingInternal = true;
			if ((syncFlags & kSync_Panel) != 0)
			{
				this.colorPanel.ForeColor = color;
				if (this.m_focusColorPanelP != null && this.m_focusColorPanelP != this.colorPanel)
					this.m_focusColorPanelP.ForeColor = color;
			}
			double h, s, v;
			Module1.RGBToHSV(color, &h, &s, &v);
			if ((syncFlags & kSync_Wheel) != 0)
			{
				double hue = s > 0.0 ? h : this.wheelTab_colorWheel.Hue;
				double saturation = v > 0.0 ? s : this.wheelTab_colorWheel.Saturation;
				this.wheelTab_colorWheel.Hue = hue;
				this.wheelTab_colorWheel.Saturation = saturation;
				this.wheelTab_colorWheel.Brightness = v;
				this.wheelTab_brightSlider.Value = this.BrightnessDoubleToDisplay(v);
				this.wheelTab_brightValueTextBox.Text = Convert.ToString(this.wheelTab_brightSlider.Value);
				this.wheelTab_alphaSlider.Value = this.AlphaByteToDisplay((int)color.A);
				this.wheelTab_AlphaValueTextBox.Text = Convert.ToString(this.wheelTab_alphaSlider.Value);
				this.SetWheelSlidersBackground(Module1.HSVToRGB(hue, saturation, 1.0, (int)byte.MaxValue));
				this.wheelTab_alphaSlider.MinColor = Color.FromArgb(0, color);
				this.wheelTab_alphaSlider.MaxColor = Color.FromArgb((int)byte.MaxValue, color);
			}
			if ((syncFlags & kSync_HSB) != 0)
			{
				double hue = s > 0.0 ? h : (double)this.hsbTab_hueSlider.Value;
				double saturation = v > 0.0 ? s : (double)this.hsbTab_saturationSlider.Value / (double)this.hsbTab_saturationSlider.Max;
				this.hsbTab_hueSlider.Value = (int)Math.Round(hue) % 360;
				this.hsbTab_HueTextBox.Text = Convert.ToString(this.hsbTab_hueSlider.Value);
				this.hsbTab_saturationSlider.Value = this.SaturationDoubleToDisplay(saturation);
				this.hsbTab_SaturationTextBox.Text = Convert.ToString(this.hsbTab_saturationSlider.Value);
				this.hsbTab_brightSlider.Value = this.BrightnessDoubleToDisplay(v);
				this.hsbTab_BrightnessTextBox.Text = Convert.ToString(this.hsbTab_brightSlider.Value);
				this.hsbTab_alphaSlider.Value = this.AlphaByteToDisplay((int)color.A);
				this.hsbTab_AlphaTextBox.Text = Convert.ToString(this.hsbTab_alphaSlider.Value);
				this.SetHSBSlidersBackground(color, hue, saturation, v);
			}
			if ((syncFlags & kSync_RGB) != 0)
			{
				this.SetRGBSlidersFromColor(color);
				this.SetRGBSlidersBackground(color);
			}
			if ((syncFlags & kSync_Image) != 0)
			{
				this.SetImageSlidersFromColor(color);
				this.SetImageSlidersBackground(color);
			}
			if ((syncFlags & kSync_List) != 0)
			{
				this.SetListSlidersFromColor(color);
				this.SetListSlidersBackground(color);
			}
			if ((syncFlags & kSync_Grays) != 0)
			{
				this.SetGraysSlidersFromColor(color);
				this.SetGraysSlidersBackground(color);
			}
			this.m_modifyingInternal = modifying;
		}

		/// <summary>
		/// The alpha boxes of all tabs share this handler: the box's slider takes the value, and the
		/// swatch keeps its RGB with the new alpha.
		/// </summary>
		private void alphaValueTextBox_Validated(object sender, EventArgs e)
		{
			this.m_modifyingInternal = true;
			int value = Convert.ToInt32(((TextBox)sender).Text);
			ColorSlider slider = sender == this.wheelTab_AlphaValueTextBox ? this.wheelTab_alphaSlider
				: sender == this.rgbTab_alphaTextBox ? this.rgbTab_alphaSlider
				: sender == this.hsbTab_AlphaTextBox ? this.hsbTab_alphaSlider
				: sender == this.graysTab_AlphaTextBox ? this.graysTab_AlphaSlider
				: sender == this.imageTab_alphaValueTextBox ? this.imageTab_alphaSlider
				: this.listTab_alphaSlider;
			slider.Value = value;
			this.SyncColor(Color.FromArgb(this.AlphaDisplayToByte(value), this.colorPanel.ForeColor), kSync_Panel);
			this.m_modifyingInternal = false;
		}

		/// <summary>Shows the image file chosen on the image tab and keeps its path for the next runs.</summary>
		private void chooseImageBtn_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Images|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff|All files|*.*";
				if (dialog.ShowDialog() != DialogResult.OK)
					return;
				this.imageTab_colorImagePanel.Image = LoadImage(dialog.FileName);
				this.m_imageChooserImageLoaded = true;
				Directory.CreateDirectory(s_settingsFolder);
				File.WriteAllText(this.ChooserImageFile, dialog.FileName);
			}
		}

		/// <summary>Back to the default image, also for the next runs.</summary>
		private void resetImageBtn_Click(object sender, EventArgs e)
		{
			this.imageTab_colorImagePanel.Image = this.m_defaultImage;
			File.Delete(this.ChooserImageFile);
		}
	}
}
