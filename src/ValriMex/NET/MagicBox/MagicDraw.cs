/*
 * Builds rounded-rectangle outlines as GraphicsPath objects and draws an image into a rectangle by
 * a WinForms ImageLayout mode. The RectangleF and width/height overloads only forward to the
 * coordinate versions, the latter with the target at the origin.
 */
using System.Drawing;using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValriMex.NET.MagicBox
{
    class MagicDraw
    {
        /// <summary>
        /// 返回矩形
        /// </summary>
        public static GraphicsPath DrawRoundRect(float X, float Y, float width, float height, float radius)
        {
            GraphicsPath gp = new GraphicsPath();
            float r2 = radius * 2;
            // Each corner is a quarter arc in a 2·radius square, and AddArc joins consecutive arcs
            // with straight edges. The -1 keeps the right and bottom arcs inside the box: X=0,
            // width=100, radius=10 puts the top-right square at x=79, ending at 99.
            gp.AddArc(X, Y, r2, r2, 180, 90);
            gp.AddArc(X + width - r2 - 1, Y, r2, r2, 270, 90);
            gp.AddArc(X + width - r2 - 1, Y + height - r2 - 1, r2, r2, 0, 90);
            gp.AddArc(X, Y + height - r2 - 1, r2, r2, 90, 90);
            // Adds the last straight edge, up the left side, back to the first arc.
            gp.CloseFigure();
            return gp;
        }

        public static GraphicsPath DrawRoundRect(RectangleF rectangle, float radius)
        {
            return DrawRoundRect(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, radius);
        }
        /// <summary>
        /// 按照layout规则画图
        /// </summary>
        public static void DrawImageByLayout(Graphics g, Image img, ImageLayout layout, Rectangle rectangle)
        {
            int width = rectangle.Width;
            int height = rectangle.Height;
            int x = rectangle.X;
            int y = rectangle.Y;
            switch (layout)
            {
                case ImageLayout.Center:
                    // Integer division: a 60-wide image in a 100-wide rectangle lands at x+20, and
                    // a wider image gets a negative offset.
                    g.DrawImage(img, (width - img.Width) / 2 + x, (height - img.Height) / 2 + y, img.Width, img.Height);
                    break;
                case ImageLayout.None:
                    g.DrawImage(img, x, y, img.Width, img.Height);
                    break;
                case ImageLayout.Stretch:
                    g.DrawImage(img, x, y, width, height);
                    break;
                case ImageLayout.Tile:
                    TextureBrush brush = new TextureBrush(img);
                    Region region = new Region(new Rectangle(x, y, width, height));
                    g.FillRegion(brush, region);
                    // The brush and the region hold GDI+ resources, so both are disposed right
                    // after the fill.
                    brush.Dispose();
                    region.Dispose();
                    break;
                case ImageLayout.Zoom:
                    // Only the width is fitted: a 200x100 image into width 50 is drawn 50x25, and
                    // its height may exceed the rectangle.
                    g.DrawImage(img, x, y, width, img.Height * width / img.Width);
                    break;
            }
        }

        public static void DrawImageByLayout(Graphics g, Image img, ImageLayout layout, int width, int height)
        {
            DrawImageByLayout(g, img, layout, new Rectangle(0, 0, width, height));
        }
    }
}
