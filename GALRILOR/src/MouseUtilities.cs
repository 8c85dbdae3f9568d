/*
 * Gets the mouse position relative to a WPF visual by reading the cursor's screen position through
 * Win32 GetCursorPos and converting it with PointFromScreen.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Runtime.InteropServices;

namespace SoltaRia.GALRILOR {
    public class MouseUtilities {
        /// <summary>
        /// Sequential layout matches the native POINT, a pair of 32-bit integers passed by
        /// reference.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Win32Point
        {
            public Int32 X;
            public Int32 Y;
        };
        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(ref Win32Point pt);

        [DllImport("user32.dll")]
        private static extern bool ScreenToClient(IntPtr hwnd, ref Win32Point pt);

        public static Point GetMousePosition(Visual relativeTo) {
            Win32Point dpos = new Win32Point();
            GetCursorPos(ref dpos);
            return relativeTo.PointFromScreen( new Point((double)dpos.X, (double)dpos.Y));
        }
    }
}
