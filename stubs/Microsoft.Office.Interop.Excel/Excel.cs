// Stand-in for Microsoft.Office.Interop.Excel, the interop assembly of Excel.
// Excel is a host program: it is not rebuilt here, and no package registry serves its interop
// assembly. This assembly has only the types and members that 001_Zalsatra uses (ShExportExcel,
// and the SetCellBorder signature in ShExportOpenXml). It starts no Excel and shows nothing:
// each member keeps what it is given in memory (workbooks, sheets and their order, cell values,
// fonts, fills, alignment, borders, underlined character spans, merged areas, column widths and
// row heights), so the export runs through and its result can be read back from these objects.
using System;
using System.Collections.Generic;
using System.Reflection;

// The tests of 001 read the kept cells (their underlined spans among them) back.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Zalsatra.Tests")]

namespace Microsoft.Office.Interop.Excel
{
    public enum XlUnderlineStyle { xlUnderlineStyleSingle = 2 }

    public enum XlHAlign { xlHAlignLeft = -4131, xlHAlignCenter = -4108, xlHAlignRight = -4152 }

    public enum XlVAlign { xlVAlignTop = -4160, xlVAlignCenter = -4108, xlVAlignBottom = -4107 }

    public enum XlLineStyle { xlContinuous = 1, xlDot = -4118, xlLineStyleNone = -4142 }

    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10 }

    public class Application
    {
        public Application() { Workbooks = new Workbooks(this); }

        public bool Visible { get; set; }

        public Workbooks Workbooks { get; private set; }

        /// <summary>The window of the workbook added last.</summary>
        public Window ActiveWindow { get; internal set; }

        public double CentimetersToPoints(double centimeters) { return centimeters * 72.0 / 2.54; }
    }

    public class Workbooks
    {
        private readonly Application app;
        private readonly List<Workbook> books = new List<Workbook>();

        internal Workbooks(Application app) { this.app = app; }

        public int Count { get { return books.Count; } }

        /// <summary>A new workbook has one empty sheet; the template is not read.</summary>
        public Workbook Add(object Template)
        {
            Workbook book = new Workbook();
            books.Add(book);
            app.ActiveWindow = new Window(book);
            return book;
        }
    }

    public class Window
    {
        private readonly Workbook book;

        internal Window(Workbook book) { this.book = book; }

        /// <summary>Applies to the active sheet of the window's workbook.</summary>
        public bool DisplayGridlines
        {
            get { return book.ActiveSheet.DisplayGridlines; }
            set { book.ActiveSheet.DisplayGridlines = value; }
        }
    }

    public class Workbook
    {
        internal Workbook()
        {
            Sheets = new Sheets(this);
            Sheets.Add(Missing.Value, Missing.Value, Missing.Value, Missing.Value);
        }

        public Sheets Sheets { get; private set; }

        public Sheets Worksheets { get { return Sheets; } }

        internal Worksheet ActiveSheet { get; set; }
    }

    public class Sheets
    {
        private readonly Workbook book;
        private readonly List<Worksheet> list = new List<Worksheet>();
        private int created = 0;

        internal Sheets(Workbook book) { this.book = book; }

        public int Count { get { return list.Count; } }

        /// <summary>Index is 1-based, or a sheet name.</summary>
        public Worksheet this[object Index]
        {
            get
            {
                if (Index is string) return list.Find(s => s.Name == (string)Index);
                return list[Convert.ToInt32(Index) - 1];
            }
        }

        /// <summary>
        /// Adds Count sheets (one when missing) before Before, or after After, or else before the
        /// active sheet; the last one added becomes the active sheet and is returned.
        /// </summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            int n = Count is Missing ? 1 : Convert.ToInt32(Count);
            int pos;
            if (Before is Worksheet) pos = list.IndexOf((Worksheet)Before);
            else if (After is Worksheet) pos = list.IndexOf((Worksheet)After) + 1;
            else pos = book.ActiveSheet == null ? 0 : list.IndexOf(book.ActiveSheet);
            Worksheet sheet = null;
            for (int i = 0; i < n; i++)
            {
                sheet = new Worksheet { Name = "Sheet" + (++created) };
                list.Insert(pos + i, sheet);
            }
            book.ActiveSheet = sheet;
            return sheet;
        }
    }

    public class PageSetup
    {
        public double LeftMargin { get; set; }
        public double TopMargin { get; set; }
        public double RightMargin { get; set; }
        public double BottomMargin { get; set; }
    }

    public class Worksheet
    {
        internal const int MaxRows = 1048576, MaxCols = 16384;

        internal readonly Dictionary<(int Row, int Col), Cell> cells = new Dictionary<(int, int), Cell>();
        internal readonly Dictionary<int, object> columnWidths = new Dictionary<int, object>();
        internal readonly Dictionary<int, object> rowHeights = new Dictionary<int, object>();
        /// <summary>Merged areas as { row1, col1, row2, col2 }.</summary>
        internal readonly List<int[]> mergedAreas = new List<int[]>();
        internal bool DisplayGridlines = true;

        public Worksheet() { PageSetup = new PageSetup(); }

        public string Name { get; set; }

        public PageSetup PageSetup { get; private set; }

        public Range Cells { get { return new Range(this, 1, 1, MaxRows, MaxCols, RangeKind.Cells); } }

        public Range Columns { get { return new Range(this, 1, 1, MaxRows, MaxCols, RangeKind.Columns); } }

        public Range Rows { get { return new Range(this, 1, 1, MaxRows, MaxCols, RangeKind.Rows); } }

        /// <summary>The whole sheet; Range[cell1, cell2] gives the area between two cells.</summary>
        public Range Range { get { return Cells; } }

        internal Cell GetCell(int row, int col)
        {
            Cell cell;
            if (!cells.TryGetValue((row, col), out cell))
            {
                cell = new Cell();
                cells[(row, col)] = cell;
            }
            return cell;
        }

        /// <summary>
        /// Removes rows (or columns) first..last and moves the later ones up (or left), with their
        /// cells, sizes and merged areas.
        /// </summary>
        internal void DeleteLines(bool columns, int first, int last)
        {
            int n = last - first + 1;
            var moved = new Dictionary<(int Row, int Col), Cell>();
            foreach (var entry in cells)
            {
                int k = columns ? entry.Key.Col : entry.Key.Row;
                if (k >= first && k <= last) continue;
                if (k > last) k -= n;
                moved[columns ? (entry.Key.Row, k) : (k, entry.Key.Col)] = entry.Value;
            }
            cells.Clear();
            foreach (var entry in moved) cells[entry.Key] = entry.Value;

            Dictionary<int, object> sizes = columns ? columnWidths : rowHeights;
            var movedSizes = new Dictionary<int, object>();
            foreach (var entry in sizes)
            {
                if (entry.Key < first) movedSizes[entry.Key] = entry.Value;
                else if (entry.Key > last) movedSizes[entry.Key - n] = entry.Value;
            }
            sizes.Clear();
            foreach (var entry in movedSizes) sizes[entry.Key] = entry.Value;

            int lo = columns ? 1 : 0, hi = columns ? 3 : 2;
            foreach (int[] area in mergedAreas.ToArray())
            {
                area[lo] = area[lo] < first ? area[lo] : area[lo] > last ? area[lo] - n : first;
                area[hi] = area[hi] < first ? area[hi] : area[hi] > last ? area[hi] - n : first - 1;
                if (area[hi] < area[lo]) mergedAreas.Remove(area);
            }
        }
    }

    internal enum RangeKind { Cells, Columns, Rows }

    internal class Cell
    {
        public object Value;
        public object HorizontalAlignment;
        public object VerticalAlignment;
        public readonly Font Font = new Font();
        public readonly Interior Interior = new Interior();
        public readonly Borders Borders = new Borders();
        /// <summary>Character spans formatted on their own, in the order they were asked for.</summary>
        public readonly List<Characters> Spans = new List<Characters>();
    }

    /// <summary>
    /// A rectangle of cells (1-based, inclusive). Values and formats are read and written on its
    /// top-left cell; sizes apply to all its columns or rows.
    /// </summary>
    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row1, col1, row2, col2;
        private readonly RangeKind kind;

        internal Range(Worksheet sheet, int row1, int col1, int row2, int col2, RangeKind kind = RangeKind.Cells)
        {
            this.sheet = sheet;
            this.row1 = row1; this.col1 = col1; this.row2 = row2; this.col2 = col2;
            this.kind = kind;
        }

        private Cell TopLeft { get { return sheet.GetCell(row1, col1); } }

        /// <summary>The cell at RowIndex, ColumnIndex counted from this range's top-left cell (1, 1).</summary>
        public Range this[int RowIndex, int ColumnIndex]
        {
            get
            {
                int r = row1 + RowIndex - 1, c = col1 + ColumnIndex - 1;
                return new Range(sheet, r, c, r, c);
            }
        }

        /// <summary>The n-th column of Columns, the n-th row of Rows, or the n-th cell row by row.</summary>
        public Range this[int Index]
        {
            get
            {
                if (kind == RangeKind.Columns)
                    return new Range(sheet, row1, col1 + Index - 1, row2, col1 + Index - 1);
                if (kind == RangeKind.Rows)
                    return new Range(sheet, row1 + Index - 1, col1, row1 + Index - 1, col2);
                int width = col2 - col1 + 1;
                return this[(Index - 1) / width + 1, (Index - 1) % width + 1];
            }
        }

        /// <summary>The area from the top-left of Cell1 to the bottom-right of Cell2.</summary>
        public Range this[Range Cell1, Range Cell2]
        {
            get
            {
                return new Range(sheet, Math.Min(Cell1.row1, Cell2.row1), Math.Min(Cell1.col1, Cell2.col1),
                    Math.Max(Cell1.row2, Cell2.row2), Math.Max(Cell1.col2, Cell2.col2));
            }
        }

        public object Value
        {
            get { return TopLeft.Value; }
            set { TopLeft.Value = value; }
        }

        public Font Font { get { return TopLeft.Font; } }

        public Interior Interior { get { return TopLeft.Interior; } }

        public Borders Borders { get { return TopLeft.Borders; } }

        public object HorizontalAlignment
        {
            get { return TopLeft.HorizontalAlignment; }
            set { TopLeft.HorizontalAlignment = value; }
        }

        public object VerticalAlignment
        {
            get { return TopLeft.VerticalAlignment; }
            set { TopLeft.VerticalAlignment = value; }
        }

        /// <summary>All characters of the top-left cell; Characters[Start, Length] picks a span.</summary>
        public Characters Characters { get { return new Characters(TopLeft, 1, -1, TopLeft.Font); } }

        public object ColumnWidth
        {
            get { object w; return sheet.columnWidths.TryGetValue(col1, out w) ? w : null; }
            set { for (int c = col1; c <= col2; c++) sheet.columnWidths[c] = value; }
        }

        public object RowHeight
        {
            get { object h; return sheet.rowHeights.TryGetValue(row1, out h) ? h : null; }
            set { for (int r = row1; r <= row2; r++) sheet.rowHeights[r] = value; }
        }

        public Range EntireColumn { get { return new Range(sheet, 1, col1, Worksheet.MaxRows, col2); } }

        public Range EntireRow { get { return new Range(sheet, row1, 1, row2, Worksheet.MaxCols); } }

        /// <summary>Deletes whole columns or whole rows; the others move left or up.</summary>
        public object Delete(object Shift)
        {
            if (row1 == 1 && row2 == Worksheet.MaxRows)
                sheet.DeleteLines(true, col1, col2);
            else if (col1 == 1 && col2 == Worksheet.MaxCols)
                sheet.DeleteLines(false, row1, row2);
            else
                throw new NotSupportedException("Only whole columns or rows can be deleted.");
            return true;
        }

        /// <summary>Records the range as one merged area, or one per row when Across is true.</summary>
        public void Merge(object Across)
        {
            if (Across is bool && (bool)Across)
                for (int r = row1; r <= row2; r++) sheet.mergedAreas.Add(new[] { r, col1, r, col2 });
            else
                sheet.mergedAreas.Add(new[] { row1, col1, row2, col2 });
        }
    }

    /// <summary>A span of the text of one cell (Start is 1-based; Length -1 runs to the end).</summary>
    public class Characters
    {
        private readonly Cell cell;

        internal Characters(Cell cell, int start, int length, Font font)
        {
            this.cell = cell;
            Start = start;
            Length = length;
            Font = font;
        }

        public int Start { get; private set; }

        public int Length { get; private set; }

        public Font Font { get; private set; }

        /// <summary>A span of the cell's text with a font of its own, kept in the cell.</summary>
        public Characters this[object Start, object Length]
        {
            get
            {
                int start = Start is Missing ? 1 : Convert.ToInt32(Start);
                int length = Length is Missing ? -1 : Convert.ToInt32(Length);
                Characters span = new Characters(cell, start, length, new Font());
                cell.Spans.Add(span);
                return span;
            }
        }
    }

    public class Font
    {
        public object Size { get; set; }
        public object Bold { get; set; }
        public object Italic { get; set; }
        public object Strikethrough { get; set; }
        public object Underline { get; set; }
        public object Name { get; set; }
        public object Color { get; set; }
    }

    public class Interior
    {
        public object Color { get; set; }
    }

    public class Border
    {
        public object LineStyle { get; set; }
        public object Weight { get; set; }
    }

    public class Borders
    {
        private readonly Dictionary<XlBordersIndex, Border> edges = new Dictionary<XlBordersIndex, Border>();

        public Border this[XlBordersIndex Index]
        {
            get
            {
                Border border;
                if (!edges.TryGetValue(Index, out border))
                {
                    border = new Border();
                    edges[Index] = border;
                }
                return border;
            }
        }
    }
}
