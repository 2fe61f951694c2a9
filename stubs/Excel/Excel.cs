// Stand-in for Microsoft.Office.Interop.Excel: Excel is a host program that can't be had here.
// Only the members that MSExcel.cs calls. A workbook keeps its sheets' cells in memory and is
// written to and read from SpreadsheetML 2003 XML, a file that Excel and LibreOffice open.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlShared = 2,
        xlExclusive = 3
    }

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        /// <summary>
        /// Only stored in this stub; nothing is shown, unlike Excel, where this shows or hides the
        /// application window.
        /// </summary>
        public bool Visible { get; set; }

        public Workbooks Workbooks { get; private set; }

        /// <summary>
        /// Here this only empties the open workbook list, while Excel's Quit ends the Excel
        /// application.
        /// </summary>
        public void Quit()
        {
            Workbooks.Close();
        }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> open = new List<Workbook>();

        public Workbook Add(object Template)
        {
            Workbook workbook = new Workbook(this, null);
            workbook.Worksheets.Add(null, null, 1, null);
            open.Add(workbook);
            return workbook;
        }

        /// <summary>
        /// Reads only SpreadsheetML 2003 XML here, unlike Excel, which also opens binary .xls and
        /// other formats.
        /// </summary>
        public Workbook Open(string Filename)
        {
            Workbook workbook = new Workbook(this, Path.GetFullPath(Filename));
            workbook.Load();
            open.Add(workbook);
            return workbook;
        }

        public void Close()
        {
            foreach (Workbook workbook in open.ToList())
            {
                workbook.Close();
            }
        }
    }

    public class Workbook
    {
        private static readonly XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
        private readonly Workbooks owner;
        private string path;

        internal Workbook(Workbooks owner, string path)
        {
            this.owner = owner;
            this.path = path;
            Worksheets = new Sheets();
        }

        public Sheets Worksheets { get; private set; }

        /// <summary>
        /// True when the file could not be opened for writing, such as when another program holds it.
        /// </summary>
        public bool ReadOnly { get; private set; }

        /// <summary>
        /// AccessMode is ignored and the file is always SpreadsheetML XML, unlike Excel, where the
        /// access mode and file format arguments change how the workbook is saved.
        /// </summary>
        public void SaveAs(object Filename, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange)
        {
            path = Path.GetFullPath((string)Filename);
            Save();
        }

        public void Save()
        {
            SaveCopyAs(path);
        }

        public void SaveCopyAs(object Filename)
        {
            XElement styles = new XElement(ss + "Styles");
            XElement book = new XElement(ss + "Workbook", new XAttribute(XNamespace.Xmlns + "ss", ss), new XAttribute("xmlns", ss), styles);
            foreach (Worksheet sheet in Worksheets)
            {
                XElement table = new XElement(ss + "Table");
                foreach (IGrouping<int, KeyValuePair<Tuple<int, int>, Cell>> row in sheet.cells.GroupBy(c => c.Key.Item1))
                {
                    XElement rowElement = new XElement(ss + "Row", new XAttribute(ss + "Index", row.Key));
                    foreach (KeyValuePair<Tuple<int, int>, Cell> pair in row)
                    {
                        XElement cell = new XElement(ss + "Cell", new XAttribute(ss + "Index", pair.Key.Item2));
                        if (pair.Value.Color != null)
                        {
                            string id = "c" + pair.Value.Color;
                            if (!styles.Elements().Any(s => (string)s.Attribute(ss + "ID") == id))
                            {
                                int ole = pair.Value.Color.Value;
                                string rgb = string.Format("#{0:X2}{1:X2}{2:X2}", ole & 0xFF, (ole >> 8) & 0xFF, (ole >> 16) & 0xFF);
                                styles.Add(new XElement(ss + "Style", new XAttribute(ss + "ID", id),
                                    new XElement(ss + "Interior", new XAttribute(ss + "Color", rgb), new XAttribute(ss + "Pattern", "Solid"))));
                            }
                            cell.Add(new XAttribute(ss + "StyleID", id));
                        }
                        if (pair.Value.Link != null)
                        {
                            cell.Add(new XAttribute(ss + "HRef", pair.Value.Link));
                        }
                        cell.Add(new XElement(ss + "Data", new XAttribute(ss + "Type", "String"), pair.Value.Value ?? ""));
                        rowElement.Add(cell);
                    }
                    table.Add(rowElement);
                }
                book.Add(new XElement(ss + "Worksheet", new XAttribute(ss + "Name", sheet.Name), table));
            }
            XDocument document = new XDocument(new XDeclaration("1.0", "utf-8", null),
                new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""), book);
            document.Save((string)Filename);
        }

        internal void Load()
        {
            XDocument document = XDocument.Load(path);
            Dictionary<string, int> colors = new Dictionary<string, int>();
            foreach (XElement style in document.Descendants(ss + "Style"))
            {
                XElement interior = style.Element(ss + "Interior");
                string rgb = interior == null ? null : (string)interior.Attribute(ss + "Color");
                if (rgb != null)
                {
                    int value = Convert.ToInt32(rgb.TrimStart('#'), 16);
                    colors[(string)style.Attribute(ss + "ID")] = (value >> 16) | (value & 0xFF00) | ((value & 0xFF) << 16);
                }
            }
            foreach (XElement sheetElement in document.Root.Elements(ss + "Worksheet"))
            {
                Worksheet sheet = Worksheets.Append((string)sheetElement.Attribute(ss + "Name"));
                int rowIndex = 0;
                foreach (XElement row in sheetElement.Elements(ss + "Table").Elements(ss + "Row"))
                {
                    rowIndex = (int?)row.Attribute(ss + "Index") ?? rowIndex + 1;
                    int colIndex = 0;
                    foreach (XElement cellElement in row.Elements(ss + "Cell"))
                    {
                        colIndex = (int?)cellElement.Attribute(ss + "Index") ?? colIndex + 1;
                        Cell cell = sheet.GetCell(rowIndex, colIndex, true);
                        cell.Value = (string)cellElement.Element(ss + "Data");
                        cell.Link = (string)cellElement.Attribute(ss + "HRef");
                        string style = (string)cellElement.Attribute(ss + "StyleID");
                        if (style != null && colors.ContainsKey(style))
                        {
                            cell.Color = colors[style];
                        }
                    }
                }
            }
            try
            {
                using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                ReadOnly = true;
            }
        }

        /// <summary>
        /// Only forgets the workbook without saving or prompting, while Excel's Close can save or
        /// ask about unsaved changes.
        /// </summary>
        public void Close()
        {
            owner.open.Remove(this);
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        /// <summary>
        /// A sheet by its 1-based position or by its name.
        /// </summary>
        public object this[object Index]
        {
            get
            {
                string name = Index as string;
                // An unknown name throws InvalidOperationException here, where Excel throws a
                // COMException.
                return name != null ? sheets.First(s => s.Name == name) : sheets[Convert.ToInt32(Index) - 1];
            }
        }

        public int Count
        {
            get { return sheets.Count; }
        }

        /// <summary>
        /// Adds Count new sheets after After, else before Before, else before the first sheet, and
        /// returns the last one added.
        /// </summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            int position = After is Worksheet ? sheets.IndexOf((Worksheet)After) + 1
                : Before is Worksheet ? sheets.IndexOf((Worksheet)Before) : 0;
            int count = Count is int ? (int)Count : 1;
            Worksheet added = null;
            for (int i = 0; i < count; i++)
            {
                int number = 1;
                while (sheets.Any(s => s.Name == "Sheet" + number))
                {
                    number++;
                }
                added = new Worksheet { Name = "Sheet" + number };
                sheets.Insert(position++, added);
            }
            return added;
        }

        internal Worksheet Append(string name)
        {
            Worksheet sheet = new Worksheet { Name = name };
            sheets.Add(sheet);
            return sheet;
        }

        public IEnumerator GetEnumerator()
        {
            return sheets.GetEnumerator();
        }
    }

    internal class Cell
    {
        public string Value;
        public string Link;
        public int? Color;
    }

    public class Worksheet
    {
        internal readonly SortedDictionary<Tuple<int, int>, Cell> cells = new SortedDictionary<Tuple<int, int>, Cell>();

        public Worksheet()
        {
            Hyperlinks = new Hyperlinks();
        }

        public string Name { get; set; }

        public Hyperlinks Hyperlinks { get; private set; }

        /// <summary>
        /// All cells of the sheet; Cells[row, column] is one cell.
        /// </summary>
        public Range Cells
        {
            get { return new Range(this, 1, 1, 1048576, 16384); }
        }

        /// <summary>
        /// The smallest block holding every used cell, A1 on an empty sheet.
        /// </summary>
        public Range UsedRange
        {
            get
            {
                List<Tuple<int, int>> used = cells.Where(c => !string.IsNullOrEmpty(c.Value.Value) || c.Value.Link != null || c.Value.Color != null)
                    .Select(c => c.Key).ToList();
                if (used.Count == 0)
                {
                    return new Range(this, 1, 1, 1, 1);
                }
                return new Range(this, used.Min(k => k.Item1), used.Min(k => k.Item2), used.Max(k => k.Item1), used.Max(k => k.Item2));
            }
        }

        internal Cell GetCell(int row, int column, bool create)
        {
            Tuple<int, int> key = Tuple.Create(row, column);
            Cell cell;
            if (!cells.TryGetValue(key, out cell) && create)
            {
                cell = new Cell();
                cells[key] = cell;
            }
            return cell;
        }
    }

    public class Range
    {
        internal readonly Worksheet sheet;
        internal readonly int top, left, bottom, right;
        private readonly int count;

        internal Range(Worksheet sheet, int top, int left, int bottom, int right, int count = 0)
        {
            this.sheet = sheet;
            this.top = top;
            this.left = left;
            this.bottom = bottom;
            this.right = right;
            this.count = count;
        }

        public Range Rows
        {
            get { return new Range(sheet, top, left, bottom, right, bottom - top + 1); }
        }

        public Range Columns
        {
            get { return new Range(sheet, top, left, bottom, right, right - left + 1); }
        }

        /// <summary>
        /// Rows.Count and Columns.Count count rows and columns; any other range counts its cells.
        /// </summary>
        public int Count
        {
            get { return count > 0 ? count : checked((bottom - top + 1) * (right - left + 1)); }
        }

        /// <summary>
        /// The cell at a 1-based row and column counted from this range's top left corner.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = top + Convert.ToInt32(RowIndex) - 1, column = left + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(sheet, row, column, row, column);
            }
            set
            {
                ((Range)this[RowIndex, ColumnIndex]).Value2 = value;
            }
        }

        public object Value2
        {
            get
            {
                Cell cell = sheet.GetCell(top, left, false);
                return cell == null ? null : cell.Value;
            }
            set
            {
                // Stores the value's ToString() text, so numbers come back as strings, unlike
                // Excel, which keeps numbers and dates as doubles.
                sheet.GetCell(top, left, true).Value = value == null ? null : value.ToString();
            }
        }

        /// <summary>
        /// The cell's value as text, "" when it is empty.
        /// </summary>
        public string Text
        {
            // Returns the stored value, unlike Excel, which returns the text as displayed, such as
            // #### in a column too narrow for a number.
            get { return (string)Value2 ?? ""; }
        }

        public Interior Interior
        {
            get { return new Interior(this); }
        }
    }

    public class Interior
    {
        private readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        /// <summary>
        /// The fill as an OLE colour (red in the low byte).
        /// </summary>
        public object Color
        {
            get
            {
                Cell cell = range.sheet.GetCell(range.top, range.left, false);
                // A cell without fill gives null in this stub, while Excel returns a numeric
                // colour for it.
                return cell == null ? null : cell.Color;
            }
            set
            {
                range.sheet.GetCell(range.top, range.left, true).Color = Convert.ToInt32(value);
            }
        }
    }

    public class Hyperlinks
    {
        /// <summary>
        /// Links the anchor cell to Address; an empty cell shows the address as its text.
        /// </summary>
        public object Add(object Anchor, string Address)
        {
            Range range = (Range)Anchor;
            Cell cell = range.sheet.GetCell(range.top, range.left, true);
            cell.Link = Address;
            if (string.IsNullOrEmpty(cell.Value))
            {
                cell.Value = Address;
            }
            // Returns the anchor range, unlike Excel, which returns the new Hyperlink object.
            return range;
        }
    }
}
