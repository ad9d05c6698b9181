using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
// OpenXml http://msdn.microsoft.com/en-us/library/office/cc861607.aspx
// CellValues enumerator values http://msdn.microsoft.com/en-us/library/documentformat.openxml.spreadsheet.cellvalues.aspx
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Zalsatra.Ui;


namespace Zalsatra.Gp
{
	/// <summary>
	/// Export plochy rozpocteu do aplikace MS Office Excel
	/// </summary>
	public class ShExportOpenXml : ShExportEngine
	{
		/// <summary>
		/// The document stays open from InitializeExport until CloseDocument, and all parts below
		/// are taken from it.
		/// </summary>
		SpreadsheetDocument doc = null;
		SheetData sheetData = null;
		Cell activeCell = null;


		/// <summary>
		/// Spustit export plochy  -  Inicializace podkladu dat
		/// </summary>
		public override void InitializeExport()
			{
			// Nutno použít nějaký templt k tomu aby Excel načetl střední oddělovačovu vertikálu
			System.IO.File.Copy(@"o:\apps\gpforms\seed.xlsx", @"d:\gp.xlsx", true);
			// Otevřít soubor
			doc = SpreadsheetDocument.Open(@"d:\gp.xlsx", true);

			// Úschova částí podkladu pro další editaci
			WorkbookPart wbPart = doc.WorkbookPart;
			// The template is expected to contain at least one worksheet. Otherwise First throws
			// before any sheet is added.
			WorksheetPart wsPart = wbPart.WorksheetParts.First();
			sheetData = wsPart.Worksheet.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.SheetData>();
			}
		/// <summary>
		/// Uzavřít podklad dat
		/// </summary>
		public override void CloseDocument()
			{
			// Smazat úvodní list, pravděpodobně existuje zacheklý prázdný list
			try
				{
				// The template sheet named "List1" is removed so that only exported sheets remain.
				// First throws when there is no such sheet, and the empty catch swallows that.
				Sheet aSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(c => c.Name == "List1").First();
				if (aSheet != null)
					aSheet.Remove();
				}
			catch { }

			// The changes reach the copied file only when the document is closed.
			doc.Close();
			}
		/// <summary>
		/// Zobrazit aktivní list - OpenXml nelze
		/// </summary>
		/// <param name="show"></param>
		public override void ShowSheet(bool show)
			{ 
			}
		/// <summary>
		/// Aktivovat určitý list - OpenXml nelze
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
			activeCell = GetCell(nCol, nRow);
			}
		/// <summary>
		/// Pro následující zápis dat aktivovat list s daným názvem
		/// </summary>
		/// <param name="sheetName"></param>
		public override void AddSheet(string sheetName)
			{ 
			// Add a new worksheet part to the workbook.
			WorksheetPart newWorksheetPart = doc.WorkbookPart.AddNewPart<WorksheetPart>();
			// Later row and cell lookups go to this new SheetData, so rows written before AddSheet
			// belong to the template's first sheet.
			sheetData = new SheetData();
			newWorksheetPart.Worksheet = new Worksheet(sheetData);

			Sheets sheets = doc.WorkbookPart.Workbook.GetFirstChild<Sheets>();
			string relationshipId = doc.WorkbookPart.GetIdOfPart(newWorksheetPart);

			// Get a unique ID for the new worksheet.
			uint sheetId = 1;
			// Sheet ids must be unique. The next id is one more than the highest, or 1 when there
			// are no sheets yet.
			if (sheets.Elements<Sheet>().Count() > 0)	// GPFORMS 2.71 fix: The sheets collection is empty. :
				sheetId = sheets.Elements<Sheet>().Select(s => s.SheetId.Value).Max() + 1;
			
			// Append the new worksheet and associate it with the workbook.
			Sheet sheet = new Sheet() { Id = relationshipId, SheetId = sheetId, Name = sheetName };
			// The relationship id links the sheet entry to the new part. Without it, the sheet has
			// no content.
			sheets.Append(sheet);
			// Only the workbook part is saved here. The worksheet data is written when the
			// document is closed.
			doc.WorkbookPart.Workbook.Save();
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
			}
		/// <summary>
		/// Pro následující zápis dat ovládat, zda bude tisk v zadaném procentu nebo na celou stránku
		/// </summary>
		/// <param name="scaleFactor"></param>
		public override void SetScaleFactor(double scaleFactor)
			{ 
			}
		/// <summary>
		/// Pomocná metoda pro transformaci historicky daného standardu označení sloupce tabulkového editoru
		/// </summary>
		/// <param name="columnIndex"></param>
		/// <returns></returns>
		public static string ColumnNameFromIndex(int columnIndex)
		{
			// This converts a 1-based index into bijective base-26 letters. For example, 1 gives
			// "A", 26 gives "Z", 27 gives "AA" and 28 gives "AB". Zero or a negative index gives
			// an empty string.
			int remainder;
			string columnName = "";
			while (columnIndex > 0)
			{
				remainder = (columnIndex - 1) % 26;
				columnName = Convert.ToChar(65 + remainder).ToString() + columnName;
				// Subtracting the remainder first makes the division exact, so 26 gives "Z" and
				// not "AZ".
				columnIndex = (columnIndex - remainder) / 26;
			}
			return columnName;
		}
		/// <summary>
		/// Pomocná metoda pro adresaci buňky
		/// </summary>
		/// <param name="nCol">1-based column</param>
		/// <param name="nRow">1-based row</param>
		/// <returns></returns>
		Cell GetCell(int nCol, int nRow)
		{
			// Cell references such as "B3" are built from this 1-based row and column, compared
			// without regard to case.
			int rowIndex = nRow;		// Cells are numbered in one-based indices
			string columnName = ColumnNameFromIndex(nCol);

			// The cell must already exist, normally through CreateRow. Otherwise First throws.
			Row row = GetRow(rowIndex);
			return row.Elements<Cell>().
				Where(c => string.Compare(c.CellReference.Value, columnName
					+ rowIndex, true) == 0).First();
		}
		/// <summary>
		/// Vložit konkrétní řádek v daném počtu sloupců
		/// </summary>
		/// <param name="nRow"></param>
		/// <param name="nCols"></param>
		public override void CreateRow(int nRow, int nCols)
			{
			// Create the row element with its sheet data.
			Row row = GetRow(nRow);

			// Vytvořit dany počet buněk
			for (int i = 1; i <= nCols; i++)
				{
				// Cells are appended in column order from A, which matches the order that cell
				// references require within a row.
				string columnName = ColumnNameFromIndex(i);
				Cell cell = new Cell() { CellReference = columnName + nRow };
				row.Append(cell);
				}
			}
		/// <summary>
		/// Pomocná metoda pro zajištění řádku v daném indexu
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <returns></returns>
		Row GetRow(int rowIndex)
			{
			// When First finds no row with this index, it throws. The catch uses that to create
			// the row instead.
			try
				{
				return sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex).First();
				}
			catch
				{
				// A new row is always appended at the end, so rows should be requested in
				// ascending order to keep the sheet data in the order Excel expects.
				Row row = new Row() { RowIndex = (uint)rowIndex };
				sheetData.Append(row);
				return row;
				}
			}

		/// <summary>
		/// Nastavit text do aktuální buňky
		/// </summary>
		/// <param name="text"></param>
		public override void SetCellContents(string text)
			{ 
			// The value is stored as an inline string type and not in the shared string table, so
			// it is never read as a number.
			activeCell.DataType = new DocumentFormat.OpenXml.EnumValue<DocumentFormat.OpenXml.Spreadsheet.CellValues>(DocumentFormat.OpenXml.Spreadsheet.CellValues.String);
					
			// These format objects are not attached to the stylesheet, so they do not affect the
			// saved cell.
			DocumentFormat.OpenXml.Spreadsheet.CellFormats cellFormats1 = new DocumentFormat.OpenXml.Spreadsheet.CellFormats() { Count = (UInt32Value)1U };
			DocumentFormat.OpenXml.Spreadsheet.CellFormat cellFormat2 = null;			// Sloúpcový oddělovač ve formě levého ohraničovače buňky
			
			// As in the other engine, a backslash marks where the heading part ends, and the text
			// is stored split into two lines.
			int i = text.IndexOf('\\');
			if (i >= 0)
				{
				string text1 = " " + text.Substring(0, i) + " \n" + text.Substring(i + 1);
				cellFormat2 = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { NumberFormatId = (UInt32Value)0U, FontId = (UInt32Value)0U, FillId = (UInt32Value)0U, BorderId = (UInt32Value)0U, FormatId = (UInt32Value)0U, ApplyAlignment = true };
				DocumentFormat.OpenXml.Spreadsheet.Alignment alignment1 = new DocumentFormat.OpenXml.Spreadsheet.Alignment() { WrapText = true };
				cellFormat2.Append(alignment1);
					
				activeCell.CellValue = new DocumentFormat.OpenXml.Spreadsheet.CellValue(text1);		// nemá to vliv - wordWrap ok 
				}
			else
				activeCell.CellValue = new DocumentFormat.OpenXml.Spreadsheet.CellValue(text);
			}
		/// <summary>
		/// Nastavit šířku sloupce, nebude-li defaultní šířká
		/// </summary>
		/// <param name="col"></param>
		/// <param name="width">0 = skrýt</param>
		public override void SetColWidth(int col, double width)
			{ 
			}
		/// <summary>
		/// Nastavit šířku řádku, nebude-li defaultní šířká
		/// </summary>
		/// <param name="row"></param>
		/// <param name="height">Hodnota 0 pro skrytí řádku.  Není-li řádek skrytý, pak nelze specifikovat zúžení pod defaultní výšku ale lze výšku zvýšit</param>
		public override void SetRowHeight(int row, double height)
		{ 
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
		///				</param>
		public override void SetCellAlign(int style)
			{ 
			}
		/// <summary>
		/// Konvertovat typ čáry ohrany buňky
		/// </summary>
		/// <param name="borderType"></param>
		/// <returns></returns>
		public int ConvertBorderWeight(short borderType)
			{
			switch (borderType)
				{
				// Only value 65 gives a non-zero weight. All others return 0.
				case 65: return 10;
				default: 
					return 0; 
				}
			}

		/// <summary>
		/// Nastavit čáru daného typu pro daný index buněk
		/// </summary>
		/// <param name="cell"></param>
		/// <param name="borderIndex"></param>
		/// <param name="borderType"></param>
		public void SetCellBorder(Microsoft.Office.Interop.Excel.Range cell, Microsoft.Office.Interop.Excel.XlBordersIndex borderIndex, short borderType)
			{ 
			}
		/// <summary>
		/// Nastavit ohraničovače buněk pro danou buňku
		/// </summary>
		/// <param name="nCol">sloupec 1-based</param>
		/// <param name="nRow">řádek 1-based</param>
		/// <param name="borderLeft"></param>
		/// <param name="borderTop"></param>
		/// <param name="borderRight"></param>
		/// <param name="borderBottom"></param>
		public override void SetCellBorders(int nCol, int nRow, short borderLeft, short borderTop, short borderRight, short borderBottom)
			{
			// The border elements are built here but never added to the stylesheet or linked to
			// the cell, so no borders appear in the file.
			DocumentFormat.OpenXml.Spreadsheet.Borders borders = new DocumentFormat.OpenXml.Spreadsheet.Borders() { Count = (UInt32Value)1U };
			DocumentFormat.OpenXml.Spreadsheet.Border border = new DocumentFormat.OpenXml.Spreadsheet.Border();
			DocumentFormat.OpenXml.Spreadsheet.LeftBorder leftBorder = new DocumentFormat.OpenXml.Spreadsheet.LeftBorder();
			DocumentFormat.OpenXml.Spreadsheet.RightBorder rightBorder = new DocumentFormat.OpenXml.Spreadsheet.RightBorder();
			DocumentFormat.OpenXml.Spreadsheet.TopBorder topBorder = new DocumentFormat.OpenXml.Spreadsheet.TopBorder();
			DocumentFormat.OpenXml.Spreadsheet.BottomBorder bottomBorder = new DocumentFormat.OpenXml.Spreadsheet.BottomBorder();
			border.Append(leftBorder);
			border.Append(rightBorder);
			border.Append(topBorder);
			border.Append(bottomBorder);
			borders.Append(border);
			}
		/// <summary>
		/// Odstranit sloupec
		/// </summary>
		/// <param name="nCol"></param>
		public override void DeleteCol(int nCol)
			{ 
			}
		/// <summary>
		/// Odstranit řádek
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
			}
		// Nastavit písmo v aktuální buňce - v OpenXml lze pomocí fontu zajistit daný font v daném listu
		public override void SetCellFont(GSheet.LOGFONT lf, UInt32 clrBackground, UInt32 clrForeground)
			{ 
			}

		}
	}
