/*
 * Exercises the MSExcel wrapper: creating a workbook, saving and reloading it, finding and
 * appending header columns, filling rows with AddRow and AddCell, adding worksheets, and writing
 * hyperlinks. xUnit builds a new instance of the class for each test, so every test gets its own
 * temporary file, and Dispose deletes it. The ss:HRef check shows the saved file is XML
 * spreadsheet text, not a binary workbook, even though the file is named .xls.
 */
using System;
using System.IO;
using Xunit;

namespace OrderQuerytool.Tests
{
    /// <summary>
    /// The rules that the export rests on, through MSExcel's own calls.
    /// </summary>
    public class ExcelTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID names the file, so no test opens a workbook left behind by another test.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");

        public void Dispose()
        {
            // File.Delete does not throw when the file is missing, as in tests that never save.
            File.Delete(path);
        }

        /// <summary>
        /// Rows and columns are 1-based. Row 1 holds the headers ID and SONumber, and row 2 holds
        /// one order.
        /// </summary>
        private MSExcel.MSSheet CreateOrders(MSExcel excel)
        {
            excel.CreateExcel("工程师甲");
            MSExcel.MSSheet sheet = new MSExcel.MSSheet(excel.GetWorksheet("工程师甲"));
            sheet.Write(1, 1, "ID");
            sheet.Write(1, 2, "SONumber");
            sheet.Write(2, 1, 1);
            sheet.Write(2, 2, "SO-1");
            return sheet;
        }

        [Fact]
        public void WorkbookIsSavedAndLoadedWithTheSameCells()
        {
            MSExcel excel = new MSExcel(path);
            CreateOrders(excel);
            excel.Save();
            excel.Close();
            excel.Dispose();

            MSExcel loaded = new MSExcel(path);
            Assert.True(loaded.LoadExcel());
            Assert.True(loaded.IsWorksheetExist("工程师甲"));
            MSExcel.MSSheet sheet = new MSExcel.MSSheet(loaded.GetWorksheet("工程师甲"));
            // MaxRow counts the header row, so one data row gives 2.
            Assert.Equal(2, sheet.MaxRow);
            Assert.Equal("ID", sheet.Read(1, 1));
            // The integer 1 written earlier reads back as the string "1".
            Assert.Equal("1", sheet.Read(2, 1));
            Assert.Equal("SO-1", sheet.Read(2, 2));
            // A cell past the last row reads as an empty string, not null.
            Assert.Equal("", sheet.Read(3, 1));
        }

        [Fact]
        public void UnknownHeaderIsAppendedAsANewColumn()
        {
            MSExcel excel = new MSExcel(path);
            MSExcel.MSSheet sheet = CreateOrders(excel);

            Assert.Equal(2, sheet.GetColIndexByHeaderName("SONumber"));
            // An unknown header is written into the next free column of row 1, here column 3. The
            // repeated lookup below finds it instead of adding a fourth column.
            Assert.Equal(3, sheet.GetColIndexByHeaderName("Owner"));
            Assert.Equal("Owner", sheet.Read(1, 3));
            Assert.Equal(3, sheet.GetColIndexByHeaderName("Owner"));
        }

        [Fact]
        public void AddedRowsAreFilledFromTheFirstColumn()
        {
            MSExcel excel = new MSExcel(path);
            CreateOrders(excel);
            MSExcel.MSSheet sheet = new MSExcel.MSSheet(excel.GetWorksheet("工程师甲"));
            foreach (string so in new[] { "SO-2", "SO-3" })
            {
                sheet.AddRow();
                // AddRow starts a row after the last one, and AddCell fills its columns from 1
                // rightwards. "SO-2" gives row 3 with "2" and "SO-2". "SO-3" gives row 4 with "3"
                // and "SO-3".
                sheet.AddCell(so.Substring(3));
                sheet.AddCell(so);
            }

            Assert.Equal("SO-2", sheet.Read(3, 2));
            Assert.Equal("3", sheet.Read(4, 1));
            Assert.Equal("SO-3", sheet.Read(4, 2));
        }

        [Fact]
        public void AddedWorksheetIsKeptInTheFile()
        {
            MSExcel excel = new MSExcel(path);
            CreateOrders(excel);
            Assert.False(excel.IsWorksheetExist("工程师乙"));
            excel.AddWorksheet("工程师乙");
            // The file is never saved explicitly here, yet the reload expects both sheets and the
            // original cell to be present.
            excel.Close();
            excel.Dispose();

            MSExcel loaded = new MSExcel(path);
            loaded.LoadExcel();
            Assert.True(loaded.IsWorksheetExist("工程师甲"));
            Assert.True(loaded.IsWorksheetExist("工程师乙"));
            Assert.Equal("SO-1", new MSExcel.MSSheet(loaded.GetWorksheet("工程师甲")).Read(2, 2));
        }

        [Fact]
        public void HyperlinkShowsItsAddressAndIsSavedAsALink()
        {
            MSExcel excel = new MSExcel(path);
            MSExcel.MSSheet sheet = CreateOrders(excel);
            sheet.WriteHyperlink(2, 3, "http://localhost/SO-1");
            excel.Save();

            // The cell's text is the link address itself.
            Assert.Equal("http://localhost/SO-1", sheet.Read(2, 3));
            Assert.Contains("ss:HRef=\"http://localhost/SO-1\"", File.ReadAllText(path));
        }
    }
}
