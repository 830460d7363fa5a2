/*
 * Implements a horizontal slider drawn inside TrackbarArea, with its value kept within a range
 * chosen by Mode. Mouse drags, double-clicks, the wheel and arrow keys all change the value
 * through the Value setter. The setter clamps the value, repaints and raises OnValueChange only on
 * a real change. ValueToX and SetValueFromX convert between value and pixel position and invert
 * each other up to rounding, so painting and dragging agree on where the thumb sits. isDragging
 * links the mouse handlers to OnPaint, which shows the value bubble only during a drag.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ValriMex.NET.MagicBox;

namespace ValriMex.NET.Controls
{
  /// <summary>
  /// 简洁滑动条
  /// </summary>
  public class CtTrackBar : CtLabel
  {
    #region 属性
    /// <summary>
    /// Custom 使用 MinValue..MaxValue，NormalColor 使用颜色的 0..240
    /// </summary>
    public enum RangeModes { Custom, NormalColor }
    private RangeModes mode = RangeModes.Custom;
    private int value = 0;
    private int minValue = 0;
    private int maxValue = 100;
    private int defaultValue = 0;
    private int midpointValue = 0;
    private Rectangle trackbarArea = new Rectangle(5, 5, 90, 2);
    private Bitmap barImage = null;
    private Brush barColorBrush = null;
    private Color barFillColor = Color.White;
    private bool isBubbleAble = false;
    private bool isMidPointAble = false;
    private bool isTextAble = false;
    private bool isTextShadowAble = true;
    private bool isValueInputAble = false;
    private Point textPosition = new Point(4, 3);
    private bool isDragging = false;

    public event EventHandler OnValueChange;
    #endregion
    #region 方法
    /// <summary>
    /// In NormalColor mode the range is fixed at 0..240, the scale MagicColor.HSB2RGB takes, and
    /// MinValue and MaxValue are ignored.
    /// </summary>
    private int RangeMin { get { return mode == RangeModes.NormalColor ? 0 : minValue; } }
    private int RangeMax { get { return mode == RangeModes.NormalColor ? 240 : maxValue; } }

    private int ValueToX(int v)
    {
      // Guards against dividing by zero when the range is empty; every value then maps to the left
      // edge.
      if (RangeMax == RangeMin) return trackbarArea.X;
      // Uses integer math, which truncates: with area X 5, width 90 and range 0..100, value 50
      // maps to 5 + 50*90/100 = 50.
      return trackbarArea.X + (v - RangeMin) * trackbarArea.Width / (RangeMax - RangeMin);
    }

    private void SetValueFromX(int x)
    {
      // Avoids dividing by a zero or negative track width.
      if (trackbarArea.Width <= 0) return;
      // Inverse of ValueToX with rounding: x 50 in the same area gives round(45*100/90) = 50.
      // Points left or right of the track clamp to the range ends through the setter.
      Value = RangeMin + (int)Math.Round((double)(x - trackbarArea.X) * (RangeMax - RangeMin) / trackbarArea.Width);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      if (e.Button != MouseButtons.Left) return;
      isDragging = true;
      // Takes focus so that later arrow keys reach OnKeyDown.
      Focus();
      SetValueFromX(e.X);
    }
    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      // Moves only update the value while the left button is still held, even when isDragging is
      // set.
      if (isDragging && e.Button == MouseButtons.Left) SetValueFromX(e.X);
    }
    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);
      isDragging = false;
      // Repaints so that the drag bubble disappears once isDragging is false.
      Invalidate();
    }
    protected override void OnDoubleClick(EventArgs e)
    {
      base.OnDoubleClick(e);
      // Goes through the setter, so DefaultValue is clamped to the range only here, and the event
      // fires only if the value actually changes.
      Value = defaultValue;
    }
    protected override void OnMouseWheel(MouseEventArgs e)
    {
      base.OnMouseWheel(e);
      // Each wheel event moves one step in the wheel's direction, whatever the size of Delta.
      if (isValueInputAble) Value += Math.Sign(e.Delta);
    }
    protected override bool IsInputKey(Keys keyData)
    {
      // Arrow keys are normally taken for focus navigation; claiming them lets OnKeyDown see them
      // while input is enabled.
      if (isValueInputAble && (keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down))
        return true;
      return base.IsInputKey(keyData);
    }
    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
      if (!isValueInputAble) return;
      // Left and Down decrease the value and Right and Up increase it, one step per key press or
      // repeat.
      if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Down) Value -= 1;
      else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Up) Value += 1;
    }

    /// <summary>
    /// The bar is the image, the brush or the fill colour up to the value, in that order of
    /// choice; the thumb, the midpoint mark, the text and the bubble go on top.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      Graphics g = e.Graphics;
      g.SmoothingMode = GraphicQuality;
      g.TextRenderingHint = TextQuality;
      int x = ValueToX(value);
      // The track background is the border colour lightened by 120 per channel, clamped at 255.
      using (SolidBrush back = new SolidBrush(MagicColor.ColorDrift(borderColor, 120)))
        g.FillRectangle(back, trackbarArea);
      // Only the plain fill stops at the thumb; an image or a brush covers the whole track
      // whatever the value.
      if (barImage != null)
        g.DrawImage(barImage, trackbarArea);
      else if (barColorBrush != null)
        g.FillRectangle(barColorBrush, trackbarArea);
      else
        using (SolidBrush fill = new SolidBrush(barFillColor))
          g.FillRectangle(fill, trackbarArea.X, trackbarArea.Y, x - trackbarArea.X, trackbarArea.Height);
      using (Pen pen = new Pen(borderColor))
        g.DrawRectangle(pen, trackbarArea);
      // The midpoint mark reaches 3 px above and below the track.
      if (isMidPointAble)
        using (Pen mid = new Pen(borderColor))
          g.DrawLine(mid, ValueToX(midpointValue), trackbarArea.Y - 3, ValueToX(midpointValue), trackbarArea.Bottom + 3);

      // The thumb is 7 by 10, spans x-3 to x+3 and is centred vertically on the track.
      Rectangle thumb = new Rectangle(x - 3, trackbarArea.Y + trackbarArea.Height / 2 - 5, 7, 10);
      GraphicsPath thumbPath = MagicDraw.DrawRoundRect(thumb, 2);
      using (SolidBrush thumbBrush = new SolidBrush(barFillColor))
        g.FillPath(thumbBrush, thumbPath);
      using (Pen pen = new Pen(borderColor))
        g.DrawPath(pen, thumbPath);

      if (isTextAble)
      {
        // The shadow is the same text drawn one pixel right and down in translucent black.
        if (isTextShadowAble)
          using (SolidBrush shadow = new SolidBrush(Color.FromArgb(60, Color.Black)))
            g.DrawString(text, Font, shadow, textPosition.X + 1, textPosition.Y + 1);
        using (SolidBrush brush = new SolidBrush(ForeColor))
          g.DrawString(text, Font, brush, textPosition.X, textPosition.Y);
      }
      if (isBubbleAble && isDragging)
      {
        string s = value.ToString();
        SizeF size = g.MeasureString(s, Font);
        // The bubble is the text width plus 4, centred over the thumb. It is clamped to stay
        // within the control's width and below its top edge: 20 px of text at x 2 is pushed to x
        // 0.
        Rectangle bubble = new Rectangle(Math.Max(0, Math.Min(Width - (int)size.Width - 4, x - (int)size.Width / 2 - 2)), Math.Max(0, thumb.Y - (int)size.Height - 2), (int)size.Width + 4, (int)size.Height);
        using (SolidBrush brush = new SolidBrush(Color.FromArgb(230, Color.White)))
          g.FillPath(brush, MagicDraw.DrawRoundRect(bubble, 3));
        using (SolidBrush brush = new SolidBrush(ForeColor))
          g.DrawString(s, Font, brush, bubble.X + 2, bubble.Y);
      }
    }
    #endregion
    #region 属性器
    /// <summary>
    /// 当前值，限制在范围之内，改变时引发 OnValueChange
    /// </summary>
    public int Value
    {
      set
      {
        // Clamps to the current range, so 150 becomes 100 when the range is 0..100.
        int v = Math.Max(RangeMin, Math.Min(RangeMax, value));
        // Returning early keeps OnValueChange from firing on clamped repeats, such as wheeling
        // past the end.
        if (v == this.value) return;
        this.value = v;
        Invalidate();
        if (OnValueChange != null) OnValueChange(this, EventArgs.Empty);
      }
      get { return value; }
    }
    public int MinValue
    {
      // Changing the range does not re-clamp the stored value; only the next Value set does.
      set { minValue = value; Invalidate(); }
      get { return minValue; }
    }
    public int MaxValue
    {
      set { maxValue = value; Invalidate(); }
      get { return maxValue; }
    }
    /// <summary>
    /// 双击恢复的值
    /// </summary>
    public int DefaultValue
    {
      set { defaultValue = value; }
      get { return defaultValue; }
    }
    /// <summary>
    /// Reads and writes the same field as DefaultValue.
    /// </summary>
    public int DftValue
    {
      set { defaultValue = value; }
      get { return defaultValue; }
    }
    public RangeModes Mode
    {
      set { mode = value; Invalidate(); }
      get { return mode; }
    }
    /// <summary>
    /// 滑动条所在的矩形
    /// </summary>
    public Rectangle TrackbarArea
    {
      set { trackbarArea = value; Invalidate(); }
      get { return trackbarArea; }
    }
    public Bitmap BarImage
    {
      set { barImage = value; Invalidate(); }
      get { return barImage; }
    }
    public Brush BarColorBrush
    {
      set { barColorBrush = value; Invalidate(); }
      get { return barColorBrush; }
    }
    public Color BarFillColor
    {
      set { barFillColor = value; Invalidate(); }
      get { return barFillColor; }
    }
    public bool IsBubbleAble
    {
      // No repaint is needed here, because the bubble only draws during a drag, and value changes
      // and mouse-up repaint anyway.
      set { isBubbleAble = value; }
      get { return isBubbleAble; }
    }
    public bool IsMidPointAble
    {
      set { isMidPointAble = value; Invalidate(); }
      get { return isMidPointAble; }
    }
    public int MidpointValue
    {
      set { midpointValue = value; Invalidate(); }
      get { return midpointValue; }
    }
    public bool IsTextAble
    {
      set { isTextAble = value; Invalidate(); }
      get { return isTextAble; }
    }
    public bool IsTextShadowAble
    {
      set { isTextShadowAble = value; Invalidate(); }
      get { return isTextShadowAble; }
    }
    public Point TextPosition
    {
      set { textPosition = value; Invalidate(); }
      get { return textPosition; }
    }
    public bool IsValueInputAble
    {
      // Governs only wheel and arrow-key input; dragging and double-click work either way.
      set { isValueInputAble = value; }
      get { return isValueInputAble; }
    }
    #endregion
  }
}
