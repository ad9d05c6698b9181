/*
 * Hosts a native sheet library inside a WPF application. InitializeDll gathers the native window
 * handle of each GSheet into an array indexed by the PS_ constants and hands it to GpDll. It then
 * starts the library with the frame window handle and the command line, and makes KnOldState the
 * active sheet. Most menu and keyboard commands end in InvokeCommand, which sends one IDM_ number
 * to GpDll.LibInvokeCommand for the sheet that ActivateSheet last stored in AppGlobalInfo. Many
 * handlers first call StopPatchRecording, which clears the patchRecording flag, resets the
 * recording button and sends the stop command. AddCmdBindings wires each routed command to its
 * handler, to a can-execute rule based on demo mode or the selected tab, and to an optional key
 * gesture.
 */
using System;
using System.Windows;
using System.Diagnostics;
using System.Windows.Controls;
using Microsoft.Win32;

namespace Zalsatra.Gp {
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application {

        /// <summary>
        /// True while patch recording is on. Menu_EditRecordPatch flips it and StopPatchRecording
        /// clears it. UpdatePatchRecordingButton reads it to choose both the button look and the
        /// command sent to the library, so the flag and the library state change together only when
        /// they go through that method.
        /// </summary>
        private bool patchRecording = false;
        /// <summary>
        /// Created on the first OpenXml export and kept afterwards, so the FileName chosen last
        /// time is still in the dialog on the next sheet or book export. Each of the two handlers
        /// sets its own Filter before showing it.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog exportFileDialog = null;

        /// <summary>
        /// Slot indexes into the handle array built by InitializeDll. Values run from 0 to 24 with
        /// no gaps. Only the position in the array reaches GpDll.SetSheetHandles, so a slot's
        /// number, not its name, decides which sheet handle sits there.
        /// </summary>
        private const int PS_OLDSTATE    = 0;
        private const int PS_NEWSTATE    = 1;
        private const int PS_KN          = 2;
        private const int PS_DPE         = 3;
        private const int PS_DPEPARTS    = 4;
        private const int PS_TEXTS       = 5;
        private const int PS_RES_AREALIST= 6;
        private const int PS_RES_REPORT  = 7;
        private const int PS_RES_BPEJ    = 8;
        private const int PS_RES_ZPMZ    = 9;
        private const int PS_RES_REQUEST = 10;
        private const int PS_RES_SKETCH  = 11;
        private const int PS_OLDSTATE_STAT = 12;
        private const int PS_NEWSTATE_STAT = 13;
        private const int PS_KNPARTS_STAT = 14;
        private const int PS_BPEJINPUT   = 15;
        private const int PS_DPEOLDSTATE_STAT = 16;
        private const int PS_DPEPARTS_STAT = 17;
        private const int PS_AREALIST_STAT = 18;
        private const int PS_REPORT_STAT = 19;
        private const int PS_BPEJ_STAT = 20;
        private const int PS_DPE_BPEJINPUT = 21;
        private const int PS_PATCHES = 22;
        private const int PS_PARAMETERS = 23;
        private const int PS_BPEJ_NEWSTATE = 24;

        /// <summary>
        /// Length of the handle array, one more than the highest slot (PS_BPEJ_NEWSTATE = 24). A
        /// new slot above 24 needs this raised, or its assignment in InitializeDll throws
        /// IndexOutOfRangeException.
        /// </summary>
        private const int PS_NPAGES      = 25;

        /// <summary>
        /// Command numbers passed unchanged to GpDll.LibInvokeCommand, so the value and not the
        /// name decides which command runs there. They come in blocks starting at 16384 (FILE),
        /// 16896 (HELP), 17152 (EDIT, closed by IDMI_EDIT_END = 17407) and 20480 (GP). Each IDMI_
        /// value equals the first command of its block; for example IDMI_FILE and IDM_FILE_OPEN are
        /// both 16384.
        /// </summary>
        private const int ID_MENUCMDS = 16384;
        private const int IDMI_FILE = 16384;
        private const int IDM_FILE_OPEN = 16384;
        private const int IDM_FILE_SAVE = 16385;
        private const int IDM_FILE_SAVEAS = 16386;
        private const int IDM_FILE_EXIT = 16387;
        private const int IDM_FILE_PRINT = 16388;
        private const int IDM_FILE_PREVIEW = 16389;
        private const int IDM_FILE_EXPORTDXF = 16390;
        private const int IDM_FILE_PRINTALL = 16391;
        private const int IDMI_HELP = 16896;
        private const int IDM_HELP_INDEX = 16896;
        private const int IDM_HELP_CONTEXT = 16897;
        private const int IDM_HELP_HELP = 16898;
        private const int IDM_HELP_ABOUT = 16899;
        private const int IDMI_EDIT = 17152;
        private const int IDMI_EDIT_END = 17407;
        private const int IDM_EDIT_CUT = 17152;
        private const int IDM_EDIT_COPY = 17153;
        private const int IDM_EDIT_PASTE = 17154;
        private const int IDMI_GP = 20480;
        private const int IDM_GP_CLEAR = 20480;
        private const int IDM_GP_PROCESS = 20481;
        private const int IDM_GP_INFO = 20482;
        private const int IDM_GP_INSERTROW = 20483;
        private const int IDM_GP_DELETEROW = 20484;
        private const int IDM_GP_DXF = 20485;
        private const int IDM_GP_PREFERENCES = 20486;
        private const int IDM_GP_SAVETABLEAS = 20487;
        private const int IDM_GP_PARAGRAPH = 20488;
        private const int IDM_GP_LOADSETTINGS = 20489;
        private const int IDM_GP_FIND = 20490;
        private const int IDM_GP_FINDNEXT = 20491;
        private const int IDM_GP_FROMDB = 20492;
        private const int IDM_GP_LEFT = 20493;
        private const int IDM_GP_CENTER = 20494;
        private const int IDM_GP_RIGHT = 20495;
        private const int IDM_GP_TOP = 20496;
        private const int IDM_GP_VCENTER = 20497;
        private const int IDM_GP_BOTTOM = 20498;
        private const int IDM_GP_FROMDB_NOBPEJ = 20499;
        private const int IDM_GP_FROMDB_APPEND = 20500;
        private const int IDM_GP_CHECK_ON = 20501;
        private const int IDM_GP_CHECK_OFF = 20502;
        private const int IDM_GP_CHECK_AUTO = 20503;
        private const int IDM_GP_SETADJUSTGROUP = 20504;
        private const int IDM_GP_HEADERS_SHOW = 20505;
        private const int IDM_GP_HEADERS_HIDE = 20506;
        private const int IDM_GP_HEADERS_TOGGLE = 20507;
        private const int IDM_GP_TODB = 20508;
        private const int IDM_GP_TODB_SIMULATE = 20509;
        private const int IDM_GP_EDITCELL = 20510;
        private const int IDM_GP_DELETECONTENTS = 20511;
        private const int IDM_GP_EDITROW = 20512;
        private const int IDM_GP_CLEARCELL = 20513;
        private const int IDM_GP_RECORDPATCH = 20514;
        private const int IDM_GP_RECORDPATCH_STOP = 20515;
        private const int IDM_GP_TODB_NEWSTATE = 20516;
        private const int IDM_GP_TODB_NEWSTATE_SIMULATE = 20517;
        private const int IDM_GP_TODB_BPEJ = 20518;
        private const int IDM_GP_TODB_BPEJ_SIMULATE = 20519;
        private const int IDM_GP_ATTR_NORMAL = 20520;
        private const int IDM_GP_ATTR_BOLD = 20521;
        private const int IDM_GP_COLOR_BLACK = 20522;
        private const int IDM_GP_COLOR_RED = 20523;
        private const int IDM_GP_ATTR_NOUNDERLINE = 20524;
        private const int IDM_GP_ATTR_UNDERLINE = 20525;
        private const int IDM_GP_ATTR_STRIKETHROUGH = 20526;
        private const int IDM_GP_ATTR_FONTSIZE = 20527;
        /// <summary>
        /// The GP numbers are not consecutive here: after 20527 the border commands start at 20530,
        /// 20540, 20550 and 20560. Each value has to be copied as written rather than computed from
        /// its neighbour.
        /// </summary>
        private const int IDM_GP_LBORDER_NONE = 20530;
        private const int IDM_GP_LBORDER_DOT = 20531;
        private const int IDM_GP_LBORDER_FULL = 20532;
        private const int IDM_GP_RBORDER_NONE = 20540;
        private const int IDM_GP_RBORDER_DOT = 20541;
        private const int IDM_GP_RBORDER_FULL = 20542;
        private const int IDM_GP_TBORDER_NONE = 20550;
        private const int IDM_GP_TBORDER_DOT = 20551;
        private const int IDM_GP_TBORDER_FULL = 20552;
        private const int IDM_GP_BBORDER_NONE = 20560;
        private const int IDM_GP_BBORDER_DOT = 20561;
        private const int IDM_GP_BBORDER_FULL = 20562;
        private const int IDM_GP_MERGECELLS = 20563;
        private const int IDM_GP_UNMERGECELLS = 20564;
        private const int IDM_GP_READ_OLDSTATE = 20570;
        private const int IDM_GP_UPDATE_OLDSTATE = 20571;
        private const int IDM_GP_READ_NEWSTATE = 20572;
        private const int IDM_GP_UPDATE_NEWSTATE = 20573;
        private const int IDM_GP_READ_DPESTATE = 20574;
        private const int IDM_GP_UPDATE_DPESTATE = 20575;

        /// <summary>
        /// Every one of these 25 sheets is read by InitializeDll through hwndSheet with no null
        /// check, so all must be assigned before it runs. Slot names and field names do not always
        /// match: KnParts fills PS_KN, DpeOldState fills PS_DPE, KnPartsBpej fills PS_BPEJINPUT and
        /// DpePartsBpej fills PS_DPE_BPEJINPUT.
        /// </summary>
        public Zalsatra.Ui.GSheet KnOldState, KnOldStateStat;
        public Zalsatra.Ui.GSheet KnNewState, KnNewStateStat;
        public Zalsatra.Ui.GSheet KnNewStateBpej;
        public Zalsatra.Ui.GSheet KnParts, KnPartsStat;
        public Zalsatra.Ui.GSheet KnPartsBpej;
        public Zalsatra.Ui.GSheet DpeOldState, DpeOldStateStat;
        public Zalsatra.Ui.GSheet DpeParts, DpePartsStat;
        public Zalsatra.Ui.GSheet DpePartsBpej;
        public Zalsatra.Ui.GSheet AreaList, AreaListStat;
        public Zalsatra.Ui.GSheet Report, ReportStat;
        public Zalsatra.Ui.GSheet Parameters;
        public Zalsatra.Ui.GSheet Texts;
        public Zalsatra.Ui.GSheet Patches;
        public Zalsatra.Ui.GSheet Bpej, BpejStat;
        public Zalsatra.Ui.GSheet Zpmz;
        public Zalsatra.Ui.GSheet Request;
        public Zalsatra.Ui.GSheet Sketch;

        /// <summary>
        /// Null until InitializeDll stores the frame window. While it is null, the tab-based
        /// can-execute rules answer true and Menu_FileProcess skips its tab switch.
        /// UpdatePatchRecordingButton uses it directly, so StopPatchRecording and the recording
        /// toggle may only run after InitializeDll.
        /// </summary>
        MainWindow mainWindow = null;

        // Global exception handler 
        static void GlobalExceptionHandler(object sender, UnhandledExceptionEventArgs args) {
            Exception e = (Exception)args.ExceptionObject;
            // Message and stack trace are separated by blank lines. Only the first InnerException
            // is appended, so deeper inner exceptions in the chain do not appear in the dialog.
            string sMsg = e.Message + "\r\n\r\n" + e.StackTrace;
            if (e.InnerException != null) {
                sMsg += "\r\n\r\nInner Exception\r\n\r\n" + e.InnerException.Message + "\r\n\r\n" + e.InnerException.StackTrace;
            }
            // ShowDialog blocks until the user closes the dialog, so the text can be read before
            // the handler returns.
            GMessageBox dlg = new GMessageBox(sMsg);
            dlg.ShowDialog();
        }

        protected override void OnStartup(StartupEventArgs e) {
            base.OnStartup(e);
            // Attached after base.OnStartup, so it reports exceptions that go unhandled from this
            // point on. The handler is static and uses no App state.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(GlobalExceptionHandler);
        }

        /// <summary>
        /// Moves keyboard focus to the sheet's native window and records both the handle and the
        /// sheet in AppGlobalInfo. InvokeCommand sends each command to
        /// AppGlobalInfo.ActiveSheetHwnd, and the single-sheet exports read
        /// AppGlobalInfo.ActiveSheet. As a result, the sheet activated last is the one those
        /// commands and exports act on.
        /// </summary>
        public void ActivateSheet(Zalsatra.Ui.GSheet sheet) {
            WinApi.SetFocus(sheet.hwndSheet);
            AppGlobalInfo.ActiveSheetHwnd = sheet.hwndSheet;
            AppGlobalInfo.ActiveSheet = sheet;
        }

        /// <summary>
        /// Needs the sheet fields assigned and the frame window already backed by a native window.
        /// WindowInteropHelper.Handle is IntPtr.Zero until that window exists, so an earlier call
        /// would pass a zero handle to DllSetup.
        /// </summary>
        public void InitializeDll(MainWindow frameWnd) {
            mainWindow = frameWnd;
            var wndInterop = new System.Windows.Interop.WindowInteropHelper(frameWnd);
            IntPtr hwnd = wndInterop.Handle;
            // Each of the 25 slots receives a handle below, so no entry is left at IntPtr.Zero.
            // The assignments are listed out of slot order; each one goes by its constant.
            IntPtr[] phs = new IntPtr[PS_NPAGES];
            phs[PS_OLDSTATE] = KnOldState.hwndSheet;
            phs[PS_NEWSTATE] = KnNewState.hwndSheet;
            phs[PS_KN] = KnParts.hwndSheet;
            phs[PS_DPE] = DpeOldState.hwndSheet;
            phs[PS_DPEPARTS] = DpeParts.hwndSheet;
            phs[PS_PARAMETERS] = Parameters.hwndSheet;
            phs[PS_TEXTS] = Texts.hwndSheet;
            phs[PS_PATCHES] = Patches.hwndSheet;
            phs[PS_RES_AREALIST] = AreaList.hwndSheet;
            phs[PS_RES_REPORT] = Report.hwndSheet;
            phs[PS_RES_BPEJ] = Bpej.hwndSheet;
            phs[PS_RES_ZPMZ] = Zpmz.hwndSheet;
            phs[PS_RES_REQUEST] = Request.hwndSheet;
            phs[PS_RES_SKETCH] = Sketch.hwndSheet;
            phs[PS_OLDSTATE_STAT] = KnOldStateStat.hwndSheet;
            phs[PS_NEWSTATE_STAT] = KnNewStateStat.hwndSheet;
            phs[PS_KNPARTS_STAT] = KnPartsStat.hwndSheet;
            phs[PS_BPEJINPUT] = KnPartsBpej.hwndSheet;
            phs[PS_DPEOLDSTATE_STAT] = DpeOldStateStat.hwndSheet;
            phs[PS_DPEPARTS_STAT] = DpePartsStat.hwndSheet;
            phs[PS_DPE_BPEJINPUT] = DpePartsBpej.hwndSheet;
            phs[PS_AREALIST_STAT] = AreaListStat.hwndSheet;
            phs[PS_REPORT_STAT] = ReportStat.hwndSheet;
            phs[PS_BPEJ_STAT] = BpejStat.hwndSheet;
            phs[PS_BPEJ_NEWSTATE] = KnNewStateBpej.hwndSheet;
            // The handle array is passed before DllSetup. DllSetup then gets the frame window
            // handle and Environment.CommandLine, which is the whole command line as one string,
            // including the program path.
            GpDll.SetSheetHandles(phs);
            GpDll.DllSetup(hwnd, Environment.CommandLine);
            // Adjust AreaList, Report and Bpej sheet scales to provide space for extra columns
            AreaList.ScaleFactor = 0.92;
            Report.ScaleFactor = 0.92;
            Bpej.ScaleFactor = 0.95;
            // Focus goes to KnOldState before the window is made visible, and again through
            // ActivateSheet afterwards. ActivateSheet also records KnOldState in AppGlobalInfo, so
            // the first commands after start-up have a target.
            WinApi.SetFocus(KnOldState.hwndSheet);
            frameWnd.Visibility = Visibility.Visible;
            ActivateSheet(KnOldState);
        }
        // Sheet exports
        bool ExportSheets(ShExportEngine export, Zalsatra.Ui.GSheet[] sheetsToExport) {
            // In demo mode nothing is written and false is returned before the engine is touched.
            // Otherwise the engine is driven in a fixed order: InitializeExport once, then
            // AddSheet with each SheetName followed by ExportSheet, then CloseDocument and
            // ShowSheet(true). The result is true whenever demo mode is off and no call throws.
            if (GpDll.IsDemoMode()) return false;
            export.InitializeExport();
            // The sheets are added in array order. An empty array still initializes and closes a
            // document, with no sheet added.
            foreach (Zalsatra.Ui.GSheet sheet in sheetsToExport) {
                export.AddSheet(sheet.SheetName);
                export.ExportSheet(null, sheet);
            }
            export.CloseDocument();
            export.ShowSheet(true);
            return true;
        }
        /// <summary>
        /// Exports only the active sheet, through ExcelExporter with an ShExportExcel engine. In
        /// demo mode it returns false before creating either object; otherwise the result of Run is
        /// returned unchanged.
        /// </summary>
        public bool ExportDirectExcelSheet() {
            if (GpDll.IsDemoMode()) return false;
            ShExportEngine export = new ShExportExcel();
            ExcelExporter exporter = new ExcelExporter { ExportEngine = export, TaskMessage = "Exportuji tabulku do Excelu..." };
            return exporter.Run(new Zalsatra.Ui.GSheet[] { AppGlobalInfo.ActiveSheet });
        }
        /// <summary>
        /// Same path as ExportDirectExcelSheet, but for the six result sheets AreaList, Report,
        /// Bpej, Zpmz, Request and Sketch, passed to Run in that order.
        /// </summary>
        public bool ExportDirectExcelBook() {
            if (GpDll.IsDemoMode()) return false;
            ShExportEngine export = new ShExportExcel();
            ExcelExporter exporter = new ExcelExporter { ExportEngine = export, TaskMessage = "Exportuji geometrický plán do Excelu..." };
            return exporter.Run(new Zalsatra.Ui.GSheet[] { AreaList, Report, Bpej, Zpmz, Request, Sketch });
        }
        /// <summary>
        /// Writes the active sheet to fileName through an ShExportClosedXml engine. The demo check
        /// sits in ExportSheets, so in demo mode the engine is created and named but nothing is
        /// exported, and false comes back.
        /// </summary>
        public bool ExportOpenXmlSheet(string fileName) {
            ShExportEngine export = new ShExportClosedXml();
            export.FileName = fileName;
            return ExportSheets(export, new Zalsatra.Ui.GSheet[] { AppGlobalInfo.ActiveSheet });
        }
        /// <summary>
        /// Writes the same six result sheets as ExportDirectExcelBook, in the same order, to one
        /// file through ExportSheets.
        /// </summary>
        public bool ExportOpenXmlBook(string fileName) {
            ShExportEngine export = new ShExportClosedXml();
            export.FileName = fileName;
            return ExportSheets(export, new Zalsatra.Ui.GSheet[] { AreaList, Report, Bpej, Zpmz, Request, Sketch });
        }
        // GP commands ========================================
        private void InvokeCommand(int cmdNumber) {
            // Menu handlers that reach the library go through here. The target is the handle
            // stored by ActivateSheet, not the element that raised the event, and the third
            // argument is always 0.
            GpDll.LibInvokeCommand(AppGlobalInfo.ActiveSheetHwnd, cmdNumber, 0);
        }
        /// <summary>
        /// Sends the same IDM_HELP_INDEX number as Menu_HelpIndex, but leaves patch recording
        /// running.
        /// </summary>
        private void Menu_HelpContents(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_HELP_INDEX);
        }
        /// <summary>
        /// File, database, settings, export and help handlers call StopPatchRecording before
        /// sending their own number, so any recording is ended first. The call is made even when
        /// nothing is being recorded.
        /// </summary>
        private void Menu_FileNew(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_CLEAR);
        }
        private void Menu_FileOpen(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_FILE_OPEN);
        }
        private void Menu_FileSave(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_FILE_SAVE);
        }
        private void Menu_FileSaveAs(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_FILE_SAVEAS);
        }
        private void Menu_FileExport(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_SAVETABLEAS);
        }
        private void Menu_FileLoadSettings(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_LOADSETTINGS);
        }
        private void Menu_FilePrint(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_FILE_PRINT);
        }
        private void Menu_FilePreview(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_FILE_PREVIEW);
        }
        private void Menu_FileDxfConfig(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_DXF);
        }
        private void Menu_FileExit(Object sender, RoutedEventArgs e) {
            // Do not stop recording, recording
            // would be stopped only if user cancels
            // exit message dialog box and the
            // gp does not really die
            InvokeCommand(IDM_FILE_EXIT);
        }
        private void Menu_FilePrintAll(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_FILE_PRINTALL);
        }
        /// <summary>
        /// From here through Menu_EditFindNext, the clipboard, row, cell, format, header, check and
        /// find handlers send their command without touching patch recording, so these edits reach
        /// the library while recording stays on. Menu_EditSetAdjustGroup is the only exception.
        /// </summary>
        private void Menu_EditCut(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_EDIT_CUT);
        }
        private void Menu_EditCopy(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_EDIT_COPY);
        }
        private void Menu_EditPaste(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_EDIT_PASTE);
        }
        private void Menu_EditInsertRow(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_INSERTROW);
        }
        private void Menu_EditDeleteRow(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_DELETEROW);
        }
        private void Menu_EditDeleteContents(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_DELETECONTENTS);
        }
        private void Menu_EditSpanCells(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_MERGECELLS);
        }
        private void Menu_EditUnspanCells(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_UNMERGECELLS);
        }

        /// <summary>
        /// Unlike the neighbouring edit handlers, this one ends patch recording before the adjust
        /// group command is sent.
        /// </summary>
        private void Menu_EditSetAdjustGroup(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_SETADJUSTGROUP);
        }

        /// <summary>
        /// Format handlers map one to one onto the ATTR_, COLOR_, alignment and BORDER_ numbers.
        /// AddCmdBindings enables all of them only on result tabs, through Cmd_AllowedInResOnly.
        /// </summary>
        private void Menu_EditAttribNormal(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_ATTR_NORMAL);
        }
        private void Menu_EditAttribBold(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_ATTR_BOLD);
        }
        private void Menu_EditAttribBlack(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_COLOR_BLACK);
        }
        private void Menu_EditAttribRed(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_COLOR_RED);
        }
        private void Menu_EditAttribNoUnderline(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_ATTR_NOUNDERLINE);
        }
        private void Menu_EditAttribUnderline(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_ATTR_UNDERLINE);
        }
        private void Menu_EditAttribStrikethrough(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_ATTR_STRIKETHROUGH);
        }
        private void Menu_EditAttribFontSize(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_ATTR_FONTSIZE);
        }
        private void Menu_EditAttribLeft(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_LEFT);
        }
        private void Menu_EditAttribCenter(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_CENTER);
        }
        private void Menu_EditAttribRight(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_RIGHT);
        }
        private void Menu_EditAttribTop(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_TOP);
        }
        private void Menu_EditAttribVcenter(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_VCENTER);
        }
        private void Menu_EditAttribBottom(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_BOTTOM);
        }
        private void Menu_EditAttribLborderNone(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_LBORDER_NONE);
        }
        private void Menu_EditAttribLborderFull(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_LBORDER_FULL);
        }
        private void Menu_EditAttribLborderDot(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_LBORDER_DOT);
        }
        private void Menu_EditAttribRborderNone(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_RBORDER_NONE);
        }
        private void Menu_EditAttribRborderFull(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_RBORDER_FULL);
        }
        private void Menu_EditAttribRborderDot(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_RBORDER_DOT);
        }
        private void Menu_EditAttribTborderNone(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_TBORDER_NONE);
        }
        private void Menu_EditAttribTborderFull(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_TBORDER_FULL);
        }
        private void Menu_EditAttribTborderDot(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_TBORDER_DOT);
        }
        private void Menu_EditAttribBborderNone(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_BBORDER_NONE);
        }
        private void Menu_EditAttribBborderFull(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_BBORDER_FULL);
        }
        private void Menu_EditAttribBborderDot(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_BBORDER_DOT);
        }
        /// <summary>
        /// CmdBordersShow, CmdBordersHide and CmdBordersToggle are bound to these three handlers,
        /// so those commands send the IDM_GP_HEADERS_ numbers.
        /// </summary>
        private void Menu_EditHeadersShow(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_HEADERS_SHOW);
        }
        private void Menu_EditHeadersHide(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_HEADERS_HIDE);
        }
        private void Menu_EditHeadersToggle(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_HEADERS_TOGGLE);
        }
        /// <summary>
        /// Bound through Cmd_AllowedInInputOnly, so these three are enabled only while a tab with
        /// index below 3 is selected.
        /// </summary>
        private void Menu_EditCheckOn(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_CHECK_ON);
        }
        private void Menu_EditCheckOff(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_CHECK_OFF);
        }
        private void Menu_EditCheckAuto(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_CHECK_AUTO);
        }
        private void Menu_EditFind(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_FIND);
        }
        private void Menu_EditFindNext(Object sender, RoutedEventArgs e) {
            InvokeCommand(IDM_GP_FINDNEXT);
        }
        private void Menu_GpPreferences(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_PREFERENCES);
        }
        private void Menu_GpInfo(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_INFO);
        }
        /// <summary>
        /// Database handlers only forward a number. Read, append, read without BPEJ, the saves with
        /// their simulate twins, and the per-state read and update each have their own command
        /// number.
        /// </summary>
        private void Menu_GpReadFromDb(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_FROMDB);
        }
        private void Menu_GpAppendFromDb(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_FROMDB_APPEND);
        }
        private void Menu_GpReadFromDbNoBpej(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_FROMDB_NOBPEJ);
        }
        /// <summary>
        /// Each save has a _SIMULATE twin; the pair differs only in the number sent from here.
        /// </summary>
        private void Menu_GpSaveToDb(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_TODB);
        }
        private void Menu_GpSaveToDbSimulate(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_TODB_SIMULATE);
        }
        private void Menu_GpSaveToDbNewState(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_TODB_NEWSTATE);
        }
        private void Menu_GpSaveToDbNewStateSimulate(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_TODB_NEWSTATE_SIMULATE);
        }
        private void Menu_GpSaveToDbBpej(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_TODB_BPEJ);
        }
        private void Menu_GpSaveToDbBpejSimulate(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_TODB_BPEJ_SIMULATE);
        }
        private void Menu_GpReadOldStateFromDb(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_READ_OLDSTATE);
        }
        /// <summary>
        /// The Update handlers are bound to CmdCompleteOldStateFromDb, CmdCompleteNewStateFromDb
        /// and CmdCompleteDpeStateFromDb, so the Complete commands send the IDM_GP_UPDATE_ numbers.
        /// </summary>
        private void Menu_GpUpdateOldStateFromDb(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_UPDATE_OLDSTATE);
        }
        private void Menu_GpReadNewStateFromDb(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_READ_NEWSTATE);
        }
        private void Menu_GpUpdateNewStateFromDb(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_UPDATE_NEWSTATE);
        }
        private void Menu_GpReadDpeStateFromDb(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_READ_DPESTATE);
        }
        private void Menu_GpUpdateDpeStateFromDb(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_GP_UPDATE_DPESTATE);
        }
        private void Menu_HelpIndex(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_HELP_INDEX);
        }
        private void Menu_HelpAbout(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_HELP_ABOUT);
        }
        /// <summary>
        /// Sends the processing command; then, if an input tab is still selected, moves to tab 3
        /// and makes AreaList active. With tab 1 selected, 1 &lt; 3, so the tab becomes 3 and
        /// AreaList gets focus. With tab 4 selected nothing changes, and the active sheet stays as
        /// it was.
        /// </summary>
        private void Menu_FileProcess(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            int resIndex = 3; // MainWindow.ResultIndex doesn't exist yet (at least during KnOldState activation)
            // The command is sent before the tab check, so it goes to the sheet that was active
            // when the user chose Process, not to AreaList.
            InvokeCommand(IDM_GP_PROCESS);
            // Before InitializeDll has stored the window, the command is still sent but no tab is
            // changed.
            if (mainWindow != null) {
                if (mainWindow.InputTabs.SelectedIndex < resIndex) {
                    mainWindow.InputTabs.SelectedIndex = resIndex;
                    ActivateSheet(AreaList);
                }
            }
        }
        /// <summary>
        /// Sets the button label and large icon from the resources PatchRecordStopL or
        /// PatchRecordStartL and sends the matching command: IDM_GP_RECORDPATCH while
        /// patchRecording is true, IDM_GP_RECORDPATCH_STOP otherwise. While recording, the button
        /// shows the stop icon, so it offers the action the next click will perform.
        /// </summary>
        private void UpdatePatchRecordingButton() {
            if (patchRecording) {
                mainWindow.btnPatchRecording.Label = "Zastavit zaznamenávání";
                mainWindow.btnPatchRecording.LargeImageSource = (System.Windows.Media.ImageSource)Resources["PatchRecordStopL"];
                InvokeCommand(IDM_GP_RECORDPATCH);
            }
            else {
                mainWindow.btnPatchRecording.Label = "Zaznamenávat úpravy";
                mainWindow.btnPatchRecording.LargeImageSource = (System.Windows.Media.ImageSource)Resources["PatchRecordStartL"];
                InvokeCommand(IDM_GP_RECORDPATCH_STOP);
            }
        }
        /// <summary>
        /// Clears the flag and lets UpdatePatchRecordingButton reset the button. If recording is
        /// already off, it still resets the button and sends the stop command.
        /// </summary>
        public void StopPatchRecording() {
            patchRecording = false;
            UpdatePatchRecordingButton();
            InvokeCommand(IDM_GP_RECORDPATCH_STOP);
        }
        /// <summary>
        /// Each call flips the flag, so the same command both starts and ends recording.
        /// UpdatePatchRecordingButton then sends RECORDPATCH or RECORDPATCH_STOP to match the new
        /// value.
        /// </summary>
        private void Menu_EditRecordPatch(Object sender, RoutedEventArgs e) {
            patchRecording = !patchRecording;
            UpdatePatchRecordingButton();
        }
        /// <summary>
        /// The bool from the export call is not used, so this handler and the next behave the same
        /// whether the export ran or returned false.
        /// </summary>
        private void Menu_ExportDirectExcelSheet(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            ExportDirectExcelSheet();
        }
        private void Menu_ExportDirectExcelBook(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            ExportDirectExcelBook();
        }
        /// <summary>
        /// Both OpenXml handlers share exportFileDialog, which is created on first use. Filter is
        /// set every time because the two use different descriptions for the same *.xlsx pattern.
        /// Any result other than OK ends the handler with nothing written.
        /// </summary>
        private void Menu_ExportOpenXmlSheet(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            if (exportFileDialog == null) exportFileDialog = new System.Windows.Forms.SaveFileDialog();
            exportFileDialog.Filter = "List xlsx (aktivní list) (*.xlsx)|*.xlsx";
            if (exportFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                ExportOpenXmlSheet(exportFileDialog.FileName);
            }
        }
        private void Menu_ExportOpenXmlBook(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            if (exportFileDialog == null) exportFileDialog = new System.Windows.Forms.SaveFileDialog();
            exportFileDialog.Filter = "Sešit xlsx (všechny listy) (*.xlsx)|*.xlsx";
            if (exportFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                ExportOpenXmlBook(exportFileDialog.FileName);
            }
        }

        /// <summary>
        /// Sends IDM_FILE_EXPORTDXF. Menu_FileDxfConfig sends IDM_GP_DXF, a different number.
        /// </summary>
        private void Menu_ExportDxf(Object sender, RoutedEventArgs e) {
            StopPatchRecording();
            InvokeCommand(IDM_FILE_EXPORTDXF);
        }

        // Command bindings
        private void AddCmdBinding(System.Windows.Window wnd, System.Windows.Input.RoutedCommand cmd,
                                  System.Windows.Input.ExecutedRoutedEventHandler action, System.Windows.Input.CanExecuteRoutedEventHandler canExecute,
                                  System.Windows.Input.Key shortcut = System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys modifiers = System.Windows.Input.ModifierKeys.None) {
            // Adds one CommandBinding, holding the execute and can-execute handlers, and one
            // InputBinding, holding the key gesture, to the window. The input binding is added
            // even when shortcut is Key.None with no modifiers, so every registered command gets
            // one.
            System.Windows.Input.CommandBinding cmdBinding = new System.Windows.Input.CommandBinding(cmd, action, canExecute);
            System.Windows.Input.InputBinding inputBinding = new System.Windows.Input.InputBinding(cmd, new System.Windows.Input.KeyGesture(shortcut, modifiers));
            wnd.CommandBindings.Add(cmdBinding);
            wnd.InputBindings.Add(inputBinding);
        }

        /// <summary>
        /// Enables the command unless GpDll.IsDemoMode reports demo mode. If that call throws, the
        /// message is shown and the whole process ends through Environment.Exit(0) from inside the
        /// can-execute query.
        /// </summary>
        void Cmd_InNonDemoAllowed(object sender, System.Windows.Input.CanExecuteRoutedEventArgs args) {
            try {
                if (GpDll.IsDemoMode()) {
                    args.CanExecute = false;
                }
                else {
                    args.CanExecute = true;
                }
            }
            catch(Exception e) {
                MessageBox.Show(e.Message);
                Environment.Exit(0);
            }
        }
        /// <summary>
        /// Disabled in demo mode; otherwise enabled only on tabs with index 3 or above, and enabled
        /// when the window is not yet known. Unlike Cmd_InNonDemoAllowed, an exception from
        /// IsDemoMode is not caught here.
        /// </summary>
        void Cmd_AllowedInResAndNonDemoOnly(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e) {
            if (GpDll.IsDemoMode()) {
                e.CanExecute = false;
            }
            else if (mainWindow != null) {
                e.CanExecute = mainWindow.InputTabs.SelectedIndex >= 3; // MainWindow.ResultIndex doesn't exist yet (at least during KnOldState activation)
            }
            else {
                e.CanExecute = true;
            }
        }
        /// <summary>
        /// Used for commands that must stay available on every tab and in demo mode.
        /// </summary>
        void Cmd_AlwaysAllowed(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e) {
            e.CanExecute = true;
        }
        /// <summary>
        /// Mirror of Cmd_AllowedInResOnly: once mainWindow is set, the two give opposite answers
        /// for every tab index (0 to 2 here, 3 and up there). Both answer true before that.
        /// </summary>
        void Cmd_AllowedInInputOnly(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e) {
            if (mainWindow != null) {
                e.CanExecute = mainWindow.InputTabs.SelectedIndex < 3; // MainWindow.ResultIndex doesn't exist yet (at least during KnOldState activation)
            }
            else {
                e.CanExecute = true;
            }
        }
        /// <summary>
        /// Ignores demo mode; only the selected tab decides once mainWindow is set.
        /// </summary>
        void Cmd_AllowedInResOnly(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e) {
            if (mainWindow != null) {
                e.CanExecute = mainWindow.InputTabs.SelectedIndex >= 3; // MainWindow.ResultIndex doesn't exist yet (at least during KnOldState activation)
            }
            else {
                e.CanExecute = true;
            }
        }
        /// <summary>
        /// Sets CanExecute to true with no check, so every command bound to it is enabled
        /// unconditionally.
        /// </summary>
        void Cmd_AllowedIfDbConnected(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e) {
            e.CanExecute = true;
        }

        /// <summary>
        /// Registers each command on wnd with its handler, rule and gesture. Calling it a second
        /// time on the same window adds every binding again.
        /// </summary>
        public void AddCmdBindings(System.Windows.Window wnd) {
            // F1 opens the help index. ApplicationCommands.Help near the end is bound to
            // Menu_HelpContents, which sends the same number without stopping recording.
            AddCmdBinding(wnd, CustomCommands.CmdHelpIndex, this.Menu_HelpIndex, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.F1, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, System.Windows.Input.ApplicationCommands.New, this.Menu_FileNew, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.N, System.Windows.Input.ModifierKeys.Control);
            AddCmdBinding(wnd, System.Windows.Input.ApplicationCommands.Open, this.Menu_FileOpen, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.O, System.Windows.Input.ModifierKeys.Control);
            AddCmdBinding(wnd, System.Windows.Input.ApplicationCommands.Save, this.Menu_FileSave, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.S, System.Windows.Input.ModifierKeys.Control);
            AddCmdBinding(wnd, System.Windows.Input.ApplicationCommands.SaveAs, this.Menu_FileSaveAs, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            // F4 is given to CmdExport, CmdLoadSettings and CmdProcess, and F3 to
            // CmdSetAdjustGroup and CmdFindNext. Each call adds its own InputBinding, so all of
            // these gestures are registered on the window.
            AddCmdBinding(wnd, CustomCommands.CmdExport, this.Menu_FileExport, this.Cmd_AllowedInResAndNonDemoOnly, System.Windows.Input.Key.F4, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdLoadSettings, this.Menu_FileLoadSettings, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.F4, System.Windows.Input.ModifierKeys.None);
            // Print and Print All are blocked in demo mode, while PrintPreview is always allowed.
            AddCmdBinding(wnd, System.Windows.Input.ApplicationCommands.Print, this.Menu_FilePrint, this.Cmd_InNonDemoAllowed, System.Windows.Input.Key.P, System.Windows.Input.ModifierKeys.Control);
            AddCmdBinding(wnd, CustomCommands.CmdPrintAll, this.Menu_FilePrintAll, this.Cmd_InNonDemoAllowed, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, System.Windows.Input.ApplicationCommands.PrintPreview, this.Menu_FilePreview, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.L, System.Windows.Input.ModifierKeys.Control);
            AddCmdBinding(wnd, CustomCommands.CmdDxfSettings, this.Menu_FileDxfConfig, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdProcess, this.Menu_FileProcess, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.F4, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdRecordPatch, this.Menu_EditRecordPatch, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdInsertRow, this.Menu_EditInsertRow, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.Insert, System.Windows.Input.ModifierKeys.Control);
            AddCmdBinding(wnd, CustomCommands.CmdDeleteRow, this.Menu_EditDeleteRow, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.Delete, System.Windows.Input.ModifierKeys.Control);
            AddCmdBinding(wnd, System.Windows.Input.ApplicationCommands.Find, this.Menu_EditFind, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.F, System.Windows.Input.ModifierKeys.Control);
            AddCmdBinding(wnd, CustomCommands.CmdSetAdjustGroup, this.Menu_EditSetAdjustGroup, this.Cmd_AllowedInInputOnly, System.Windows.Input.Key.F3, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdFontWeightNormal, this.Menu_EditAttribNormal, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdFontWeightBold, this.Menu_EditAttribBold, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdFontColorBlack, this.Menu_EditAttribBlack, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdFontColorRed, this.Menu_EditAttribRed, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdFontAttrNone, this.Menu_EditAttribNoUnderline, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdFontAttrUnderline, this.Menu_EditAttribUnderline, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdFontAttrStrikethrough, this.Menu_EditAttribStrikethrough, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdFontSize, this.Menu_EditAttribFontSize, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdAlignLeft, this.Menu_EditAttribLeft, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdAlignCenter, this.Menu_EditAttribCenter, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdAlignRight, this.Menu_EditAttribRight, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdVAlignTop, this.Menu_EditAttribTop, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdVAlignCenter, this.Menu_EditAttribVcenter, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdVAlignBottom, this.Menu_EditAttribBottom, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdBorderLeftNone, this.Menu_EditAttribLborderNone, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdBorderLeftFull, this.Menu_EditAttribLborderFull, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdBorderLeftDot, this.Menu_EditAttribLborderDot, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdBorderRightNone, this.Menu_EditAttribRborderNone, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdBorderRightFull, this.Menu_EditAttribRborderFull, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdBorderRightDot, this.Menu_EditAttribRborderDot, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdBorderTopNone, this.Menu_EditAttribTborderNone, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdBorderTopFull, this.Menu_EditAttribTborderFull, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdBorderTopDot, this.Menu_EditAttribTborderDot, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdBorderBottomNone, this.Menu_EditAttribBborderNone, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdBorderBottomFull, this.Menu_EditAttribBborderFull, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdBorderBottomDot, this.Menu_EditAttribBborderDot, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdBordersShow, this.Menu_EditHeadersShow, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdBordersHide, this.Menu_EditHeadersHide, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdBordersToggle, this.Menu_EditHeadersToggle, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdButtonOn, this.Menu_EditCheckOn, this.Cmd_AllowedInInputOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdButtonOff, this.Menu_EditCheckOff, this.Cmd_AllowedInInputOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdButtonAuto, this.Menu_EditCheckAuto, this.Cmd_AllowedInInputOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdPreferences, this.Menu_GpPreferences, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdInfo, this.Menu_GpInfo, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            // Database commands use Cmd_AllowedIfDbConnected, which enables them unconditionally.
            AddCmdBinding(wnd, CustomCommands.CmdReadFromDb, this.Menu_GpReadFromDb, this.Cmd_AllowedIfDbConnected, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdAppendFromDb, this.Menu_GpAppendFromDb, this.Cmd_AllowedIfDbConnected, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdReadFromDbNoBpej, this.Menu_GpReadFromDbNoBpej, this.Cmd_AllowedIfDbConnected, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdSaveToDb, this.Menu_GpSaveToDb, this.Cmd_AllowedIfDbConnected, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdSaveToDbSimulate, this.Menu_GpSaveToDbSimulate, this.Cmd_AllowedIfDbConnected, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdSaveToDbNewState, this.Menu_GpSaveToDbNewState, this.Cmd_AllowedIfDbConnected, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdSaveToDbNewStateSimulate, this.Menu_GpSaveToDbNewStateSimulate, this.Cmd_AllowedIfDbConnected, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdSaveToDbBpej, this.Menu_GpSaveToDbBpej, this.Cmd_AllowedIfDbConnected, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdSaveToDbBpejSimulate, this.Menu_GpSaveToDbBpejSimulate, this.Cmd_AllowedIfDbConnected, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdReadOldStateFromDb, this.Menu_GpReadOldStateFromDb, this.Cmd_AllowedIfDbConnected, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdCompleteOldStateFromDb, this.Menu_GpUpdateOldStateFromDb, this.Cmd_AllowedIfDbConnected, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdReadNewStateFromDb, this.Menu_GpReadNewStateFromDb, this.Cmd_AllowedIfDbConnected, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdCompleteNewStateFromDb, this.Menu_GpUpdateNewStateFromDb, this.Cmd_AllowedIfDbConnected, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdFindNext, this.Menu_EditFindNext, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.F3, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdSpanCells, this.Menu_EditSpanCells, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdUnspanCells, this.Menu_EditUnspanCells, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            // The direct Excel sheet export is gated only by tab, and the book export not at all;
            // both methods return false themselves in demo mode. The OpenXml sheet export needs a
            // result tab and no demo mode; the OpenXml book and DXF exports need only the latter.
            AddCmdBinding(wnd, CustomCommands.CmdExportDirectExcelSheet, this.Menu_ExportDirectExcelSheet, this.Cmd_AllowedInResOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdExportDirectExcelBook, this.Menu_ExportDirectExcelBook, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdExportOpenXmlSheet, this.Menu_ExportOpenXmlSheet, this.Cmd_AllowedInResAndNonDemoOnly, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdExportOpenXmlBook, this.Menu_ExportOpenXmlBook, this.Cmd_InNonDemoAllowed, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdExportDxf, this.Menu_ExportDxf, this.Cmd_InNonDemoAllowed, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            // CmdExit reaches Menu_FileExit, which leaves patch recording as it is.
            AddCmdBinding(wnd, CustomCommands.CmdExit, this.Menu_FileExit, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, System.Windows.Input.ApplicationCommands.Cut, this.Menu_EditCut, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.X, System.Windows.Input.ModifierKeys.Control);
            AddCmdBinding(wnd, System.Windows.Input.ApplicationCommands.Copy, this.Menu_EditCopy, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.C, System.Windows.Input.ModifierKeys.Control);
            AddCmdBinding(wnd, System.Windows.Input.ApplicationCommands.Paste, this.Menu_EditPaste, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.V, System.Windows.Input.ModifierKeys.Control);
            AddCmdBinding(wnd, CustomCommands.CmdDeleteContents, this.Menu_EditDeleteContents, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdReadDpeStateFromDb, this.Menu_GpReadDpeStateFromDb, this.Cmd_AllowedIfDbConnected, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdCompleteDpeStateFromDb, this.Menu_GpUpdateDpeStateFromDb, this.Cmd_AllowedIfDbConnected, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, System.Windows.Input.ApplicationCommands.Help, this.Menu_HelpContents, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
            AddCmdBinding(wnd, CustomCommands.CmdHelpAbout, this.Menu_HelpAbout, this.Cmd_AlwaysAllowed, System.Windows.Input.Key.None, System.Windows.Input.ModifierKeys.None);
        }
    }
}
