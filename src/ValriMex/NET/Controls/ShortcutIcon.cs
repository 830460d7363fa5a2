/*
 * Tracks a visual state from mouse input and draws the icon stored for that state. Mouse handlers
 * move the state between Normal, Hover and Push through SetMouseState, and the IconState setter
 * repaints. Derived controls such as CtButton read iconState in their own painting and call
 * DrawIcon themselves. Disabled is never set by the mouse handlers, and while it holds they change
 * nothing.
 */
using System.Drawing;
using System.Windows.Forms;
using ValriMex.NET.MagicBox;

namespace ValriMex.NET.Controls
{
  /// <summary>
  /// 快捷图标控件，按鼠标状态显示不同的图标
  /// </summary>
  public class ShortcutIcon : CtLabel
  {
    #region 属性
    /// <summary>
    /// The member order must match the slots of iconImage, since each state is cast to int to index
    /// it.
    /// </summary>
    public enum IconStates { Normal, Hover, Push, Disabled }
    /// <summary>
    /// 依次为 Normal、Hover、Push、Disabled 的图标
    /// </summary>
    protected Image[] iconImage = new Image[4];
    protected ImageLayout iconImageLayout = ImageLayout.Center;
    protected IconStates iconState = IconStates.Normal;
    private string nameId = "ValriMex";
    #endregion
    #region 方法
    /// <summary>
    /// The mouse only moves between Normal, Hover and Push; a Disabled control stays as it is
    /// until IconState is set again.
    /// </summary>
    private void SetMouseState(IconStates state)
    {
      if (iconState != IconStates.Disabled)
        IconState = state;
    }
    protected override void OnMouseEnter(System.EventArgs e)
    {
      // The state is set before calling base, so MouseEnter subscribers already see Hover.
      SetMouseState(IconStates.Hover);
      base.OnMouseEnter(e);
    }
    protected override void OnMouseLeave(System.EventArgs e)
    {
      SetMouseState(IconStates.Normal);
      base.OnMouseLeave(e);
    }
    protected override void OnMouseDown(MouseEventArgs e)
    {
      // Only the left button shows the pushed state; other buttons leave the state as it is.
      if (e.Button == MouseButtons.Left)
        SetMouseState(IconStates.Push);
      base.OnMouseDown(e);
    }
    protected override void OnMouseUp(MouseEventArgs e)
    {
      // Releasing over the control returns to Hover; releasing after moving off it returns to
      // Normal.
      SetMouseState(ClientRectangle.Contains(e.Location) ? IconStates.Hover : IconStates.Normal);
      base.OnMouseUp(e);
    }
    protected override void OnPaint(PaintEventArgs e)
    {
      // Base painting runs first so that the icon is drawn on top.
      base.OnPaint(e);
      DrawIcon(e.Graphics);
    }
    /// <summary>
    /// 绘制当前状态的图标；Disabled 没有自己的图标时，画一份灰化的 Normal 图标
    /// </summary>
    protected void DrawIcon(Graphics g)
    {
      Image icon = iconImage[(int)iconState];
      // A missing Hover or Push icon falls back to the Normal icon.
      if (icon == null && iconState != IconStates.Disabled)
        icon = iconImage[(int)IconStates.Normal];
      if (icon != null)
      {
        MagicDraw.DrawImageByLayout(g, icon, iconImageLayout, ClientRectangle);
      }
      else if (iconState == IconStates.Disabled && iconImage[(int)IconStates.Normal] != null)
      {
        // Drawn from a copy of the Normal icon that is disposed afterwards, so the stored icon is
        // left unchanged.
        using (Bitmap gray = MagicImageBox.GrayIt(new Bitmap(iconImage[(int)IconStates.Normal])))
          MagicDraw.DrawImageByLayout(g, gray, iconImageLayout, ClientRectangle);
      }
    }
    #endregion
    #region 属性器
    public Image[] IconImage
    {
      // Null resets to four empty slots. Any array given needs at least four entries, because
      // DrawIcon indexes it by state.
      set { iconImage = value ?? new Image[4]; Invalidate(); }
      get { return iconImage; }
    }
    public Image NormalIconImage
    {
      set { iconImage[(int)IconStates.Normal] = value; Invalidate(); }
      get { return iconImage[(int)IconStates.Normal]; }
    }
    public Image HoverIconImage
    {
      set { iconImage[(int)IconStates.Hover] = value; Invalidate(); }
      get { return iconImage[(int)IconStates.Hover]; }
    }
    public Image PushIconImage
    {
      set { iconImage[(int)IconStates.Push] = value; Invalidate(); }
      get { return iconImage[(int)IconStates.Push]; }
    }
    public Image DisabledIconImage
    {
      set { iconImage[(int)IconStates.Disabled] = value; Invalidate(); }
      get { return iconImage[(int)IconStates.Disabled]; }
    }
    public ImageLayout IconImageLayout
    {
      set { iconImageLayout = value; Invalidate(); }
      get { return iconImageLayout; }
    }
    /// <summary>
    /// 图标状态，只改变外观
    /// </summary>
    public IconStates IconState
    {
      // Setting the state here is how a control leaves Disabled, since the mouse handlers cannot.
      set { iconState = value; Invalidate(); }
      get { return iconState; }
    }
    public string NameId
    {
      set { nameId = value; }
      get { return nameId; }
    }
    #endregion
  }
}
