/*
 * Draws a compact player bar into a bitmap that is width by 46 pixels. The lower 26 pixels hold
 * the bar. The upper 20 pixels stay transparent, except where the tooltip or the star fly-out is
 * drawn. Three cached layers are built only when size, text or player state change: a gradient
 * background, a button layer and a shadowed text image. Each Render call first advances four
 * nested animation objects, which share the isRealDraw flag. Only when that flag is set does
 * Render compose the layers and pass buffer to mini.SetBits. Mouse points go to WhereIsTheMouse,
 * which hit-tests them against ControlLayout and calls back OnMouseAreaChange to choose a tooltip
 * and request a redraw.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ValriMex.NET.MagicBox;
using System.Drawing.Imaging;

namespace syrira
{
    class MiniRender
    {
        #region Define

        /// <summary>
        /// Scratch pixel width shared by the volume fill and the star wipe. It is assigned right
        /// before each use, so no value carries between frames.
        /// </summary>
        private short tempX = 0;
        /// <summary>
        /// Owner window. It receives the finished buffer through SetBits at the end of every Render
        /// call that actually draws.
        /// </summary>
        private Mini mini;
        /// <summary>
        /// Last accepted display text. It is stored exactly as given, while the DisplayText setter
        /// compares the trimmed incoming value against it.
        /// </summary>
        private string text = String.Empty;

        /// <summary>
        /// Final composition, width by height, that is handed to mini. It is recreated by Reset
        /// whenever the width changes.
        /// </summary>
        private Bitmap buffer;
        /// <summary>
        /// Background layer built by RenderBackground. RenderText also borrows it as a surface for
        /// measuring text.
        /// </summary>
        private Bitmap backBuffer;
        /// <summary>
        /// Button layer from RenderControlBuffer. Render shows it at full opacity in control mode
        /// and blends it in during the mouse fade.
        /// </summary>
        private Bitmap controlBuffer;
        /// <summary>
        /// Shadowed text image sized to the measured text plus 8 pixels. It stays null until the
        /// first non-blank text is rendered.
        /// </summary>
        private Bitmap textBuffer;
        private Rectangle area;
        /// <summary>
        /// Bar rectangle shifted down by blankHeight, so it sits inside the full bitmap below the
        /// transparent band.
        /// </summary>
        private Rectangle miniArea;
        /// <summary>
        /// Bar interior inset by 2 pixels. Gradients and borders use it; for width 300 it is
        /// (2,2,295,21).
        /// </summary>
        private Rectangle rect;
        /// <summary>
        /// Text region, 4 pixels in from each side. For width 300 it is (4,2,292,21), and its width
        /// decides whether text scrolls.
        /// </summary>
        private Rectangle displayArea;

        private TextBufferAnimation textBufferAnimation;
        private ControlLayout controlLayout;
        private MouseOnAnimation mouseOnAnimation;
        private WhereIsTheMouse mouseWhere;
        private StarAnimation starAnimation;
        private ToolTipAnimation toolTipAnimation;

        /// <summary>
        /// 字体
        /// </summary>
        private Font font = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// 字体
        /// </summary>
        private Font timeFont = new Font("Arial", 10, FontStyle.Regular, GraphicsUnit.Pixel);

        /// <summary>
        /// 文字Formate
        /// </summary>
        private StringFormat textFormat = new StringFormat();

        /// <summary>
        /// 是否需要真正的进行绘制操作
        /// </summary>
        private bool isRealDraw = false;
        /// <summary>
        /// 是否处于控制层状态
        /// </summary>
        private bool isControlMode = false;

        /// <summary>
        /// These three sizes are fixed. height must stay equal to miniHeight plus blankHeight (26 +
        /// 20 = 46), because nothing computes it.
        /// </summary>
        public readonly short miniHeight = 26;
        public readonly short blankHeight = 20;
        public readonly short height = 46;
        private int width = 300;

        /// <summary>
        /// Setting the tooltip frame counter to -1 stops its timer, so the tip disappears on the
        /// next redraw.
        /// </summary>
        public void ClearAllTips()
        {
            if (toolTipAnimation != null)
                toolTipAnimation.ClearTips();
        }

        /// <summary>
        /// Starts the star animation. StarAnimation.Move keeps forcing redraws until
        /// Program.commander reports the song as starred, then begins the fly-out.
        /// </summary>
        public void RequestStar()
        {
            starAnimation.IsRequestStar = true;
        }

        /// <summary>
        /// Left edge of the volume control. It is -100 when the layout hides volume (width 180 or
        /// less). The tooltip logic measures the mute and slider zones from this edge.
        /// </summary>
        public int VolumeButtonX
        {
            get { return controlLayout.VolumeButtonArea.X; }
        }

        #endregion

        #region Construct

        public MiniRender(Mini mini)
        {
            this.mini = mini;
            Init();
        }

        #endregion

        #region Action

        /// <summary>
        /// Shows the controls for 50 Render frames.
        /// </summary>
        public void DisplayControl()
        {
            DisplayControl(50);
        }

        /// <summary>
        /// Sets a countdown in frames. While it is positive, MouseOnAnimation.Move pins the fade at
        /// full control view; afterwards the controls fade back out to the text.
        /// </summary>
        public void DisplayControl(int timeout)
        {
            mouseOnAnimation.ImitateMouseOn = timeout;
        }

        public WhereIsTheMouse.Where MouseWhere
        {
            get { return mouseWhere.MouseWhere; }
        }

        /// <summary>
        /// Write-only. WhereIsTheMouse ignores repeated identical points; otherwise it hit-tests
        /// again and may raise OnMouseAreaChange.
        /// </summary>
        public Point MousePosition
        {
            set { mouseWhere.Pos = value; }
        }

        /// <summary>
        /// Forces the next Render call to compose and push a frame even if no animation moved.
        /// </summary>
        public void DrawIt()
        {
            isRealDraw = true;
        }

        #endregion

        #region Get set

        /// <summary>
        /// Switching modes also starts the cross-fade animation in the matching direction.
        /// </summary>
        public bool IsControlMode
        {
            get
            {
                return this.isControlMode;
            }
            set
            {
                // While Program.commander.Emable is false, the setter does nothing at all, so the
                // mode can be neither entered nor left.
                if (Program.commander.Emable)
                {
                    isControlMode = value;
                    isRealDraw = true;
                    mouseOnAnimation.IsMouseOn = value;
                }
            }
        }

        public Rectangle MiniArea
        {
            get
            {
                return miniArea;
            }
        }

        /// <summary>
        /// Every assignment, even with the same value, runs Reset. Reset rebuilds the layout, hit
        /// areas, all bitmaps and all three layers.
        /// </summary>
        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
                Reset();
            }
        }

        /// <summary>
        /// Blank values and values whose trimmed form equals the current text are ignored, so the
        /// scroll animation does not restart. Any other value re-renders the text at once.
        /// </summary>
        public string DisplayText
        {
            set
            {
                if (value.Trim() == text || value.Trim() == "")
                    return;
                text = value;
                RenderText();
            }
        }

        public Bitmap Buffer
        {
            get { return buffer; }
        }

        #endregion

        #region Init

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Order matters here. controlLayout must exist before WhereIsTheMouse, because its
            // constructor subscribes to ReLayout. Reset runs last, and it reads Program.commander
            // and Program.config, so both must be ready before a MiniRender is constructed.
            textBufferAnimation = new TextBufferAnimation();
            textBufferAnimation.Init();
            controlLayout = new ControlLayout();
            // The text-to-controls cross-fade lasts 25 frames.
            mouseOnAnimation = new MouseOnAnimation(25);
            mouseWhere = new WhereIsTheMouse(controlLayout);
            mouseWhere.OnMouseAreaChange = new BlankMethod(OnMouseAreaChange);
            // The star fly-out countdown starts at 100.
            starAnimation = new StarAnimation(100);
            toolTipAnimation = new ToolTipAnimation();
            // Centring on both axes is used both when measuring and drawing the text and when
            // placing the tooltip text.
            textFormat.Alignment = StringAlignment.Center;
            textFormat.LineAlignment = StringAlignment.Center;
            Reset();
        }

        /// <summary>
        /// Chooses the tooltip for the region the mouse just entered. When Program.commander.Emable
        /// is false no tip is set, but a redraw is still requested so the hover highlight updates.
        /// </summary>
        private void OnMouseAreaChange()
        {
            if (toolTipAnimation != null&&Program.commander.Emable)
            {
                switch (MouseWhere)
                {
                    case WhereIsTheMouse.Where.OnCloseArea:
                        toolTipAnimation.SetTip("关闭", mouseWhere.Pos);
                        break;
                    case WhereIsTheMouse.Where.OnPlayArea:
                        // The tip matches the icon the button currently shows: pause while the
                        // player is started or loading, otherwise play.
                        if (Program.commander.State == PlayerStatus.started || Program.commander.State == PlayerStatus.loading)
                            toolTipAnimation.SetTip("暂停", mouseWhere.Pos);
                        else
                            toolTipAnimation.SetTip("播放", this.mouseWhere.Pos);
                        break;
                    case WhereIsTheMouse.Where.OnNextArea:
                        toolTipAnimation.SetTip("下一首", this.mouseWhere.Pos);
                        break;
                    case WhereIsTheMouse.Where.OnOpenArea:
                        // This is the same visibility test used to draw the open button in
                        // RenderControlBuffer and Render. The tip therefore appears only when the
                        // button is shown, and all three copies of the test must be changed
                        // together.
                        if ((controlLayout.OpenButtonArea.X >= 0 &&
                            (Program.config.ClientType != ClientTypes.Custom
                            && Program.config.ClientType != ClientTypes.OnlineOnly))
                            || (Program.IsYgDeskRun
                            && !Program.ygDesk.Visible))        //未启动动态界面状态
                            toolTipAnimation.SetTip("打开桌面亦歌", mouseWhere.Pos);
                        break;
                    case WhereIsTheMouse.Where.OnStarArea:
                        // The starred and not-yet-starred tips both append
                        // Program.commander.SongInfo to their label.
                        if (Program.commander.IsStaredSong)
                            toolTipAnimation.SetTip("已收藏 " + Program.commander.SongInfo, mouseWhere.Pos);
                        else
                            toolTipAnimation.SetTip("收藏 " + Program.commander.SongInfo, mouseWhere.Pos);
                        break;
                    case WhereIsTheMouse.Where.OnVolumeArea:
                        // The first 17 pixels of the volume area act as a mute toggle. The tip
                        // says mute when volume is above zero, otherwise the unmute text.
                        if (this.mouseWhere.Pos.X - VolumeButtonX - 17 <= 0)
                        {
                            if (Program.commander.Volume > 0)
                                toolTipAnimation.SetTip("静音", this.mouseWhere.Pos);
                            else
                                toolTipAnimation.SetTip("打开声音", this.mouseWhere.Pos);
                        }
                        else
                        {
                            // Beyond the toggle, the fill ends at 29 × Volume pixels. With the
                            // volume X at 235 and Volume 0.5, the fill ends at 235 + 17 + 14 =
                            // 266. A mouse at x 260 gets the decrease tip; at x 270 it gets the
                            // increase tip.
                            if (this.mouseWhere.Pos.X - VolumeButtonX - 17 - (int)(29 * Program.commander.Volume) <= 0)
                                toolTipAnimation.SetTip("减小音量", mouseWhere.Pos);
                            else
                                toolTipAnimation.SetTip("增大音量", mouseWhere.Pos);
                        }
                        break;
                    default:
                        break;
                }
            }
            // Runs in every case so that hover highlights, which Render draws live, follow the
            // mouse.
            DrawIt();
        }

        /// <summary>
        /// 重置大小
        /// </summary>
        private void Reset()
        {
            // Recomputes every rectangle from the current width. controlLayout.Reset then raises
            // ReLayout, which makes WhereIsTheMouse hit-test the last mouse point again against
            // the new buttons.
            area = new Rectangle(0, 0, width, height);
            miniArea = new Rectangle(0, blankHeight, width, miniHeight);
            rect = new Rectangle(2, 2, width - 5, miniHeight - 5);
            displayArea = new Rectangle(4, 2, width - 8, miniHeight - 5);
            controlLayout.Reset(width);

            // Old bitmaps are disposed before being replaced, because each holds unmanaged GDI+
            // memory. textBuffer is not reallocated here; RenderAll rebuilds it so scrolling is
            // recalculated for the new text width.
            if (buffer != null)
                buffer.Dispose();
            buffer = new Bitmap(width, height);
            if (backBuffer != null)
                backBuffer.Dispose();
            backBuffer = new Bitmap(width, miniHeight);
            if (controlBuffer != null)
                controlBuffer.Dispose();
            controlBuffer = new Bitmap(width, miniHeight);
            RenderAll();
        }

        #endregion

        #region Render

        /// <summary>
        /// Rebuilds all three cached layers. Each one sets isRealDraw, so the next Render call
        /// shows the result.
        /// </summary>
        public void RenderAll()
        {
            RenderControlBuffer();
            RenderBackground();
            RenderText();
        }

        /// <summary>
        /// 填充进buffer
        /// </summary>
        public void Render()
        {
            // All four animations advance on every call, even when nothing ends up drawn, so their
            // timing counts calls rather than drawn frames. Each one can only set isRealDraw to
            // true, never clear it.
            textBufferAnimation.Move(ref isRealDraw);
            mouseOnAnimation.Move(ref isRealDraw);
            starAnimation.Move(ref isRealDraw);
            toolTipAnimation.Move(ref isRealDraw);

            //不需要重绘则不重绘。
            if (!isRealDraw)
                return;
            // The flag is cleared before drawing, so code later in this frame, such as the star
            // hover pulse, can set it again to ask for the next frame.
            isRealDraw = false;

            Graphics g = Graphics.FromImage(buffer);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            // Clearing to transparent keeps the upper 20-pixel band see-through except for the
            // tooltip and the star animation.
            g.Clear(Color.Transparent);

            g.DrawImageUnscaled(backBuffer, 0, blankHeight);

            // During the fade (frames 0 to 25) controls are drawn at alpha Progress and text at 1
            // − Progress. At frame 10 that is 0.4 for controls and 0.6 for text.
            if (mouseOnAnimation.IsMix)
            {
                #region 绘制过渡阶段背景
                // Matrix33 is the alpha multiplier of the GDI+ color matrix, capped at 1 here.
                matrix.Matrix33 = Math.Min(1.0f, mouseOnAnimation.Progress);
                att.SetColorMatrix(matrix);
                g.DrawImage(controlBuffer, new Rectangle(0, blankHeight, controlBuffer.Width, controlBuffer.Height),
                    0, 0, controlBuffer.Width, controlBuffer.Height, System.Drawing.GraphicsUnit.Pixel, att);
                // Button rectangles are relative to the bar, so the origin moves down past the
                // transparent band until ResetTransform.
                g.TranslateTransform(0, blankHeight);

                if (Program.commander.Volume > 0 && Program.commander.IsConnect)
                {
                    // Volume fill width in pixels is 17 + 29 × Volume, cut from the sprite
                    // starting at x 276. Volume 0.5 gives 31.5, and the cast truncates it to 31.
                    tempX = (short)(17 + 29 * Program.commander.Volume);
                    g.DrawImage(Properties.Resources._1gbutton,
                        new Rectangle(
                        controlLayout.VolumeButtonArea.X,
                        controlLayout.VolumeButtonArea.Y,
                        tempX,
                        controlLayout.VolumeButtonArea.Height),
                      276, 0, tempX, 25, GraphicsUnit.Pixel, att);
                }

                // The starred overlay is skipped while the star animation runs, because DrawStar
                // draws its own version.
                if (Program.commander.IsStaredSong && !starAnimation.NeedDraw)
                    g.DrawImage(Properties.Resources._1gbutton, controlLayout.StarButtonArea, 25, 0, 25, 25, GraphicsUnit.Pixel, att);

                g.ResetTransform();

                matrix.Matrix33 = Math.Min(1.0f, 1 - mouseOnAnimation.Progress);
                att.SetColorMatrix(matrix);

                if (textBuffer != null)
                {
                    // Scrolling text shows a window exactly as wide as the display area, read from
                    // textBuffer at Offset. A 400-pixel text in a 292-pixel area gives a MoveMax
                    // of 108, so the offset runs from 0 to 108.
                    if (textBufferAnimation.MoveMax > 0)
                    {
                        g.DrawImage(textBuffer, new Rectangle(displayArea.X, blankHeight + displayArea.Y + (displayArea.Height - textBuffer.Height) / 2, textBuffer.Width - textBufferAnimation.MoveMax, textBuffer.Height)
                            , textBufferAnimation.Offset, 0, textBuffer.Width - textBufferAnimation.MoveMax, textBuffer.Height
                            , GraphicsUnit.Pixel, att);
                    }
                    else
                    {
                        g.DrawImage(textBuffer, new Rectangle(displayArea.X + (displayArea.Width - textBuffer.Width) / 2, blankHeight + displayArea.Y + (displayArea.Height - textBuffer.Height) / 2, textBuffer.Width, textBuffer.Height)
                            , 0, 0, textBuffer.Width, textBuffer.Height
                            , GraphicsUnit.Pixel, att);
                    }
                }
                #endregion
            }
            else
            {
                // In steady control mode the button layer is opaque, and only the hovered button
                // gets a highlight sprite.
                if (isControlMode)//控制操作背景绘制阶段
                {
                    g.DrawImageUnscaled(controlBuffer, 0, blankHeight);
                    g.TranslateTransform(0, blankHeight);
                    switch (mouseWhere.MouseWhere)
                    {
                        case WhereIsTheMouse.Where.OnBlankArea:
                            break;
                        case WhereIsTheMouse.Where.OnStarArea:
                            // The star hover highlight pulses: alpha is tick % 30 / 30, ramping
                            // from 0 toward 0.97 every 30 drawn frames. Setting isRealDraw keeps
                            // the pulse running for as long as the mouse stays there.
                            if (Program.commander.IsUserLogined && !starAnimation.NeedDraw)
                            {
                                matrix.Matrix33 = Math.Min(1.0f, (float)tick % 30 / 30);
                                att.SetColorMatrix(matrix);
                                g.DrawImage(Properties.Resources._1gbutton, controlLayout.StarButtonArea, 25, 0, 25, 25, GraphicsUnit.Pixel, att);
                                isRealDraw = true;//要进行淡入淡出动画
                            }
                            break;
                        case WhereIsTheMouse.Where.OnCloseArea:
                            g.DrawImage(Properties.Resources._1gbutton,
                                controlLayout.CloseButtonArea,
                                200, 12, 12, 12, GraphicsUnit.Pixel);
                            break;
                        case WhereIsTheMouse.Where.OnNextArea:
                            if (Program.commander.Emable)
                                g.DrawImage(Properties.Resources._1gbutton, controlLayout.NextButtonArea, 125, 0, 25, 25, GraphicsUnit.Pixel);
                            break;
                        case WhereIsTheMouse.Where.OnOpenArea:
                            if ((controlLayout.OpenButtonArea.X >= 0 &&
                                (Program.config.ClientType != ClientTypes.Custom &&
                                Program.config.ClientType != ClientTypes.OnlineOnly))
                                || (Program.IsYgDeskRun
                                && !Program.ygDesk.Visible))
                                g.DrawImage(Properties.Resources._1gbutton,
                                    controlLayout.OpenButtonArea,
                                    212, 12, 12, 12, GraphicsUnit.Pixel);
                            break;
                        case WhereIsTheMouse.Where.OnPlayArea:
                            if (Program.commander.State == PlayerStatus.started || Program.commander.State == PlayerStatus.loading)
                                g.DrawImage(Properties.Resources._1gbutton,
                                controlLayout.PlayButtonArea,
                                175, 0, 25, 25, GraphicsUnit.Pixel);
                            else
                                g.DrawImage(Properties.Resources._1gbutton,
                                        controlLayout.PlayButtonArea,
                                        75, 0, 25, 25, GraphicsUnit.Pixel);
                            break;
                        default:
                            break;
                    }
                    // Volume fill is drawn live because it depends on the current volume, which
                    // the cached button layer does not track.
                    if (Program.commander.Volume > 0 && Program.commander.IsConnect)
                    {
                        tempX = (short)(17 + 29 * Program.commander.Volume);
                        g.DrawImage(Properties.Resources._1gbutton,
                            new Rectangle(
                            controlLayout.VolumeButtonArea.X,
                            controlLayout.VolumeButtonArea.Y,
                            tempX,
                            controlLayout.VolumeButtonArea.Height),
                          276, 0, tempX, 25, GraphicsUnit.Pixel);

                    }
                    if (Program.commander.IsStaredSong && !starAnimation.NeedDraw)
                        g.DrawImage(Properties.Resources._1gbutton, controlLayout.StarButtonArea, 25, 0, 25, 25, GraphicsUnit.Pixel);
                    g.ResetTransform();
                }
                else
                {
                    // In text mode, scrolling text is drawn through a moving window. Static text
                    // is centred, with room for the play time when enough space is spare.
                    if (textBuffer != null)
                    {
                        //动态文本
                        if (textBufferAnimation.MoveMax > 0)
                        {
                            g.DrawImage(textBuffer, new Rectangle(displayArea.X, blankHeight + displayArea.Y + (displayArea.Height - textBuffer.Height) / 2, textBuffer.Width - textBufferAnimation.MoveMax, textBuffer.Height)
                            , textBufferAnimation.Offset, 0, textBuffer.Width - textBufferAnimation.MoveMax, textBuffer.Height
                            , GraphicsUnit.Pixel);
                        }
                        else
                        {
                            //需要绘制时间了
                            if (displayArea.Width - textBuffer.Width > 45)
                                DrawTime(g);
                            g.DrawImageUnscaled(textBuffer, displayArea.X + (displayArea.Width - textBuffer.Width) / 2, blankHeight + displayArea.Y + (displayArea.Height - textBuffer.Height) / 2);
                        }
                    }
                }
            }

            // Star and tooltip are drawn last in both modes so they sit on top of everything else.
            DrawStar(g);
            DrawToolTip(g);
            g.Dispose();

            // tick only advances on frames that were actually drawn, so the pulse and wipe effects
            // count drawn frames.
            mini.SetBits(buffer);
            tick++;
        }

        public void DrawToolTip(Graphics g)
        {
            if (toolTipAnimation.NeedDraw)
            {
                Rectangle drawRect = new Rectangle();
                drawRect.Height = 21;
                // The tip box is 21 pixels tall and 6 pixels wider than the measured text. It goes
                // 3 pixels left of and 10 pixels above the point, clamped inside the bitmap. For
                // point (280,25) with 40-pixel text the box is 46 wide at X = min(254, 231) = 231
                // and Y = max(0, −6) = 0.
                drawRect.Width = g.MeasureString(toolTipAnimation.Text, font).ToSize().Width + 6;
                drawRect.X = Math.Max(0, Math.Min(this.Width - drawRect.Width, toolTipAnimation.Pos.X - drawRect.Width - 3));
                drawRect.Y = Math.Max(0, Math.Min(this.height - drawRect.Height, toolTipAnimation.Pos.Y - drawRect.Height - 10));


                GraphicsPath outPath = MagicDraw.DrawRoundRect(drawRect, 3);
                // One alpha value drives the border, fill and text, so the whole tip fades
                // together.
                int alpha = toolTipAnimation.Alpha;
                Pen outPen = new Pen(Color.FromArgb(alpha, Program.config.BackColor));
                SolidBrush inBrush = new SolidBrush(Color.FromArgb(alpha, Color.White));
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.DrawPath(outPen, outPath);
                g.FillPath(inBrush, outPath);
                inBrush.Color = Color.FromArgb(alpha, Color.Black);
                g.DrawString(toolTipAnimation.Text, font, inBrush, drawRect, textFormat);
                outPen.Dispose();
                inBrush.Dispose();
                outPath.Dispose();
            }
        }

        public void DrawStar(Graphics g)
        {
            if (starAnimation.NeedDraw)
            {
                // Called on every drawn star frame, so the 150-frame countdown keeps renewing and
                // holds the controls visible until the animation ends.
                DisplayControl(150);
                g.TranslateTransform(0, blankHeight);
                // While the star request is pending, and through the fly-out until its last frame,
                // a left-to-right wipe of the starred icon repeats. Its width is tick % 50 / 2,
                // from 0 to 24 pixels.
                if (starAnimation.IsRequestStar || starAnimation.FrameCount > 1)
                {

                    tempX = (short)((tick%50  )/2);
                    g.DrawImage(Properties.Resources._1gbutton,
                        new Rectangle(
                        controlLayout.StarButtonArea.X,
                        controlLayout.StarButtonArea.Y,
                        tempX,
                        25),
                      25, 0, tempX, 25, GraphicsUnit.Pixel);

                }
                if (!starAnimation.IsRequestStar)
                {
                    // Once confirmed, FrameCount counts down from 90 and the icon fades in as it
                    // falls: at 90 alpha is 0.1, at 1 it is 0.99.
                    matrix.Matrix33 = Math.Min(1.0f, 1 - (float)starAnimation.FrameCount / 100);
                    att.SetColorMatrix(matrix);
                    var cpRect = new Rectangle(0, 0, 25, 25);
                    // With the star button at y 0, the icon moves from y −27 (FrameCount 90),
                    // which is above the band after translation, back down to the button. X moves
                    // from 0.9 × rect.Width back toward 0.
                    cpRect.Y = controlLayout.StarButtonArea.Y - (controlLayout.StarButtonArea.Y + (10 + blankHeight))*starAnimation.FrameCount/100;
                    cpRect.X = rect.Width*starAnimation.FrameCount/100;

                    g.DrawImage(Properties.Resources._1gbutton, cpRect, 25, 0, 25, 25, GraphicsUnit.Pixel, att);
                    // FrameCount reaches 1 on exactly one drawn frame of the countdown, which
                    // shows the success tip anchored at the origin.
                    if (starAnimation.FrameCount == 1)
                        toolTipAnimation.SetTip("收藏成功", new Point());
                }
                g.ResetTransform();
            }
        }

        public void DrawTime(Graphics g)
        {
            // The time is hidden when disabled in config, at widths of 160 or less, while text
            // scrolls, or during the star animation.
            if (Program.config.IsDisplayTime && Width > 160 && textBufferAnimation.MoveMax <= 0 && !starAnimation.NeedDraw)
            {
                SolidBrush brush = new SolidBrush(Color.FromArgb(MagicColor.GetRightColorValue(Program.config.Transparent - 20), Program.config.ShadowColor));
                // The label is the linking text when Program.commander.Emable is false, the
                // buffering text while loading, and otherwise minutes:seconds.
                string outtxt="buffering...";
                if (!Program.commander.Emable)
                {
                    outtxt = "linking...";
                }
                else if (Program.commander.State != PlayerStatus.loading)
                {
                    var minutes = ((int)(Program.commander.CurrentTime / 60)).ToString();
                    // The cast to int happens before % 60. CurrentTime 125.7 gives minutes "2",
                    // padded to " 2", and seconds 5, padded to "05", so the label is " 2:05".
                    var seconds = ((int)Program.commander.CurrentTime % 60).ToString();
                    minutes = minutes.PadLeft(2, ' ');
                    seconds = seconds.PadLeft(2, '0');
                    outtxt = minutes + @":" + seconds;
                }
                // A shadow copy is drawn 1 pixel down and right, then the foreground copy on top.
                g.DrawString(outtxt, timeFont, brush, 6 , blankHeight+4);
                brush.Color = Color.FromArgb(MagicColor.GetRightColorValue(Program.config.Transparent - 20), Program.config.ForeColor);
                g.DrawString(outtxt, timeFont, brush, 5 , blankHeight+3);
                brush.Dispose();

            }
        }

        /// <summary>
        /// Shared by Render and DrawStar. Each use assigns Matrix33 and calls SetColorMatrix first,
        /// so no earlier alpha leaks into a draw.
        /// </summary>
        ImageAttributes att = new ImageAttributes();
        ColorMatrix matrix = new ColorMatrix();

        /// <summary>
        /// Static, so every instance shares it. It counts drawn frames and times the star pulse and
        /// the wipe.
        /// </summary>
        public static int tick = 0;//用于流水灯

        /// <summary>
        /// 渲染文本
        /// </summary>
        public void RenderText()
        {
            // Blank text leaves the previous textBuffer and scroll state as they were.
            if (text.Trim() == "")
                return;
            if (textBuffer != null)
                textBuffer.Dispose();

            Graphics backBufG = Graphics.FromImage(backBuffer);
            //当前品右左距离分别加四 总缩减8
            SizeF sizeF = backBufG.MeasureString(text, font, new SizeF(1200, miniHeight - 6), textFormat);
            Size textSize = sizeF.ToSize();
            textSize = textSize + new Size(8, 0);
            backBufG.Dispose();
            textBuffer = new Bitmap(textSize.Width, textSize.Height);
            Graphics g = Graphics.FromImage(textBuffer);

            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            SolidBrush brush = new SolidBrush(Program.config.BackColor);
            Rectangle textRect = new Rectangle(Point.Empty, textSize);
            brush.Color = Program.config.ShadowColor;
            // First pass draws the text in the shadow color only as the source of the blur.
            g.DrawString(text, font, brush, textRect, textFormat);

            //模糊处理
            Bitmap smallTB = new Bitmap(textSize.Width / 4, textSize.Height / 4);//文本位图
            Graphics mg = Graphics.FromImage(smallTB);
            mg.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // Shrinking to a quarter and stretching back with bicubic filtering smears the shadow
            // into a glow. For example, 208×20 becomes 52×5 and is stretched back to 208×20.
            mg.DrawImage(textBuffer, new Rectangle(0, 0, textSize.Width / 4, textSize.Height / 4), 0, 0, textSize.Width, textSize.Height, GraphicsUnit.Pixel);

            g.Clear(Color.Transparent);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(smallTB, textRect, 0, 0, smallTB.Width, smallTB.Height, GraphicsUnit.Pixel);

            // Four copies at alpha 100, shifted one pixel left, right, up and down, form an
            // outline over the glow. The foreground text then goes on top.
            brush.Color = Color.FromArgb(100,brush.Color);
            g.TranslateTransform(-1, 0);
            g.DrawString(text, font, brush, textRect, textFormat);
            g.TranslateTransform(2, 0);
            g.DrawString(text, font, brush, textRect, textFormat);
            g.ResetTransform();
            g.TranslateTransform(0, -1);
            g.DrawString(text, font, brush, textRect, textFormat);
            g.TranslateTransform(0, 2);
            g.DrawString(text, font, brush, textRect, textFormat);
            g.ResetTransform();

            brush.Color = Program.config.ForeColor;
            g.DrawString(text, font, brush, textRect, textFormat);


            mg.Dispose();
            smallTB.Dispose();
            brush.Dispose();
            g.Dispose();
            isRealDraw = true;

            // The full text width, including the 8-pixel margin, is compared with the display
            // width to decide whether the text scrolls and how fast.
            textBufferAnimation.Reset(textSize.Width, displayArea.Width);
        }

        /// <summary>
        /// 渲染背景
        /// </summary>
        public void RenderBackground()
        {
            Graphics g = Graphics.FromImage(backBuffer);
            g.Clear(Color.Transparent);

            // Vertical gradient fill, using Program.config.Transparent as alpha for both ends.
            LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(Program.config.Transparent, Program.config.BackColor), Color.FromArgb(Program.config.Transparent, MagicColor.ColorDrift(Program.config.BackColor, 180)), LinearGradientMode.Vertical);
            Pen pen = new Pen(Color.FromArgb(MagicColor.GetRightColorValue(Program.config.Transparent + 60), Color.White));
            pen.Alignment = PenAlignment.Inset;
            // The inset white border is optional.
            if (Program.config.IsDrawBorder)
                g.DrawRectangle(pen, rect);

            // Faint dark rectangles 1 and 2 pixels outside rect, plus a bottom line, form a soft
            // drop shadow.
            pen.Color = Color.FromArgb(20, Color.Black);
            g.DrawRectangle(pen, rect.X - 1, rect.Y - 1, rect.Width + 2, rect.Height + 2);
            pen.Color = Color.FromArgb(5, Color.Black);
            g.DrawRectangle(pen, rect.X - 2, rect.Y - 2, rect.Width + 4, rect.Height + 4);
            pen.Color = Color.FromArgb(10, Color.Black);
            g.DrawLine(pen, rect.X - 1, rect.Height + 3, rect.Right + 1, rect.Height + 3);

            pen.Dispose();
            // A horizontal blend, transparent at both ends and peaking at the center, brightens
            // the middle. The vertical gradient is then drawn over it, so this drawing order
            // matters.
            LinearGradientBrush brush2 = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, LinearGradientMode.Horizontal);
            ColorBlend colorBlend = new ColorBlend(3);
            colorBlend.Colors = new Color[] { Color.Transparent, Color.FromArgb(MagicColor.GetRightColorValue(Program.config.Transparent), Program.config.BackColor), Color.Transparent };
            colorBlend.Positions = new float[] { 0.0f, 0.5f, 1.0f };
            brush2.InterpolationColors = colorBlend;
            g.FillRectangle(brush2, 3, 3, rect.Width - 1, rect.Height - 1);
            brush2.Dispose();

            g.FillRectangle(brush, 3, 3, rect.Width - 1, rect.Height - 1);

            brush.Dispose();

            g.Dispose();
            isRealDraw = true;
        }

        /// <summary>
        /// 渲染控制地层
        /// </summary>
        public void RenderControlBuffer()
        {
            Graphics g = Graphics.FromImage(controlBuffer);
            g.Clear(Color.Transparent);

            // Same kind of horizontal blend as the background, but peaking at 40% and 10 points
            // more opaque.
            LinearGradientBrush brush2 = new LinearGradientBrush(rect,
                Color.Transparent,
                Color.Transparent,
                LinearGradientMode.Horizontal);
            ColorBlend colorBlend = new ColorBlend(3);
            colorBlend.Colors = new Color[] { Color.Transparent, Color.FromArgb(MagicColor.GetRightColorValue(Program.config.Transparent + 10), Program.config.BackColor), Color.Transparent };
            colorBlend.Positions = new float[] { 0.0f, 0.4f, 1.0f };
            brush2.InterpolationColors = colorBlend;
            g.FillRectangle(brush2, rect);
            brush2.Dispose();

            // Player state and login state are baked into this layer. Changes to them only appear
            // after this method, or RenderAll, runs again; Render draws only hover variants live.
            if (controlLayout.StarButtonArea.X >= 0 && Program.commander.IsUserLogined)
                g.DrawImage(Properties.Resources._1gbutton, controlLayout.StarButtonArea, 0, 0, 25, 25, GraphicsUnit.Pixel);

            if (Program.commander.State == PlayerStatus.started || Program.commander.State == PlayerStatus.loading)
                g.DrawImage(Properties.Resources._1gbutton, controlLayout.PlayButtonArea, 150, 0, 25, 25, GraphicsUnit.Pixel);
            else
                g.DrawImage(Properties.Resources._1gbutton, controlLayout.PlayButtonArea, 50, 0, 25, 25, GraphicsUnit.Pixel);

            // Next and volume are drawn only while Program.commander.Emable is true. Any button
            // whose X the layout set to −100 is skipped.
            if (controlLayout.NextButtonArea.X >= 0 && Program.commander.Emable)
                g.DrawImage(Properties.Resources._1gbutton, controlLayout.NextButtonArea, 100, 0, 25, 25, GraphicsUnit.Pixel);

            if (controlLayout.VolumeButtonArea.X >= 0 && Program.commander.Emable)
                g.DrawImage(Properties.Resources._1gbutton, controlLayout.VolumeButtonArea, 224, 0, 52, 25, GraphicsUnit.Pixel);

            g.DrawImage(Properties.Resources._1gbutton, controlLayout.CloseButtonArea, 200, 0, 12, 12, GraphicsUnit.Pixel);

            if ((controlLayout.OpenButtonArea.X >= 0 &&
                (Program.config.ClientType != ClientTypes.Custom
                && Program.config.ClientType != ClientTypes.OnlineOnly))
                || (Program.IsYgDeskRun
                && !Program.ygDesk.Visible))
                g.DrawImage(Properties.Resources._1gbutton, 
                    controlLayout.OpenButtonArea,
                    212, 0, 12, 12, GraphicsUnit.Pixel);

            g.Dispose();
            isRealDraw = true;
        }

        #endregion

        #region child class

        /// <summary>
        /// 滚动动画
        /// </summary>
        class TextBufferAnimation
        {
            /// <summary>
            /// Positions are kept in tenths of a pixel, so slow speeds still advance smoothly.
            /// </summary>
            private int move;
            private int moveMax;
            private short direction;
            private int waitCount;
            private int lastMove;
            /// <summary>
            /// Clamps move / 10 into 0 to MoveMax. The negative pause and the overshoot at the far
            /// end both hold the text still at an edge.
            /// </summary>
            public int Offset
            {
                get
                {
                    if (move >= 0 && move <= moveMax)
                        return move / 10;
                    else if (move > moveMax)
                        return moveMax / 10;
                    else
                        return 0;
                }
            }
            /// <summary>
            /// 时间刻
            /// </summary>
            public int MoveMax
            {
                get { return moveMax / 10; }
            }

            /// <summary>
            /// 初始化
            /// </summary>
            public void Init()
            {
                move = 0;
                moveMax = 0;
                direction = 0;
                waitCount = 12;
            }

            /// <summary>
            /// 重置大小
            /// </summary>
            /// <param name="textWidth">文字宽度</param>
            /// <param name="miniWidth">迷你窗口宽度</param>
            public void Reset(int textWidth, int miniWidth)
            {
                //需要动态滚动文本
                if (textWidth > miniWidth)
                {
                    // Example: text 400 and display 292 give moveMax 1080 and speed 1 + 1080 / 180
                    // = 7 tenths per frame. waitCount is 700, about 100 frames of pause at each
                    // end, and move starts at −700, so the text starts with a pause.
                    moveMax = (textWidth - miniWidth) * 10;
                    direction = (short)(1 + moveMax / 180);
                    waitCount = 100 * direction;
                    move = - waitCount;
                    lastMove = move;
                }
                else
                //不需要动态滚动文本
                {
                    // move and direction are left unchanged; with moveMax 0, Move and Offset both
                    // do nothing.
                    moveMax = 0;
                }
            }

            /// <summary>
            /// 文本滚动动画角标移动
            /// </summary>
            /// <param name="isNeedDraw"></param>
            public void Move(ref bool isNeedDraw)
            {
                bool isAnim = false ;
                if (moveMax > 0)
                {
                    // Move runs from −waitCount to moveMax + waitCount and reverses at each clamp,
                    // so the text goes back and forth with pauses.
                    move += direction;
                    if (move > moveMax + waitCount)
                        move = moveMax + waitCount;
                    else if (move < -waitCount)
                        move = -waitCount;

                    if (move == moveMax + waitCount || move == -waitCount)//碰壁反弹
                        direction *= -1;
                    else if (move <= moveMax&&move>=0) //只有在有效范围内才进行绘制控制
                    {
                        // A redraw is requested only inside the scrolling range and only after at
                        // least one whole pixel (10 tenths) of movement since the last one.
                        if (Math.Abs(lastMove - move) >= 10)
                        {
                            lastMove = move;
                            isAnim = true;
                        }
                    }
                        
                }
                // OR keeps any redraw that another animation already requested.
                isNeedDraw = isNeedDraw || isAnim;
            }
        }

        /// <summary>
        /// 控制界面的布局和规划依照当前的大小规划布局
        /// </summary>
        public class ControlLayout
        {
            /// <summary>
            /// 播放按钮
            /// </summary>
            private Rectangle playButtonArea;
            /// <summary>
            /// 收藏按钮
            /// </summary>
            private Rectangle starButtonArea;
            /// <summary>
            /// 音量按钮
            /// </summary>
            private Rectangle volumeButtonArea;
            /// <summary>
            /// 关闭按钮
            /// </summary>
            private Rectangle closeButtonArea;
            /// <summary>
            /// 打开按钮
            /// </summary>
            private Rectangle openButtonArea;
            /// <summary>
            /// 下一首按钮
            /// </summary>
            private Rectangle nextButtonArea;

            public Rectangle PlayButtonArea { get { return playButtonArea; } }
            public Rectangle StarButtonArea { get { return starButtonArea; } }
            public Rectangle VolumeButtonArea { get { return volumeButtonArea; } }
            public Rectangle CloseButtonArea { get { return closeButtonArea; } }
            public Rectangle OpenButtonArea { get { return openButtonArea; } }
            public Rectangle NextButtonArea { get { return nextButtonArea; } }

            public event EventHandler ReLayout;

            /// <summary>
            /// 根据宽度重置布局大小
            /// </summary>
            /// <param name="width"></param>
            public void Reset(int width)
            {
                // Thresholds: the star needs width ≥ 120, play plus next need ≥ 50, close is
                // hidden at ≤ 40 and volume needs > 180. Hidden buttons get X −100, which every
                // drawing path skips.
                if (width >= 120)
                    starButtonArea = new Rectangle(1, 0, 25, 25);
                else
                    starButtonArea = new Rectangle(-100, 0, 0, 0);
                closeButtonArea = new Rectangle(width - 12 - 3, 2, 12, 12);
                if (width >= 50)
                {
                    // Play and next sit centred as a pair; width 300 puts play at 125 and next at
                    // 150. The open button goes directly below close.
                    playButtonArea = new Rectangle((width - 50) / 2, 0, 25, 25);
                    nextButtonArea = new Rectangle(playButtonArea.Right, 0, 25, 25);
                    openButtonArea = new Rectangle(closeButtonArea.X, 12, 12, 12);
                }
                else
                {
                    nextButtonArea = new Rectangle((width - 25) / 2, 0, 25, 25);
                    playButtonArea = new Rectangle(-100, 0, 0, 0);
                    openButtonArea = new Rectangle(-100, 0, 0, 0);
                    if (width <= 40)
                        closeButtonArea.X = -100;
                }
                if (width > 180)
                    volumeButtonArea = new Rectangle(width - closeButtonArea.Width - 52 - 1, 1, 52, 25);
                else
                    volumeButtonArea.X = -100;

                // Raised with null sender and arguments. WhereIsTheMouse uses it to hit-test
                // again.
                if (ReLayout != null)
                    ReLayout(null, null);
            }
        }

        /// <summary>
        /// 鼠标反映动画
        /// </summary>
        class MouseOnAnimation
        {
            /// <summary>
            /// 强制鼠标屈服最长时间
            /// </summary>
            private int imitateMouseOn = 0;
            /// <summary>
            /// 强制鼠标屈服最长时间
            /// </summary>
            public int ImitateMouseOn
            {
                get { return imitateMouseOn; }
                set { imitateMouseOn = value; }
            }
            /// <summary>
            /// frameCount −1 means plain text view and maxFrameCount + 2 means full controls;
            /// values from 0 to maxFrameCount are the fade.
            /// </summary>
            private int frameCount;
            private short direction;
            private int maxFrameCount;

            /// <summary>
            /// 属于过渡界面
            /// </summary>
            public bool IsMix
            {
                // True only during the fade, which is when Render blends the two layers instead of
                // drawing one.
                get { return frameCount >= 0 && frameCount <= maxFrameCount; }
            }

            /// <summary>
            /// Fraction through the fade, e.g. frame 10 of 25 gives 0.4.
            /// </summary>
            public float Progress
            {
                get { return (float)frameCount / maxFrameCount; }
            }
            /// <summary>
            /// 设置是否鼠标在此区域
            /// </summary>
            public bool IsMouseOn
            {
                set
                {
                    // Sets the direction. A fade starting from rest begins at its edge, 0 going in
                    // or maxFrameCount + 1 going out, so Move picks it up on the next call.
                    if (value)
                    {
                        direction = 1;
                        if (frameCount < 0)
                            frameCount = 0;
                    }
                    else
                    {
                        direction = -1;
                        if (frameCount > maxFrameCount + 1)
                            frameCount = maxFrameCount + 1;
                    }
                }
            }

            /// <summary>
            /// 鼠标反应动画
            /// </summary>
            /// <param name="maxFrame">最大帧数</param>
            public MouseOnAnimation(int maxFrame)
            {
                maxFrameCount = maxFrame;
                frameCount = -1;
                direction = 1;
            }

            /// <summary>
            /// 移动
            /// </summary>
            /// <param name="isRealDraw">是否进行绘制</param>
            public void Move(ref bool isRealDraw)
            {
                // Post-decrement: while the countdown is positive, the fade is pinned at full and
                // pointed outward. When it ends, the controls fade out over 25 frames.
                if (imitateMouseOn-- > 0)
                {
                    frameCount = maxFrameCount;//直接设定为最大帧数
                    direction = -1;
                    isRealDraw = true;//一定需要绘制
                }

                // Advances one frame in the current direction and requests a redraw. Movement
                // stops at −1 or maxFrameCount + 2, just outside this range.
                if (frameCount >= 0 && frameCount <= maxFrameCount + 1)
                {
                    isRealDraw = true;
                    frameCount += direction;
                }
            }
        }

        /// <summary>
        /// 委托
        /// </summary>
        public delegate void BlankMethod();

        /// <summary>
        /// 捕捉鼠标具体所在的区域
        /// </summary>
        public class WhereIsTheMouse
        {
            /// <summary>
            /// Regions a mouse point can fall in; OnBlankArea means no button matched.
            /// </summary>
            public enum Where
            {
                OnBlankArea = 0,
                OnPlayArea = 1,
                OnNextArea = 2,
                OnStarArea = 3,
                OnOpenArea = 4,
                OnCloseArea = 5,
                OnVolumeArea = 6
            }

            private ControlLayout layout;
            public BlankMethod OnMouseAreaChange;

            public Where MouseWhere
            {
                get
                {
                    return mouseWhere;
                }
            }

            private Point pos = Point.Empty;
            private Where mouseWhere = Where.OnBlankArea;

            public WhereIsTheMouse(ControlLayout layout)
            {
                this.layout = layout;
                this.layout.ReLayout+=new EventHandler(layout_ReLayout);
            }

            private void layout_ReLayout(object sender, EventArgs e)
            {
                Reset();
            }

            /// <summary>
            /// 鼠标位置
            /// </summary>
            public Point Pos
            {
                get { return pos; }
                set
                {
                    // Identical points are ignored, so repeated mouse events do not repeat the
                    // callback.
                    if (pos == value)
                        return;
                    pos = value;
                    Reset();
                }
            }

            /// <summary>
            /// 根据鼠标位置重置鼠标所在位置
            /// </summary>
            private void Reset()
            {
                // The first match wins, in this order: close, play, next, open, star, volume.
                // Hidden buttons sit at negative X, so points inside the bitmap don't reach them.
                Where tmp = Where.OnBlankArea ;
                if (layout.CloseButtonArea.Contains(pos))
                    tmp = Where.OnCloseArea;
                else if (layout.PlayButtonArea.Contains(pos))
                    tmp = Where.OnPlayArea;
                else if (layout.NextButtonArea.Contains(pos))
                    tmp = Where.OnNextArea;
                else if (layout.OpenButtonArea.Contains(pos))
                    tmp = Where.OnOpenArea;
                else if (layout.StarButtonArea.Contains(pos))
                    tmp = Where.OnStarArea;
                else if (layout.VolumeButtonArea.Contains(pos))
                    tmp = Where.OnVolumeArea;

                // The callback fires on any region change. It also fires on every hit-test while
                // the previous region was volume, so the volume tooltip follows the mouse along
                // the slider.
                if (tmp != mouseWhere||mouseWhere==Where.OnVolumeArea)
                {
                    mouseWhere = tmp;
                    if (OnMouseAreaChange != null)
                        OnMouseAreaChange();
                }
            }
        }

        /// <summary>
        /// 收藏动画
        /// </summary>
        class StarAnimation
        {
            private bool isRequestStar = false;
            private int maxFrameCount = 100;
            private int frameCount = 0;

            public int FrameCount { get { return frameCount; } }

            public StarAnimation(int max)
            {
                maxFrameCount = max;
            }

            public bool IsRequestStar
            {
                get { return isRequestStar; }
                set { isRequestStar = value; }
            }

            public bool NeedDraw
            {
                // Drawing stays on while the request waits for confirmation and while the fly-out
                // countdown runs.
                get { return isRequestStar || frameCount > 0; }
            }

            public void Move(ref bool isRealDraw)
            {
                if (isRequestStar)
                {
                    isRealDraw = true;
                    // The request ends only when Program.commander reports the song as starred.
                    // Until then every call forces a redraw.
                    if (Program.commander.IsStaredSong)
                    {
                        // In that same call the countdown then drops to 90, so the first drawn
                        // fly-out frame shows 90.
                        frameCount = maxFrameCount;
                        isRequestStar = false;
                    }
                }
                if (frameCount > 0)
                {
                    isRealDraw = true;
                    // Each step removes a tenth of the remaining count, at least 1: 100, 90, 81,
                    // 73 and so on down to 0 in 36 calls, fast at first and then slow.
                    frameCount -= Math.Max(1, frameCount / 10);
                }
            }
        }

        /// <summary>
        /// ToolTip动画
        /// </summary>
        public class ToolTipAnimation
        {
            /// <summary>
            /// 提示位置
            /// </summary>
            public Point Pos
            {
                get { return pos; }
            }

            /// <summary>
            /// 提示文本
            /// </summary>
            public string Text
            {
                get { return text; }
                set
                {
                    text = value;
                    // A new text restarts the timer from 0, so the tip shows only after about 50
                    // more frames.
                    frameCount = 0;
                }
            }

            /// <summary>
            /// 设定提示框的提示信息和鼠标位置
            /// </summary>
            /// <param name="str"></param>
            /// <param name="pt"></param>
            public void SetTip(string str, Point pt)
            {
                // The same text while the tip is visible is ignored, so the tip neither jumps nor
                // restarts. The same text after it expired restarts it.
                if (text == str && NeedDraw)
                    return;

                Text = str;
                pos = pt;
            }

            public int Alpha
            {
                get
                {
                    // Fully opaque until frame 150, then fading as 255 × (200 − frame) / 51: 250
                    // at 150, 125 at 175 and 5 at 199.
                    if (frameCount < 150)
                        return 255;
                    else
                        return 255 * (frameCountMax - frameCount) / 51;
                }
            }

            public bool NeedDraw
            {
                // Visible from frame 51 to 199, and only when tips are enabled in Program.config.
                get { return frameCount > 50 && frameCount < frameCountMax && Program.config.IsTipAble; }
            }

            public void Move(ref bool isDraw)
            {
                // Counting happens only while frameCount is at least 0. It starts at −1 and
                // returns there through ClearTips.
                if (frameCount >= 0)
                {
                    frameCount++;
                    if (NeedDraw)
                        isDraw = true;
                }
            }

            private string text = string.Empty;
            private int frameCount = -1;
            private int frameCountMax = 200;
            private Point pos = Point.Empty;

            public ToolTipAnimation()
            {
                frameCount = -1;
            }

            public void ClearTips()
            {
                frameCount = -1;
            }
        }

        #endregion
    }
}
