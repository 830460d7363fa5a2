/*
 * Declares the user32 and gdi32 calls and native structures used for layered windows and global
 * hotkeys. The structs mirror the native POINT, SIZE and BLENDFUNCTION layouts field for field.
 * SetLastError lets callers read failure codes through Marshal.GetLastWin32Error.
 */
using System;
using System.Runtime.InteropServices;

namespace syrira
{
    /// <summary>
    /// 分层窗口和全局热键用到的 Windows API
    /// </summary>
    static class Win32
    {
        public enum ExtendedWindowStyles
        {
            /// <summary>
            /// UpdateLayeredWindow works only on a window that has this extended style.
            /// </summary>
            WS_EX_LAYERED = 0x00080000
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct Point
        {
            public Int32 x;
            public Int32 y;

            public Point(Int32 x, Int32 y)
            {
                this.x = x;
                this.y = y;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct Size
        {
            public Int32 cx;
            public Int32 cy;

            public Size(Int32 cx, Int32 cy)
            {
                this.cx = cx;
                this.cy = cy;
            }
        }

        /// <summary>
        /// Pack 1 keeps the four bytes contiguous, in native order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLENDFUNCTION
        {
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public byte AlphaFormat;
        }

        public const byte AC_SRC_OVER = 0x00;
        public const byte AC_SRC_ALPHA = 0x01;
        /// <summary>
        /// With ULW_ALPHA and AC_SRC_ALPHA in the blend, UpdateLayeredWindow uses the source
        /// bitmap's per-pixel alpha, scaled by SourceConstantAlpha.
        /// </summary>
        public const Int32 ULW_ALPHA = 0x00000002;

        /// <summary>
        /// A DC from GetDC is returned with ReleaseDC, while one from CreateCompatibleDC is freed
        /// with DeleteDC.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll", ExactSpelling = true)]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize, IntPtr hdcSrc, ref Point pprSrc, Int32 crKey, ref BLENDFUNCTION pblend, Int32 dwFlags);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern bool DeleteDC(IntPtr hdc);

        /// <summary>
        /// Returns the previously selected object, which is selected back before the DC or the new
        /// object is deleted.
        /// </summary>
        [DllImport("gdi32.dll", ExactSpelling = true)]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern bool DeleteObject(IntPtr hObject);
    }
}
