/*
 * Image helpers built on System.Drawing. GrayIt rewrites a bitmap's pixels in place to a
 * brightened grayscale and returns the same object. GetThumbnail asks GetFitnessSize for a size
 * that fits a bounding box with the aspect ratio kept, then redraws the source at that size.
 * GetThumbnail disposes the bitmap it is given, so callers must not use it afterward.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
namespace ValriMex.NET.MagicBox
{
    class MagicImageBox
    {
        #region 滤镜
        public static unsafe Bitmap GrayIt(Bitmap b)
        {
            int width = b.Width;
            int height = b.Height;
            BitmapData bmData = b.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            byte* ptr = (byte*)(void*)bmData.Scan0;
            // Stride can exceed width * 4, so this padding is skipped after each row to land on
            // the next row's first pixel.
            int offset = bmData.Stride - width * 4;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    byte red = *(ptr + 2);
                    byte green = *(ptr + 1);
                    byte blue = *ptr;
                    // The weights sum to 65536, so the shift by 16 divides it back out. Pure white
                    // (255, 255, 255) yields 255.
                    byte gray = (byte)((blue * 7209 + green * 38666 + red * 19661) >> 16);
                    // This lightens every pixel by 50, capped at 255, so a gray of 220 becomes
                    // 255.
                    gray = Convert.ToByte(Math.Min(gray + 50, 255));
                    *ptr = *(ptr + 1) = *(ptr + 2) = gray;
                    ptr += 4;
                }
                ptr += offset;
            }
            b.UnlockBits(bmData);
            return b;
        }
        #endregion
        //过适应大小
        public static Size GetFitnessSize(int maxwidth, int maxheight, int width, int height)
        {
            try
            {
                double setwidth = 0;
                double setheight = 0;
                double nowwidth = Convert.ToDouble(width);
                double nowheight = Convert.ToDouble(height);
                double mxw = Convert.ToDouble(maxwidth);
                double mxh = Convert.ToDouble(maxheight);
                // Only images strictly smaller than the box in both dimensions keep their size. An
                // equal side falls through to scaling.
                if (nowwidth < mxw && nowheight < mxh)
                {
                    setwidth = nowwidth;
                    setheight = nowheight;
                }
                else
                {
                    // A wider aspect than the box pins the width. For example, 800x400 into
                    // 200x200 gives a ratio of 2 against 1, so the result is 200x100.
                    if (nowwidth / nowheight > mxw / mxh)
                    {
                        setwidth = maxwidth;
                        setheight = (setwidth * nowheight) / nowwidth;
                    }
                    else
                    {
                        setheight = maxheight;
                        setwidth = (setheight * nowwidth) / nowheight;
                    }
                }
                return new Size(Convert.ToInt32(setwidth), Convert.ToInt32(setheight));
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        //获取缩放图
        public static Bitmap GetThumbnail(Bitmap img, int maxWidth, int maxHeight)
        {
            int lWidth = img.Width;
            int lHeight = img.Height;
            Size newsize = GetFitnessSize(maxWidth, maxHeight, lWidth, lHeight);
            Bitmap newImage = new Bitmap(newsize.Width, newsize.Height);
            Graphics g = Graphics.FromImage(newImage);
            g.DrawImage(img, new Rectangle(0, 0, newsize.Width, newsize.Height));
            g.Dispose();
            // The caller's source bitmap is released here.
            img.Dispose();
            return newImage;
        }
    }
}
