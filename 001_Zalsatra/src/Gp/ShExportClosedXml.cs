using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using ClosedXML.Excel;
using Zalsatra.Ui;

namespace Zalsatra.Gp
{
	/// <summary>
	/// Export plochy rozpocteu do aplikace MS Office Excel
	/// </summary>
	public class ShExportClosedXml : ShExportEngine
	{
		// tloušťka čáry 1.5pt v rámci podkladu pro tisk formulářů
		private const XLBorderStyleValues ThickBorderType = XLBorderStyleValues.Medium;

		XLWorkbook workbook;
		IXLWorksheet activeSheet;
		IXLCell activeCell;

		/// <summary>
		/// Spustit export plochy  -  Inicializace podkladu dat
		/// </summary>
		public override void InitializeExport()
			{
			// Every sheet and cell call below depends on this workbook, so InitializeExport must
			// run before AddSheet. Nothing is written to disk until CloseDocument.
			this.workbook = new XLWorkbook();
			}
		/// <summary>
		/// Uzavřít podklad dat
		/// </summary>
		public override void CloseDocument()
			{
			try
				{ 
				// The workbook is saved under FileName only here, so this call must come after all
				// sheets and cells are written.
				this.workbook.SaveAs(this.FileName); 
				}
			catch
				{ 
				// A failed save is reported to the user and not rethrown, so the caller cannot
				// tell whether the file was written.
				MessageBox.Show($"Nepodařilo se uložit soubor\r\n\"{this.FileName}\"", "Chyba při zápisu"); 
				}
			}
		/// <summary>
		/// Zobrazit aktivní list - ClosedXML nelze
		/// </summary>
		/// <param name="show"></param>
		public override void ShowSheet(bool show)
			{ 
			}
		/// <summary>
		/// Aktivovat určitý list - ClosedXML nelze
		/// </summary>
		/// <param name="sheetIndex"></param>
		public override void SetActiveSheet(int sheetIndex)
			{ 
			}
		/// <summary>
		/// Aktivovat určitou buňku pro následující zápis obsahu buňky
		/// </summary>
		/// <param name="nCol">1-based column</param>
		/// <param name="nRow">1-based row</param>
		public override void SetActiveCell(int nCol, int nRow)
			{
			// ClosedXML takes the row first and then the column, while this method receives the
			// column first.
			this.activeCell = this.activeSheet.Cell(nRow, nCol);
			}
		/// <summary>
		/// Pro následující zápisy dat aktivovat list s daným názvem
		/// </summary>
		/// <param name="sheetName"></param>
		public override void AddSheet(string sheetName)
			{ 
			// Cell, margin, width and merge calls all act on the sheet added most recently, so
			// AddSheet must come before any of them.
			this.activeSheet = this.workbook.Worksheets.Add(sheetName);
			this.activeSheet.SetShowGridLines(false);
			}
		/// <summary>
		/// Pro následující zápis dat - výchozí okraje stránky při tisku
		/// </summary>
		/// <param name="leftMM"></param>
		/// <param name="topMM"></param>
		/// <param name="rightMM"></param>
		/// <param name="bottomMM"></param>
		public override void SetSheetMargins(double leftMM, double topMM, double rightMM, double bottomMM)
			{ 
			// The margins arrive in millimetres and ClosedXML expects inches. For example, 25.4 mm
			// gives 1.0 and 10 mm gives about 0.39.
			this.activeSheet.PageSetup.Margins.Left = leftMM / 25.4;
			this.activeSheet.PageSetup.Margins.Top = topMM / 25.4;
			this.activeSheet.PageSetup.Margins.Right = rightMM / 25.4;
			this.activeSheet.PageSetup.Margins.Bottom = bottomMM / 25.4;
			}
		/// <summary>
		/// Pro následující zápis dat ovládat, zda bude tisk v zadaném procentu nebo na celou stránku
		/// </summary>
		/// <param name="scaleFactor"></param>
		public override void SetScaleFactor(double scaleFactor)
			{ 
			// The fraction is turned into a whole percentage and cut off rather than rounded. For
			// example, 0.857 gives 85 and 1.0 gives 100.
			this.activeSheet.PageSetup.Scale = (int)(scaleFactor * 100);
			}
		/// <summary>
		/// Vložit konkrétní řádek v dané šířce
		/// </summary>
		/// <param name="nRow"></param>
		/// <param name="nCols"></param>
		public override void CreateRow(int nRow, int nCols)
			{ 
			}
		/// <summary>
		/// Vložit text do buňky
		/// </summary>
		/// <param name="text"></param>
		public override void SetCellContents(string text)
			{ 
			// A backslash splits the text into a heading part, which is underlined, and a body
			// that goes on the next line. Only the first backslash is used.
			int i = text.IndexOf('\\');
			if (i >= 0)
				{
				// The heading part is wrapped in markers so that its position can be found again
				// once it is stored in the cell. For example, "Plan\Rok" becomes "<u> Plan </u>
				// \r\nRok".
				text = "<u> " + text.Substring(0, i) + " </u> \r\n" + text.Substring(i + 1);
				this.activeCell.Value = text;

				// The text <u> ... </u> indicates which parts should be underlined
				int i1 = text.IndexOf("<u>");
				// The underlined substring starts just after "<u>" and ends just before "</u>", so
				// it keeps the surrounding spaces.
				int i2 = text.IndexOf("</u>");
				this.activeCell.RichText.Substring(i1 + 3, i2 - i1 - 3).SetUnderline();
				// Get rid of those <u> and </u> entries
				foreach (IXLRichString richString in this.activeCell.RichText) richString.Text=richString.Text.Replace("<u>", "").Replace("</u>", "");

				// Wrapping has to be on for the inserted line break to show as two lines.
				this.activeCell.Style.Alignment.WrapText = true;
				}
			else
				{ 
				this.activeCell.Value = $"'{text}";                         // apostrof je prefixem pro text tj. nezpracovávat jako formuli ani není spusťen překlad jazyka
				}
			}
		/// <summary>
		/// The parameter is ignored, so this call always turns wrapping on.
		/// </summary>
		public void SetCellMultiline(bool isMultiline)
			{ 
			this.activeCell.Style.Alignment.WrapText = true;
			}
		/// <summary>
		/// Nastavit šířku sloupce, nebude-li defaultní šířká
		/// </summary>
		/// <param name="col"></param>
		/// <param name="width">0 = skrýt</param>
		public override void SetColWidth(int col, double width)
			{ 
			// A width of zero or less hides the column instead of setting its width.
			if (width <= 0) // https://github.com/ClosedXML/ClosedXML/wiki/Sheet-Visibility
				this.activeSheet.Column(col).Hide();
			else
				this.activeSheet.Column(col).Width = width;
			}
		/// <summary>
		/// Nastavit šířku řádku, nebude-li defaultní šířká
		/// </summary>
		/// <param name="row"></param>
		/// <param name="height">Hodnota 0 pro skrytí řádku.  Není-li řádek skrytý, pak nelze specifikovat zúžení pod defaultní výšku ale lze výšku zvýšit</param>
		public override void SetRowHeight(int row, double height)
			{ 
			// A height of zero or less hides the row. The height is then assigned as well, even
			// when the row is hidden.
			if (height <= 0) // https://github.com/ClosedXML/ClosedXML/wiki/Sheet-Visibility
				this.activeSheet.Row(row).Hide();
			this.activeSheet.Row(row).Height = height; 
			}
		/// <summary>
		/// Zarovnávat buňky
		/// </summary>
		/// <param name="style"> horizontal
		///					DT_LEFT
		///					DT_CENTER
		///					DT_RIGHT
		///				vertical
		///					DT_TOP
		///					DT_VCENTER
		///					DT_BOTTOM
		///				DT_MULTILINE
		///				výchozí DT_TOP DT_LEFT
		///				</param> Gp format
		public override void SetCellAlign(int style)
			{
			// Within each group the flags are tested in order and the first match wins. If no flag
			// is set, the cell keeps its current alignment.
			if ((style & 1048576) != 0)
				this.activeCell.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
			else if ((style & 2097152) != 0)
				this.activeCell.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
			else if ((style & 4194304) != 0)
				this.activeCell.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
			// Vertical alignment is tested separately, so one style value can set both a
			// horizontal and a vertical alignment.
			if ((style & 65536) != 0)
				this.activeCell.Style.Alignment.Vertical = XLAlignmentVerticalValues.Top;
			else if ((style & 131072) != 0)
				this.activeCell.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
			else if ((style & 262144) != 0)
				this.activeCell.Style.Alignment.Vertical = XLAlignmentVerticalValues.Bottom;
			// This flag turns on text wrapping through SetCellMultiline.
			if ((style & 64) != 0)
				SetCellMultiline(true);
			}
		/// <summary>
		/// Konvertovat typ čáry pro buňku
		/// </summary>
		/// <param name="borderType">Typ implementace ohraničovačů buňky v GPsheet += patřičný mezirozměr u kontingenčních stran</param>
		/// <returns></returns>
		public XLBorderStyleValues ConvertBorderType(short borderType)
			{
			// Only values 1, 3 and 65 produce a visible line. Every other value clears the border.
			switch (borderType)
				{
				case 1: return XLBorderStyleValues.Hair;
				case 3: return XLBorderStyleValues.Dotted;
				// Value 65 maps to the thick line, which SetCellBorders then protects from being
				// overwritten.
				case 65: return ThickBorderType;
				default:
					return XLBorderStyleValues.None;
				}
			}

		/// <summary>
		/// Nastavovat typ čar ohraničovačů buňky  
		/// </summary>
		/// <param name="nCol">sloupec 1-based</param>
		/// <param name="nRow">řádek 1-based</param>
		/// <param name="borderLeft">Typ implementace ohraničovačů buňky v GPsheet += patřičný mezirozměr u kontingenčních stran</param>
		/// <param name="borderTop"></param>
		/// <param name="borderRight"></param>
		/// <param name="borderBottom"></param>
		public override void SetCellBorders(int nCol, int nRow, short borderLeft, short borderTop, short borderRight, short borderBottom)
			{
			// Získat globální aktivní buňku
			SetActiveCell(nCol, nRow);      // Nutno pro zápis po sloupcích (ne po řádcích)
			// Vyplnit ohraničovače aktivní buňky
			if(activeCell.Style.Border.LeftBorder != ThickBorderType)	// bez přepisu stejně silných čar
				if(borderLeft != 66)
					activeCell.Style.Border.LeftBorder = ConvertBorderType(borderLeft);
			// A side that already has the thick line is left unchanged, so a later thinner line
			// shared by a neighbouring cell cannot replace it. A value of 66 also leaves the side
			// unchanged.
			if (activeCell.Style.Border.TopBorder != ThickBorderType)	// bez přepisu stejně silných čar
				if (borderTop != 66)
					activeCell.Style.Border.TopBorder = ConvertBorderType(borderTop);
			if (activeCell.Style.Border.RightBorder != ThickBorderType)	// bez přepisu stejně silných čar
				if (borderRight != 66)
					activeCell.Style.Border.RightBorder = ConvertBorderType(borderRight);
			if (activeCell.Style.Border.BottomBorder != ThickBorderType)	// bez přepisu stejně silných čar
				if (borderBottom != 66)
					activeCell.Style.Border.BottomBorder = ConvertBorderType(borderBottom);
			}
		/// <summary>
		/// Odstranit sloupec - ClosedXML nepodporuje
		/// </summary>
		/// <param name="nCol"></param>
		public override void DeleteCol(int nCol)
			{ 
			}
		/// <summary>
		/// Odstranit řádek - ClosedXML nepodporuje
		/// </summary>
		/// <param name="nRow"></param>
		public override void DeleteRow(int nRow)
			{ 
			}

		/// <summary>
		/// Definuj sloučené buňky
		/// </summary>
		/// <param name="nCol">1-based column index</param>
		/// <param name="nRow">1-based row index</param>
		/// <param name="nSpanCols"></param>
		/// <param name="nSpanRows"></param>
		public override void MergeCells(int nCol, int nRow, int nSpanCols, int nSpanRows)
			{ 
			// The end row and end column are inclusive, so spans of 1 by 1 give a single cell. For
			// example, column 2, row 3 with spans 3 by 2 merges B3 to D4.
			this.activeSheet.Range(nRow, nCol, nRow + nSpanRows - 1, nCol + nSpanCols - 1).Merge();
			}
		// Nastavit písmo v aktuální buňce - v ClosedXML lze pomocí fontu zajistit daný font v daném listu
		public override void SetCellFont(GSheet.LOGFONT lf, UInt32 clrBackground, UInt32 clrForeground)
		{ 
			activeCell.Style.Font.FontName = lf.lfFaceName;
			// The height in pixels at 96 DPI is turned into points. A negative height is made
			// positive. For example, -16 gives 12 points.
			activeCell.Style.Font.FontSize = Math.Abs(Math.Round((double)lf.lfHeight * 72 / 96));
			// A weight above 500 counts as bold. The weight is not mapped any more finely than
			// that.
			if (lf.lfWeight > 500) activeCell.Style.Font.Bold = true;
			if (lf.lfItalic != 0) activeCell.Style.Font.Italic = true;
			if (lf.lfStrikeOut != 0) activeCell.Style.Font.Strikethrough = true;
			// The colours arrive as a Win32 COLORREF value of 0x00BBGGRR, so red is the lowest
			// byte. For example, 0x0000FF gives red 255. A foreground of 0, which is black, leaves
			// the font colour as it is.
			if (clrForeground != 0) 
				activeCell.Style.Font.SetFontColor(XLColor.FromArgb((int)clrForeground & 0xFF, (int)(clrForeground >> 8) & 0xFF, (int)clrForeground >> 16));
			// White, 0xFFFFFF, is treated as no fill, so the cell background stays at its default.
			if (clrBackground != 0xffffff) 
				activeCell.Style.Fill.BackgroundColor = XLColor.FromArgb((int)clrBackground & 0xFF, (int)(clrBackground >> 8) & 0xFF, (int)clrBackground >> 16);
		}

	}
}
