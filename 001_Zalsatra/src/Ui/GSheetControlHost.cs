using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using Zalsatra.Gp;

namespace Zalsatra.Ui {
    /// <summary>
    /// WPF element that holds one native child window; the host's sheet (GSheet.GetSheet) is
    /// created inside it and kept filling it whenever the window is resized (MoveWindow on hwnd).
    /// The window exists from the constructor on, also for a tab not shown yet: it waits under the
    /// native frame until WPF builds the host and BuildWindowCore moves it into its parent.
    /// </summary>
    public class GSheetControlHost : HwndHost {
        private const int WS_CHILD = 0x40000000;
        private const int WS_VISIBLE = 0x10000000;
        private const int WS_CLIPCHILDREN = 0x02000000;
        private const int WM_SIZE = 0x0005;
        private const int GW_CHILD = 5;

        /// <summary>
        /// The child window the sheet lives in; created with the host.
        /// </summary>
        public IntPtr hwnd;

        private int clientWidth, clientHeight;

        /// <summary>
        /// The size Gp.dll gave the sheet while the host had none; the host measures to it.
        /// </summary>
        private Size sheetSize;

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT {
            public int left, top, right, bottom;
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        public GSheetControlHost(double height, double width) {
            clientHeight = (int)height;
            clientWidth = (int)width;
            hwnd = CreateHostWindow(WinApi.FindWindow("Zalsatra_Frame", null));
        }

        /// <summary>
        /// Without the native frame the window can't be made in the constructor; it is then made
        /// here, as WPF builds the host.
        /// </summary>
        protected override HandleRef BuildWindowCore(HandleRef hwndParent) {
            if (hwnd == IntPtr.Zero) {
                hwnd = CreateHostWindow(hwndParent.Handle);
            } else {
                WinApi.SetParent(hwnd, hwndParent.Handle);
            }
            return new HandleRef(this, hwnd);
        }

        private IntPtr CreateHostWindow(IntPtr hwndParent) {
            return WinApi.CreateWindowEx(0, "static", "", WS_CHILD | WS_VISIBLE | WS_CLIPCHILDREN,
                0, 0, clientWidth, clientHeight, hwndParent, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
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
        /// An Auto row or a Border never laid out gives the host no size: it then measures to the
        /// sheet's own size.
        /// </summary>
        protected override Size MeasureOverride(Size constraint) {
            Size size = base.MeasureOverride(constraint);
            return new Size(Math.Min(Math.Max(size.Width, sheetSize.Width), constraint.Width),
                Math.Min(Math.Max(size.Height, sheetSize.Height), constraint.Height));
        }

        /// <summary>
        /// Sizes the sheet window (the first child) to the whole client area. While the client area
        /// is 0 in a side, the sheet keeps the size it has, and the host measures to that.
        /// </summary>
        internal void FitSheet() {
            IntPtr hwndSheet = WinApi.GetWindow(hwnd, GW_CHILD);
            if (hwndSheet == IntPtr.Zero) {
                return;
            }
            if (clientWidth == 0 || clientHeight == 0) {
                RECT rect;
                GetWindowRect(hwndSheet, out rect);
                Size size = new Size(rect.right - rect.left, rect.bottom - rect.top);
                if (size != sheetSize) {
                    sheetSize = size;
                    InvalidateMeasure();
                }
            } else {
                WinApi.MoveWindow(hwndSheet, 0, 0, clientWidth, clientHeight, true);
            }
        }
    }
}
