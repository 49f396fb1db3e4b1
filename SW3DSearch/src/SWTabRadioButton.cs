/*
 * Draws a radio button as a flat tab. When checked it shows bold text in the header colour, its
 * enabled image and a left accent bar; when unchecked it shows regular text in the link colour and
 * its disabled image. OnMouseEnter and OnMouseLeave give unchecked tabs the checked colour and
 * image only while hovered, and they share m_tempImage with OnCheckedChanged so the earlier image
 * can be put back. OnPaint draws the image and text itself only when the ImageBeforeText relation
 * from SetSWTabRadioButtonStyle is set and an image is present.
 */
using SolidWorks.Interop.swconst;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SW3DSearch
{
  public class SWTabRadioButton : RadioButton
  {
    /// <summary>
    /// Returning false hides the dotted focus rectangle that would otherwise be drawn over the tab.
    /// </summary>
    protected override bool ShowFocusCues { get { return false; } }

    public Image EnabledStateImage
    {
      get { return m_enabledStateImage; }
      set
      {
        m_enabledStateImage = value;
        // The new image is shown at once only while checked; an unchecked tab picks it up on hover
        // or when it becomes checked.
        if (m_enabledStateImage != null && this.Checked)
          this.Image = m_enabledStateImage;
      }
    }

    public Image DisabledStateImage
    {
      get { return m_disabledStateImage; }
      set
      {
        m_disabledStateImage = value;
        // Shown at once only while unchecked; a checked tab switches to it when unchecked.
        if (m_disabledStateImage != null && !this.Checked)
          this.Image = m_disabledStateImage;
      }
    }

    protected override void OnCheckedChanged(EventArgs e)
    {
      base.OnCheckedChanged(e);

      if (!this.Checked)
      {
        this.ForeColor = m_foreColor;
        // The current Size is passed with GraphicsUnit.Pixel, so it keeps its value only when the
        // current font is already measured in pixels, as the 14-pixel font from
        // SetSWTabRadioButtonStyle is.
        this.Font = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Regular, GraphicsUnit.Pixel);
        if (this.DisabledStateImage != null) this.Image = this.DisabledStateImage;
        // Recording the unchecked image here lets OnMouseLeave restore the disabled image, not the
        // hover image.
        m_tempImage = this.Image;
      }
      else
      {
        this.ForeColor = Utils.HEADER_TEXT_CLR;
        this.Font = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold, GraphicsUnit.Pixel);
        if (this.EnabledStateImage != null) this.Image = this.EnabledStateImage;
      }
    }

    protected override void OnMouseEnter(EventArgs eventargs)
    {
      base.OnMouseEnter(eventargs);

      if (!this.Checked)
      {
        this.ForeColor = Utils.HEADER_TEXT_CLR;
        // Saves the image before the hover swap so that OnMouseLeave can restore it; checked tabs
        // already show the enabled look and are left alone.
        m_tempImage = this.Image;
        if (this.EnabledStateImage != null) this.Image = this.EnabledStateImage;
      }
    }

    protected override void OnMouseLeave(EventArgs eventargs)
    {
      base.OnMouseLeave(eventargs);

      if (!this.Checked)
      {
        this.ForeColor = m_foreColor;
        this.Image = m_tempImage;
      }
    }

    protected override void OnPaint(PaintEventArgs pevent)
    {
      // Custom painting is used only for ImageBeforeText, which SetSWTabRadioButtonStyle sets, with
      // an image assigned. Any other case uses default painting.
      if (this.TextImageRelation == TextImageRelation.ImageBeforeText && this.Image != null)
      {
        // Clear fills the whole client area, so the checked fill matches
        // FlatAppearance.CheckedBackColor and the unchecked fill matches BackColor.
        if (this.Checked)
          pevent.Graphics.Clear(this.FlatAppearance.CheckedBackColor);
        else
          pevent.Graphics.Clear(this.BackColor);

        int iBorderWidth = 1;
        int iPadding = 12;
        // The image starts 13 pixels from the left: a 1-pixel border plus 12 pixels of padding.
        int imageOriginOffset = iBorderWidth + iPadding;
        // Centres the image vertically: a 40-pixel-high client area with a 24-pixel image gives an
        // offset of 8.
        int imageVerticalOriginOffset = (this.ClientRectangle.Height - this.Image.Height) / 2;
        pevent.Graphics.DrawImage(this.Image, new Rectangle(imageOriginOffset, imageVerticalOriginOffset, this.Image.Width, this.Image.Height));

        var textRectangle = this.ClientRectangle;
        int iSpacing = 5;
        // Text starts 5 pixels after the image: with a 24-pixel image, X = 13 + 24 + 5 = 42.
        textRectangle.X = imageOriginOffset + this.Image.Width + iSpacing;
        textRectangle.Width = textRectangle.Width - imageOriginOffset;
        // EndEllipsis with SingleLine cuts long labels short with an ellipsis on one vertically
        // centred line.
        TextRenderer.DrawText(pevent.Graphics, this.Text, this.Font, textRectangle, this.ForeColor, TextFormatFlags.EndEllipsis|TextFormatFlags.SingleLine|TextFormatFlags.VerticalCenter);
      }
      else base.OnPaint(pevent);

      // Draw highlighted line to left of just checked tab buttons
      if (this.Checked)
      {
        // The 3-pixel line at x = 1 is drawn after either painting path, so it stays on top of the
        // background.
        Pen pen = new Pen(Utils.HEADER_TEXT_CLR, 3);
        pevent.Graphics.DrawLine(pen, new Point(1, 0), new Point(1, this.Height));
      }

    }

    /// <summary>
    /// Works on any RadioButton. The ImageBeforeText relation it sets is the condition that turns
    /// on the custom drawing in OnPaint for an SWTabRadioButton.
    /// </summary>
    public static void SetSWTabRadioButtonStyle(RadioButton button)
    {
      button.Anchor = AnchorStyles.None;
      button.Appearance = Appearance.Button;
      button.AutoSize = false;
      button.AutoEllipsis = true;
      button.BackColor = Color.FromArgb(242, 242, 242);
      // Alpha 0 makes the border colour fully transparent, and BorderSize 0 removes the border
      // width.
      button.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
      button.FlatAppearance.BorderSize = 0;
      button.FlatAppearance.CheckedBackColor = Utils.BUTTON_PRESS_BACKCOLOR1;
      // Using the normal back colour for mouse-down means pressing a tab gives no extra colour
      // change.
      button.FlatAppearance.MouseDownBackColor = button.BackColor;
      button.FlatAppearance.MouseOverBackColor = Utils.BUTTON_PRESS_BACKCOLOR1;
      button.FlatStyle = FlatStyle.Flat;
      button.Font = new Font("Segoe UI", 14, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
      button.ForeColor = Utils.DEFAULT_LINK_COLOR;
      button.ImageAlign = ContentAlignment.MiddleLeft;
      button.Margin = Padding.Empty;
      button.TabIndex = 0;
      button.TextAlign = ContentAlignment.MiddleLeft;
      button.TextImageRelation = TextImageRelation.ImageBeforeText;
      button.UseVisualStyleBackColor = true;
    }

    /// <summary>
    /// Colour restored when a tab becomes unchecked or the pointer leaves; nothing here reassigns
    /// it after initialisation.
    /// </summary>
    private Color m_foreColor = Utils.DEFAULT_LINK_COLOR;
    private System.Drawing.Image m_enabledStateImage = null;
    private System.Drawing.Image m_disabledStateImage = null;
    private System.Drawing.Image m_tempImage = null;
  }
}
