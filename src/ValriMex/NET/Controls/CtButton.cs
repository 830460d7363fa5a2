/*
 * Paints a rounded button whose fill, border and image follow the icon state that ShortcutIcon
 * keeps from mouse input. OnPaint replaces the inherited painting without calling base.OnPaint. It
 * draws the fill, shadow and border itself, then calls DrawIcon so the per-state icons still
 * appear. The image and text are then laid out and centred as one group. Every property setter
 * stores its value and invalidates, so a change shows on the next paint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ValriMex.NET.MagicBox;

namespace ValriMex.NET.Controls
{
  /// <summary>
  /// 圆角按钮，鼠标经过或按下时高亮
  /// </summary>
  public class CtButton : ShortcutIcon
  {
    #region 属性
    private Color backLightColor = Color.FromArgb(200, 200, 200);
    private Color borderLightColor = Color.Gold;
    private int shadowAlpha = 20;
    private int imageOffsetX = 4;
    #endregion
    #region 方法
    /// <summary>
    /// Fill, shadow and border come first, then the icon, the image and the text; the image sits
    /// ImageOffsetX px left of the text and the two are centred together.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      Graphics g = e.Graphics;
      g.SmoothingMode = GraphicQuality;
      g.TextRenderingHint = TextQuality;
      // Hover and Push both count as highlighted, but only Push darkens the fill: the default
      // 200,200,200 becomes 180,180,180 through ColorDrift(-20).
      bool lit = iconState == IconStates.Hover || iconState == IconStates.Push;
      bool disabled = iconState == IconStates.Disabled;
      if (lit)
      {
        Color fill = iconState == IconStates.Push ? MagicColor.ColorDrift(backLightColor, -20) : backLightColor;
        using (SolidBrush brush = new SolidBrush(fill))
          g.FillPath(brush, borderPath);
      }
      // A zero border width skips the shadow as well as the border.
      if (borderWidth != 0)
      {
        // The shadow alpha is clamped to 0..255, so a ShadowAlpha of 300 draws as 255 instead of
        // making Color.FromArgb throw.
        if (isShadowAble)
          using (Pen shadow = new Pen(Color.FromArgb(MagicColor.GetRightColorValue(shadowAlpha), Color.Black), 2))
            g.DrawPath(shadow, shadowPath);
        // A disabled border is lightened by 60 per channel, clamped at 255.
        Color border = lit ? borderLightColor : (disabled ? MagicColor.ColorDrift(borderColor, 60) : borderColor);
        using (Pen pen = new Pen(border, borderWidth))
          g.DrawPath(pen, borderPath);
      }
      DrawIcon(g);

      SizeF textSize = g.MeasureString(text, Font);
      // Example: Width 100, text 40 wide, a 16 px image and an offset of 4 give imageWidth 20 and
      // left (100-40-20)/2 = 20. The image then sits at x 20, and the text box starts at 40 and is
      // 41 wide.
      int imageWidth = Image == null ? 0 : Image.Width + imageOffsetX;
      float left = (Width - textSize.Width - imageWidth) / 2;
      if (Image != null)
      {
        Rectangle imageRect = new Rectangle((int)left, (Height - Image.Height) / 2, Image.Width, Image.Height);
        // The grey bitmap is built from a fresh copy of Image and disposed after drawing, so Image
        // itself is not touched here.
        if (disabled)
          using (Bitmap gray = MagicImageBox.GrayIt(new Bitmap(Image)))
            g.DrawImage(gray, imageRect);
        else
          g.DrawImage(Image, imageRect);
      }
      StringFormat sf = new StringFormat();
      sf.Alignment = textHorizonAlign;
      sf.LineAlignment = textVerizonAlign;
      // Without an image, the text box spans the full width, so the alignment properties decide
      // where the text sits. With an image, the box is only one pixel wider than the measured
      // text.
      RectangleF textRect = new RectangleF(imageWidth == 0 ? 0 : left + imageWidth, 0, imageWidth == 0 ? Width : textSize.Width + 1, Height);
      using (SolidBrush brush = new SolidBrush(disabled ? Color.Gray : ForeColor))
        g.DrawString(text, Font, brush, textRect, sf);
      sf.Dispose();
    }
    #endregion
    #region 属性器
    /// <summary>
    /// 高亮时的填充色
    /// </summary>
    public Color BackLightColor
    {
      set { backLightColor = value; Invalidate(); }
      get { return backLightColor; }
    }
    /// <summary>
    /// 高亮时的边框色
    /// </summary>
    public Color BorderLightColor
    {
      set { borderLightColor = value; Invalidate(); }
      get { return borderLightColor; }
    }
    /// <summary>
    /// 阴影透明度
    /// </summary>
    public int ShadowAlpha
    {
      set { shadowAlpha = value; Invalidate(); }
      get { return shadowAlpha; }
    }
    /// <summary>
    /// 图片与文字之间的距离
    /// </summary>
    public int ImageOffsetX
    {
      set { imageOffsetX = value; Invalidate(); }
      get { return imageOffsetX; }
    }
    #endregion
  }
}
