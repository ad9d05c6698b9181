/*
 * Copies a GSheet into an output document through abstract operations that a subclass implements
 * for one output format. ExportSheet stores the sheet in a shared field that CreateBorders,
 * CellSpanStatus, CreateThickRowBorder, DeleteThickLineCells and SetCellFont(int, int) read, so
 * those methods must run only after ExportSheet has set it. Export runs in a fixed order: margins
 * and scale, then row creation and heights, then each cell's merge, font, alignment and text, then
 * borders, then column widths. Rows and columns are numbered from 1. Columns narrower than 1 and
 * rows lower than 2 are treated as separator lines rather than data.
 */
using System;
using Zalsatra.Ui;

namespace Zalsatra.Gp
{
    public abstract class ShExportEngine
    {
        #region Members

        private string sFileName;

        /// <summary>
        /// Stays null until ExportSheet assigns it, and every helper that reads the sheet depends
        /// on that assignment.
        /// </summary>
        private GSheet sheet = null;

        #endregion

        #region Interface

        public string FileName
        {
            get { return sFileName; }
            set { sFileName = value; }
        }

        public abstract void InitializeExport();

        public abstract void CloseDocument();

        public abstract void SetActiveSheet(int sheetIndex);

        public abstract void SetScaleFactor(double scaleFactor);

        public abstract void SetSheetMargins(double leftMM, double topMM,
            double rightMM, double bottomMM);

        public abstract void SetActiveCell(int nCol, int nRow);

        public abstract void SetCellContents(string text);

        public abstract void SetColWidth(int col, double width);

        public abstract void SetRowHeight(int row, double height);

        public abstract void ShowSheet(bool show);

        public abstract void SetCellAlign(int style);

        public abstract void SetCellBorders(int nCol, int nRow,
            Int16 borderLeft, Int16 borderTop,
            Int16 borderRight, Int16 borderBottom);

        public abstract void CreateRow(int nRow, int nCols);

        public abstract void DeleteCol(int nCol);

        public abstract void DeleteRow(int nRow);

        public abstract void MergeCells(int nCol, int nRow, int nSpanCols, int nSpanRows);

        public abstract void SetCellFont(GSheet.LOGFONT logfont, uint color, uint clrForeground);

        public abstract void AddSheet(string sheetName);

        /// <summary>
        /// Copies the sheet's own border values to the cell first. If the cell lies in a separator
        /// column or row, reads its colors, and when that read succeeds with a zero background,
        /// draws the separator as a border on a neighbouring cell instead. nMaxCol tells the column
        /// case which side that neighbour is on.
        /// </summary>
        public void CreateBorders(int nCol, int nRow, int nMaxCol)
        {
            Int16 nBorderLeft = 0, nBorderTop = 0, nBorderRight = 0, nBorderBottom = 0;


            //Хак для генерации гринго бордеров:
            //Создание правой границы
            sheet.GetCellBorders(nCol, nRow, ref nBorderLeft, ref nBorderTop, ref nBorderRight, ref nBorderBottom);
            SetCellBorders(nCol, nRow, nBorderLeft, nBorderTop, nBorderRight, nBorderBottom);
            double fColWidth = sheet.GetColWidth(nCol);
            if (fColWidth < 1)
            {
                uint clrBackground, clrForeground;
                clrBackground = 0;
                clrForeground = 0;
                if (sheet.GetCellColor(nCol, nRow, ref clrBackground, ref clrForeground))
                    if (clrBackground == 0)
                        CreateThickColBorder(nCol, nRow, nMaxCol);
            }
            //Создание нижней границы для ячейки tct[irow,icol]:
            double fRowHeight = sheet.GetRowHeight(nRow);
            if (fRowHeight < 2)
            {
                uint clrBackground, clrForeground;
                clrBackground = 0;
                clrForeground = 0;
                if (sheet.GetCellColor(nCol, nRow, ref clrBackground, ref clrForeground))
                    if (clrBackground == 0)
                        CreateThickRowBorder(nCol, nRow);
            }
        }

        public void CreateThickColBorder(int nCol, int nRow, int nMaxCol)
        {
            // In the last column the left neighbour gets 65 on its right side; otherwise the right
            // neighbour gets 65 on its left side. For example, nCol=5 and nMaxCol=5 set the
            // borders of column 4, while nCol=3 sets those of column 4.
            if (nCol == nMaxCol)
                SetCellBorders(nCol - 1, nRow, 66, 66, 65, 66);
            else
                SetCellBorders(nCol + 1, nRow, 65, 66, 66, 66);
        }

        /// <summary>
        /// Returns only the status code from GetCellSpan and discards the span sizes. ExportSheet
        /// treats status 1 as a cell already covered by a merge.
        /// </summary>
        public int CellSpanStatus(int nCol, int nRow)
        {
            int lcol = 0, lrow = 0;
            return sheet.GetCellSpan(nCol, nRow, ref lcol, ref lrow);
        }

        public void CreateThickRowBorder(int nCol, int nRow)
        {
            // Prefers the row above, giving it 65 on its bottom side, unless this is row 1 or that
            // cell is covered by a merge. Otherwise the row below gets 65 on its top side, so
            // nRow=1 always updates row 2.
            if ((nRow > 1) && (CellSpanStatus(nCol, nRow - 1) != 1))
                SetCellBorders(nCol, nRow - 1, 66, 66, 66, 65);
            else
                SetCellBorders(nCol, nRow + 1, 66, 65, 66, 66);
        }

        public void DeleteThickLineCells()
        {
            // Walks from the highest index down so that deleting a column does not shift the
            // indices of columns still to be visited.
            for (int icol = sheet.GetColsCount(); icol >= 1; icol--)
            {
                double fColWidth = sheet.GetColWidth(icol);
                if (fColWidth < 1) //разделитель между колонками - не сохраняем их в Эксель
                {
                    DeleteCol(icol); //delete col icol
                }
            }
            for (int irow = sheet.GetRowsCount(); irow >= 1; irow--)
            {
                double fRowHeight = sheet.GetRowHeight(irow);
                if (fRowHeight < 2) //разделитель между строками - не сохраняем в Эксель
                {
                    DeleteRow(irow); //delete row irow
                }
            }
        }

        public void SetCellFont(int nCol, int nRow)
        {
            GSheet.LOGFONT font = sheet.GetCellFont(nCol, nRow);

            uint clrBackground, clrForeground;
            clrBackground = 0;
            clrForeground = 0;
            // The font is applied only when the color read succeeds, and both colors are passed
            // along with it.
            if (sheet.GetCellColor(nCol, nRow, ref clrBackground, ref clrForeground))
                SetCellFont(font, clrBackground, clrForeground);
        }

        public bool ExportSheet(ExcelExporter exporter, GSheet sheetToExport)
        {
            sheet = sheetToExport;

            // The margins are fixed values in millimetres, given in left, top, right, bottom
            // order.
            SetSheetMargins( 13.0, 15.0, 8.0, 15.0);

            double dScaleFactor = sheet.ScaleFactor;
            // A scale of exactly 1 is not sent to the output.
            if (dScaleFactor != 1)
                SetScaleFactor(dScaleFactor);

            int nRowCount = sheet.GetRowsCount();
            int nColCount = sheet.GetColsCount();

            int irow;
            int icol;
            for (irow = 1; irow <= nRowCount; irow++)
            {
                CreateRow(irow, nColCount);
                double fRowHeight = sheet.GetRowHeight(irow);
                // Separator rows are kept but given zero height. Heights are scaled by 1.35, so a
                // height of 10 becomes 13.5.
                if (fRowHeight < 2)
                    fRowHeight = 0;
                SetRowHeight(irow, fRowHeight * 1.35);
            }

            for (irow = 1; irow <= nRowCount; irow++)
            {
                if (exporter != null)
                {
                    exporter.IncrementProgressIndicator();
                    // Cancelling also returns true, which leaves the remaining cells unwritten and
                    // sets no borders or widths.
                    if (exporter.IsCancelPending())
                        return true;
                }

                for (icol = 1; icol <= nColCount; icol++)
                {
                    SetActiveCell(icol, irow);

                    int nSpanCol = 0, nSpanRow = 0;
                    int nSpan = sheet.GetCellSpan(icol, irow, ref nSpanCol, ref nSpanRow);

                    // Status 1 skips the cell entirely. Status 2 merges nSpanCol by nSpanRow cells
                    // starting here, then writes this cell's content into the merged area.
                    if (nSpan == 1) //It is already merged
                        continue;

                    if (nSpan == 2)
                    {
                        MergeCells(icol, irow, nSpanCol, nSpanRow);
                    }

                    SetCellFont(icol, irow);

                    Int32 nStyle = sheet.GetCellStyle(icol, irow);
                    SetCellAlign(nStyle);

                    string text = sheet.GetCellText(icol, irow);
                    SetCellContents(text);

                }
            }

            // Borders are set only after all content has been written, with nColCount used as the
            // last column.
            for (irow = 1; irow <= nRowCount; irow++)
            {
                for (icol = 1; icol <= nColCount; icol++)
                    CreateBorders(icol, irow, nColCount);
            }

            for (icol = 1; icol <= nColCount; icol++)
            {
                double fColWidth = sheet.GetColWidth(icol);

                //Подобрал значение, при котором огромные размеры границ не учитываются
                if (fColWidth < 0.3)
                    fColWidth = 0;
                SetColWidth(icol, fColWidth * 1.07);
            }

            return true;
        }

        #endregion
    }
}
