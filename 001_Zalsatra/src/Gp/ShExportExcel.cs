/*
 * Drives a hidden Excel instance through COM interop to build a table export. InitializeExport
 * creates the application and an empty workbook; AddSheet or SetActiveSheet then picks the
 * worksheet that later calls write to, and SetActiveCell picks the cell for content, alignment and
 * font calls. Border, merge, delete and size calls address cells by column and row on the active
 * sheet and leave the active cell alone. All of this state lives in the fields, so calls must
 * follow that order or the sheet and cell references stay null.
 */
using System;
using System.Reflection;
using Excel=Microsoft.Office.Interop.Excel;

namespace Zalsatra.Gp
{
    public class ShExportExcel : ShExportEngine
    {
        #region Excel Object Members
        
        private Excel.Application excelApp = null;
        private Excel.Workbook excelBook = null;
        /// <summary>
        /// Stays null until AddSheet or SetActiveSheet runs; AddSheet reads the null to decide
        /// where the first new sheet goes.
        /// </summary>
        private Excel.Worksheet activeSheet = null;
        private Excel.Range activeCell = null;

        #endregion

        #region Initialization

        /// <summary>
        /// The application starts hidden and stays so until ShowSheet(true).
        /// </summary>
        public override void InitializeExport()
        {
            excelApp = new Excel.Application();
            excelApp.Visible = false;
            excelBook = excelApp.Workbooks.Add(Type.Missing);
        }

        public override void CloseDocument()
        {
        }

        #endregion

        #region Sheet Control

        public override void ShowSheet(bool show)
        {
            excelApp.Visible = show;
        }

        public override void SetActiveSheet(int sheetIndex)
        {
            // Worksheet indices start at 1, so sheetIndex 1 selects the first sheet.
            activeSheet = excelBook.Worksheets[sheetIndex];
        }

        public override void SetActiveCell(int nCol, int nRow)
        {
            // Cells takes the row first, so the arguments are swapped here; SetActiveCell(3, 2)
            // selects C2.
            activeCell = activeSheet.Cells[nRow, nCol];
        }
       
        /// <summary>
        /// On the first call the new sheet is inserted before sheet 1. Later calls insert it after
        /// the previous active sheet, so sheets appear in the order they were added.
        /// </summary>
        public override void AddSheet(string sheetName)
        {
            //Add a new worksheet to workbook with the Worksheet that was just added.
            activeSheet = (Excel.Worksheet)excelBook.Sheets.Add(activeSheet == null ? excelBook.Sheets[1] : Type.Missing, activeSheet == null ? Type.Missing : activeSheet, Type.Missing, Type.Missing);

            //Change Property
            excelApp.ActiveWindow.DisplayGridlines = false;

            //Change TabName
            activeSheet.Name = sheetName;
        }

        /// <summary>
        /// Millimetres are divided by 10 to get centimetres before the conversion to points; 20 mm
        /// becomes 2 cm, about 56.7 points.
        /// </summary>
        public override void SetSheetMargins(double leftMM, double topMM, double rightMM, double bottomMM)
        {
            activeSheet.PageSetup.LeftMargin = excelApp.CentimetersToPoints(leftMM / 10);
            activeSheet.PageSetup.TopMargin = excelApp.CentimetersToPoints(topMM / 10);
            activeSheet.PageSetup.RightMargin = excelApp.CentimetersToPoints(rightMM / 10);
            activeSheet.PageSetup.BottomMargin = excelApp.CentimetersToPoints(bottomMM / 10);
        }

        public override void SetScaleFactor(double scaleFactor)
        {
            // nothing to do
        }

        #endregion

        #region Cell/Char/LineProperty

        public override void CreateRow(int nRow, int nCols)
        {
            // nothing to do
        }

        public override void SetCellContents(string text)
        {
            // Only the first backslash splits the text; any later ones stay in the second line.
            int nSlash = text.IndexOf('\\');
            if (nSlash >= 0)
            {
                string strResult;
                // For "Qty\Unit", nSlash is 3 and the value becomes " Qty \nUnit"; the underline
                // then spans characters 1 to 5, which is " Qty ".
                strResult = " " + text.Substring(0, nSlash) + " \n" + text.Substring(nSlash+1);
                activeCell.Value = strResult;
                // The underline covers the characters of the first part with its two spaces.
                activeCell.Characters[1, nSlash + 2].Font.Underline = Excel.XlUnderlineStyle.xlUnderlineStyleSingle;
            }
            else
                activeCell.Value = "'" + text;
        }

        public override void SetColWidth(int col, double width)
        {
            activeSheet.Columns[col].ColumnWidth = width;
        }
        
        public override void SetRowHeight(int row, double height)
        {
            activeSheet.Rows[row].RowHeight = height;
        }

        /// <summary>
        /// Each group of bits is checked in a fixed order and the first set bit wins. If no bit of
        /// a group is set, that alignment is left unchanged. For example, 2097152 | 65536 gives
        /// centre horizontally and top vertically.
        /// </summary>
        public override void SetCellAlign(int style)
        {
            if ((style & 1048576) != 0)
                activeCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            else if ((style & 2097152) != 0)
                activeCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            else if ((style & 4194304) != 0)
                activeCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
            if ((style & 65536) != 0)
                activeCell.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
            else if ((style & 131072) != 0)
                activeCell.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
            else if ((style & 262144) != 0)
                activeCell.VerticalAlignment = Excel.XlVAlign.xlVAlignBottom;
        }
        
        /// <summary>
        /// Codes 1 and 65 both map to a continuous line and 3 maps to dots; every other code means
        /// no border.
        /// </summary>
        public Excel.XlLineStyle ConvertBorderType(short borderType)
        {
            if (borderType == 1)
                return Excel.XlLineStyle.xlContinuous;
            else if (borderType == 3)
                return Excel.XlLineStyle.xlDot;
            else if (borderType == 65)
                return Excel.XlLineStyle.xlContinuous;
            return Excel.XlLineStyle.xlLineStyleNone;
        }

        public int ConvertBorderWeight(short borderType)
        {
            if (borderType == 65)
                return 10;
            return 0;
        }

        public void SetCellBorder(Excel.Range cell, Excel.XlBordersIndex borderIndex, short borderType)
        {
            Excel.XlLineStyle lineStyle = ConvertBorderType(borderType);
            // A code that maps to no line leaves any existing border on that edge untouched
            // instead of clearing it.
            if (lineStyle != Excel.XlLineStyle.xlLineStyleNone)
            {
                cell.Borders[borderIndex].LineStyle = lineStyle;
                int nWeight = ConvertBorderWeight(borderType);
                if (nWeight > 0) cell.Borders[borderIndex].Weight = -4138; // xlMedium
            }
        }

        public override void SetCellBorders(int nCol, int nRow, short borderLeft, short borderTop, short borderRight, short borderBottom)
        {
            Excel.Range cell = activeSheet.Cells[nRow, nCol];
            SetCellBorder(cell, Excel.XlBordersIndex.xlEdgeLeft, borderLeft);
            SetCellBorder(cell, Excel.XlBordersIndex.xlEdgeTop, borderTop);
            SetCellBorder(cell, Excel.XlBordersIndex.xlEdgeRight, borderRight);
            SetCellBorder(cell, Excel.XlBordersIndex.xlEdgeBottom, borderBottom);
        }

        #endregion

        #region ExtendTableFunction
        
        public override void DeleteCol(int nCol)
        {
            Excel.Range cell = activeSheet.Cells[1, nCol];
            // Later columns shift left, so their indices drop by one after each delete.
            cell.EntireColumn.Delete(Type.Missing);
        }

        public override void DeleteRow(int nRow)
        {
            Excel.Range cell = activeSheet.Cells[nRow, 1];
            cell.EntireRow.Delete(Type.Missing);
        }

        public override void MergeCells(int nCol, int nRow, int nSpanCols, int nSpanRows)
        {
            // Both corners are inclusive; column 2, row 3, spanning 2 columns and 1 row, merges
            // B3:C3.
            Excel.Range range = activeSheet.Range[activeSheet.Cells[nRow, nCol], activeSheet.Cells[nRow + nSpanRows - 1, nCol + nSpanCols - 1]];
            range.Merge(Type.Missing);
        }

        public override void SetCellFont(Zalsatra.Ui.GSheet.LOGFONT lf, uint clrBackground, uint clrForeground)
        {
            // The height is scaled by 72/96 and its sign dropped; an lfHeight of -16 gives a
            // 12-point font.
            activeCell.Font.Size = Math.Abs(Math.Round(lf.lfHeight * 72.0 / 96.0));
            // Bold and italic are only switched on here, never off, so earlier formatting on the
            // cell persists.
            if (lf.lfWeight > 500)
                activeCell.Font.Bold = 1;
            if (lf.lfItalic != 0)
                activeCell.Font.Italic = 1;
            if (lf.lfStrikeOut != 0)
                activeCell.Font.Strikethrough = true;
            activeCell.Font.Name = lf.lfFaceName;

            // A foreground of 0 and a background of 16777215 leave the cell's existing colours
            // unchanged.
            if (clrForeground != 0)
            {
                activeCell.Font.Color = clrForeground;
            }
            if (clrBackground != 16777215)
            {
                activeCell.Interior.Color = clrBackground;
            }
        }
        #endregion

    }
}
