/*
 * Declares the application's routed UI commands as shared static instances that controls and
 * bindings can refer to, with CommandBindings elsewhere supplying what each one does. Each field
 * holds a separate RoutedUICommand created once when the class is first used. WPF matches a
 * binding to its command by instance, so no two fields stand for the same command. The
 * parameterless constructor leaves each command's text and name empty and gives it no input
 * gestures, so any label or shortcut has to come from the element or binding that uses it.
 */
using System.Windows.Input;

namespace Zalsatra.Gp {
    public static class CustomCommands {

        public static RoutedUICommand CmdHelpIndex = new RoutedUICommand();
        public static RoutedUICommand CmdHelpAbout = new RoutedUICommand();

        /// <summary>
        /// The fields are not readonly; reassigning one after bindings exist leaves those bindings
        /// attached to the old instance.
        /// </summary>
        public static RoutedUICommand CmdExport = new RoutedUICommand();
        public static RoutedUICommand CmdLoadSettings = new RoutedUICommand();
        public static RoutedUICommand CmdProcess = new RoutedUICommand();
        public static RoutedUICommand CmdDxfSettings = new RoutedUICommand();
        public static RoutedUICommand CmdExit = new RoutedUICommand();

        public static RoutedUICommand CmdRecordPatch = new RoutedUICommand();

        /// <summary>
        /// Each formatting choice, such as a font weight or an alignment, is its own command rather
        /// than one command with a parameter, so each needs its own binding.
        /// </summary>
        public static RoutedUICommand CmdInsertRow = new RoutedUICommand();
        public static RoutedUICommand CmdDeleteRow = new RoutedUICommand();
        public static RoutedUICommand CmdDeleteContents = new RoutedUICommand();
        public static RoutedUICommand CmdSetAdjustGroup = new RoutedUICommand();
        public static RoutedUICommand CmdFontWeightNormal = new RoutedUICommand();
        public static RoutedUICommand CmdFontWeightBold = new RoutedUICommand();
        public static RoutedUICommand CmdFontColorBlack = new RoutedUICommand();
        public static RoutedUICommand CmdFontColorRed = new RoutedUICommand();
        public static RoutedUICommand CmdFontAttrNone = new RoutedUICommand();
        public static RoutedUICommand CmdFontAttrUnderline = new RoutedUICommand();
        public static RoutedUICommand CmdFontAttrStrikethrough = new RoutedUICommand();
        public static RoutedUICommand CmdFontSize = new RoutedUICommand();
        public static RoutedUICommand CmdAlignLeft = new RoutedUICommand();
        public static RoutedUICommand CmdAlignCenter = new RoutedUICommand();
        public static RoutedUICommand CmdAlignRight = new RoutedUICommand();
        public static RoutedUICommand CmdVAlignTop = new RoutedUICommand();
        public static RoutedUICommand CmdVAlignCenter = new RoutedUICommand();
        public static RoutedUICommand CmdVAlignBottom = new RoutedUICommand();
        /// <summary>
        /// Border commands come as None, Full and Dot variants for each of the four sides, twelve
        /// in all, followed by show, hide and toggle commands.
        /// </summary>
        public static RoutedUICommand CmdBorderLeftNone = new RoutedUICommand();
        public static RoutedUICommand CmdBorderLeftFull = new RoutedUICommand();
        public static RoutedUICommand CmdBorderLeftDot = new RoutedUICommand();
        public static RoutedUICommand CmdBorderRightNone = new RoutedUICommand();
        public static RoutedUICommand CmdBorderRightFull = new RoutedUICommand();
        public static RoutedUICommand CmdBorderRightDot = new RoutedUICommand();
        public static RoutedUICommand CmdBorderTopNone = new RoutedUICommand();
        public static RoutedUICommand CmdBorderTopFull = new RoutedUICommand();
        public static RoutedUICommand CmdBorderTopDot = new RoutedUICommand();
        public static RoutedUICommand CmdBorderBottomNone = new RoutedUICommand();
        public static RoutedUICommand CmdBorderBottomFull = new RoutedUICommand();
        public static RoutedUICommand CmdBorderBottomDot = new RoutedUICommand();
        public static RoutedUICommand CmdBordersShow = new RoutedUICommand();
        public static RoutedUICommand CmdBordersHide = new RoutedUICommand();
        public static RoutedUICommand CmdBordersToggle = new RoutedUICommand();

        public static RoutedUICommand CmdButtonAuto = new RoutedUICommand();

        public static RoutedUICommand CmdButtonOff = new RoutedUICommand();
        public static RoutedUICommand CmdButtonOn = new RoutedUICommand();
        public static RoutedUICommand CmdFindNext = new RoutedUICommand();
        public static RoutedUICommand CmdPreferences = new RoutedUICommand();

        public static RoutedUICommand CmdInfo = new RoutedUICommand();

        /// <summary>
        /// Several database commands come in pairs whose second member carries a Simulate suffix,
        /// and the old, new and Dpe states each have a Read and a Complete command.
        /// </summary>
        public static RoutedUICommand CmdReadFromDb = new RoutedUICommand();
        public static RoutedUICommand CmdAppendFromDb = new RoutedUICommand();
        public static RoutedUICommand CmdReadFromDbNoBpej = new RoutedUICommand();
        public static RoutedUICommand CmdSaveToDb = new RoutedUICommand();
        public static RoutedUICommand CmdSaveToDbSimulate = new RoutedUICommand();
        public static RoutedUICommand CmdSaveToDbNewState = new RoutedUICommand();
        public static RoutedUICommand CmdSaveToDbNewStateSimulate = new RoutedUICommand();
        public static RoutedUICommand CmdSaveToDbBpej = new RoutedUICommand();
        public static RoutedUICommand CmdSaveToDbBpejSimulate = new RoutedUICommand();
        public static RoutedUICommand CmdReadOldStateFromDb = new RoutedUICommand();
        public static RoutedUICommand CmdCompleteOldStateFromDb = new RoutedUICommand();
        public static RoutedUICommand CmdReadNewStateFromDb = new RoutedUICommand();
        public static RoutedUICommand CmdCompleteNewStateFromDb = new RoutedUICommand();
        public static RoutedUICommand CmdReadDpeStateFromDb = new RoutedUICommand();
        public static RoutedUICommand CmdCompleteDpeStateFromDb = new RoutedUICommand();
        public static RoutedUICommand CmdSpanCells = new RoutedUICommand();
        public static RoutedUICommand CmdUnspanCells = new RoutedUICommand();
        /// <summary>
        /// The Excel exports exist as sheet and book variants for both the direct and the OpenXml
        /// routes.
        /// </summary>
        public static RoutedUICommand CmdExportDirectExcelSheet = new RoutedUICommand();
        public static RoutedUICommand CmdExportDirectExcelBook = new RoutedUICommand();
        public static RoutedUICommand CmdExportOpenXmlSheet = new RoutedUICommand();
        public static RoutedUICommand CmdExportOpenXmlBook = new RoutedUICommand();

        /// <summary>
        /// Adding a command means adding a field here and a binding wherever it is handled.
        /// </summary>
        public static RoutedUICommand CmdExportDxf = new RoutedUICommand();
        public static RoutedUICommand CmdPrintAll = new RoutedUICommand();
    }
}
