/*
 * Binds static methods to functions exported by the native Gp.dll, giving the managed UI access to
 * its setup, command dispatch and status queries.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalsatra.Gp {
    internal class GpDll {
        /// <summary>
        /// Each entry point is named by its exact decorated export symbol with the cdecl
        /// convention, so a changed native name or signature makes the first call throw
        /// EntryPointNotFoundException. SetLastError lets callers read the native error code with
        /// Marshal.GetLastWin32Error after a failed call.
        /// </summary>
        [DllImport("Gp.dll", EntryPoint = "?gp_isDbConnected@@YAHXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool IsDbConnected();

        /// <summary>
        /// A bool return is marshalled as a 4-byte Win32 BOOL, so any nonzero native result reads
        /// as true.
        /// </summary>
        [DllImport("Gp.dll", EntryPoint = "?gp_fileDialog@@YAHPAUHWND__@@HH@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FileDialog(IntPtr hWnd, int fileType, int ioType);

        [DllImport("Gp.dll", EntryPoint = "?gp_setup@@YAHPAUHWND__@@PAD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool DllSetup(IntPtr hwndFrame, string cmdLine);

        [DllImport("Gp.dll", EntryPoint = "?gp_setSheetHandles@@YAHQAPAUHWND__@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SetSheetHandles(IntPtr[] hwndSheets);

        [DllImport("Gp.dll", EntryPoint = "?gp_invokeCommand@@YAJPAUHWND__@@HJ@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LibInvokeCommand(IntPtr hDlg, int command, long param);

        [DllImport("Gp.dll", EntryPoint = "?gp_canClose@@YAHXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool CanClose();

        [DllImport("Gp.dll", EntryPoint = "?gp_isDemoMode@@YAHXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool IsDemoMode();

    }
}
