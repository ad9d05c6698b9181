using System;
using Zalsatra.Ui;

namespace Zalsatra.Gp {
    /// <summary>
    /// The sheet that commands go to. App.ActivateSheet sets both members together; InvokeCommand
    /// sends every command to ActiveSheetHwnd.
    /// </summary>
    public static class AppGlobalInfo {
        public static IntPtr ActiveSheetHwnd { get; set; }

        public static GSheet ActiveSheet { get; set; }

        /// <summary>
        /// True when the keyboard focus is on the sheet's window or on a window inside it (such as
        /// the cell editor).
        /// </summary>
        public static bool IsSheetFocused(GSheet sheet) {
            IntPtr hwndFocus = WinApi.GetFocus();
            return sheet != null && hwndFocus != IntPtr.Zero &&
                (hwndFocus == sheet.hwndSheet || WinApi.IsChild(sheet.hwndSheet, hwndFocus));
        }
    }
}
