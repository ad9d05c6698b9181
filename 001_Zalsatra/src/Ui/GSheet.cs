using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Zalsatra.Ui {
    /// <summary>
    /// Managed face of one native sheet window. The sheet itself, its cells and their formats
    /// are owned by the host engine Gp.dll; every member here asks the host through the window
    /// handle. Rows and columns are 1-based. The exports read these members from a worker thread.
    /// </summary>
    public class GSheet {
        /// <summary>
        /// Handle of the native sheet window. It is what GpDll.SetSheetHandles and
        /// LibInvokeCommand receive.
        /// </summary>
        public IntPtr hwndSheet;

        private readonly string sheetName;

        /// <summary>
        /// Font of a cell as the host keeps it (Win32 LOGFONTA). The height is in pixels at 96 DPI
        /// and may be negative.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct LOGFONT {
            public int lfHeight;
            public int lfWidth;
            public int lfEscapement;
            public int lfOrientation;
            public int lfWeight;
            public byte lfItalic;
            public byte lfUnderline;
            public byte lfStrikeOut;
            public byte lfCharSet;
            public byte lfOutPrecision;
            public byte lfClipPrecision;
            public byte lfQuality;
            public byte lfPitchAndFamily;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string lfFaceName;
        }

        private GSheet(IntPtr hwndSheet, string sheetName) {
            this.hwndSheet = hwndSheet;
            this.sheetName = sheetName;
        }

        /// <summary>
        /// Registers the host's sheet window class. It must run once before the first GetSheet.
        /// </summary>
        public static void InitializeComponent() {
            RegisterSheetClass();
        }

        /// <summary>
        /// Creates the native sheet named sheetName inside the host's child window and sizes it to
        /// fill that window.
        /// </summary>
        public static GSheet GetSheet(GSheetControlHost host, string sheetName) {
            IntPtr hwnd = CreateSheet(host.hwnd, sheetName);
            host.FitSheet();
            return new GSheet(hwnd, sheetName);
        }

        public string SheetName {
            get { return sheetName; }
        }

        /// <summary>
        /// Print and export scale of the sheet; 1 is full size.
        /// </summary>
        public double ScaleFactor {
            get { return GetScaleFactor(hwndSheet); }
            set { SetScaleFactor(hwndSheet, value); }
        }

        public int GetRowsCount() {
            return GetRowsCount(hwndSheet);
        }

        public int GetColsCount() {
            return GetColsCount(hwndSheet);
        }

        public double GetRowHeight(int row) {
            return GetRowHeight(hwndSheet, row);
        }

        public double GetColWidth(int col) {
            return GetColWidth(hwndSheet, col);
        }

        /// <summary>
        /// Border codes of the four sides: 1 hairline, 3 dotted, 65 thick, others none.
        /// </summary>
        public void GetCellBorders(int col, int row, ref short left, ref short top, ref short right, ref short bottom) {
            GetCellBorders(hwndSheet, col, row, ref left, ref top, ref right, ref bottom);
        }

        /// <summary>
        /// Background and text colour as COLORREF (0x00BBGGRR); false when the cell has none.
        /// </summary>
        public bool GetCellColor(int col, int row, ref uint background, ref uint foreground) {
            return GetCellColor(hwndSheet, col, row, ref background, ref foreground);
        }

        /// <summary>
        /// 0 for a plain cell, 1 for a cell covered by a merge, 2 for the top-left cell of a merge,
        /// which then gets the merge's size in cols and rows.
        /// </summary>
        public int GetCellSpan(int col, int row, ref int cols, ref int rows) {
            return GetCellSpan(hwndSheet, col, row, ref cols, ref rows);
        }

        public LOGFONT GetCellFont(int col, int row) {
            LOGFONT font = new LOGFONT();
            GetCellFont(hwndSheet, col, row, ref font);
            return font;
        }

        /// <summary>
        /// Style flags of the cell (alignment bits, multiline).
        /// </summary>
        public int GetCellStyle(int col, int row) {
            return GetCellStyle(hwndSheet, col, row);
        }

        /// <summary>
        /// The host returns the text's length; the first call asks for it, the second copies it.
        /// </summary>
        public string GetCellText(int col, int row) {
            int length = GetCellText(hwndSheet, col, row, null, 0);
            StringBuilder text = new StringBuilder(length + 1);
            GetCellText(hwndSheet, col, row, text, text.Capacity);
            return text.ToString();
        }

        // Sheet entry points of Gp.dll (mangled C++ names of the 32-bit build, as in GpDll).
        [DllImport("Gp.dll", EntryPoint = "?gp_sheetRegisterClass@@YAHXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool RegisterSheetClass();

        [DllImport("Gp.dll", EntryPoint = "?gp_sheetCreate@@YAPAUHWND__@@PAU1@PAD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CreateSheet(IntPtr hwndParent, string sheetName);

        [DllImport("Gp.dll", EntryPoint = "?gp_sheetGetScaleFactor@@YANPAUHWND__@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern double GetScaleFactor(IntPtr hwndSheet);

        [DllImport("Gp.dll", EntryPoint = "?gp_sheetSetScaleFactor@@YAHPAUHWND__@@N@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool SetScaleFactor(IntPtr hwndSheet, double scaleFactor);

        [DllImport("Gp.dll", EntryPoint = "?gp_sheetGetRowsCount@@YAHPAUHWND__@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetRowsCount(IntPtr hwndSheet);

        [DllImport("Gp.dll", EntryPoint = "?gp_sheetGetColsCount@@YAHPAUHWND__@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetColsCount(IntPtr hwndSheet);

        [DllImport("Gp.dll", EntryPoint = "?gp_sheetGetRowHeight@@YANPAUHWND__@@H@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern double GetRowHeight(IntPtr hwndSheet, int row);

        [DllImport("Gp.dll", EntryPoint = "?gp_sheetGetColWidth@@YANPAUHWND__@@H@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern double GetColWidth(IntPtr hwndSheet, int col);

        [DllImport("Gp.dll", EntryPoint = "?gp_sheetGetCellBorders@@YAHPAUHWND__@@HHPAF111@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool GetCellBorders(IntPtr hwndSheet, int col, int row, ref short left, ref short top, ref short right, ref short bottom);

        [DllImport("Gp.dll", EntryPoint = "?gp_sheetGetCellColor@@YAHPAUHWND__@@HHPAK1@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool GetCellColor(IntPtr hwndSheet, int col, int row, ref uint background, ref uint foreground);

        [DllImport("Gp.dll", EntryPoint = "?gp_sheetGetCellSpan@@YAHPAUHWND__@@HHPAH1@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetCellSpan(IntPtr hwndSheet, int col, int row, ref int cols, ref int rows);

        [DllImport("Gp.dll", EntryPoint = "?gp_sheetGetCellFont@@YAHPAUHWND__@@HHPAUtagLOGFONTA@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool GetCellFont(IntPtr hwndSheet, int col, int row, ref LOGFONT font);

        [DllImport("Gp.dll", EntryPoint = "?gp_sheetGetCellStyle@@YAHPAUHWND__@@HH@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetCellStyle(IntPtr hwndSheet, int col, int row);

        [DllImport("Gp.dll", EntryPoint = "?gp_sheetGetCellText@@YAHPAUHWND__@@HHPADH@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetCellText(IntPtr hwndSheet, int col, int row, StringBuilder buffer, int bufferSize);
    }
}
