/*
 * The main window loads one engineer's orders and the whole product_ID table into two grids, opens
 * the add forms and the about box, and exports the orders grid to an Excel file. The constructor
 * publishes the form through the static Form field and selects the first engineer, so a query
 * always has a name. The export goes through MSExcel and its sheet wrapper, writing 1-based rows
 * and columns.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace OrderQuerytool
{
    public partial class OrderQuerytool : System.Windows.Forms.Form
    {
        /// <summary>
        /// The main window, which the other forms reach for the engineer, the table and the refresh.
        /// </summary>
        public static OrderQuerytool Form;

        public OrderQuerytool()
        {
            InitializeComponent();
            // Each new instance overwrites this field, so the other forms see the most recently
            // built window.
            OrderQuerytool.Form = this;
            EngineercomboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The eight engineers share one table; its engineer column tells their rows apart.
        /// </summary>
        public string EngineerTableName()
        {
            return "Order_management";
        }

        // 查询订单与 product ID
        public void Query_tool_Click(object sender, EventArgs e)
        {
            try
            {
                // The engineer name is passed as a parameter, but the table name is concatenated
                // into the SQL, so EngineerTableName has to return a plain identifier.
                dataGridView1.DataSource = DBHelper.ExecuteTable("select * from " + EngineerTableName() + " where engineer=@engineer",
                    new SqlParameter("@engineer", EngineercomboBox.Text));

                // The adapter's Fill opens the unopened connection and closes it again afterwards.
                string strConn = ConfigurationManager.ConnectionStrings["areaoption"].ConnectionString;
                SqlDataAdapter da = new SqlDataAdapter("select * from product_ID", Sql_Database.Database.CreateConnection(strConn));
                DataTable dt = new DataTable();
                da.Fill(dt);
                dataGridView2.DataSource = dt;
            }
            catch (Exception)
            {
                // Any failure, such as a missing connection string or a SQL error, shows the same
                // message, and a grid filled before the failure keeps its new data.
                MessageBox.Show("网络不通！", "Error");
            }
        }

        private void 增加订单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            add form = new add();
            form.Show();
        }

        private void 增加productIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Add_ProductID form = new Add_ProductID();
            form.Show();
        }

        // 导出订单到程序目录下的 <表名>.xls，工作表以工程师命名
        private void 导出ExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + EngineerTableName() + ".xls";
            string sheetName = EngineercomboBox.Text;
            MSExcel excel = new MSExcel(path);
            // A new file gets only the engineer's sheet; an existing file keeps its other sheets,
            // and an existing sheet is overwritten cell by cell, so after 10 exported rows a later
            // export of 4 leaves old rows 6 to 11 in place.
            if (!File.Exists(path))
            {
                excel.CreateExcel(sheetName);
            }
            else
            {
                excel.LoadExcel();
                if (!excel.IsWorksheetExist(sheetName))
                    excel.AddWorksheet(sheetName);
            }
            MSExcel.MSSheet sheet = new MSExcel.MSSheet(excel.GetWorksheet(sheetName));
            for (int col = 0; col < dataGridView1.Columns.Count; col++)
            {
                // Row 1 holds the headers and data starts at row 2 because sheet coordinates are
                // 1-based: grid cell [0,0] lands at row 2, column 1.
                sheet.Write(1, col + 1, dataGridView1.Columns[col].HeaderText);
                for (int row = 0; row < dataGridView1.Rows.Count; row++)
                {
                    sheet.Write(row + 2, col + 1, dataGridView1.Rows[row].Cells[col].Value);
                }
            }
            // Saves before closing and disposing, so the written cells reach the file.
            excel.Save();
            excel.Close();
            excel.Dispose();
            MessageBox.Show(path, "导出Excel");
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            查询工具.AboutBox aboutbox = new 查询工具.AboutBox();
            aboutbox.Show();
        }
    }
}
