using System;
using System.Runtime.InteropServices;

namespace Zalsatra.Gp {
    /// <summary>
    /// Win32 functions used to host and place native windows inside the WPF frame.
    /// </summary>
    class WinApi {
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetFocus(IntPtr hWnd);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr FindWindow(String lpClassName, String lpWindowName);

        /// <summary>
        /// SetParent returns the old parent, or zero on failure.
        /// </summary>
        [DllImport("User32", ExactSpelling = true, CharSet = CharSet.Auto)]
        internal static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndParent);
    }

}
