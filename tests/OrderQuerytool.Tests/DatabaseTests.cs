/*
 * Drives the application's main window and its order and product forms through menu and button
 * clicks, then checks the database rows, grids, log, settings file and workbook that result. Each
 * test gets a fresh main window from the constructor, and Dispose closes every form still open
 * afterwards. Orders are read and written through DBHelper, while product_ID rows go through a
 * second connection string. Each click runs inside Dialogs.Run, and the sequence it returns is
 * compared whole, so an expected list also rules out any extra message.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using INIFILE;
using Xunit;

namespace OrderQuerytool.Tests
{
    /// <summary>
    /// The database jobs, run from the main window against the SQL Server stand-in that test.sh starts.
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// The product_ID table is read, written and deleted from through this connection string,
        /// not through DBHelper.
        /// </summary>
        private static readonly string ProductDb = ConfigurationManager.ConnectionStrings["areaoption"].ConnectionString;
        private readonly OrderQuerytool main;

        public DatabaseTests()
        {
            // Removes the settings file an earlier test left, so the Owner value checked in
            // SavedOrderGetsTheNextIdAndARepeatedIdIsRefused starts empty and ends as exactly
            // ",新业务".
            File.Delete(AppDomain.CurrentDomain.BaseDirectory + "datafile.ini");
            main = new OrderQuerytool();
            main.Show();
        }

        public void Dispose()
        {
            // Copies the forms to a list first, because closing a form takes it out of
            // Application.OpenForms, and changing that collection while enumerating it would
            // throw.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
        }

        private static DataTable Products(string sql, params SqlParameter[] par)
        {
            // Fills a table from any query on the product database; the extra parameters are added
            // to the select command before the fill.
            using (SqlDataAdapter da = new SqlDataAdapter(sql, ProductDb))
            {
                da.SelectCommand.Parameters.AddRange(par);
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        private static int OrderCount()
        {
            // The (int) unboxing relies on count(*) arriving as a 4-byte integer; a long or any
            // other type would throw here.
            return (int)DBHelper.ExecuteScalar("select count(*) from Order_management");
        }

        private static DataRow Order(object id)
        {
            // Gives null when no order has that ID, and throws if more than one does.
            return DBHelper.ExecuteTable("select * from Order_management where ID=@ID", new SqlParameter("@ID", id)).Rows.Cast<DataRow>().SingleOrDefault();
        }

        private add OpenOrder(string customer, string so, string owner)
        {
            // The test then takes add.Form as the form this click opened and fills its customer,
            // SO number and owner boxes.
            Dialogs.Menu(main, "增加订单ToolStripMenuItem").PerformClick();
            add form = add.Form;
            form.Customercodetext.Text = customer;
            Dialogs.Find<TextBox>(form, "SONumbertext").Text = so;
            Dialogs.Find<ComboBox>(form, "Ownertext").Text = owner;
            return form;
        }

        private Add_ProductID OpenProduct(string code)
        {
            Dialogs.Menu(main, "增加productIDToolStripMenuItem").PerformClick();
            Add_ProductID form = Add_ProductID.Form;
            Dialogs.Find<TextBox>(form, "product_ID").Text = code;
            return form;
        }

        [Fact]
        public void QueryShowsTheEngineersOrdersAndTheProductIds()
        {
            // Two orders under fixed IDs for two different engineers, so the query for one must
            // include SO-Q1 and exclude the other's row.
            DBHelper.ExecuteNonQuery("insert into Order_management (ID, SONumber, engineer) values (@ID, @SO, @engineer)",
                new SqlParameter("@ID", 90001), new SqlParameter("@SO", "SO-Q1"), new SqlParameter("@engineer", "工程师丙"));
            DBHelper.ExecuteNonQuery("insert into Order_management (ID, SONumber, engineer) values (@ID, @SO, @engineer)",
                new SqlParameter("@ID", 90002), new SqlParameter("@SO", "SO-Q2"), new SqlParameter("@engineer", "工程师丁"));
            main.EngineercomboBox.Text = "工程师丙";

            // The query click is expected to show no message at all.
            Assert.Empty(Dialogs.Run(() => Dialogs.Find<Button>(main, "Query_tool").PerformClick()));

            DataTable orders = (DataTable)Dialogs.Find<DataGridView>(main, "dataGridView1").DataSource;
            Assert.Contains(orders.Rows.Cast<DataRow>(), r => (string)r["SONumber"] == "SO-Q1");
            Assert.All(orders.Rows.Cast<DataRow>(), r => Assert.Equal("工程师丙", r["engineer"]));
            DataTable products = (DataTable)Dialogs.Find<DataGridView>(main, "dataGridView2").DataSource;
            // The second grid holds the whole product_ID table, so its row count must equal a full
            // select on the product database.
            Assert.Equal(Products("select * from product_ID").Rows.Count, products.Rows.Count);
            Assert.Equal("product_ID", products.Columns[1].ColumnName);
        }

        [Fact]
        public void SavedOrderGetsTheNextIdAndARepeatedIdIsRefused()
        {
            // The new order is expected to take ID count + 1: with 5 orders stored, it becomes 6.
            int count = OrderCount();
            add form = OpenOrder("C-SAVE", "SO-SAVE", "新业务");

            var shown = Dialogs.Run(() => Dialogs.Menu(form, "保存ToolStripMenuItem1").PerformClick());

            Assert.Equal(new[] { "提示: 保存成功!", "增加名字: 新业务" }, shown);
            DataRow row = Order(count + 1);
            Assert.Equal("C-SAVE", row["Customercode"]);
            // EngineercomboBox is left as the main window set it, and the saved order is expected
            // to carry 工程师甲.
            Assert.Equal("工程师甲", row["engineer"]);
            DataTable grid = (DataTable)Dialogs.Find<DataGridView>(main, "dataGridView1").DataSource;
            Assert.Contains(grid.Rows.Cast<DataRow>(), r => (string)r["SONumber"] == "SO-SAVE");
            // The new owner name is written after a comma; the file was deleted in the
            // constructor, so nothing stands before it.
            Assert.Equal(",新业务", INIFILE_Profile.LoadProfile("datafile.ini", "Option", "Owner"));

            // A row already stored under the next ID, as after a deletion, makes the save step down
            // to the free ID below it.
            DBHelper.ExecuteNonQuery("insert into Order_management (ID, SONumber) values (@ID, 'SO-TAKEN')", new SqlParameter("@ID", count + 3));
            // Traced with count 5: the first save took 6 and SO-TAKEN holds 8, so 7 rows exist,
            // the next ID 8 is taken and the save lands on 7; only the success message is shown
            // this time.
            shown = Dialogs.Run(() => Dialogs.Menu(form, "保存ToolStripMenuItem1").PerformClick());
            Assert.Equal(new[] { "提示: 保存成功!" }, shown);
            Assert.Equal("SO-SAVE", Order(count + 2)["SONumber"]);
            Assert.Equal("SO-TAKEN", Order(count + 3)["SONumber"]);
        }

        [Fact]
        public void OtherEngineersIdsStartWithTheirTeamDigit()
        {
            // A different engineer is chosen before the form opens, which changes how the new ID
            // is formed.
            main.EngineercomboBox.Text = "工程师乙";
            int count = OrderCount();
            add form = OpenOrder("C-TEAM", "SO-TEAM", "");

            var shown = Dialogs.Run(() => Dialogs.Menu(form, "保存ToolStripMenuItem1").PerformClick());

            // This save first shows the order count, then the success message.
            Assert.Equal(new[] { "提示: " + count, "提示: 保存成功!" }, shown);
            // The ID is 1 followed by count + 1 padded to four digits: with 41 orders, 1 and 0042
            // give 10042.
            Assert.Equal("工程师乙", Order(int.Parse("1" + (count + 1).ToString("D4")))["engineer"]);
        }

        [Fact]
        public void ModifyChangesTheOrderWithThatSoNumber()
        {
            // Stored with Customercode old and no RDM; Modify is expected to find it through its
            // SONumber alone.
            DBHelper.ExecuteNonQuery("insert into Order_management (ID, SONumber, Customercode) values (90010, 'SO-MOD', 'old')");
            add form = OpenOrder("new", "SO-MOD", "");
            Dialogs.Find<TextBox>(form, "RDM").Text = "RDM-2";

            var shown = Dialogs.Run(() => Dialogs.Menu(form, "修改ToolStripMenuItem").PerformClick());

            Assert.Equal(new[] { ": 修改成功！" }, shown);
            Assert.Equal("new", Order(90010)["Customercode"]);
            Assert.Equal("RDM-2", Order(90010)["RDM"]);

            // An SO number with no stored order makes Modify show a failure message instead.
            Dialogs.Find<TextBox>(form, "SONumbertext").Text = "SO-NOT-STORED";
            shown = Dialogs.Run(() => Dialogs.Menu(form, "修改ToolStripMenuItem").PerformClick());
            Assert.StartsWith("保存失败！: ", shown.Single());
        }

        [Fact]
        public void SavedProductIdIsDerivedNumberedAndLoggedAndARepeatIsRefused()
        {
            // Numbers are taken as running from 1 to count, so the new entry should get count + 1.
            int count = Products("select * from product_ID").Rows.Count;
            string log = Application.StartupPath + "/log.txt";
            // The assertions below expect the underscore-separated parts two to five in
            // TV_Manufacturer, TV_Brand, Country and Year, and a product_type worked out from the
            // ID.
            Add_ProductID form = OpenProduct("A_Maker_Brand_CN_2023_11");

            var shown = Dialogs.Run(() => Dialogs.Menu(form, "保存ToolStripMenuItem1").PerformClick());

            Assert.Equal(new[] { "提示: 保存成功!" }, shown);
            DataRow row = Products("select * from product_ID where product_ID='A_Maker_Brand_CN_2023_11'").Rows[0];
            Assert.Equal(count + 1, row["Number"]);
            Assert.Equal("WEE 2.0 FHD/HD", row["product_type"]);
            Assert.Equal("Maker", row["TV_Manufacturer"]);
            Assert.Equal("Brand", row["TV_Brand"]);
            Assert.Equal("CN", row["Country"]);
            Assert.Equal("2023", row["Year"]);
            // The save appends a line to log.txt beside the application, ending with the ID and
            // 修改.
            Assert.EndsWith("---A_Maker_Brand_CN_2023_11  修改 !!!", File.ReadAllLines(log).Last());

            // A Number left in the box from another entry doesn't renumber the stored row.
            form.Number.Text = "0";
            shown = Dialogs.Run(() => Dialogs.Menu(form, "保存ToolStripMenuItem1").PerformClick());
            Assert.Equal(new[] { "注意: 增加失败，数据已存在！" }, shown);
            // The refused repeat puts the stored Number, count + 1, back into the box, and neither
            // the row count nor the stored Number changes.
            Assert.Equal((count + 1).ToString(), form.Number.Text);
            Assert.Equal(count + 1, Products("select * from product_ID").Rows.Count);
            Assert.Equal(count + 1, Products("select * from product_ID where product_ID='A_Maker_Brand_CN_2023_11'").Rows[0]["Number"]);
        }

        [Fact]
        public void ShortProductIdIsSavedUnderivedAndADeletedNumberIsReused()
        {
            int count = Products("select * from product_ID").Rows.Count;
            Add_ProductID form = OpenProduct("SHORT_1");
            Assert.Equal(new[] { "提示: 保存成功!" }, Dialogs.Run(() => Dialogs.Menu(form, "保存ToolStripMenuItem1").PerformClick()));
            Dialogs.Find<TextBox>(form, "product_ID").Text = "SHORT_2";
            // SHORT_2 is saved only to occupy count + 2; this click's messages aren't checked.
            Dialogs.Run(() => Dialogs.Menu(form, "保存ToolStripMenuItem1").PerformClick());
            DataRow row = Products("select * from product_ID where product_ID='SHORT_1'").Rows[0];
            Assert.Equal(count + 1, row["Number"]);
            // An ID without the six underscore-separated parts is stored with an empty
            // product_type.
            Assert.Equal("", row["product_type"]);

            using (SqlConnection con = Sql_Database.Database.CreateConnection(ProductDb))
            {
                con.Open();
                // Deleted straight on the product database, leaving count + 1 free below SHORT_2.
                new SqlCommand("delete from product_ID where product_ID='SHORT_1'", con).ExecuteNonQuery();
            }
            Dialogs.Find<TextBox>(form, "product_ID").Text = "SHORT_3";
            Dialogs.Run(() => Dialogs.Menu(form, "保存ToolStripMenuItem1").PerformClick());

            // Traced with count 10: SHORT_1 took 11 and SHORT_2 12; once 11 is deleted, SHORT_3 is
            // expected to take 11, not 13.
            Assert.Equal(count + 1, Products("select * from product_ID where product_ID='SHORT_3'").Rows[0]["Number"]);
            Assert.Equal(count + 2, Products("select * from product_ID where product_ID='SHORT_2'").Rows[0]["Number"]);
        }

        [Fact]
        public void ModifyAndSaveChangesTheRowWithThatProductId()
        {
            Add_ProductID form = OpenProduct("A_Maker_Brand_JP_2024_12");
            // Saved first, so a row with this ID exists for the later change to modify.
            Dialogs.Run(() => Dialogs.Menu(form, "保存ToolStripMenuItem1").PerformClick());
            Dialogs.Find<TextBox>(form, "TV_Brand").Text = "Other";

            // This menu item writes the changed brand into the stored row, and the product_type
            // derived at save stays as it was.
            var shown = Dialogs.Run(() => Dialogs.Menu(form, "导入_ToolStripMenuItem").PerformClick());

            Assert.Equal(new[] { ": 修改成功！" }, shown);
            DataRow row = Products("select * from product_ID where product_ID='A_Maker_Brand_JP_2024_12'").Rows[0];
            Assert.Equal("Other", row["TV_Brand"]);
            Assert.Equal("WEE 2.0 OLED", row["product_type"]);
        }

        [Fact]
        public void AnalysisDerivesIncompleteRowsAgainAndListsTheirNumbers()
        {
            // Numbers are taken as running from 1 to the row count, so count + 1 is the next free
            // one.
            int number = Products("select * from product_ID").Rows.Count + 1;
            using (SqlConnection con = Sql_Database.Database.CreateConnection(ProductDb))
            {
                con.Open();
                // Only product_ID and Country are filled, leaving the row incomplete for the
                // analysis to fill in.
                SqlCommand insert = new SqlCommand("insert into product_ID (Number, product_ID, Country) values (@Number, 'B_Maker2_Brand2_US_2021_10', 'US')", con);
                insert.Parameters.AddWithValue("@Number", number);
                insert.ExecuteNonQuery();
                // A complete row two Numbers on leaves a gap, as a deletion does.
                insert = new SqlCommand("insert into product_ID values (@Number, 'C_M_B_CN_2020_00', 'WEE 1.0 UHD', 'B', 'M', 'CN', '2020')", con);
                insert.Parameters.AddWithValue("@Number", number + 2);
                insert.ExecuteNonQuery();
            }
            // Opened with an empty product ID; the analysis click works on the table, not on the
            // box.
            Add_ProductID form = OpenProduct("");

            var shown = Dialogs.Run(() => Dialogs.Menu(form, "分析toolStripMenuItem1").PerformClick());

            using (SqlConnection con = Sql_Database.Database.CreateConnection(ProductDb))
            {
                con.Open();
                // Removed before the assertions, so the complete row doesn't stay behind when one
                // of them fails.
                new SqlCommand("delete from product_ID where product_ID='C_M_B_CN_2020_00'", con).ExecuteNonQuery();
            }
            // The message lists the lacking Numbers, each followed by a comma, and must end with
            // number and number + 1: the incomplete row and the gap before the complete row. With
            // number 20 it ends in "20,21,".
            Assert.Matches("^注意以下数据欠缺,数量：\\d+: (\\d+,)*" + number + "," + (number + 1) + ",$", shown.Single());
            DataRow row = Products("select * from product_ID where Number=@Number", new SqlParameter("@Number", number)).Rows[0];
            // The incomplete row's missing fields are expected to be filled from its product ID.
            Assert.Equal("WEE 2.0 UHD", row["product_type"]);
            Assert.Equal("Brand2", row["TV_Brand"]);
            Assert.Equal("Maker2", row["TV_Manufacturer"]);
            Assert.Equal("2021", row["Year"]);
        }

        [Fact]
        public void ExportWritesTheOrdersToTheEngineersWorksheet()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "Order_management.xls";
            // The workbook is deleted so every worksheet checked below comes from this test's
            // exports.
            File.Delete(path);
            DBHelper.ExecuteNonQuery("insert into Order_management (ID, SONumber, engineer) values (90020, 'SO-X', '工程师戊')");
            // Each engineer is queried and then exported in turn; both exports write to the same
            // file and report its path.
            foreach (string engineer in new[] { "工程师戊", "工程师己" })
            {
                main.EngineercomboBox.Text = engineer;
                Dialogs.Run(() => Dialogs.Find<Button>(main, "Query_tool").PerformClick());

                var shown = Dialogs.Run(() => Dialogs.Menu(main, "导出ExcelToolStripMenuItem").PerformClick());

                Assert.Equal(new[] { "导出Excel: " + path }, shown);
            }
            MSExcel excel = new MSExcel(path);
            excel.LoadExcel();
            // The second engineer's export adds its own worksheet to the workbook the first one
            // wrote.
            Assert.True(excel.IsWorksheetExist("工程师己"));
            MSExcel.MSSheet sheet = new MSExcel.MSSheet(excel.GetWorksheet("工程师戊"));
            // Row 1 holds the column names, so the one order for 工程师戊 sits in row 2 and MaxRow is
            // 2.
            Assert.Equal("ID", sheet.Read(1, 1));
            Assert.Equal("SONumber", sheet.Read(1, 3));
            Assert.Equal("90020", sheet.Read(2, 1));
            Assert.Equal("SO-X", sheet.Read(2, 3));
            Assert.Equal(2, sheet.MaxRow);
        }

        [Fact]
        public void DBHelperRunsItsCallsOnTheServer()
        {
            // The insert affects one row, and a DBNull.Value parameter stores NULL in Owner.
            Assert.Equal(1, DBHelper.ExecuteNonQuery("insert into Order_management (ID, SONumber, Owner) values (@ID, @SO, @Owner)",
                new SqlParameter("@ID", 90030), new SqlParameter("@SO", "SO-H"), new SqlParameter("@Owner", DBNull.Value)));
            Assert.Equal("SO-H", DBHelper.ExecuteScalar("select SONumber from Order_management where ID=90030"));
            // A NULL column comes back as DBNull.Value, while a query that finds no row gives
            // null.
            Assert.Equal(DBNull.Value, DBHelper.ExecuteScalar("select Owner from Order_management where ID=90030"));
            Assert.Null(DBHelper.ExecuteScalar("select SONumber from Order_management where ID=-1"));

            // Two statements in one batch fill two tables, in the order of the statements.
            DataSet set = DBHelper.ExecuteDataSet("select ID from Order_management where ID=90030; select SONumber from Order_management where ID=90030");
            Assert.Equal(2, set.Tables.Count);
            Assert.Equal(90030, set.Tables[0].Rows[0]["ID"]);
            Assert.Equal("SO-H", set.Tables[1].Rows[0]["SONumber"]);

            // The statement goes as @stmt and its declarations as @params, followed by the @ID
            // value; exactly one row is expected.
            using (SqlDataReader reader = DBHelper.ExecuteReader("sp_executesql", new SqlParameter("@stmt", "select ID, SONumber from Order_management where ID=@ID"),
                new SqlParameter("@params", "@ID int"), new SqlParameter("@ID", 90030)))
            {
                Assert.True(reader.Read());
                Assert.Equal("SO-H", reader.GetString(1));
                Assert.False(reader.Read());
            }
            // Inserting ID 90030 a second time is expected to fail on the server and surface as
            // SqlException.
            Assert.Throws<SqlException>(() => DBHelper.ExecuteNonQuery("insert into Order_management (ID) values (90030)"));
        }
    }
}
