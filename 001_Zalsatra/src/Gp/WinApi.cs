/*
 * Declares the user32 window functions the program calls through P/Invoke to create, reparent,
 * size, focus and look up native windows.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalsatra.Gp {
    class WinApi {
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetFocus(IntPtr hWnd);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr FindWindow(String lpClassName, String lpWindowName);

        /// <summary>
        /// ExactSpelling binds to the export named SetParent itself, and because SetLastError is
        /// not set, GetLastWin32Error is not meaningful after this call.
        /// </summary>
        [DllImport("User32", ExactSpelling = true, CharSet = CharSet.Auto)]
        internal static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndParent);

        /// <summary>
        /// CharSet.Unicode selects the wide-character CreateWindowExW export and passes both
        /// strings as UTF-16.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern IntPtr CreateWindowEx(int dwExStyle, string lpClassName, string lpWindowName, int dwStyle,
            int x, int y, int nWidth, int nHeight, IntPtr hWndParent, IntPtr hMenu, IntPtr hInstance, IntPtr lpParam);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool DestroyWindow(IntPtr hWnd);

        /// <summary>
        /// GetWindow with GW_CHILD (5) returns the first child window, or zero.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetWindow(IntPtr hWnd, int uCmd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetFocus();

        /// <summary>
        /// Returns true when hWnd is a child or any deeper descendant of hWndParent.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool IsChild(IntPtr hWndParent, IntPtr hWnd);
    }

}
