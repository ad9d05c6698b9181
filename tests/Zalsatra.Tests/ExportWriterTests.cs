using System.IO;
using System.Linq;
using System.Reflection;
using ClosedXML.Excel;
using Xunit;
using Zalsatra.Gp;
using Zalsatra.Ui;
using Excel = Microsoft.Office.Interop.Excel;

namespace Zalsatra.Tests
{
    /// <summary>
    /// The export writers, driven in the order App.ExportSheets and
    /// ShExportEngine.ExportSheet call them; the sheets of Gp.dll are not read here.
    /// </summary>
    public class ExportWriterTests
    {
        static readonly string[] Names = { "Vymery", "Protokol", "Bpej" };

        static GSheet.LOGFONT Font(int height, int weight)
        {
            return new GSheet.LOGFONT { lfHeight = height, lfWeight = weight, lfFaceName = "Arial" };
        }

        /// <summary>
        /// One 3 x 3 sheet as ExportSheet writes it: rows (row 2 a divider of height 0), then A1
        /// spanning A1:B1 with a heading in bold red, C3 with the sheet's name on green; then the
        /// borders of C3 (thin, the thick one of a divider column, a later dotted top); widths last.
        /// </summary>
        static void ExportSheets(ShExportEngine x)
        {
            x.InitializeExport();
            foreach (string name in Names)
            {
                x.AddSheet(name);
                x.SetSheetMargins(13.0, 15.0, 8.0, 15.0);
                x.SetScaleFactor(0.92);
                for (int r = 1; r <= 3; r++) { x.CreateRow(r, 3); x.SetRowHeight(r, (r == 2 ? 0 : 10) * 1.35); }
                x.SetActiveCell(1, 1);
                x.MergeCells(1, 1, 2, 1);
                x.SetCellFont(Font(-16, 700), 0xFFFFFF, 0x0000FF);
                x.SetCellAlign(2097152 | 65536);
                x.SetCellContents("Plan\\Rok");
                x.SetActiveCell(3, 3);
                x.SetCellFont(Font(-13, 400), 0x00FF00, 0);
                x.SetCellAlign(0);
                x.SetCellContents(name);
                x.SetCellBorders(3, 3, 1, 1, 1, 1);
                x.SetCellBorders(3, 3, 65, 66, 66, 66);
                x.SetCellBorders(3, 3, 1, 3, 66, 66);
                for (int c = 1; c <= 3; c++) x.SetColWidth(c, 20 * 1.07);
            }
            x.CloseDocument();
            x.ShowSheet(true);
        }

        [Fact]
        public void Excel_BookInOrder_HeadingOnTwoLinesFirstUnderlined_FontMergeBorders()
        {
            var x = new ShExportExcel();
            ExportSheets(x);
            var book = (Excel.Workbook)typeof(ShExportExcel)
                .GetField("excelBook", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(x);

            Assert.Equal(Names, Enumerable.Range(1, 3).Select(i => book.Sheets[i].Name));
            Excel.Worksheet ws = book.Sheets["Protokol"];
            var a1 = ws.GetCell(1, 1);
            Assert.Equal(" Plan \nRok", a1.Value);
            var span = Assert.Single(a1.Spans);
            Assert.Equal(new object[] { 1, 6, Excel.XlUnderlineStyle.xlUnderlineStyleSingle },
                new object[] { span.Start, span.Length, span.Font.Underline });
            Assert.Null(a1.Font.Underline);
            Assert.Equal(new object[] { 12.0, 1, 255u, null }, new[] { a1.Font.Size, a1.Font.Bold, a1.Font.Color, a1.Interior.Color });
            Assert.Equal(new[] { 1, 1, 1, 2 }, Assert.Single(ws.mergedAreas));

            var c3 = ws.Cells[3, 3];
            Assert.Equal("'Protokol", c3.Value);
            Assert.Equal((uint)0x00FF00, c3.Interior.Color);
            Assert.Equal(new object[] { Excel.XlLineStyle.xlContinuous, -4138, Excel.XlLineStyle.xlDot, Excel.XlLineStyle.xlContinuous },
                new[] { c3.Borders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle, c3.Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight,
                    c3.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle, c3.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle });
            Assert.Equal(new object[] { 0.0, 20 * 1.07 }, new[] { ws.Rows[2].RowHeight, ws.Columns[3].ColumnWidth });
        }

        [Fact]
        public void ClosedXml_FileReadsBack_SheetsCellsMergeBordersFonts()
        {
            string file = Path.Combine(Path.GetTempPath(), "zalsatra-closedxml.xlsx");
            ExportSheets(new ShExportClosedXml { FileName = file });

            using (var book = new XLWorkbook(file))
            {
                Assert.Equal(Names, book.Worksheets.Select(s => s.Name));
                var ws = book.Worksheet("Protokol");
                var a1 = ws.Cell(1, 1);
                Assert.Equal(new[] { "Plan", "Rok" }, a1.GetString().Split('\n').Select(s => s.Trim()));
                var runs = a1.RichText.Where(r => r.Text.Trim().Length > 0).ToList();
                Assert.Equal(new object[] { "Plan", XLFontUnderlineValues.Single, XLFontUnderlineValues.None },
                    new object[] { runs[0].Text.Trim(), runs[0].Underline, runs[1].Underline });
                Assert.True(a1.Style.Font.Bold && a1.Style.Alignment.WrapText);
                Assert.Equal(12.0, a1.Style.Font.FontSize);
                Assert.Equal(0xFF0000, a1.Style.Font.FontColor.Color.ToArgb() & 0xFFFFFF);
                Assert.Equal(XLAlignmentHorizontalValues.Center, a1.Style.Alignment.Horizontal);
                Assert.Equal("A1:B1", Assert.Single(ws.MergedRanges).RangeAddress.ToString());

                var c3 = ws.Cell(3, 3);
                Assert.Equal("Protokol", c3.GetString());
                Assert.Equal(0x00FF00, c3.Style.Fill.BackgroundColor.Color.ToArgb() & 0xFFFFFF);
                var b = c3.Style.Border;
                Assert.Equal(new[] { XLBorderStyleValues.Medium, XLBorderStyleValues.Dotted, XLBorderStyleValues.Hair },
                    new[] { b.LeftBorder, b.TopBorder, b.BottomBorder });
                Assert.True(ws.Row(2).IsHidden);
                Assert.Equal(21.4, ws.Column(3).Width, 2);
                Assert.Equal(new[] { 13 / 25.4, 92 }, new[] { ws.PageSetup.Margins.Left, ws.PageSetup.Scale });
            }
            File.Delete(file);
        }
    }
}
