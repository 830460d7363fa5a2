/*
 * Draws a label as a rounded border with an optional soft shadow, an optional fill inside the
 * border, up to two images and text that is centred by default. The border and shadow shapes are
 * kept in two cached paths. Those paths are rebuilt when the size, the border width or the corner
 * radius changes, and painting only reuses them. Property setters store the value and then
 * repaint, either by invalidating or by refreshing at once.
 */
using System.ComponentModel;
using System.Drawing;
using ValriMex.NET.MagicBox;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System;

namespace ValriMex.NET.Controls
{
  /// <summary>
  /// 简洁标签控件
  /// </summary>
  public class CtLabel : UserControl
  {
    #region 属性
    /// <summary>
    /// 仅供派生类用，使其能够正确绘制棱角
    /// </summary>
    protected StringAlignment textHorizonAlign = StringAlignment.Center;
    /// <summary>
    /// The alignment, rendering hint and smoothing mode are applied on every paint, so derived
    /// classes can change them without touching the paint code.
    /// </summary>
    protected StringAlignment textVerizonAlign = StringAlignment.Center;
    protected System.Drawing.Text.TextRenderingHint textQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
    protected SmoothingMode graphicQuality = SmoothingMode.AntiAlias;
    /// <summary>
    /// 绘制文本
    /// </summary>
    protected string text = "CtLabel";
    /// <summary>
    /// 用于分别绘制边框和阴影
    /// </summary>
    protected GraphicsPath borderPath = new GraphicsPath();
    /// <summary>
    /// Only CtLabel_SizeChanged rebuilds these paths; until it first runs, both are empty.
    /// </summary>
    protected GraphicsPath shadowPath = new GraphicsPath();
    /// <summary>
    /// 边框宽度，默认1个像素
    /// </summary>
    protected int borderWidth = 1;
		/// <summary>
		/// 圆角半径
		/// </summary>
		protected int roundCornerRadius = 2;
    /// <summary>
    /// 边框颜色
    /// </summary>
    protected Color borderColor = Color.Green;
		/// <summary>
		/// 表示是否绘制阴影
		/// </summary>
		protected Boolean isShadowAble = true;
    /// <summary>
    /// Images are drawn at these points at their own pixel size, with no scaling or clipping.
    /// </summary>
    private Point imageLocation = Point.Empty;
    private Image image = null;
    private Point image2Location = Point.Empty;
    private Image image2 = null;
    /// <summary>
    /// Transparent means no fill: OnPaintBackground skips the fill for exactly this value.
    /// </summary>
    private Color backFillColor = Color.Transparent;
    private IContainer components = null;

    public CtLabel()
    {
      InitializeComponent();
    }
    #endregion
    #region 方法
    /// <summary>
    /// With no background image, the base background is painted first and the fill goes over it;
    /// with one, the fill is painted first and the base background is drawn afterwards. The fill
    /// follows the border path, so it is rounded and inset by the border width.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
      if (BackgroundImage == null)
        base.OnPaintBackground(e);
      if (backFillColor != Color.Transparent)
        using (SolidBrush fill = new SolidBrush(backFillColor))
          e.Graphics.FillPath(fill, borderPath);
      if (BackgroundImage != null)
        base.OnPaintBackground(e);
    }
    /// <summary>
    /// Paint order is shadow and border, then the first image, the second image, and the text on
    /// top of all of them.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      Graphics g = e.Graphics;
      DrawBorder(g);
      if (image != null)
        g.DrawImage(image, imageLocation.X, imageLocation.Y, image.Width, image.Height);
      // The second image is skipped when its point equals the first image's point, even when the
      // first image is null.
      if (image2 != null && !image2Location.Equals(imageLocation))
        g.DrawImage(image2, image2Location.X, image2Location.Y, image2.Width, image2.Height);
      StringFormat sf = new StringFormat();
      sf.Alignment = textHorizonAlign;
      sf.LineAlignment = TextVerizonAlign;
      if (this.RightToLeft == RightToLeft.Yes)
        sf.FormatFlags = StringFormatFlags.DirectionRightToLeft;
      // Text is laid out in the whole control rectangle, not inside the border, so alignment is
      // relative to the full control.
      Rectangle rf = new Rectangle(0, 0, Width, Height);
      using (SolidBrush brush = new SolidBrush(ForeColor))
        g.DrawString(Text, Font, brush, rf, sf);
      sf.Dispose();
    }
    private void CtLabel_SizeChanged(object sender, System.EventArgs e)
    {
      borderPath.Reset();
      shadowPath.Reset();
      // For the default 50 by 13 control with border width 1, the border rectangle is at (1,1)
      // sized 48 by 11, and the shadow rectangle is 2 pixels further in, at (3,3) sized 44 by 7.
      borderPath.AddPath(MagicDraw.DrawRoundRect(borderWidth, borderWidth, Width - 2 * borderWidth, Height - 2 * borderWidth, roundCornerRadius), true);
      shadowPath.AddPath(MagicDraw.DrawRoundRect(borderWidth + 2, borderWidth + 2, Width - 2 * borderWidth - 4, Height - 2 * borderWidth - 4, roundCornerRadius), true);
      Invalidate();
    }
    protected void DrawBorder(Graphics g)
    {
      // The text hint is set here too, so OnPaint relies on DrawBorder running before DrawString.
      g.SmoothingMode = GraphicQuality;
      g.TextRenderingHint = TextQuality;
      // A zero border width turns off both the border and the shadow.
      if (borderWidth != 0)
      {
        // The shadow is stroked before the border so the border overlaps it; its colour comes from
        // the border colour at alpha 50 of 255.
        if (isShadowAble)
          using (Pen shadow = new Pen(Color.FromArgb(50, MagicColor.ColorDrift(borderColor, -80)), 2))
            g.DrawPath(shadow, shadowPath);
        using (Pen pen = new Pen(borderColor, borderWidth))
          g.DrawPath(pen, borderPath);
      }
    }
    /// <summary>
    /// The paths belong to this control and are released only on an explicit dispose, after the
    /// base control is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
      if (disposing)
      {
        borderPath.Dispose();
        shadowPath.Dispose();
      }
    }
    /// <summary>
    /// Size is assigned before the SizeChanged handler is attached, so that first assignment does
    /// not build the paths.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.BackColor = Color.Transparent;
      this.DoubleBuffered = true;
      this.ForeColor = Color.FromArgb(37, 41, 53);
      this.Name = "CtLabel";
      this.Size = new Size(50, 13);
      this.SizeChanged += new EventHandler(this.CtLabel_SizeChanged);
      this.ResumeLayout(false);
    }
    #endregion
    #region 属性器
    /// <summary>
    /// 被遮挡范围，不纳入绘制
    /// </summary>
    public Rectangle ImageArea
    {
      get { return new Rectangle(imageLocation, image.Size); }
    }
    public Rectangle Image2Area
    {
      get { return new Rectangle(image2Location, image2.Size); }
    }
    /// <summary>
    /// Setting this does not repaint; the new location appears at the next paint.
    /// </summary>
    public Point Image2Location
    {
      get { return image2Location; }
      set { image2Location = value; }
    }
    public Image Image2
    {
      set { image2 = value; Invalidate(); }
      get { return image2; }
    }
    public Point ImageLocation
    {
      set { imageLocation = value; Invalidate(); }
      get { return imageLocation; }
    }
    public Image Image
    {
      set { image = value; Invalidate(); }
      get { return image; }
    }
    /// <summary>
    /// 是否绘制阴影
    /// </summary>
    public Boolean IsShadowAble
    {
      set { isShadowAble = value; Invalidate(); }
      get { return isShadowAble; }
    }
    /// <summary>
    /// 标签颜色
    /// </summary>
    public Color BackFillColor
    {
      set { backFillColor = value; Invalidate(); }
      get { return backFillColor; }
    }
    /// <summary>
    /// 边框颜色
    /// </summary>
    public Color BorderColor
    {
      set { borderColor = value; Invalidate(); }
      get { return borderColor; }
    }
    /// <summary>
    /// 边框宽度
    /// </summary>
    public int BorderWidth
    {
      // Rebuilds both paths, since they are inset by the width.
      set { borderWidth = value; CtLabel_SizeChanged(null, null); Invalidate(); }
      get { return borderWidth; }
    }
    /// <summary>
    /// 圆角半径
    /// </summary>
    public int RoundCornerRadius
    {
      // The radius is baked into the cached paths, so they are rebuilt through the size handler,
      // which ignores its null arguments.
      set { roundCornerRadius = value; CtLabel_SizeChanged(null, null); Invalidate(); }
      get { return roundCornerRadius; }
    }
    /// <summary>
    /// 标签文本
    /// </summary>
    public override string Text
    {
      // Refresh repaints at once instead of waiting for the next paint message; Text and
      // TextString share one field.
      set { text = value; Refresh(); }
      get { return text; }
    }
    /// <summary>
    /// 标签文本
    /// </summary>
    public string TextString
    {
      set { text = value; Refresh(); }
      get { return text; }
    }
    /// <summary>
    /// 文本水平排布
    /// </summary>
    public StringAlignment TextHorizonAlign
    {
      set { textHorizonAlign = value; Refresh(); }
      get { return textHorizonAlign; }
    }
    /// <summary>
    /// 文本垂直排布
    /// </summary>
    public StringAlignment TextVerizonAlign
    {
      set { textVerizonAlign = value; Refresh(); }
      get { return textVerizonAlign; }
    }
    /// <summary>
    /// 文本呈现质量
    /// </summary>
    public System.Drawing.Text.TextRenderingHint TextQuality
    {
      // This takes effect through DrawBorder, which copies it onto the Graphics on each paint.
      set { textQuality = value; Refresh(); }
      get { return textQuality; }
    }
    /// <summary>
    /// 图形外观质量
    /// </summary>
    public SmoothingMode GraphicQuality
    {
      set { graphicQuality = value; Refresh(); }
      get { return graphicQuality; }
    }
    #endregion
  }
}
