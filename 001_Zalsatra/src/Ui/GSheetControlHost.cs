using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using Zalsatra.Gp;

namespace Zalsatra.Ui {
    /// <summary>
    /// WPF element that holds one native child window; the host's sheet (GSheet.GetSheet) is
    /// created inside it and kept filling it whenever the window is resized (MoveWindow on hwnd).
    /// </summary>
    public class GSheetControlHost : HwndHost {
        private const int WS_CHILD = 0x40000000;
        private const int WS_VISIBLE = 0x10000000;
        private const int WS_CLIPCHILDREN = 0x02000000;
        private const int WM_SIZE = 0x0005;
        private const int GW_CHILD = 5;

        /// <summary>
        /// The child window the sheet lives in; set when WPF builds the window.
        /// </summary>
        public IntPtr hwnd;

        private int clientWidth, clientHeight;

        public GSheetControlHost(double height, double width) {
            clientHeight = (int)height;
            clientWidth = (int)width;
        }

        protected override HandleRef BuildWindowCore(HandleRef hwndParent) {
            hwnd = WinApi.CreateWindowEx(0, "static", "", WS_CHILD | WS_VISIBLE | WS_CLIPCHILDREN,
                0, 0, clientWidth, clientHeight, hwndParent.Handle, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            return new HandleRef(this, hwnd);
        }

        protected override void DestroyWindowCore(HandleRef hwndHosted) {
            WinApi.DestroyWindow(hwndHosted.Handle);
        }

        protected override IntPtr WndProc(IntPtr hwndHosted, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) {
            if (msg == WM_SIZE) {
                long size = lParam.ToInt64();
                clientWidth = (int)(size & 0xFFFF);
                clientHeight = (int)((size >> 16) & 0xFFFF);
                FitSheet();
            }
            return base.WndProc(hwndHosted, msg, wParam, lParam, ref handled);
        }

        /// <summary>
        /// Sizes the sheet window (the first child) to the whole client area.
        /// </summary>
        internal void FitSheet() {
            IntPtr hwndSheet = WinApi.GetWindow(hwnd, GW_CHILD);
            if (hwndSheet != IntPtr.Zero) {
                WinApi.MoveWindow(hwndSheet, 0, 0, clientWidth, clientHeight, true);
            }
        }
    }
}
