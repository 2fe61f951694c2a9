/*
 * Drives a hidden Excel instance through COM interop to open or create one workbook at a fixed
 * path, find or add worksheets in it, and save or close it. MSExcel holds the Application,
 * Workbooks and Workbook objects, and LoadExcel or CreateExcel must run before any worksheet or
 * save call, because those calls use the workbook field. The nested MSSheet wraps a single
 * Worksheet and writes cells either at given coordinates or in sequence through a row and column
 * cursor, with optional hyperlinks and fill colors. Close releases the workbook, Dispose quits
 * Excel, and KillExcel runs both, ends Excel processes and reopens the file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ExcelApp = Microsoft.Office.Interop.Excel;

namespace OrderQuerytool
{
    public class MSExcel
    {
        /// <summary>
        /// Wraps one worksheet; the constructor starts the cursor at the used range's row count and
        /// the rightmost non-empty header, so AddRow followed by AddCell appends below existing
        /// rows.
        /// </summary>
        public class MSSheet
        {
            private ExcelApp.Worksheet worksheet;

            /// <summary>
            /// Counts the rows of UsedRange, which equals the last used row only when the used
            /// range begins in row 1.
            /// </summary>
            public int MaxRow { get { return worksheet.UsedRange.Rows.Count; } }

            /// <summary>
            /// Row that the sequential Add methods write into, 1-based as in Excel.
            /// </summary>
            private int lastRow = 1;

            /// <summary>
            /// Last column written in the current row; every Add method increments it before
            /// writing.
            /// </summary>
            private int lastCol = 1;

            public MSSheet(ExcelApp.Worksheet worksheet)
            {
                this.worksheet = worksheet;
                this.lastRow = worksheet.UsedRange.Rows.Count;
                // Scans header row 1 leftwards from the right edge of the used range and stops at
                // the first non-empty displayed text; if every header is blank, lastCol keeps its
                // initial 1. Example: a used range 5 columns wide with headers only in A to C
                // gives lastCol 3.
                for (int col = worksheet.UsedRange.Columns.Count; col > 0; col--)
                {
                    string colName = ((ExcelApp.Range)worksheet.Cells[1, col]).Text.ToString();
                    if (colName != null && colName != "")
                    {
                        this.lastCol = col;
                        break;
                    }
                }
            }

            /// <summary>
            /// Returns the 1-based column whose row-1 text equals colName exactly; if none matches,
            /// it writes colName as a new header just past the used range and returns that index,
            /// e.g. column 5 when 4 columns are used.
            /// </summary>
            public int GetColIndexByHeaderName(string colName)
            {
                // Count plus one lets the loop cover columns 1 to Count and doubles as the first
                // column beyond the used range.
                int columnCount = worksheet.UsedRange.Columns.Count + 1;
                for (int i = 1; i < columnCount; i++)
                {
                    if (((ExcelApp.Range)worksheet.Cells[1, i]).Text.ToString() == colName)
                    {
                        return i;
                    }
                }
                worksheet.Cells[1, columnCount] = colName;
                return columnCount;
            }

            /// <summary>
            /// Moves to a fresh row, so the next AddCell starts again in the first column.
            /// </summary>
            public void AddRow()
            {
                lastRow++;
                // Zero, not 1, because each Add method increments before writing, so the first one
                // lands in column 1.
                lastCol = 0;
            }

            /// <summary>
            /// Writes data to the right of the last written cell in the current row, with no fill.
            /// </summary>
            public void AddCell(object data)
            {
                lastCol++;
                write(lastRow, lastCol, false, data, Color.Transparent);
            }

            public void AddCell(object data, Color color)
            {
                lastCol++;
                write(lastRow, lastCol, false, data, color);
            }

            /// <summary>
            /// Like AddCell, but turns the cell into a hyperlink whose address is the text of data.
            /// </summary>
            public void AddHyperlink(object data)
            {
                lastCol++;
                write(lastRow, lastCol, true, data, Color.Transparent);
            }

            public void AddHyperlink(object data, Color color)
            {
                lastCol++;
                write(lastRow, lastCol, true, data, color);
            }

            /// <summary>
            /// Writes at fixed coordinates and leaves the AddCell cursor where it was.
            /// </summary>
            public void Write(int rowIndex, int colIndex, object data)
            {
                write(rowIndex, colIndex, false, data, Color.Transparent);
            }

            public void Write(int rowIndex, int colIndex, object data, Color color)
            {
                write(rowIndex, colIndex, false, data, color);
            }

            public void WriteHyperlink(int rowIndex, int colIndex, object data)
            {
                write(rowIndex, colIndex, true, data, Color.Transparent);
            }

            public void WriteHyperlink(int rowIndex, int colIndex, object data, Color color)
            {
                write(rowIndex, colIndex, true, data, color);
            }

            /// <summary>
            /// Shared by every public write method: a hyperlink takes data.ToString() as its
            /// address, otherwise that text goes into Value2, so numbers are stored as strings.
            /// Color.Transparent marks no fill and leaves the cell's existing interior unchanged.
            /// </summary>
            private void write(int rowIndex, int colIndex, bool isHyperlink, object data, Color color)
            {
                ExcelApp.Range cell = (ExcelApp.Range)worksheet.Cells[rowIndex, colIndex];

                if (isHyperlink)
                {
                    worksheet.Hyperlinks.Add(cell, data.ToString());
                }
                else
                {
                    cell.Value2 = data.ToString();
                }

                if (color != Color.Transparent)
                {
                    // ToOle gives the BGR-ordered integer that Interior.Color takes.
                    cell.Interior.Color = System.Drawing.ColorTranslator.ToOle(color);
                }
            }

            /// <summary>
            /// Returns the displayed text, so formatted values come back as shown instead of as the
            /// stored value.
            /// </summary>
            public string Read(int rowIndex, int colIndex)
            {
                return ((ExcelApp.Range)worksheet.Cells[rowIndex, colIndex]).Text.ToString();
            }
        }

        /// <summary>
        /// Set by init and cleared by Dispose, as is workbooks.
        /// </summary>
        private ExcelApp.Application app;

        private ExcelApp.Workbooks workbooks;

        /// <summary>
        /// Set by LoadExcel or CreateExcel and cleared by Close; most instance methods dereference
        /// it.
        /// </summary>
        private ExcelApp.Workbook workbook;

        private string excelPath;

        /// <summary>
        /// Starts Excel at once; no workbook opens until LoadExcel or CreateExcel.
        /// </summary>
        public MSExcel(string excelPath)
        {
            init();
            this.excelPath = excelPath;
        }

        private void init()
        {
            app = new ExcelApp.Application();
            app.Visible = false;
            workbooks = app.Workbooks;
        }

        /// <summary>
        /// Opens the file at excelPath and returns false if Excel opened it read-only.
        /// </summary>
        public bool LoadExcel()
        {
            workbook = workbooks.Open(excelPath);
            return !workbook.ReadOnly;
        }

        public void CreateExcel(string worksheetName)
        {
            workbook = workbooks.Add(true);
            ((ExcelApp.Worksheet)workbook.Worksheets[1]).Name = worksheetName;
            // Saves at once so the file exists at excelPath and later Save calls write there.
            workbook.SaveAs(excelPath, AccessMode: ExcelApp.XlSaveAsAccessMode.xlNoChange);
        }

        /// <summary>
        /// Closes and quits this instance, then kills every process named excel, including ones
        /// this class did not start. It then starts a fresh instance, opens, saves and closes
        /// excelPath, and starts once more with the file loaded.
        /// </summary>
        public void KillExcel()
        {
            Close();
            Dispose();
            System.Diagnostics.Process[] excelProcesses = System.Diagnostics.Process.GetProcessesByName("excel");
            foreach (System.Diagnostics.Process process in excelProcesses)
            {
                process.Kill();
            }
            init();
            LoadExcel();
            Save();
            Close();
            Dispose();
            init();
            LoadExcel();
        }

        /// <summary>
        /// Case-sensitive linear search by sheet name, the same test GetWorksheet uses.
        /// </summary>
        public bool IsWorksheetExist(string worksheetName)
        {
            foreach (ExcelApp.Worksheet sheet in workbook.Worksheets)
            {
                if (sheet != null)
                    if (sheet.Name != null)
                        if (sheet.Name == worksheetName)
                        {
                            return true;
                        }
            }
            return false;
        }

        public void AddWorksheet(string worksheetName)
        {
            // Inserts one sheet after the current last sheet, so the new sheet becomes
            // Worksheets[Count] and the next line renames it; the workbook is then saved.
            workbook.Worksheets.Add(Type.Missing, workbook.Worksheets[workbook.Worksheets.Count], 1, Type.Missing);
            ((ExcelApp.Worksheet)workbook.Worksheets[workbook.Worksheets.Count]).Name = worksheetName;
            workbook.Save();
        }

        /// <summary>
        /// Returns the first sheet with a matching name, or null; a non-null result can be passed
        /// to the MSSheet constructor.
        /// </summary>
        public ExcelApp.Worksheet GetWorksheet(string worksheetName)
        {
            foreach (ExcelApp.Worksheet sheet in workbook.Worksheets)
            {
                if (sheet != null)
                    if (sheet.Name != null)
                        if (sheet.Name == worksheetName)
                        {
                            return sheet;
                        }
            }
            return null;
        }

        public void Save()
        {
            workbook.Save();
        }

        /// <summary>
        /// Writes a copy to a path the user picks, while the open workbook keeps excelPath, so
        /// later Save calls still target the original file; cancelling does nothing.
        /// </summary>
        public void SaveAs()
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "excel files (*.xls)|*.xls";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                workbook.SaveCopyAs(fileDialog.FileName);

            }
        }

        /// <summary>
        /// Does nothing when no workbook is open; clearing the field lets later calls skip it.
        /// </summary>
        public void Close()
        {
            if (workbook != null)
            {
                workbook.Close();
                workbook = null;
            }
        }

        /// <summary>
        /// Nulling the fields makes a repeat call do nothing, and init must run again before reuse,
        /// as KillExcel does.
        /// </summary>
        public void Dispose()
        {
            if (workbooks != null)
            {
                workbooks.Close();
                workbooks = null;
            }

            if (app != null)
            {
                app.Quit();
                app = null;
            }
        }
    }
}
