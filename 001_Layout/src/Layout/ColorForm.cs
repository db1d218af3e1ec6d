/*
 * Runs a tabbed colour picker that keeps one current colour, shown in colorPanel, consistent
 * across wheel, RGB, HSB, grays, image and named-list tabs, a colour tray and a screen dropper.
 * Each input handler builds a Color from its own controls and calls SyncColor with a bit mask of
 * kSync flags, usually leaving out the view that raised the change. m_modifyingInternal is the
 * shared flag that stops the echo: while a handler pushes a colour out, the ColorChange and
 * TextChanged handlers that check it do nothing. Alpha appears as a 0–100 percentage in the UI but
 * as 0–255 inside Color. A second ColorPanel can be attached with AddFocusColorPanel and detached
 * with RemoveFocusColorPanel.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using dorviza.colorui;

namespace layout
{
	public partial class ColorForm : Form, IInspectorForm
	{
		/// <summary>
		/// Returns the panel that holds the tab control, preview panel, tray and dropper, so a host
		/// can take over the form's content; subclasses may return a different panel.
		/// </summary>
		public virtual Panel GetContentPanel()
		{
			return this.contentPanel;
		}

		/// <summary>
		/// Does nothing here; subclasses can override it to react when the host shows, hides or
		/// minimises the form.
		/// </summary>
		public virtual void OnVisibilityChanged(bool visible, bool minimized)
		{
		}

		/// <summary>
		/// Scales the owner-drawn list's rows along with the rest of the form. DrawItem draws each
		/// swatch as a square whose side is the row height, so the swatch size follows this value.
		/// </summary>
		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			base.ScaleControl(factor, specified);
			// Rounds up so rows never end up shorter than the scaled height; for example, an
			// ItemHeight of 15 with a factor of 1.5 gives 22.5, which becomes 23.
			this.listTab_ColorList.ItemHeight = (int)Math.Ceiling((double)factor.Height * (double)this.listTab_ColorList.ItemHeight);
		}

		/// <summary>
		/// Makes panelP the one external panel whose colour changes drive every tab. panelP must
		/// not be null, because its ForeColor is read straight away.
		/// </summary>
		public void AddFocusColorPanel(ColorPanel panelP)
		{
			if (this.m_focusColorPanelP != null)
			{
				// Detaches the previous focus panel first, so at most one panel feeds this form.
				// Passing the same panel twice still leaves a single subscription.
				this.m_focusColorPanelP.ColorChange -= new EventHandler(this.activeColorPanel_ColorChange);
			}
			this.m_focusColorPanelP = panelP;
			// The guard covers the initial sync of all views from the new panel's colour. The
			// handler is attached only after the sync, so any change that sync raises on the panel
			// is not handled a second time.
			this.m_modifyingInternal = true;
			this.SyncColor(this.m_focusColorPanelP.ForeColor, ColorForm.kSync_All);
			this.m_modifyingInternal = false;
			this.m_focusColorPanelP.ColorChange += new EventHandler(this.activeColorPanel_ColorChange);
		}

		/// <summary>
		/// Detaches panelP only if it is the current focus panel. A deactivate from any other panel
		/// is a no-op and leaves the current link in place.
		/// </summary>
		public void RemoveFocusColorPanel(ColorPanel panelP)
		{
			ColorPanel focusPanel = this.m_focusColorPanelP;
			if (focusPanel != null && focusPanel == panelP)
			{
				focusPanel.ColorChange -= new EventHandler(this.activeColorPanel_ColorChange);
				this.m_focusColorPanelP = null;
			}
		}

		private void ColorForm_Closing(object sender, CancelEventArgs e)
		{
		}

		/// <summary>
		/// Refreshes only the newly selected tab from the preview colour, using that tab's single
		/// kSync flag. Each of the six pages added in InitializeComponent has a branch here.
		/// </summary>
		private void tabCtrl_SelectedIndexChanged(object sender, EventArgs e)
		{
			Color color = this.colorPanel.ForeColor;
			if (this.tabCtrl.SelectedTab == this.wheelTabPage)
			{
				this.SyncColor(color, ColorForm.kSync_Wheel);
			}
			else
			{
				if (this.tabCtrl.SelectedTab == this.hsbTabPage)
				{
					this.SyncColor(color, ColorForm.kSync_HSB);
				}
				else
				{
					if (this.tabCtrl.SelectedTab == this.rgbTabPage)
					{
						this.SyncColor(color, ColorForm.kSync_RGB);
					}
					else
					{
						if (this.tabCtrl.SelectedTab == this.imageTabPage)
						{
							this.SyncColor(color, ColorForm.kSync_Image);
						}
						else
						{
							if (this.tabCtrl.SelectedTab == this.listTabPage)
							{
								this.SyncColor(color, ColorForm.kSync_List);
							}
							else
							{
								if (this.tabCtrl.SelectedTab == this.graysTabPage)
								{
									this.SyncColor(color, ColorForm.kSync_Grays);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Reacts when the preview panel changes on its own, such as a drop or an edit in the
		/// panel. It pushes the colour to every tab but not back to the panel.
		/// </summary>
		private void colorPanel_ColorChange(object sender, EventArgs e)
		{
			// Handlers that write to the panel set m_modifyingInternal first, so a ColorChange
			// caused by their own SyncColor call is ignored here instead of resetting all tabs.
			if (!this.m_modifyingInternal)
			{
				this.m_modifyingInternal = true;
				this.SyncColor(this.colorPanel.ForeColor, ColorForm.kSync_Wheel | ColorForm.kSync_HSB | ColorForm.kSync_RGB | ColorForm.kSync_Grays | ColorForm.kSync_List | ColorForm.kSync_Image);
				this.m_modifyingInternal = false;
			}
		}

		/// <summary>
		/// Fires for whichever panel was attached by AddFocusColorPanel. It reads the static
		/// ColorPanel.ActiveColorPanel rather than sender, and does nothing when that is null.
		/// </summary>
		private void activeColorPanel_ColorChange(object sender, EventArgs e)
		{
			if (!this.m_modifyingInternal)
			{
				this.m_modifyingInternal = true;
				if (ColorPanel.ActiveColorPanel != null)
				{
					// kSync_Panel is included here because the source is a different panel, so the
					// form's own preview must also follow.
					this.SyncColor(ColorPanel.ActiveColorPanel.ForeColor, ColorForm.kSync_Panel | ColorForm.kSync_Wheel | ColorForm.kSync_HSB | ColorForm.kSync_RGB | ColorForm.kSync_Grays | ColorForm.kSync_List | ColorForm.kSync_Image);
				}
				this.m_modifyingInternal = false;
			}
		}

		/// <summary>
		/// Makes the form's own preview the focus panel, so its changes also reach
		/// activeColorPanel_ColorChange as well as colorPanel_ColorChange.
		/// </summary>
		private void colorPanel_Activated(object sender, EventArgs e)
		{
			this.AddFocusColorPanel(this.colorPanel);
		}

		private void colorPanel_Deactivated(object sender, EventArgs e)
		{
			this.RemoveFocusColorPanel(this.colorPanel);
		}

		/// <summary>
		/// Builds the colour from the wheel's hue, saturation and brightness plus the wheel tab's
		/// alpha slider (0–100 converted to 0–255), then updates only the preview panel.
		/// </summary>
		private void wheelTab_colorWheel_ColorChange(object sender, EventArgs e)
		{
			this.m_modifyingInternal = true;
			int alpha = this.AlphaDisplayToByte(this.wheelTab_alphaSlider.Value);
			double brightness = this.wheelTab_colorWheel.Brightness;
			double saturation = this.wheelTab_colorWheel.Saturation;
			double hue = this.wheelTab_colorWheel.Hue;
			Color color = Module1.HSVToRGB(hue, saturation, brightness, alpha);
			this.SyncColor(color, ColorForm.kSync_Panel);
			double saturation2 = this.wheelTab_colorWheel.Saturation;
			double hue2 = this.wheelTab_colorWheel.Hue;
			// Rebuilds the colour at brightness 1.0, so the slider backgrounds depend on hue and
			// saturation but not on where the brightness slider currently sits.
			Color fullBrightnessColor = Module1.HSVToRGB(hue2, saturation2, 1.0, alpha);
			this.SetWheelSlidersBackground(fullBrightnessColor);
			this.m_modifyingInternal = false;
		}

		/// <summary>
		/// Moves the wheel's brightness from the slider and mirrors the value into its text box
		/// before building the new colour.
		/// </summary>
		private void wheelTab_brightSlider_ValueChange(object sender, EventArgs e)
		{
			this.m_modifyingInternal = true;
			int value = this.wheelTab_brightSlider.Value;
			// Slider values run 0–100 and the wheel works in 0–1, so a value of 50 becomes 0.5.
			this.wheelTab_colorWheel.Brightness = this.BrightnessDisplayToDouble(value);
			this.wheelTab_brightValueTextBox.Text = Convert.ToString(value);
			int alpha = this.AlphaDisplayToByte(this.wheelTab_alphaSlider.Value);
			double brightness = this.wheelTab_colorWheel.Brightness;
			double saturation = this.wheelTab_colorWheel.Saturation;
			double hue = this.wheelTab_colorWheel.Hue;
			Color color = Module1.HSVToRGB(hue, saturation, brightness, alpha);
			// Every view except the wheel is refreshed, because the wheel already took the new
			// brightness above.
			this.SyncColor(color, ColorForm.kSync_Panel | ColorForm.kSync_HSB | ColorForm.kSync_RGB | ColorForm.kSync_Grays | ColorForm.kSync_List | ColorForm.kSync_Image);
			// The alpha slider's gradient runs from a fully transparent to a fully opaque version
			// of the new RGB.
			this.wheelTab_alphaSlider.MinColor = Color.FromArgb(0, color.R, color.G, color.B);
			this.wheelTab_alphaSlider.MaxColor = Color.FromArgb(byte.MaxValue, color.R, color.G, color.B);
			this.m_modifyingInternal = false;
		}

		/// <summary>
		/// Changes only the alpha of the current preview colour. For example, a slider value of 40
		/// becomes byte 102 while R, G and B stay as they are.
		/// </summary>
		private void wheelTab_alphaSlider_ValueChange(object sender, EventArgs e)
		{
			this.m_modifyingInternal = true;
			this.wheelTab_AlphaValueTextBox.Text = Convert.ToString(((ColorSlider)sender).Value);
			int alpha = this.AlphaDisplayToByte(((ColorSlider)sender).Value);
			double hue = this.wheelTab_colorWheel.Hue;
			double saturation = this.wheelTab_colorWheel.Saturation;
			double brightness = this.wheelTab_colorWheel.Brightness;
			Color foreColor = this.colorPanel.ForeColor;
			Color color = Color.FromArgb(alpha, foreColor);
			this.SyncColor(color, ColorForm.kSync_Panel);
			this.m_modifyingInternal = false;
		}

		/// <summary>
		/// Shared by the red, green, blue and alpha sliders on the RGB tab. It rebuilds the colour
		/// from all four sliders and rewrites all four text boxes.
		/// </summary>
		private void rgbTab_slider_Scroll(object sender, EventArgs e)
		{
			// Ignored while m_inSync is set; colorTray1_ColorSelected sets it around its own
			// list-tab updates.
			if (!this.m_inSync)
			{
				this.m_modifyingInternal = true;
				int red = this.rgbTab_redSlider.Value;
				int green = this.rgbTab_greenSlider.Value;
				int blue = this.rgbTab_blueSlider.Value;
				int alpha = this.AlphaDisplayToByte(this.rgbTab_alphaSlider.Value);
				Color color = Color.FromArgb(alpha, red, green, blue);
				this.rgbTab_redTextBox.Text = Convert.ToString(red);
				this.rgbTab_greenTextBox.Text = Convert.ToString(green);
				this.rgbTab_blueTextBox.Text = Convert.ToString(blue);
				this.rgbTab_alphaTextBox.Text = Convert.ToString(this.AlphaByteToDisplay(alpha));
				this.SyncColor(color, ColorForm.kSync_Panel);
				this.SetRGBSlidersBackground(color);
				this.m_modifyingInternal = false;
			}
		}

		/// <summary>
		/// Applies a typed RGB value as soon as it parses and lies within 0–255. Out-of-range or
		/// partial text is left alone here and is handled later by Validating.
		/// </summary>
		private void rgbTextBox_TextChanged(object sender, EventArgs e)
		{
			if (!this.m_modifyingInternal && this.ValidateTextBox((TextBox)sender, 0, 255, false))
			{
				this.rgbTextBox_Validated(sender, e);
			}
		}

		/// <summary>
		/// Takes the edited channel from the sender's text and the other two channels from their
		/// sliders, then writes every RGB text box and slider so both agree.
		/// </summary>
		private void rgbTextBox_Validated(object sender, EventArgs e)
		{
			this.m_modifyingInternal = true;
			int red;
			if (sender == this.rgbTab_redTextBox)
			{
				red = int.Parse(this.rgbTab_redTextBox.Text);
			}
			else
			{
				red = this.rgbTab_redSlider.Value;
			}
			int green;
			if (sender == this.rgbTab_greenTextBox)
			{
				green = int.Parse(this.rgbTab_greenTextBox.Text);
			}
			else
			{
				green = this.rgbTab_greenSlider.Value;
			}
			int blue;
			if (sender == this.rgbTab_blueTextBox)
			{
				blue = int.Parse(this.rgbTab_blueTextBox.Text);
			}
			else
			{
				blue = this.rgbTab_blueSlider.Value;
			}
			int alpha = this.AlphaDisplayToByte(this.rgbTab_alphaSlider.Value);
			Color color = Color.FromArgb(alpha, red, green, blue);
			this.rgbTab_redTextBox.Text = Convert.ToString(red);
			this.rgbTab_greenTextBox.Text = Convert.ToString(green);
			this.rgbTab_blueTextBox.Text = Convert.ToString(blue);
			this.rgbTab_alphaTextBox.Text = Convert.ToString(this.AlphaByteToDisplay(alpha));
			this.rgbTab_redSlider.Value = red;
			this.rgbTab_greenSlider.Value = green;
			this.rgbTab_blueSlider.Value = blue;
			this.rgbTab_alphaSlider.Value = this.AlphaByteToDisplay(alpha);
			// kSync_RGB is left out because this method has already set the RGB text boxes and
			// sliders itself.
			this.SyncColor(color, ColorForm.kSync_Panel | ColorForm.kSync_Wheel | ColorForm.kSync_HSB | ColorForm.kSync_List | ColorForm.kSync_Image);
			this.SetRGBSlidersBackground(color);
			this.m_modifyingInternal = false;
		}

		/// <summary>
		/// With clamping on, ValidateTextBox fails only on text that does not parse. So "-5"
		/// becomes "0" and "300" becomes "255" inside the call, while "abc" is replaced by 255
		/// here. Cancel is never set, so focus always moves on.
		/// </summary>
		private void rgbTextBox_Validating(object sender, CancelEventArgs e)
		{
			if (!this.m_modifyingInternal && !this.ValidateTextBox((TextBox)sender, 0, 255, true))
			{
				((TextBox)sender).Text = Convert.ToString(255);
			}
		}

		private void alphaValueTextBox_Validating(object sender, CancelEventArgs e)
		{
			if (!this.m_modifyingInternal && !this.ValidateTextBox((TextBox)sender, 0, 100, true))
			{
				((TextBox)sender).Text = Convert.ToString(100);
			}
		}

		private void alphaValueTextBox_TextChanged(object sender, EventArgs e)
		{
			if (!this.m_modifyingInternal && this.ValidateTextBox((TextBox)sender, 0, 100, false))
			{
				this.alphaValueTextBox_Validated(sender, e);
			}
		}

		/// <summary>
		/// Shared by all four HSB sliders. Hue is used directly in degrees from 0 to 359, while
		/// saturation and brightness are divided by their slider's Max.
		/// </summary>
		private void hsb_slider_Scroll(object sender, EventArgs e)
		{
			this.m_modifyingInternal = true;
			double hue = (double)this.hsbTab_hueSlider.Value;
			double saturationPercent = (double)this.hsbTab_saturationSlider.Value;
			// With Max at 100, a saturation slider value of 60 gives 0.6.
			double saturation = saturationPercent / (double)this.hsbTab_saturationSlider.Max;
			double brightnessPercent = (double)this.hsbTab_brightSlider.Value;
			double brightness = brightnessPercent / (double)this.hsbTab_brightSlider.Max;
			// The byte cast cannot overflow, because a 0–100 alpha maps to 0–255.
			byte alpha = (byte)this.AlphaDisplayToByte(this.hsbTab_alphaSlider.Value);
			// Only the text box of the slider that moved is rewritten; the other boxes keep their
			// text.
			if (sender == this.hsbTab_hueSlider)
			{
				this.hsbTab_HueTextBox.Text = Convert.ToString(this.hsbTab_hueSlider.Value);
			}
			if (sender == this.hsbTab_saturationSlider)
			{
				this.hsbTab_SaturationTextBox.Text = Convert.ToString(this.hsbTab_saturationSlider.Value);
			}
			if (sender == this.hsbTab_brightSlider)
			{
				this.hsbTab_BrightnessTextBox.Text = Convert.ToString(this.hsbTab_brightSlider.Value);
			}
			if (sender == this.hsbTab_alphaSlider)
			{
				this.hsbTab_AlphaTextBox.Text = Convert.ToString(this.hsbTab_alphaSlider.Value);
			}
			Color color = Module1.HSVToRGB(hue, saturation, brightness, (int)alpha);
			this.SyncColor(color, ColorForm.kSync_Panel);
			this.SetHSBSlidersBackground(color, hue, saturation, brightness);
			this.m_modifyingInternal = false;
		}

		private void brightValueTextBox_TextChanged(object sender, EventArgs e)
		{
			if (!this.m_modifyingInternal && this.ValidateTextBox((TextBox)sender, 0, 100, false))
			{
				this.brightValueTextBox_Validated(sender, e);
			}
		}

		/// <summary>
		/// Shared by the wheel and HSB brightness boxes, with the branch chosen by sender. Any
		/// other sender changes nothing apart from toggling the guard.
		/// </summary>
		private void brightValueTextBox_Validated(object sender, EventArgs e)
		{
			this.m_modifyingInternal = true;
			int value = Convert.ToInt32(((TextBox)sender).Text);
			Color color;
			if (sender == this.wheelTab_brightValueTextBox)
			{
				this.wheelTab_colorWheel.Brightness = this.BrightnessDisplayToDouble(value);
				this.wheelTab_brightSlider.Value = value;
				int alpha = this.AlphaDisplayToByte(this.wheelTab_alphaSlider.Value);
				double brightness = this.wheelTab_colorWheel.Brightness;
				double saturation = this.wheelTab_colorWheel.Saturation;
				double hue = this.wheelTab_colorWheel.Hue;
				color = Module1.HSVToRGB(hue, saturation, brightness, alpha);
				this.SyncColor(color, ColorForm.kSync_Panel);
				this.SetWheelSlidersBackground(color);
			}
			else
			{
				if (sender == this.hsbTab_BrightnessTextBox)
				{
					this.hsbTab_brightSlider.Value = value;
					double hue = (double)this.hsbTab_hueSlider.Value;
					double saturationPercent = (double)this.hsbTab_saturationSlider.Value;
					double saturation = saturationPercent / (double)this.hsbTab_saturationSlider.Max;
					// Divides by the literal 100 where hsb_slider_Scroll divides by the slider's
					// Max. The two results agree only while that Max stays 100.
					double brightness = (double)value / 100.0;
					byte alpha = (byte)this.AlphaDisplayToByte(this.hsbTab_alphaSlider.Value);
					color = Module1.HSVToRGB(hue, saturation, brightness, (int)alpha);
					this.SyncColor(color, ColorForm.kSync_Panel);
					this.SetHSBSlidersBackground(color, hue, saturation, brightness);
				}
			}
			this.m_modifyingInternal = false;
		}

		private void brightValueTextBox_Validating(object sender, CancelEventArgs e)
		{
			if (!this.m_modifyingInternal && !this.ValidateTextBox((TextBox)sender, 0, 100, true))
			{
				((TextBox)sender).Text = Convert.ToString(100);
			}
		}

		private void saturationValueTextBox_TextChanged(object sender, EventArgs e)
		{
			if (!this.m_modifyingInternal && this.ValidateTextBox((TextBox)sender, 0, 100, false))
			{
				this.saturationValueTextBox_Validated(sender, e);
			}
		}

		/// <summary>
		/// Applies a typed HSB saturation: sets the slider, rebuilds the colour from hue, the new
		/// saturation, brightness and alpha, then updates the slider gradients and the preview.
		/// </summary>
		private void saturationValueTextBox_Validated(object sender, EventArgs e)
		{
			this.m_modifyingInternal = true;
			int value = Convert.ToInt32(((TextBox)sender).Text);
			if (sender == this.hsbTab_SaturationTextBox)
			{
				this.hsbTab_saturationSlider.Value = value;
				double hue = (double)this.hsbTab_hueSlider.Value;
				double saturation = (double)value / 100.0;
				double brightnessPercent = (double)this.hsbTab_brightSlider.Value;
				double brightness = brightnessPercent / (double)this.hsbTab_brightSlider.Max;
				byte alpha = (byte)this.AlphaDisplayToByte(this.hsbTab_alphaSlider.Value);
				Color color = Module1.HSVToRGB(hue, saturation, brightness, (int)alpha);
				this.SetHSBSlidersBackground(color, hue, saturation, brightness);
				this.SyncColor(color, ColorForm.kSync_Panel);
			}
			this.m_modifyingInternal = false;
		}

		private void saturationValueTextBox_Validating(object sender, CancelEventArgs e)
		{
			if (!this.m_modifyingInternal && !this.ValidateTextBox((TextBox)sender, 0, 100, true))
			{
				((TextBox)sender).Text = Convert.ToString(100);
			}
		}

		private void hueValueTextBox_TextChanged(object sender, EventArgs e)
		{
			if (!this.m_modifyingInternal && this.ValidateTextBox((TextBox)sender, 0, 359, false))
			{
				this.hueValueTextBox_Validated(sender, e);
			}
		}

		/// <summary>
		/// Applies a typed hue in whole degrees from 0 to 359, with the other channels taken from
		/// the HSB sliders. For example, 120 with saturation and brightness both at 100 gives the
		/// colour at hue 120.
		/// </summary>
		private void hueValueTextBox_Validated(object sender, EventArgs e)
		{
			this.m_modifyingInternal = true;
			int value = Convert.ToInt32(((TextBox)sender).Text);
			if (sender == this.hsbTab_HueTextBox)
			{
				this.hsbTab_hueSlider.Value = value;
				double saturationPercent = (double)this.hsbTab_saturationSlider.Value;
				double saturation = saturationPercent / (double)this.hsbTab_saturationSlider.Max;
				double brightnessPercent = (double)this.hsbTab_brightSlider.Value;
				double brightness = brightnessPercent / (double)this.hsbTab_brightSlider.Max;
				byte alpha = (byte)this.AlphaDisplayToByte(this.hsbTab_alphaSlider.Value);
				Color color = Module1.HSVToRGB((double)value, saturation, brightness, (int)alpha);
				this.SetHSBSlidersBackground(color, (double)value, saturation, brightness);
				this.SyncColor(color, ColorForm.kSync_Panel);
			}
			this.m_modifyingInternal = false;
		}

		private void hueValueTextBox_Validating(object sender, CancelEventArgs e)
		{
			if (!this.m_modifyingInternal && !this.ValidateTextBox((TextBox)sender, 0, 359, true))
			{
				((TextBox)sender).Text = Convert.ToString(359);
			}
		}

		/// <summary>
		/// The colour picked from the image keeps its RGB, but its alpha is replaced by the image
		/// tab's alpha slider value.
		/// </summary>
		private void imageTab_imagePanel_ColorChange(object sender, EventArgs e)
		{
			this.m_modifyingInternal = true;
			Color color = this.imageTab_colorImagePanel.Color;
			color = Color.FromArgb(this.AlphaDisplayToByte(this.imageTab_alphaSlider.Value), color);
			this.SyncColor(color, ColorForm.kSync_Panel);
			this.SetImageSlidersBackground(color);
			this.m_modifyingInternal = false;
		}

		private void imageTab_alphaSlider_ValueChange(object sender, EventArgs e)
		{
			this.m_modifyingInternal = true;
			int alpha = this.AlphaDisplayToByte(this.imageTab_alphaSlider.Value);
			Color foreColor = this.colorPanel.ForeColor;
			Color color = Color.FromArgb(alpha, foreColor);
			this.SyncColor(color, ColorForm.kSync_Panel);
			this.imageTab_alphaValueTextBox.Text = Convert.ToString(this.AlphaByteToDisplay(alpha));
			this.m_modifyingInternal = false;
		}

		/// <summary>
		/// Loading of the chooser image waits until the image panel first paints. The load is
		/// retried on every paint while m_imageChooserImageLoaded is false.
		/// </summary>
		private void imageTab_colorImagePanel_Paint(object sender, PaintEventArgs e)
		{
			if (!this.m_imageChooserImageLoaded)
			{
				this.DeferedLoadImageChooserImage();
			}
		}

		/// <summary>
		/// Items are ColorListItem objects. The chosen named colour is given the list tab's current
		/// alpha before it reaches the slider gradient and the preview.
		/// </summary>
		private void listTab_ColorList_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.m_modifyingInternal = true;
			Color color = ((ColorListItem)this.listTab_ColorList.SelectedItem).getColor();
			Color alphaColor = Color.FromArgb(this.AlphaDisplayToByte(this.listTab_alphaSlider.Value), color);
			this.SetListSlidersBackground(alphaColor);
			this.SyncColor(alphaColor, ColorForm.kSync_Panel);
			this.m_modifyingInternal = false;
		}

		/// <summary>
		/// Fills the named-colour list the first time its tab paints, instead of when the form is
		/// built.
		/// </summary>
		private void listContentPanel_Paint(object sender, PaintEventArgs e)
		{
			if (!this.m_imageListLoaded)
			{
				this.DeferedLoadColorList();
			}
		}

		/// <summary>
		/// Draws each row as a colour swatch followed by the item text. With bounds 200 wide and 16
		/// high at Left 0, the swatch is 16×16 at x 0, the background fill starts at x 17 and is
		/// 183 wide, and the text box starts at x 17 and is 184 wide.
		/// </summary>
		private void listTab_ColorList_DrawItem(object sender, DrawItemEventArgs e)
		{
			Rectangle bounds = e.Bounds;
			Graphics graphics = e.Graphics;
			ColorListItem colorListItem = (ColorListItem)this.listTab_ColorList.Items[e.Index];
			graphics.FillRectangle(new SolidBrush(colorListItem.getColor()), bounds.Left, bounds.Top, bounds.Height, bounds.Height);
			graphics.FillRectangle(new SolidBrush(e.BackColor), bounds.Height + 1, bounds.Top, bounds.Width + -1 - bounds.Height, bounds.Height);
			RectangleF layoutRectangle = new RectangleF((float)(bounds.Height + 1), (float)bounds.Top, (float)(bounds.Width - bounds.Height), (float)bounds.Height);
			SolidBrush brush = new SolidBrush(e.ForeColor);
			Font font = e.Font;
			string s = colorListItem.ToString();
			graphics.DrawString(s, font, brush, layoutRectangle);
		}

		/// <summary>
		/// Replaces only the alpha of the preview colour.
		/// </summary>
		private void listTab_alphaSlider_ValueChange(object sender, EventArgs e)
		{
			this.m_modifyingInternal = true;
			int alpha = this.AlphaDisplayToByte(this.listTab_alphaSlider.Value);
			// The text box shows the raw 0–100 slider value, so no byte conversion is needed here.
			this.listTab_alphaValueTextBox.Text = Convert.ToString(this.listTab_alphaSlider.Value);
			Color foreColor = this.colorPanel.ForeColor;
			Color color = Color.FromArgb(alpha, foreColor);
			this.SyncColor(color, ColorForm.kSync_Panel);
			this.m_modifyingInternal = false;
		}

		/// <summary>
		/// The gray slider value is used for R, G and B alike; for example, 128 with alpha 100
		/// gives an opaque (128,128,128).
		/// </summary>
		private void graysTab_GraySlider_ValueChange(object sender, EventArgs e)
		{
			this.m_modifyingInternal = true;
			int value = this.graysTab_GraySlider.Value;
			int alpha = this.AlphaDisplayToByte(this.graysTab_AlphaSlider.Value);
			Color color = Color.FromArgb(alpha, value, value, value);
			this.graysTab_GrayTextBox.Text = Convert.ToString(value);
			this.graysTab_AlphaTextBox.Text = Convert.ToString(this.AlphaByteToDisplay(alpha));
			this.SyncColor(color, ColorForm.kSync_Panel);
			this.SetGraysSlidersBackground(color);
			this.m_modifyingInternal = false;
		}

		/// <summary>
		/// The alpha slider reuses the gray handler, so moving either slider rebuilds the colour
		/// from both of them.
		/// </summary>
		private void graysTab_AlphaSlider_ValueChange(object sender, EventArgs e)
		{
			this.graysTab_GraySlider_ValueChange(sender, e);
		}

		/// <summary>
		/// Applies a typed gray level: moves the slider, then rebuilds and pushes the gray colour
		/// with the tab's current alpha.
		/// </summary>
		private void graysTab_GrayTextBox_Validated(object sender, EventArgs e)
		{
			this.m_modifyingInternal = true;
			int value = Convert.ToInt32(((TextBox)sender).Text);
			this.graysTab_GraySlider.Value = value;
			int alpha = this.AlphaDisplayToByte(this.graysTab_AlphaSlider.Value);
			Color color = Color.FromArgb(alpha, value, value, value);
			this.SyncColor(color, ColorForm.kSync_Panel);
			this.SetGraysSlidersBackground(color);
			this.m_modifyingInternal = false;
		}

		private void graysTab_GrayTextBox_Validating(object sender, CancelEventArgs e)
		{
			if (!this.m_modifyingInternal && !this.ValidateTextBox((TextBox)sender, 0, 255, true))
			{
				((TextBox)sender).Text = Convert.ToString(255);
			}
		}

		private void graysTab_GrayTextBox_TextChanged(object sender, EventArgs e)
		{
			if (!this.m_modifyingInternal && this.ValidateTextBox((TextBox)sender, 0, 255, false))
			{
				this.graysTab_GrayTextBox_Validated(sender, e);
			}
		}

		/// <summary>
		/// Saves the preview colour before a dropper drag starts, so CancelTrack can restore it.
		/// </summary>
		private void colorDropper1_StartTrack(object sender, EventArgs e)
		{
			Color foreColor = this.colorPanel.ForeColor;
			this.m_saveColor = foreColor;
		}

		/// <summary>
		/// Colours sampled by the dropper are forced to be opaque; the same mask is sent while
		/// tracking and on the final pick.
		/// </summary>
		private void colorDropper1_ColorSelect(object sender, EventArgs e)
		{
			Color color = this.colorDropper1.Color;
			color = Color.FromArgb(byte.MaxValue, color);
			this.SyncColor(color, ColorForm.kSync_Panel | ColorForm.kSync_Wheel | ColorForm.kSync_HSB | ColorForm.kSync_Image | ColorForm.kSync_RGB);
		}

		private void colorDropper1_ColorTrack(object sender, EventArgs e)
		{
			Color color = this.colorDropper1.Color;
			color = Color.FromArgb(byte.MaxValue, color);
			this.SyncColor(color, ColorForm.kSync_Panel | ColorForm.kSync_Wheel | ColorForm.kSync_HSB | ColorForm.kSync_Image | ColorForm.kSync_RGB);
		}

		/// <summary>
		/// Puts back the colour saved in colorDropper1_StartTrack, so StartTrack must run before a
		/// cancel.
		/// </summary>
		private void colorDropper1_CancelTrack(object sender, EventArgs e)
		{
			this.SyncColor(this.m_saveColor, ColorForm.kSync_Panel | ColorForm.kSync_Wheel | ColorForm.kSync_HSB | ColorForm.kSync_Image | ColorForm.kSync_RGB);
		}

		/// <summary>
		/// Saves the tray after each change unless m_inLoadTray is set, so changes made while the
		/// tray is being loaded are not written back.
		/// </summary>
		private void colorTray1_ContentsChange(object sender, EventArgs e)
		{
			if (!this.m_inLoadTray)
			{
				this.SaveColorTray();
			}
		}

		/// <summary>
		/// Alpha for the list tab is set here directly, which is why kSync_List is missing from the
		/// mask passed to SyncColor below.
		/// </summary>
		private void colorTray1_ColorSelected(object sender, EventArgs e)
		{
			this.m_inSync = true;
			this.SetListSlidersBackground(this.colorTray1.SelectedColor);
			this.SetListSlidersFromColor(this.colorTray1.SelectedColor);
			this.m_inSync = false;
			Color selectedColor = this.colorTray1.SelectedColor;
			this.SyncColor(selectedColor, ColorForm.kSync_Panel | ColorForm.kSync_Wheel | ColorForm.kSync_HSB | ColorForm.kSync_RGB | ColorForm.kSync_Image | ColorForm.kSync_Grays);
		}

		/// <summary>
		/// Loads the saved tray the first time the tray paints, and again on each paint while
		/// m_colorTrayLoaded stays false.
		/// </summary>
		private void colorTray1_Paint(object sender, PaintEventArgs e)
		{
			if (!this.m_colorTrayLoaded)
			{
				this.LoadColorTray();
			}
		}

		/// <summary>
		/// Each channel slider shows a gradient over its own channel while the other two stay
		/// fixed. For (10,20,30), red runs from (0,20,30) to (255,20,30). All channel gradients are
		/// opaque, and only the alpha slider varies in alpha.
		/// </summary>
		private void SetRGBSlidersBackground(Color color)
		{
			this.rgbTab_redSlider.MinColor = Color.FromArgb(byte.MaxValue, 0, color.G, color.B);
			this.rgbTab_redSlider.MaxColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, color.G, color.B);
			this.rgbTab_greenSlider.MinColor = Color.FromArgb(byte.MaxValue, color.R, 0, color.B);
			this.rgbTab_greenSlider.MaxColor = Color.FromArgb(byte.MaxValue, color.R, byte.MaxValue, color.B);
			this.rgbTab_blueSlider.MinColor = Color.FromArgb(byte.MaxValue, color.R, color.G, 0);
			this.rgbTab_blueSlider.MaxColor = Color.FromArgb(byte.MaxValue, color.R, color.G, byte.MaxValue);
			this.rgbTab_alphaSlider.MinColor = Color.FromArgb(0, color);
			this.rgbTab_alphaSlider.MaxColor = Color.FromArgb(byte.MaxValue, color);
		}

		/// <summary>
		/// The hue slider is given the current saturation and brightness. The saturation and
		/// brightness sliders show opaque gradients from 0 to 1 of their own channel, at the
		/// current values of the other two.
		/// </summary>
		private void SetHSBSlidersBackground(Color color, double hue, double saturation, double brightness)
		{
			this.hsbTab_hueSlider.Saturation = saturation;
			this.hsbTab_saturationSlider.MinColor = Module1.HSVToRGB(hue, 0.0, brightness, byte.MaxValue);
			this.hsbTab_saturationSlider.MaxColor = Module1.HSVToRGB(hue, 1.0, brightness, byte.MaxValue);
			this.hsbTab_hueSlider.Brightness = brightness;
			this.hsbTab_brightSlider.MinColor = Module1.HSVToRGB(hue, saturation, 0.0, byte.MaxValue);
			this.hsbTab_brightSlider.MaxColor = Module1.HSVToRGB(hue, saturation, 1.0, byte.MaxValue);
			this.hsbTab_alphaSlider.MinColor = Color.FromArgb(0, color);
			this.hsbTab_alphaSlider.MaxColor = Color.FromArgb(byte.MaxValue, color);
		}

		private void SetImageSlidersBackground(Color color)
		{
			this.imageTab_alphaSlider.MinColor = Color.FromArgb(0, color);
			this.imageTab_alphaSlider.MaxColor = Color.FromArgb(byte.MaxValue, color);
		}

		private void SetListSlidersBackground(Color color)
		{
			this.listTab_alphaSlider.MinColor = Color.FromArgb(0, color);
			this.listTab_alphaSlider.MaxColor = Color.FromArgb(byte.MaxValue, color);
		}

		private void SetGraysSlidersBackground(Color color)
		{
			// Integer average of the channels, so (10,20,31) gives 61 / 3 = 20.
			int gray = (color.B + color.G + color.R) / 3;
			Color grayColor = Color.FromArgb(color.A, gray, gray, gray);
			this.graysTab_AlphaSlider.MinColor = Color.FromArgb(0, grayColor);
			this.graysTab_AlphaSlider.MaxColor = Color.FromArgb(byte.MaxValue, grayColor);
		}

		/// <summary>
		/// Writes the colour into the RGB sliders and text boxes. Alpha is stored as a percentage,
		/// so byte 191 is shown as 75.
		/// </summary>
		private void SetRGBSlidersFromColor(Color color)
		{
			this.rgbTab_redSlider.Value = color.R;
			this.rgbTab_redTextBox.Text = Convert.ToString(color.R);
			this.rgbTab_greenSlider.Value = color.G;
			this.rgbTab_greenTextBox.Text = Convert.ToString(color.G);
			this.rgbTab_blueSlider.Value = color.B;
			this.rgbTab_blueTextBox.Text = Convert.ToString(color.B);
			this.rgbTab_alphaSlider.Value = this.AlphaByteToDisplay(color.A);
			this.rgbTab_alphaTextBox.Text = Convert.ToString(this.rgbTab_alphaSlider.Value);
		}

		private void SetImageSlidersFromColor(Color color)
		{
			this.imageTab_alphaSlider.Value = this.AlphaByteToDisplay(color.A);
			this.imageTab_alphaValueTextBox.Text = Convert.ToString(this.imageTab_alphaSlider.Value);
		}

		private void SetListSlidersFromColor(Color color)
		{
			this.listTab_alphaSlider.Value = this.AlphaByteToDisplay(color.A);
			this.listTab_alphaValueTextBox.Text = Convert.ToString(this.listTab_alphaSlider.Value);
		}

		private void SetGraysSlidersFromColor(Color color)
		{
			// A coloured input is reduced to the integer mean of its channels, so pure red
			// (255,0,0) gives 85.
			int value = (color.B + color.G + color.R) / 3;
			this.graysTab_GraySlider.Value = value;
			this.graysTab_GrayTextBox.Text = Convert.ToString(value);
			this.graysTab_AlphaSlider.Value = this.AlphaByteToDisplay(color.A);
			this.graysTab_AlphaTextBox.Text = Convert.ToString(this.graysTab_AlphaSlider.Value);
		}

		/// <summary>
		/// Parses the box's text. With clamp set, any integer is forced into range and the call
		/// succeeds. Without clamp, an out-of-range value fails and the text is left untouched.
		/// Text that does not parse always fails.
		/// </summary>
		private bool ValidateTextBox(TextBox textBox, int minValue, int maxValue, bool clamp)
		{
			bool result;
			try
			{
				int value = int.Parse(textBox.Text);
				if (clamp)
				{
					int atLeastMin;
					if (value < minValue)
					{
						atLeastMin = minValue;
					}
					else
					{
						atLeastMin = value;
					}
					value = atLeastMin;
					if (value > maxValue)
					{
						value = maxValue;
					}
				}
				else
				{
					if (value < minValue || value > maxValue)
					{
						result = false;
						return result;
					}
				}
				// Writes back the normalised number, so "007" becomes "7" and a clamped value
				// shows in the box.
				textBox.Text = Convert.ToString(value);
				result = true;
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Maps a 0–100 percentage to a byte: 75 gives round(191.25) = 191. Math.Round rounds
		/// halves to even, so 50 gives 127.5, which becomes 128.
		/// </summary>
		private int AlphaDisplayToByte(int alpha)
		{
			return (int)Math.Round((double)alpha / 100.0 * 255.0);
		}

		/// <summary>
		/// The inverse of AlphaDisplayToByte: 191 gives round(74.9) = 75 and 128 gives 50, so a
		/// round trip keeps whole percentages.
		/// </summary>
		private int AlphaByteToDisplay(int alpha)
		{
			return (int)Math.Round((double)alpha / 255.0 * 100.0);
		}

		/// <summary>
		/// Brightness and saturation use 0–100 in the UI and 0–1 in the wheel and in HSVToRGB; for
		/// example, 50 maps to 0.5 and back to 50.
		/// </summary>
		private double BrightnessDisplayToDouble(int brightness)
		{
			return (double)brightness / 100.0;
		}

		private int BrightnessDoubleToDisplay(double brightness)
		{
			return (int)Math.Round(brightness * 100.0);
		}

		private double SaturationDisplayToDouble(int saturation)
		{
			return (double)saturation / 100.0;
		}

		private int SaturationDoubleToDisplay(double saturation)
		{
			return (int)Math.Round(saturation * 100.0);
		}

		/// <summary>
		/// The flag is set only after FillColorList returns, so a fill that throws is tried again
		/// on the next paint.
		/// </summary>
		private void DeferedLoadColorList()
		{
			this.FillColorList();
			this.m_imageListLoaded = true;
		}

		/// <summary>
		/// Builds the six tab pages and wires each control to its handler. Every alpha text box
		/// shares the alphaValueTextBox handlers, all four RGB sliders share rgbTab_slider_Scroll,
		/// and all four HSB sliders share hsb_slider_Scroll. Initial values include wheel alpha 75,
		/// wheel brightness 50 and hue 128, with most other sliders at their maximum. The colour
		/// list is owner-drawn with fixed rows and sorted.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ColorForm));
			this.tabCtrl = new TabControl();
			this.wheelTabPage = new TabPage();
			this.wheelContentPanel = new Panel();
			this.wheelTab_alphaLbl = new Label();
			this.wheelTab_AlphaValueTextBox = new TextBox();
			this.wheelTab_alphaSlider = new ColorSlider();
			this.wheelTab_colorWheel = new ColorWheel();
			this.wheelTab_brightSlider = new ColorSlider();
			this.label9 = new Label();
			this.label6 = new Label();
			this.wheelTab_brightValueTextBox = new TextBox();
			this.rgbTabPage = new TabPage();
			this.rgbContentPanel = new Panel();
			this.rgbTab_blueLbl = new Label();
			this.label8 = new Label();
			this.rgbTab_greenLbl = new Label();
			this.rgbTab_greenTextBox = new TextBox();
			this.rgbTab_redLbl = new Label();
			this.rgbTab_blueTextBox = new TextBox();
			this.rgbTab_alphaSlider = new ColorSlider();
			this.rgbTab_redTextBox = new TextBox();
			this.rgbTab_blueSlider = new ColorSlider();
			this.rgbTab_greenSlider = new ColorSlider();
			this.rgbTab_alphaTextBox = new TextBox();
			this.rgbTab_redSlider = new ColorSlider();
			this.rgbTab_alphaLbl = new Label();
			this.hsbTabPage = new TabPage();
			this.hsbContentPanel = new Panel();
			this.hsbTab_alphaSlider = new ColorSlider();
			this.hsbTab_BrightnessTextBox = new TextBox();
			this.label1 = new Label();
			this.hsbTab_HueTextBox = new TextBox();
			this.hsbTab_SaturationTextBox = new TextBox();
			this.hsbTab_brightSlider = new ColorSlider();
			this.label4 = new Label();
			this.hsbTab_hueSlider = new ColorSlider();
			this.label3 = new Label();
			this.hsbTab_AlphaTextBox = new TextBox();
			this.hsbTab_saturationSlider = new ColorSlider();
			this.label2 = new Label();
			this.hsbTab_hueLbl = new Label();
			this.hsbTab_saturationLbl = new Label();
			this.hsbTab_alphaLbl = new Label();
			this.hsbTab_brightLbl = new Label();
			this.graysTabPage = new TabPage();
			this.graysContentPanel = new Panel();
			this.graysTab_AlphaTextBox = new TextBox();
			this.graysTab_GrayTextBox = new TextBox();
			this.graysTab_GraySlider = new ColorSlider();
			this.label11 = new Label();
			this.graysTabGrayLbl = new Label();
			this.graysTab_AlphaPercentLbl = new Label();
			this.graysTab_AlphaSlider = new ColorSlider();
			this.imageTabPage = new TabPage();
			this.imageContentPanel = new Panel();
			this.resetImageBtn = new Button();
			this.chooseImageBtn = new Button();
			this.imageTab_AlphaPercentLabel = new Label();
			this.imageTab_alphaValueTextBox = new TextBox();
			this.imageTab_alphaSlider = new ColorSlider();
			this.imageTab_alphaLbl = new Label();
			this.imageTab_colorImagePanel = new ColorImagePanel();
			this.listTabPage = new TabPage();
			this.listContentPanel = new Panel();
			this.listTab_AlphaPercentLabel = new Label();
			this.listTab_alphaValueTextBox = new TextBox();
			this.listTab_alphaSlider = new ColorSlider();
			this.listTab_alphaLbl = new Label();
			this.listTab_ColorList = new ListBox();
			this.contentPanel = new Panel();
			this.colorPanel = new ColorPanel();
			this.colorTray1 = new ColorTray();
			this.colorDropper1 = new ColorDropper();
			this.tabCtrl.SuspendLayout();
			this.wheelTabPage.SuspendLayout();
			this.wheelContentPanel.SuspendLayout();
			this.rgbTabPage.SuspendLayout();
			this.rgbContentPanel.SuspendLayout();
			this.hsbTabPage.SuspendLayout();
			this.hsbContentPanel.SuspendLayout();
			this.graysTabPage.SuspendLayout();
			this.graysContentPanel.SuspendLayout();
			this.imageTabPage.SuspendLayout();
			this.imageContentPanel.SuspendLayout();
			this.listTabPage.SuspendLayout();
			this.listContentPanel.SuspendLayout();
			this.contentPanel.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.tabCtrl, "tabCtrl");
			this.tabCtrl.Controls.Add(this.wheelTabPage);
			this.tabCtrl.Controls.Add(this.rgbTabPage);
			this.tabCtrl.Controls.Add(this.hsbTabPage);
			this.tabCtrl.Controls.Add(this.graysTabPage);
			this.tabCtrl.Controls.Add(this.imageTabPage);
			this.tabCtrl.Controls.Add(this.listTabPage);
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.tabCtrl.SelectedIndexChanged += new EventHandler(this.tabCtrl_SelectedIndexChanged);
			this.wheelTabPage.Controls.Add(this.wheelContentPanel);
			resources.ApplyResources(this.wheelTabPage, "wheelTabPage");
			this.wheelTabPage.Name = "wheelTabPage";
			this.wheelContentPanel.Controls.Add(this.wheelTab_alphaLbl);
			this.wheelContentPanel.Controls.Add(this.wheelTab_AlphaValueTextBox);
			this.wheelContentPanel.Controls.Add(this.wheelTab_alphaSlider);
			this.wheelContentPanel.Controls.Add(this.wheelTab_colorWheel);
			this.wheelContentPanel.Controls.Add(this.wheelTab_brightSlider);
			this.wheelContentPanel.Controls.Add(this.label9);
			this.wheelContentPanel.Controls.Add(this.label6);
			this.wheelContentPanel.Controls.Add(this.wheelTab_brightValueTextBox);
			resources.ApplyResources(this.wheelContentPanel, "wheelContentPanel");
			this.wheelContentPanel.Name = "wheelContentPanel";
			resources.ApplyResources(this.wheelTab_alphaLbl, "wheelTab_alphaLbl");
			this.wheelTab_alphaLbl.Name = "wheelTab_alphaLbl";
			resources.ApplyResources(this.wheelTab_AlphaValueTextBox, "wheelTab_AlphaValueTextBox");
			this.wheelTab_AlphaValueTextBox.Name = "wheelTab_AlphaValueTextBox";
			this.wheelTab_AlphaValueTextBox.TextChanged += new EventHandler(this.alphaValueTextBox_TextChanged);
			this.wheelTab_AlphaValueTextBox.Validating += new CancelEventHandler(this.alphaValueTextBox_Validating);
			this.wheelTab_AlphaValueTextBox.Validated += new EventHandler(this.alphaValueTextBox_Validated);
			resources.ApplyResources(this.wheelTab_alphaSlider, "wheelTab_alphaSlider");
			this.wheelTab_alphaSlider.Brightness = 1.0;
			this.wheelTab_alphaSlider.DrawBackgoundImage = true;
			this.wheelTab_alphaSlider.HueSlider = false;
			this.wheelTab_alphaSlider.IsHorizontal = true;
			this.wheelTab_alphaSlider.Max = 100;
			this.wheelTab_alphaSlider.MaxColor = Color.White;
			this.wheelTab_alphaSlider.Min = 0;
			this.wheelTab_alphaSlider.MinColor = Color.Black;
			this.wheelTab_alphaSlider.Name = "wheelTab_alphaSlider";
			this.wheelTab_alphaSlider.Saturation = 1.0;
			this.wheelTab_alphaSlider.Value = 75;
			this.wheelTab_alphaSlider.ValueChange += new EventHandler(this.wheelTab_alphaSlider_ValueChange);
			resources.ApplyResources(this.wheelTab_colorWheel, "wheelTab_colorWheel");
			this.wheelTab_colorWheel.Brightness = 1.0;
			this.wheelTab_colorWheel.Hue = 0.0;
			this.wheelTab_colorWheel.Name = "wheelTab_colorWheel";
			this.wheelTab_colorWheel.Saturation = 0.0;
			this.wheelTab_colorWheel.ColorChange += new EventHandler(this.wheelTab_colorWheel_ColorChange);
			resources.ApplyResources(this.wheelTab_brightSlider, "wheelTab_brightSlider");
			this.wheelTab_brightSlider.Brightness = 1.0;
			this.wheelTab_brightSlider.DrawBackgoundImage = false;
			this.wheelTab_brightSlider.HueSlider = false;
			this.wheelTab_brightSlider.IsHorizontal = false;
			this.wheelTab_brightSlider.Max = 100;
			this.wheelTab_brightSlider.MaxColor = Color.White;
			this.wheelTab_brightSlider.Min = 0;
			this.wheelTab_brightSlider.MinColor = Color.Black;
			this.wheelTab_brightSlider.Name = "wheelTab_brightSlider";
			this.wheelTab_brightSlider.Saturation = 1.0;
			this.wheelTab_brightSlider.Value = 50;
			this.wheelTab_brightSlider.ValueChange += new EventHandler(this.wheelTab_brightSlider_ValueChange);
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			resources.ApplyResources(this.wheelTab_brightValueTextBox, "wheelTab_brightValueTextBox");
			this.wheelTab_brightValueTextBox.Name = "wheelTab_brightValueTextBox";
			this.wheelTab_brightValueTextBox.TextChanged += new EventHandler(this.brightValueTextBox_TextChanged);
			this.wheelTab_brightValueTextBox.Validating += new CancelEventHandler(this.brightValueTextBox_Validating);
			this.wheelTab_brightValueTextBox.Validated += new EventHandler(this.brightValueTextBox_Validated);
			this.rgbTabPage.Controls.Add(this.rgbContentPanel);
			resources.ApplyResources(this.rgbTabPage, "rgbTabPage");
			this.rgbTabPage.Name = "rgbTabPage";
			this.rgbContentPanel.Controls.Add(this.rgbTab_blueLbl);
			this.rgbContentPanel.Controls.Add(this.label8);
			this.rgbContentPanel.Controls.Add(this.rgbTab_greenLbl);
			this.rgbContentPanel.Controls.Add(this.rgbTab_greenTextBox);
			this.rgbContentPanel.Controls.Add(this.rgbTab_redLbl);
			this.rgbContentPanel.Controls.Add(this.rgbTab_blueTextBox);
			this.rgbContentPanel.Controls.Add(this.rgbTab_alphaSlider);
			this.rgbContentPanel.Controls.Add(this.rgbTab_redTextBox);
			this.rgbContentPanel.Controls.Add(this.rgbTab_blueSlider);
			this.rgbContentPanel.Controls.Add(this.rgbTab_greenSlider);
			this.rgbContentPanel.Controls.Add(this.rgbTab_alphaTextBox);
			this.rgbContentPanel.Controls.Add(this.rgbTab_redSlider);
			this.rgbContentPanel.Controls.Add(this.rgbTab_alphaLbl);
			resources.ApplyResources(this.rgbContentPanel, "rgbContentPanel");
			this.rgbContentPanel.Name = "rgbContentPanel";
			this.rgbTab_blueLbl.ForeColor = SystemColors.ControlText;
			resources.ApplyResources(this.rgbTab_blueLbl, "rgbTab_blueLbl");
			this.rgbTab_blueLbl.Name = "rgbTab_blueLbl";
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			this.rgbTab_greenLbl.ForeColor = SystemColors.ControlText;
			resources.ApplyResources(this.rgbTab_greenLbl, "rgbTab_greenLbl");
			this.rgbTab_greenLbl.Name = "rgbTab_greenLbl";
			resources.ApplyResources(this.rgbTab_greenTextBox, "rgbTab_greenTextBox");
			this.rgbTab_greenTextBox.Name = "rgbTab_greenTextBox";
			this.rgbTab_greenTextBox.TextChanged += new EventHandler(this.rgbTextBox_TextChanged);
			this.rgbTab_greenTextBox.Validating += new CancelEventHandler(this.rgbTextBox_Validating);
			this.rgbTab_greenTextBox.Validated += new EventHandler(this.rgbTextBox_Validated);
			this.rgbTab_redLbl.ForeColor = SystemColors.ControlText;
			resources.ApplyResources(this.rgbTab_redLbl, "rgbTab_redLbl");
			this.rgbTab_redLbl.Name = "rgbTab_redLbl";
			resources.ApplyResources(this.rgbTab_blueTextBox, "rgbTab_blueTextBox");
			this.rgbTab_blueTextBox.Name = "rgbTab_blueTextBox";
			this.rgbTab_blueTextBox.TextChanged += new EventHandler(this.rgbTextBox_TextChanged);
			this.rgbTab_blueTextBox.Validating += new CancelEventHandler(this.rgbTextBox_Validating);
			this.rgbTab_blueTextBox.Validated += new EventHandler(this.rgbTextBox_Validated);
			resources.ApplyResources(this.rgbTab_alphaSlider, "rgbTab_alphaSlider");
			this.rgbTab_alphaSlider.Brightness = 1.0;
			this.rgbTab_alphaSlider.DrawBackgoundImage = true;
			this.rgbTab_alphaSlider.HueSlider = false;
			this.rgbTab_alphaSlider.IsHorizontal = true;
			this.rgbTab_alphaSlider.Max = 100;
			this.rgbTab_alphaSlider.MaxColor = Color.White;
			this.rgbTab_alphaSlider.Min = 0;
			this.rgbTab_alphaSlider.MinColor = Color.Black;
			this.rgbTab_alphaSlider.Name = "rgbTab_alphaSlider";
			this.rgbTab_alphaSlider.Saturation = 1.0;
			this.rgbTab_alphaSlider.Value = 100;
			this.rgbTab_alphaSlider.ValueChange += new EventHandler(this.rgbTab_slider_Scroll);
			this.rgbTab_alphaSlider.Load += new EventHandler(this.rgbTab_alphaSlider_Load);
			resources.ApplyResources(this.rgbTab_redTextBox, "rgbTab_redTextBox");
			this.rgbTab_redTextBox.Name = "rgbTab_redTextBox";
			this.rgbTab_redTextBox.TextChanged += new EventHandler(this.rgbTextBox_TextChanged);
			this.rgbTab_redTextBox.Validating += new CancelEventHandler(this.rgbTextBox_Validating);
			this.rgbTab_redTextBox.Validated += new EventHandler(this.rgbTextBox_Validated);
			resources.ApplyResources(this.rgbTab_blueSlider, "rgbTab_blueSlider");
			this.rgbTab_blueSlider.Brightness = 1.0;
			this.rgbTab_blueSlider.DrawBackgoundImage = false;
			this.rgbTab_blueSlider.HueSlider = false;
			this.rgbTab_blueSlider.IsHorizontal = true;
			this.rgbTab_blueSlider.Max = 255;
			this.rgbTab_blueSlider.MaxColor = Color.White;
			this.rgbTab_blueSlider.Min = 0;
			this.rgbTab_blueSlider.MinColor = Color.Black;
			this.rgbTab_blueSlider.Name = "rgbTab_blueSlider";
			this.rgbTab_blueSlider.Saturation = 1.0;
			this.rgbTab_blueSlider.Value = 255;
			this.rgbTab_blueSlider.ValueChange += new EventHandler(this.rgbTab_slider_Scroll);
			resources.ApplyResources(this.rgbTab_greenSlider, "rgbTab_greenSlider");
			this.rgbTab_greenSlider.Brightness = 1.0;
			this.rgbTab_greenSlider.DrawBackgoundImage = false;
			this.rgbTab_greenSlider.HueSlider = false;
			this.rgbTab_greenSlider.IsHorizontal = true;
			this.rgbTab_greenSlider.Max = 255;
			this.rgbTab_greenSlider.MaxColor = Color.White;
			this.rgbTab_greenSlider.Min = 0;
			this.rgbTab_greenSlider.MinColor = Color.Black;
			this.rgbTab_greenSlider.Name = "rgbTab_greenSlider";
			this.rgbTab_greenSlider.Saturation = 1.0;
			this.rgbTab_greenSlider.Value = 255;
			this.rgbTab_greenSlider.ValueChange += new EventHandler(this.rgbTab_slider_Scroll);
			resources.ApplyResources(this.rgbTab_alphaTextBox, "rgbTab_alphaTextBox");
			this.rgbTab_alphaTextBox.Name = "rgbTab_alphaTextBox";
			this.rgbTab_alphaTextBox.TextChanged += new EventHandler(this.alphaValueTextBox_TextChanged);
			this.rgbTab_alphaTextBox.Validating += new CancelEventHandler(this.alphaValueTextBox_Validating);
			this.rgbTab_alphaTextBox.Validated += new EventHandler(this.alphaValueTextBox_Validated);
			resources.ApplyResources(this.rgbTab_redSlider, "rgbTab_redSlider");
			this.rgbTab_redSlider.Brightness = 1.0;
			this.rgbTab_redSlider.DrawBackgoundImage = false;
			this.rgbTab_redSlider.HueSlider = false;
			this.rgbTab_redSlider.IsHorizontal = true;
			this.rgbTab_redSlider.Max = 255;
			this.rgbTab_redSlider.MaxColor = Color.White;
			this.rgbTab_redSlider.Min = 0;
			this.rgbTab_redSlider.MinColor = Color.Black;
			this.rgbTab_redSlider.Name = "rgbTab_redSlider";
			this.rgbTab_redSlider.Saturation = 1.0;
			this.rgbTab_redSlider.Value = 255;
			this.rgbTab_redSlider.ValueChange += new EventHandler(this.rgbTab_slider_Scroll);
			resources.ApplyResources(this.rgbTab_alphaLbl, "rgbTab_alphaLbl");
			this.rgbTab_alphaLbl.Name = "rgbTab_alphaLbl";
			this.rgbTab_alphaLbl.Click += new EventHandler(this.rgbTab_alphaLbl_Click);
			this.hsbTabPage.Controls.Add(this.hsbContentPanel);
			resources.ApplyResources(this.hsbTabPage, "hsbTabPage");
			this.hsbTabPage.Name = "hsbTabPage";
			this.hsbContentPanel.Controls.Add(this.hsbTab_alphaSlider);
			this.hsbContentPanel.Controls.Add(this.hsbTab_BrightnessTextBox);
			this.hsbContentPanel.Controls.Add(this.label1);
			this.hsbContentPanel.Controls.Add(this.hsbTab_HueTextBox);
			this.hsbContentPanel.Controls.Add(this.hsbTab_SaturationTextBox);
			this.hsbContentPanel.Controls.Add(this.hsbTab_brightSlider);
			this.hsbContentPanel.Controls.Add(this.label4);
			this.hsbContentPanel.Controls.Add(this.hsbTab_hueSlider);
			this.hsbContentPanel.Controls.Add(this.label3);
			this.hsbContentPanel.Controls.Add(this.hsbTab_AlphaTextBox);
			this.hsbContentPanel.Controls.Add(this.hsbTab_saturationSlider);
			this.hsbContentPanel.Controls.Add(this.label2);
			this.hsbContentPanel.Controls.Add(this.hsbTab_hueLbl);
			this.hsbContentPanel.Controls.Add(this.hsbTab_saturationLbl);
			this.hsbContentPanel.Controls.Add(this.hsbTab_alphaLbl);
			this.hsbContentPanel.Controls.Add(this.hsbTab_brightLbl);
			resources.ApplyResources(this.hsbContentPanel, "hsbContentPanel");
			this.hsbContentPanel.Name = "hsbContentPanel";
			resources.ApplyResources(this.hsbTab_alphaSlider, "hsbTab_alphaSlider");
			this.hsbTab_alphaSlider.Brightness = 1.0;
			this.hsbTab_alphaSlider.DrawBackgoundImage = true;
			this.hsbTab_alphaSlider.HueSlider = false;
			this.hsbTab_alphaSlider.IsHorizontal = true;
			this.hsbTab_alphaSlider.Max = 100;
			this.hsbTab_alphaSlider.MaxColor = Color.White;
			this.hsbTab_alphaSlider.Min = 0;
			this.hsbTab_alphaSlider.MinColor = Color.Black;
			this.hsbTab_alphaSlider.Name = "hsbTab_alphaSlider";
			this.hsbTab_alphaSlider.Saturation = 1.0;
			this.hsbTab_alphaSlider.Value = 100;
			this.hsbTab_alphaSlider.ValueChange += new EventHandler(this.hsb_slider_Scroll);
			resources.ApplyResources(this.hsbTab_BrightnessTextBox, "hsbTab_BrightnessTextBox");
			this.hsbTab_BrightnessTextBox.Name = "hsbTab_BrightnessTextBox";
			this.hsbTab_BrightnessTextBox.TextChanged += new EventHandler(this.brightValueTextBox_TextChanged);
			this.hsbTab_BrightnessTextBox.Validating += new CancelEventHandler(this.brightValueTextBox_Validating);
			this.hsbTab_BrightnessTextBox.Validated += new EventHandler(this.brightValueTextBox_Validated);
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			resources.ApplyResources(this.hsbTab_HueTextBox, "hsbTab_HueTextBox");
			this.hsbTab_HueTextBox.Name = "hsbTab_HueTextBox";
			this.hsbTab_HueTextBox.TextChanged += new EventHandler(this.hueValueTextBox_TextChanged);
			this.hsbTab_HueTextBox.Validating += new CancelEventHandler(this.hueValueTextBox_Validating);
			this.hsbTab_HueTextBox.Validated += new EventHandler(this.hueValueTextBox_Validated);
			resources.ApplyResources(this.hsbTab_SaturationTextBox, "hsbTab_SaturationTextBox");
			this.hsbTab_SaturationTextBox.Name = "hsbTab_SaturationTextBox";
			this.hsbTab_SaturationTextBox.TextChanged += new EventHandler(this.saturationValueTextBox_TextChanged);
			this.hsbTab_SaturationTextBox.Validating += new CancelEventHandler(this.saturationValueTextBox_Validating);
			this.hsbTab_SaturationTextBox.Validated += new EventHandler(this.saturationValueTextBox_Validated);
			resources.ApplyResources(this.hsbTab_brightSlider, "hsbTab_brightSlider");
			this.hsbTab_brightSlider.Brightness = 1.0;
			this.hsbTab_brightSlider.DrawBackgoundImage = false;
			this.hsbTab_brightSlider.HueSlider = false;
			this.hsbTab_brightSlider.IsHorizontal = true;
			this.hsbTab_brightSlider.Max = 100;
			this.hsbTab_brightSlider.MaxColor = Color.White;
			this.hsbTab_brightSlider.Min = 0;
			this.hsbTab_brightSlider.MinColor = Color.Black;
			this.hsbTab_brightSlider.Name = "hsbTab_brightSlider";
			this.hsbTab_brightSlider.Saturation = 1.0;
			this.hsbTab_brightSlider.Value = 100;
			this.hsbTab_brightSlider.ValueChange += new EventHandler(this.hsb_slider_Scroll);
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			resources.ApplyResources(this.hsbTab_hueSlider, "hsbTab_hueSlider");
			this.hsbTab_hueSlider.Brightness = 1.0;
			this.hsbTab_hueSlider.DrawBackgoundImage = false;
			this.hsbTab_hueSlider.HueSlider = true;
			this.hsbTab_hueSlider.IsHorizontal = true;
			this.hsbTab_hueSlider.Max = 359;
			this.hsbTab_hueSlider.MaxColor = Color.White;
			this.hsbTab_hueSlider.Min = 0;
			this.hsbTab_hueSlider.MinColor = Color.Black;
			this.hsbTab_hueSlider.Name = "hsbTab_hueSlider";
			this.hsbTab_hueSlider.Saturation = 1.0;
			this.hsbTab_hueSlider.Value = 128;
			this.hsbTab_hueSlider.ValueChange += new EventHandler(this.hsb_slider_Scroll);
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			resources.ApplyResources(this.hsbTab_AlphaTextBox, "hsbTab_AlphaTextBox");
			this.hsbTab_AlphaTextBox.Name = "hsbTab_AlphaTextBox";
			this.hsbTab_AlphaTextBox.TextChanged += new EventHandler(this.alphaValueTextBox_TextChanged);
			this.hsbTab_AlphaTextBox.Validating += new CancelEventHandler(this.alphaValueTextBox_Validating);
			this.hsbTab_AlphaTextBox.Validated += new EventHandler(this.alphaValueTextBox_Validated);
			resources.ApplyResources(this.hsbTab_saturationSlider, "hsbTab_saturationSlider");
			this.hsbTab_saturationSlider.Brightness = 1.0;
			this.hsbTab_saturationSlider.DrawBackgoundImage = false;
			this.hsbTab_saturationSlider.HueSlider = false;
			this.hsbTab_saturationSlider.IsHorizontal = true;
			this.hsbTab_saturationSlider.Max = 100;
			this.hsbTab_saturationSlider.MaxColor = Color.White;
			this.hsbTab_saturationSlider.Min = 0;
			this.hsbTab_saturationSlider.MinColor = Color.Black;
			this.hsbTab_saturationSlider.Name = "hsbTab_saturationSlider";
			this.hsbTab_saturationSlider.Saturation = 1.0;
			this.hsbTab_saturationSlider.Value = 100;
			this.hsbTab_saturationSlider.ValueChange += new EventHandler(this.hsb_slider_Scroll);
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.hsbTab_hueLbl.ForeColor = SystemColors.ControlText;
			resources.ApplyResources(this.hsbTab_hueLbl, "hsbTab_hueLbl");
			this.hsbTab_hueLbl.Name = "hsbTab_hueLbl";
			this.hsbTab_saturationLbl.ForeColor = SystemColors.ControlText;
			resources.ApplyResources(this.hsbTab_saturationLbl, "hsbTab_saturationLbl");
			this.hsbTab_saturationLbl.Name = "hsbTab_saturationLbl";
			resources.ApplyResources(this.hsbTab_alphaLbl, "hsbTab_alphaLbl");
			this.hsbTab_alphaLbl.Name = "hsbTab_alphaLbl";
			this.hsbTab_brightLbl.ForeColor = SystemColors.ControlText;
			resources.ApplyResources(this.hsbTab_brightLbl, "hsbTab_brightLbl");
			this.hsbTab_brightLbl.Name = "hsbTab_brightLbl";
			this.graysTabPage.Controls.Add(this.graysContentPanel);
			resources.ApplyResources(this.graysTabPage, "graysTabPage");
			this.graysTabPage.Name = "graysTabPage";
			this.graysContentPanel.Controls.Add(this.graysTab_AlphaTextBox);
			this.graysContentPanel.Controls.Add(this.graysTab_GrayTextBox);
			this.graysContentPanel.Controls.Add(this.graysTab_GraySlider);
			this.graysContentPanel.Controls.Add(this.label11);
			this.graysContentPanel.Controls.Add(this.graysTabGrayLbl);
			this.graysContentPanel.Controls.Add(this.graysTab_AlphaPercentLbl);
			this.graysContentPanel.Controls.Add(this.graysTab_AlphaSlider);
			resources.ApplyResources(this.graysContentPanel, "graysContentPanel");
			this.graysContentPanel.Name = "graysContentPanel";
			resources.ApplyResources(this.graysTab_AlphaTextBox, "graysTab_AlphaTextBox");
			this.graysTab_AlphaTextBox.Name = "graysTab_AlphaTextBox";
			this.graysTab_AlphaTextBox.TextChanged += new EventHandler(this.alphaValueTextBox_TextChanged);
			this.graysTab_AlphaTextBox.Validating += new CancelEventHandler(this.alphaValueTextBox_Validating);
			this.graysTab_AlphaTextBox.Validated += new EventHandler(this.alphaValueTextBox_Validated);
			resources.ApplyResources(this.graysTab_GrayTextBox, "graysTab_GrayTextBox");
			this.graysTab_GrayTextBox.Name = "graysTab_GrayTextBox";
			this.graysTab_GrayTextBox.TextChanged += new EventHandler(this.graysTab_GrayTextBox_TextChanged);
			this.graysTab_GrayTextBox.Validating += new CancelEventHandler(this.graysTab_GrayTextBox_Validating);
			this.graysTab_GrayTextBox.Validated += new EventHandler(this.graysTab_GrayTextBox_Validated);
			resources.ApplyResources(this.graysTab_GraySlider, "graysTab_GraySlider");
			this.graysTab_GraySlider.Brightness = 1.0;
			this.graysTab_GraySlider.DrawBackgoundImage = false;
			this.graysTab_GraySlider.HueSlider = false;
			this.graysTab_GraySlider.IsHorizontal = true;
			this.graysTab_GraySlider.Max = 255;
			this.graysTab_GraySlider.MaxColor = Color.White;
			this.graysTab_GraySlider.Min = 0;
			this.graysTab_GraySlider.MinColor = Color.Black;
			this.graysTab_GraySlider.Name = "graysTab_GraySlider";
			this.graysTab_GraySlider.Saturation = 1.0;
			this.graysTab_GraySlider.Value = 255;
			this.graysTab_GraySlider.ValueChange += new EventHandler(this.graysTab_GraySlider_ValueChange);
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			this.graysTabGrayLbl.ForeColor = SystemColors.ControlText;
			resources.ApplyResources(this.graysTabGrayLbl, "graysTabGrayLbl");
			this.graysTabGrayLbl.Name = "graysTabGrayLbl";
			resources.ApplyResources(this.graysTab_AlphaPercentLbl, "graysTab_AlphaPercentLbl");
			this.graysTab_AlphaPercentLbl.Name = "graysTab_AlphaPercentLbl";
			resources.ApplyResources(this.graysTab_AlphaSlider, "graysTab_AlphaSlider");
			this.graysTab_AlphaSlider.Brightness = 1.0;
			this.graysTab_AlphaSlider.DrawBackgoundImage = true;
			this.graysTab_AlphaSlider.HueSlider = false;
			this.graysTab_AlphaSlider.IsHorizontal = true;
			this.graysTab_AlphaSlider.Max = 100;
			this.graysTab_AlphaSlider.MaxColor = Color.White;
			this.graysTab_AlphaSlider.Min = 0;
			this.graysTab_AlphaSlider.MinColor = Color.Black;
			this.graysTab_AlphaSlider.Name = "graysTab_AlphaSlider";
			this.graysTab_AlphaSlider.Saturation = 1.0;
			this.graysTab_AlphaSlider.Value = 100;
			this.graysTab_AlphaSlider.ValueChange += new EventHandler(this.graysTab_AlphaSlider_ValueChange);
			this.imageTabPage.Controls.Add(this.imageContentPanel);
			resources.ApplyResources(this.imageTabPage, "imageTabPage");
			this.imageTabPage.Name = "imageTabPage";
			this.imageContentPanel.Controls.Add(this.resetImageBtn);
			this.imageContentPanel.Controls.Add(this.chooseImageBtn);
			this.imageContentPanel.Controls.Add(this.imageTab_AlphaPercentLabel);
			this.imageContentPanel.Controls.Add(this.imageTab_alphaValueTextBox);
			this.imageContentPanel.Controls.Add(this.imageTab_alphaSlider);
			this.imageContentPanel.Controls.Add(this.imageTab_alphaLbl);
			this.imageContentPanel.Controls.Add(this.imageTab_colorImagePanel);
			resources.ApplyResources(this.imageContentPanel, "imageContentPanel");
			this.imageContentPanel.Name = "imageContentPanel";
			resources.ApplyResources(this.resetImageBtn, "resetImageBtn");
			this.resetImageBtn.Name = "resetImageBtn";
			this.resetImageBtn.Click += new EventHandler(this.resetImageBtn_Click);
			resources.ApplyResources(this.chooseImageBtn, "chooseImageBtn");
			this.chooseImageBtn.Name = "chooseImageBtn";
			this.chooseImageBtn.Click += new EventHandler(this.chooseImageBtn_Click);
			resources.ApplyResources(this.imageTab_AlphaPercentLabel, "imageTab_AlphaPercentLabel");
			this.imageTab_AlphaPercentLabel.Name = "imageTab_AlphaPercentLabel";
			resources.ApplyResources(this.imageTab_alphaValueTextBox, "imageTab_alphaValueTextBox");
			this.imageTab_alphaValueTextBox.Name = "imageTab_alphaValueTextBox";
			this.imageTab_alphaValueTextBox.TextChanged += new EventHandler(this.alphaValueTextBox_TextChanged);
			this.imageTab_alphaValueTextBox.Validating += new CancelEventHandler(this.alphaValueTextBox_Validating);
			this.imageTab_alphaValueTextBox.Validated += new EventHandler(this.alphaValueTextBox_Validated);
			resources.ApplyResources(this.imageTab_alphaSlider, "imageTab_alphaSlider");
			this.imageTab_alphaSlider.Brightness = 1.0;
			this.imageTab_alphaSlider.DrawBackgoundImage = true;
			this.imageTab_alphaSlider.HueSlider = false;
			this.imageTab_alphaSlider.IsHorizontal = true;
			this.imageTab_alphaSlider.Max = 100;
			this.imageTab_alphaSlider.MaxColor = Color.White;
			this.imageTab_alphaSlider.Min = 0;
			this.imageTab_alphaSlider.MinColor = Color.Black;
			this.imageTab_alphaSlider.Name = "imageTab_alphaSlider";
			this.imageTab_alphaSlider.Saturation = 1.0;
			this.imageTab_alphaSlider.Value = 100;
			this.imageTab_alphaSlider.ValueChange += new EventHandler(this.imageTab_alphaSlider_ValueChange);
			resources.ApplyResources(this.imageTab_alphaLbl, "imageTab_alphaLbl");
			this.imageTab_alphaLbl.Name = "imageTab_alphaLbl";
			resources.ApplyResources(this.imageTab_colorImagePanel, "imageTab_colorImagePanel");
			this.imageTab_colorImagePanel.Image = (Image)resources.GetObject("imageTab_colorImagePanel.Image");
			this.imageTab_colorImagePanel.Name = "imageTab_colorImagePanel";
			this.imageTab_colorImagePanel.TabStop = false;
			this.imageTab_colorImagePanel.ColorChange += new EventHandler(this.imageTab_imagePanel_ColorChange);
			this.imageTab_colorImagePanel.Paint += new PaintEventHandler(this.imageTab_colorImagePanel_Paint);
			this.listTabPage.Controls.Add(this.listContentPanel);
			resources.ApplyResources(this.listTabPage, "listTabPage");
			this.listTabPage.Name = "listTabPage";
			this.listContentPanel.Controls.Add(this.listTab_AlphaPercentLabel);
			this.listContentPanel.Controls.Add(this.listTab_alphaValueTextBox);
			this.listContentPanel.Controls.Add(this.listTab_alphaSlider);
			this.listContentPanel.Controls.Add(this.listTab_alphaLbl);
			this.listContentPanel.Controls.Add(this.listTab_ColorList);
			resources.ApplyResources(this.listContentPanel, "listContentPanel");
			this.listContentPanel.Name = "listContentPanel";
			this.listContentPanel.Paint += new PaintEventHandler(this.listContentPanel_Paint);
			resources.ApplyResources(this.listTab_AlphaPercentLabel, "listTab_AlphaPercentLabel");
			this.listTab_AlphaPercentLabel.Name = "listTab_AlphaPercentLabel";
			resources.ApplyResources(this.listTab_alphaValueTextBox, "listTab_alphaValueTextBox");
			this.listTab_alphaValueTextBox.Name = "listTab_alphaValueTextBox";
			this.listTab_alphaValueTextBox.TextChanged += new EventHandler(this.alphaValueTextBox_TextChanged);
			this.listTab_alphaValueTextBox.Validating += new CancelEventHandler(this.alphaValueTextBox_Validating);
			this.listTab_alphaValueTextBox.Validated += new EventHandler(this.alphaValueTextBox_Validated);
			resources.ApplyResources(this.listTab_alphaSlider, "listTab_alphaSlider");
			this.listTab_alphaSlider.Brightness = 1.0;
			this.listTab_alphaSlider.DrawBackgoundImage = true;
			this.listTab_alphaSlider.HueSlider = false;
			this.listTab_alphaSlider.IsHorizontal = true;
			this.listTab_alphaSlider.Max = 100;
			this.listTab_alphaSlider.MaxColor = Color.White;
			this.listTab_alphaSlider.Min = 0;
			this.listTab_alphaSlider.MinColor = Color.Black;
			this.listTab_alphaSlider.Name = "listTab_alphaSlider";
			this.listTab_alphaSlider.Saturation = 1.0;
			this.listTab_alphaSlider.Value = 100;
			this.listTab_alphaSlider.ValueChange += new EventHandler(this.listTab_alphaSlider_ValueChange);
			resources.ApplyResources(this.listTab_alphaLbl, "listTab_alphaLbl");
			this.listTab_alphaLbl.Name = "listTab_alphaLbl";
			resources.ApplyResources(this.listTab_ColorList, "listTab_ColorList");
			this.listTab_ColorList.BorderStyle = BorderStyle.FixedSingle;
			this.listTab_ColorList.DrawMode = DrawMode.OwnerDrawFixed;
			this.listTab_ColorList.Name = "listTab_ColorList";
			this.listTab_ColorList.Sorted = true;
			this.listTab_ColorList.DrawItem += new DrawItemEventHandler(this.listTab_ColorList_DrawItem);
			this.listTab_ColorList.SelectedIndexChanged += new EventHandler(this.listTab_ColorList_SelectedIndexChanged);
			this.contentPanel.Controls.Add(this.tabCtrl);
			this.contentPanel.Controls.Add(this.colorPanel);
			this.contentPanel.Controls.Add(this.colorTray1);
			this.contentPanel.Controls.Add(this.colorDropper1);
			resources.ApplyResources(this.contentPanel, "contentPanel");
			this.contentPanel.Name = "contentPanel";
			this.colorPanel.AllowDrop = true;
			resources.ApplyResources(this.colorPanel, "colorPanel");
			this.colorPanel.ForeColor = Color.White;
			this.colorPanel.Label = "";
			this.colorPanel.LabelColor = SystemColors.ControlText;
			this.colorPanel.Name = "colorPanel";
			this.colorPanel.ShowAlpha = true;
			this.colorPanel.Deactivated += new EventHandler(this.colorPanel_Deactivated);
			this.colorPanel.Activated += new EventHandler(this.colorPanel_Activated);
			this.colorPanel.ColorChange += new EventHandler(this.colorPanel_ColorChange);
			this.colorTray1.AllowDrop = true;
			resources.ApplyResources(this.colorTray1, "colorTray1");
			this.colorTray1.Name = "colorTray1";
			this.colorTray1.numColumns = 16;
			this.colorTray1.numRows = 2;
			this.colorTray1.ColorSelected += new EventHandler(this.colorTray1_ColorSelected);
			this.colorTray1.ContentsChange += new EventHandler(this.colorTray1_ContentsChange);
			this.colorTray1.Paint += new PaintEventHandler(this.colorTray1_Paint);
			resources.ApplyResources(this.colorDropper1, "colorDropper1");
			this.colorDropper1.Cursor = Cursors.NoMove2D;
			this.colorDropper1.Name = "colorDropper1";
			this.colorDropper1.ColorSelect += new EventHandler(this.colorDropper1_ColorSelect);
			this.colorDropper1.ColorTrack += new EventHandler(this.colorDropper1_ColorTrack);
			this.colorDropper1.CancelTrack += new EventHandler(this.colorDropper1_CancelTrack);
			this.colorDropper1.StartTrack += new EventHandler(this.colorDropper1_StartTrack);
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.contentPanel);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Name = "ColorForm";
			this.ShowInTaskbar = false;
			base.Closing += new CancelEventHandler(this.ColorForm_Closing);
			this.tabCtrl.ResumeLayout(false);
			this.wheelTabPage.ResumeLayout(false);
			this.wheelContentPanel.ResumeLayout(false);
			this.wheelContentPanel.PerformLayout();
			this.rgbTabPage.ResumeLayout(false);
			this.rgbContentPanel.ResumeLayout(false);
			this.rgbContentPanel.PerformLayout();
			this.hsbTabPage.ResumeLayout(false);
			this.hsbContentPanel.ResumeLayout(false);
			this.hsbContentPanel.PerformLayout();
			this.graysTabPage.ResumeLayout(false);
			this.graysContentPanel.ResumeLayout(false);
			this.graysContentPanel.PerformLayout();
			this.imageTabPage.ResumeLayout(false);
			this.imageContentPanel.ResumeLayout(false);
			this.imageContentPanel.PerformLayout();
			this.listTabPage.ResumeLayout(false);
			this.listContentPanel.ResumeLayout(false);
			this.listContentPanel.PerformLayout();
			this.contentPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void rgbTab_alphaSlider_Load(object sender, EventArgs e)
		{
		}

		private void rgbTab_alphaLbl_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Releases designer components when disposing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (this.components != null)
					{
						this.components.Dispose();
					}
				}
			}
			finally
			{
				// Runs in finally, so the base form is disposed even if releasing components
				// throws.
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// UI ranges: alpha, saturation and brightness are percentages from 0 to 100, RGB and gray
		/// run from 0 to 255, and hue runs from 0 to 359. The text box handlers pass these same
		/// bounds to ValidateTextBox as literals, so any change here must be made there as well.
		/// </summary>
		private const int kMinAlphaDisplay = 0;

		private const int kMaxAlphaDisplay = 100;

		private const int kMinRGBDisplay = 0;

		private const int kMaxRGBDisplay = 255;

		private const int kMinHueDisplay = 0;

		private const int kMaxHueDisplay = 359;

		private const int kMinSaturationDisplay = 0;

		private const int kMaxSaturationDisplay = 100;

		private const int kMinBrightnessDisplay = 0;

		private const int kMaxBrightnessDisplay = 100;

		private ColorPanel colorPanel;

		private ColorPanel lastActiveColorPanel;

		private TabControl tabCtrl;

		private TabPage wheelTabPage;

		private ColorWheel wheelTab_colorWheel;

		private ColorSlider wheelTab_brightSlider;

		private ColorSlider wheelTab_alphaSlider;

		private Label wheelTab_alphaValueLbl;

		private Label wheelTab_alphaLbl;

		private TabPage hsbTabPage;

		private ColorSlider hsbTab_hueSlider;

		private Label hsbTab_hueLbl;

		private Label hsbTab_saturationLbl;

		private ColorSlider hsbTab_saturationSlider;

		private Label hsbTab_brightLbl;

		private ColorSlider hsbTab_brightSlider;

		private ColorSlider hsbTab_alphaSlider;

		private Label hsbTab_alphaLbl;

		private TabPage rgbTabPage;

		private ColorSlider rgbTab_redSlider;

		private Label rgbTab_redLbl;

		private ColorSlider rgbTab_greenSlider;

		private Label rgbTab_greenLbl;

		private ColorSlider rgbTab_blueSlider;

		private Label rgbTab_blueLbl;

		private ColorSlider rgbTab_alphaSlider;

		private Label rgbTab_alphaLbl;

		private TabPage imageTabPage;

		private ColorImagePanel imageTab_colorImagePanel;

		private ColorSlider imageTab_alphaSlider;

		private Label imageTab_alphaLbl;

		private TabPage listTabPage;

		private ListBox listTab_ColorList;

		private ColorSlider listTab_alphaSlider;

		private Label listTab_alphaLbl;

		private ColorDropper colorDropper1;

		private TextBox wheelTab_AlphaValueTextBox;

		private Panel contentPanel;

		private TextBox imageTab_alphaValueTextBox;

		private TextBox hsbTab_AlphaTextBox;

		private TextBox hsbTab_BrightnessTextBox;

		private TextBox hsbTab_SaturationTextBox;

		private TextBox hsbTab_HueTextBox;

		private TextBox listTab_alphaValueTextBox;

		private TextBox rgbTab_redTextBox;

		private TextBox rgbTab_greenTextBox;

		private TextBox rgbTab_blueTextBox;

		private TextBox rgbTab_alphaTextBox;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private Label label6;

		private Label label8;

		private Label label9;

		private Button chooseImageBtn;

		private Button resetImageBtn;

		private TextBox wheelTab_brightValueTextBox;

		private TabPage graysTabPage;

		private Label graysTab_AlphaPercentLbl;

		private TextBox graysTab_AlphaTextBox;

		private TextBox graysTab_GrayTextBox;

		private ColorSlider graysTab_AlphaSlider;

		private ColorSlider graysTab_GraySlider;

		private Label label11;

		private Label graysTabGrayLbl;

		private Panel graysContentPanel;

		private Panel listContentPanel;

		private Label imageTab_AlphaPercentLabel;

		private Label listTab_AlphaPercentLabel;

		private Panel imageContentPanel;

		private Panel hsbContentPanel;

		private Panel rgbContentPanel;

		private Panel wheelContentPanel;

		/// <summary>
		/// Each view has its own bit, and SyncColor masks combine them with |. A new view needs a
		/// bit that no other flag uses.
		/// </summary>
		private static uint kSync_Panel = 1U;

		private static uint kSync_Wheel = 2U;

		private static uint kSync_HSB = 4U;

		private static uint kSync_RGB = 8U;

		private static uint kSync_Image = 16U;

		private static uint kSync_List = 32U;

		private static uint kSync_Grays = 64U;

		/// <summary>
		/// All 32 bits are set, so this mask covers every flag defined above.
		/// </summary>
		private static uint kSync_All = 4294967295U;

		private ColorTray colorTray1;

		/// <summary>
		/// The single external panel currently subscribed through activeColorPanel_ColorChange, or
		/// null when none is attached.
		/// </summary>
		private ColorPanel m_focusColorPanelP;

		/// <summary>
		/// Set while a handler pushes a colour out. The ColorChange and TextChanged handlers that
		/// check it skip their work, which stops the views from echoing changes back to each other.
		/// </summary>
		private bool m_modifyingInternal;

		private bool m_inLoadTray;

		/// <summary>
		/// Colour to restore when a dropper drag is cancelled.
		/// </summary>
		private Color m_saveColor;

		private Image m_defaultImage;

		/// <summary>
		/// Set while the tray updates the list tab; rgbTab_slider_Scroll does nothing while it is
		/// set.
		/// </summary>
		private bool m_inSync;

		private uint m_wheelARGB;

		private uint m_HSBARGB;

		/// <summary>
		/// The first-paint loading flags for the image chooser, the colour list and the tray.
		/// </summary>
		private bool m_imageChooserImageLoaded;

		private bool m_imageListLoaded;

		private bool m_colorTrayLoaded;

		private Container components;
	}
}
