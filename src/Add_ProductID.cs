/*
 * A Windows Forms dialog that edits rows of the product_ID table, reached through the "areaoption"
 * connection string. A product code split on underscores fills in type, maker, brand, country and
 * year. A SqlDataAdapter with a SqlCommandBuilder writes those values to the row with the same
 * code, or inserts a new row with a computed Number. The box values are loaded from datafile.ini
 * when the form loads and written back when it closes. An analysis pass walks Numbers from 1 to
 * the row count, loads each row into the boxes, and re-derives and saves any row with empty
 * fields, logging each change to log.txt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Sql_Database;
using 查询工具;
using INIFILE;
using System.IO;


namespace OrderQuerytool
{
    public class Add_ProductID : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by the constructor to the most recently created instance, so other code can reach
        /// the open dialog through it.
        /// </summary>
        public static Add_ProductID Form;
        /// <summary>
        /// Used only by TableName_Click; the other methods open their own local connections.
        /// </summary>
        private SqlConnection con;
        private SqlDataReader dtReader;
        private static IniFile _file;
        public TextBox Number;
        private Label label11;
        private TextBox TV_Manufacturer;
        private Label label5;
        private TextBox TV_Brand;
        private Label label4;
        private Label label3;
        private TextBox Country;
        private Label label2;
        private TextBox product_ID;
        private Label label1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 保存ToolStripMenuItem1;
        private ToolStripMenuItem 导入_ToolStripMenuItem;
        private ToolStripMenuItem 加载前数据ToolStripMenuItem1;
        private TextBox year;
        private Label label6;
        private ToolStripMenuItem 关于ToolStripMenuItem2;
        private ToolStripMenuItem 分析toolStripMenuItem1;
        private TextBox product_type;

        /// <summary>
        /// These two names feed every query: the table is selected by m_TableName, and the
        /// connection string is looked up by Databasename in the application configuration.
        /// </summary>
        private string m_TableName = "product_ID";
        private string Databasename = "areaoption";

        private IContainer components = null;


        public Add_ProductID()
        {
            InitializeComponent();
            MaximizeBox = false;//禁用最大化
            FormBorderStyle = FormBorderStyle.FixedSingle;//修改框体
            Form = this;
            
        }

        /// <summary>
        /// Loads the whole table into a DataSet so the next Number can be worked out from the rows
        /// already there. It appends one row built from the text boxes, and the command builder
        /// generates the INSERT when Update runs. Number.Text is set before Update so the box
        /// already shows the new value.
        /// </summary>
        private void AddSave_Click(object sender, EventArgs e)
        {

            string strSql = @"select * from " + m_TableName;
            string strConn = ConfigurationManager.ConnectionStrings[Databasename].ConnectionString;

            SqlConnection con = Sql_Database.Database.CreateConnection(strConn);
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter(strSql, con);
            SqlCommandBuilder dacmbr = new SqlCommandBuilder(da);
            DataSet ds = new DataSet();
            da.Fill(ds, m_TableName);

            DataRow row = ds.Tables[m_TableName].NewRow();
           


            row["product_ID"] = product_ID.Text;
            row["product_type"] = product_type.Text;
            row["TV_Brand"] = TV_Brand.Text;
            row["TV_Manufacturer"] = TV_Manufacturer.Text;
            row["Country"] = Country.Text;
            row["Year"] = year.Text;




            // The new Number is the current row count plus one. For example, with 10 rows it
            // becomes 11. The analysis loop relies on Numbers running 1 to Count, so when a row
            // deleted earlier left that Number in use, it steps down to the gap.
            int DBRow = ds.Tables[m_TableName].Rows.Count + 1;
            // For example, with 10 rows whose Numbers are 1 to 9 and 11, the first try is 11,
            // which is taken, so it steps down to 10, which is free.
            while (ds.Tables[m_TableName].Select("Number = " + DBRow).Length > 0)
                DBRow--;
            row["Number"] = DBRow;

            ds.Tables[m_TableName].Rows.Add(row);
            try
            {
                Number.Text = DBRow.ToString();
                da.Update(ds, m_TableName);


                System.Windows.Forms.MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK);
            }

            catch (SqlException)
            {
                
                    // When the insert is rejected, Number steps back by one from the value tried.
                    // For example, it goes back from 11 to 10.
                    DBRow--;
                    Number.Text = DBRow.ToString();
                    System.Windows.Forms.MessageBox.Show("增加失败，数据已存在！", "注意");
            }
            
        // The connection is closed before the main form's query runs again, on both the success
        // and the failure path.
        con.Close();
            OrderQuerytool.Form.Query_tool_Click(sender, e); // 刷新product ID 
        }


        /// <summary>
        /// Updates the row whose product_ID equals the text box, matching by a parameter rather
        /// than by joining text into the query. Message_Box decides whether results and failures
        /// are shown. product_ID_Click passes false so the analysis loop runs without dialogs,
        /// while the menu item passes true.
        /// </summary>
        private void btnSavedata_Click(bool Message_Box,object sender, EventArgs e)
        {
            string strConn = ConfigurationManager.ConnectionStrings[Databasename].ConnectionString;

            SqlConnection sqlcon = Sql_Database.Database.CreateConnection(strConn);

            try
            {
                sqlcon.Open();
            }
            catch (Exception)
            {
                if (Message_Box) System.Windows.Forms.MessageBox.Show("网络不通！", "Error");
                return;
            }

            string strTestSql = @"select * from " + m_TableName + " where product_ID=@product_ID";
            SqlDataAdapter da = new SqlDataAdapter(strTestSql, sqlcon);
            da.SelectCommand.Parameters.AddWithValue("@product_ID", product_ID.Text);
            SqlCommandBuilder dacmbr = new SqlCommandBuilder(da);
            DataSet ds = new DataSet();
            try
            {
                da.Fill(ds, m_TableName);
                // Only the first matching row is changed, and its Number is shown, not rewritten.
                // An empty result makes Rows[0] throw, and the catch reports this only when
                // Message_Box is true.
                Number.Text = ds.Tables[m_TableName].Rows[0]["Number"].ToString();
                ds.Tables[m_TableName].Rows[0]["Country"]   = Country.Text.Trim();
                ds.Tables[m_TableName].Rows[0]["product_type"]  = product_type.Text;
                ds.Tables[m_TableName].Rows[0]["TV_Brand"]  = TV_Brand.Text.Trim();
                ds.Tables[m_TableName].Rows[0]["TV_Manufacturer"]   = TV_Manufacturer.Text.Trim();
                ds.Tables[m_TableName].Rows[0]["Year"] = year.Text.Trim();


                // SqlCommandBuilder builds the UPDATE from the select statement, so the returned
                // data must include a key column for the generated command to work.
                da.Update(ds, m_TableName); //更新并保存数据

                sqlcon.Close();
                // The pause and the message pumping let the form repaint between rows when this
                // runs inside the analysis loop.
                System.Threading.Thread.Sleep(100);
                System.Windows.Forms.Application.DoEvents();
                if (Message_Box) System.Windows.Forms.MessageBox.Show( "修改成功！");
            }
            catch (Exception ae)
            {
                sqlcon.Close();
                if(Message_Box) System.Windows.Forms.MessageBox.Show(ae.Message, "保存失败！");
            }
        }

        /// <summary>
        /// Fills every box from the product_ID_info section of datafile.ini in the application
        /// folder, using empty text as the default. product_ID is read before the derived boxes, so
        /// its TextChanged clear runs first and the values read after it are kept.
        /// </summary>
        private void load_Olddata_Click(object sender, EventArgs e)
        {
            string strPath = AppDomain.CurrentDomain.BaseDirectory; //  保存至已知目录
            _file = new IniFile(strPath + "datafile.ini");
            string section = "product_ID_info";

            Number.Text = _file.ReadString(section, "Number", "");
            product_ID.Text = _file.ReadString(section, "product_ID", "");
            Country.Text = _file.ReadString(section, "Country", "");
            product_type.Text = _file.ReadString(section, "product_type", "");
            TV_Brand.Text = _file.ReadString(section, "TV_Brand", "");
            TV_Manufacturer.Text = _file.ReadString(section, "TV_Manufacturer", "");
            year.Text = _file.ReadString(section, "Year", "");
        }

        /// <summary>
        /// Runs on FormClosed. When the form closes with Number empty, nothing is written and the
        /// earlier INI contents stay as they were.
        /// </summary>
        private void SaveOlddataProfile(object sender, FormClosedEventArgs e)
        {
            if (Number.Text == string.Empty)
                return;
            string strPath = AppDomain.CurrentDomain.BaseDirectory; //  保存至已知目录
            _file = new IniFile(strPath + "datafile.ini");
            string section = "product_ID_info";
            
            _file.WriteString(section, "Number", Number.Text);
            _file.WriteString(section, "product_ID", product_ID.Text);
            _file.WriteString(section, "Country", Country.Text);
            _file.WriteString(section, "product_type", product_type.Text);
            _file.WriteString(section, "TV_Brand", TV_Brand.Text);
            _file.WriteString(section, "TV_Manufacturer", TV_Manufacturer.Text);
            _file.WriteString(section, "Year", year.Text);
        }

        private void add_Load(object sender, EventArgs e)
        {
            load_Olddata_Click(sender, e);
        }

        /// <summary>
        /// Saving first derives the fields from the code and silently updates any existing row with
        /// that product_ID, then inserts a new row from the same boxes. If the code has fewer than
        /// six parts, the values typed in are inserted unchanged.
        /// </summary>
        private void 保存ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            product_ID_Click(sender, e);// 测试product_ID
            AddSave_Click(sender, e);
        }

        private void 导入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnSavedata_Click(true, sender, e);
            
        }

        private void 加载前数据ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            load_Olddata_Click(sender, e);
        }

        private void TV_Brand_TextChanged(object sender, EventArgs e)
        {
            Product_type_Changed(sender, e);
        }

        private void TV_Manufacturer_TextChanged(object sender, EventArgs e)
        {
            Product_type_Changed(sender, e);
        }

        private void Country_TextChanged(object sender, EventArgs e)
        {
            Product_type_Changed(sender, e);
        }

        private void year_TextChanged(object sender, EventArgs e)
        {
            Product_type_Changed(sender, e);
        }

        private void Product_type_Changed(object sender, EventArgs e)
        {
            
        }

        private void 关于ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
             AboutBox form = new AboutBox();
            form.Show();
        }
        
        
        // 这里的函数是为了分析product_ID里面的信息是否完整，请勿改动
        private int TableName_Rows_Count_Click(object sender, EventArgs e)
        {
            // Counts rows by filling the whole table. The result is a row count, not the highest
            // Number, and the analysis loop uses it as its upper bound.
            string strSql = @"select * from " + m_TableName;
            string strConn = ConfigurationManager.ConnectionStrings[Databasename].ConnectionString;

            SqlConnection con = Sql_Database.Database.CreateConnection(strConn);
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter(strSql, con);
            SqlCommandBuilder dacmbr = new SqlCommandBuilder(da);
            DataSet ds = new DataSet();
            da.Fill(ds, m_TableName);
            con.Close();
            return ds.Tables[m_TableName].Rows.Count;
        }

        /// <summary>
        /// Loads the row with the given Number into the boxes and returns true when type, brand,
        /// maker or year is empty. When no row has that Number, the read loop never runs and the
        /// boxes stay as Clean_Click left them, so the result is true and a missing Number is
        /// reported like an incomplete row.
        /// </summary>
        private bool TableName_Click(int Number)
        {
            con = Sql_Database.Database.CreateConnection(ConfigurationManager.ConnectionStrings[Databasename].ConnectionString);


            if (string.IsNullOrEmpty(con.ToString()))
            {
                System.Windows.Forms.MessageBox.Show("网络不通222！", "Error");
                return false;
            }

            try
            {
                con.Open();
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("网络不通！", "Error");
                return false;
            }
            {
                SqlDataAdapter sda = new SqlDataAdapter("select * from " + m_TableName + " where Number=" + Number, con);
                dtReader = sda.SelectCommand.ExecuteReader();
                while (dtReader.Read())
                {
                    this.Number.Text = dtReader["Number"].ToString();
                    // product_ID must be assigned before the other boxes. Its TextChanged handler
                    // clears type, brand, maker, country and year, and would wipe any values set
                    // before it.
                    product_ID.Text = dtReader["product_ID"].ToString();
                    product_type.Text = dtReader["product_type"].ToString();
                    TV_Brand.Text = dtReader["TV_Brand"].ToString();
                    TV_Manufacturer.Text = dtReader["TV_Manufacturer"].ToString();
                    Country.Text = dtReader["Country"].ToString();
                    year.Text = dtReader["Year"].ToString();
                }
                dtReader.Close();
                con.Close();

                // Country is not tested, so a row whose only empty field is country is not
                // flagged.
                if (string.IsNullOrEmpty(product_type.Text) || string.IsNullOrEmpty(TV_Brand.Text) || 
                    string.IsNullOrEmpty(TV_Manufacturer.Text) || string.IsNullOrEmpty(year.Text)
                    || string.IsNullOrEmpty(TV_Manufacturer.Text)
                    )
                {// 数据出错
                    return true;
                }
                else
                {
                    return false;
                }
            }

        }

        //保存日志；
        private void WriteIntoTxt(string content)
        {
            // Appends one line to log.txt in the startup folder, creating the file first when it
            // does not exist.
            string path = Application.StartupPath + "\\log.txt";
            bool isExists = File.Exists(path);
            if (!isExists)
            {
                File.Create(path).Close();
            }
            FileStream fs = new FileStream(path, FileMode.Append);
            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(content);
            sw.Flush();
            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// Setting product_ID to null raises its TextChanged only when the box held text. The
        /// explicit call also clears the derived boxes when product_ID was already empty and no
        /// event fires.
        /// </summary>
        private void Clean_Click(object sender, EventArgs e)
        {
            Number.Text = null;
            product_ID.Text = null;


            product_ID_Clean_Click(sender, e);
        }
        // 按product ID 里面的信息做修改
        private void product_ID_Click(object sender, EventArgs e)
        {
            string strProductID = product_ID.Text;
            string[] sArray = strProductID.Split('_');
            // The code is split on '_' and needs at least six parts; a shorter or empty code is
            // left underived. For "A_B_C_D_E_11", the maker is B, the brand is C, the country is
            // D, the year is E, and the type is "WEE 2.0 FHD/HD". Any sixth part not listed below
            // gives "xx".
            if (sArray.Length < 6)
                return;
            switch (sArray[5])
            {
                case "00":
                    product_type.Text = "WEE 1.0 UHD";
                    break;
                case "01":
                    product_type.Text = "WEE 1.0 FHD/HD";
                    break;
                case "10":
                    product_type.Text = "WEE 2.0 UHD";
                    break;
                case "11":
                    product_type.Text = "WEE 2.0 FHD/HD";
                    break;
                case "12":
                    product_type.Text = "WEE 2.0 OLED";
                    break;
                default:
                    product_type.Text = "xx";
                    break;
            }

            TV_Brand.Text = sArray[2];
            TV_Manufacturer.Text = sArray[1];

            Country.Text = sArray[3];
            year.Text = sArray[4];
            
            // The derived values are then written, without dialogs, to the database row with the
            // same product_ID. One log line is appended whatever the outcome of the update.
            btnSavedata_Click(false,sender, e); // 修改输入框所显示的 product_ID信息
            WriteIntoTxt(DateTime.Now.ToString() + "---" + product_ID.Text + "  修改 !!!"); // 记录修改的内容于log.txt 内
        }

        private void 分析toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int Count = TableName_Rows_Count_Click(sender, e);
            int err_item = 0;
            string error = null;

            // Numbers are assumed to run from 1 to the row count. Each incomplete or missing row is
            // listed, and each incomplete row with a six-part product_ID is re-derived and saved.
            for (int i = 1; i <= Count; i++)
            {
                Clean_Click(sender, e);

                if (TableName_Click(i))
                {
                    product_ID_Click(sender, e);// 测试product_ID
                    error = error + i.ToString()+",";
                    err_item++;
                }
                // Pausing and pumping messages on each pass lets the boxes show each row as it is
                // checked.
                System.Threading.Thread.Sleep(100);
                System.Windows.Forms.Application.DoEvents();
            }
            if (err_item > 0)
            {
                // The message lists the flagged Numbers, for example "3,7," for two rows, and the
                // title carries the count.
                System.Windows.Forms.MessageBox.Show(error, "注意以下数据欠缺,数量：" + err_item.ToString());
            }
        }

        private void product_ID_Clean_Click(object sender, EventArgs e)
        {
            product_type.Text = null;
            TV_Brand.Text = null;
            TV_Manufacturer.Text = null;
            Country.Text = null;
            year.Text = null;
        }

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. Number is read-only, so only code changes it. product_ID's
        /// TextChanged is bound to product_ID_Clean_Click, Load to add_Load and FormClosed to
        /// SaveOlddataProfile, which ties the INI profile to the form's lifetime.
        /// </summary>
        private void InitializeComponent()
        {
            this.Number = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TV_Manufacturer = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TV_Brand = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Country = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.product_ID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.保存ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.导入_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.加载前数据ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.分析toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.year = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.product_type = new System.Windows.Forms.TextBox();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Number
            // 
            this.Number.Location = new System.Drawing.Point(107, 42);
            this.Number.Name = "Number";
            this.Number.ReadOnly = true;
            this.Number.Size = new System.Drawing.Size(104, 21);
            this.Number.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(24, 45);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 64;
            this.label11.Text = "Number：";
            // 
            // TV_Manufacturer
            // 
            this.TV_Manufacturer.Location = new System.Drawing.Point(281, 95);
            this.TV_Manufacturer.Name = "TV_Manufacturer";
            this.TV_Manufacturer.Size = new System.Drawing.Size(89, 21);
            this.TV_Manufacturer.TabIndex = 6;
            this.TV_Manufacturer.TextChanged += new System.EventHandler(this.TV_Manufacturer_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(245, 99);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 52;
            this.label5.Text = "产商：";
            // 
            // TV_Brand
            // 
            this.TV_Brand.Location = new System.Drawing.Point(107, 96);
            this.TV_Brand.Name = "TV_Brand";
            this.TV_Brand.Size = new System.Drawing.Size(104, 21);
            this.TV_Brand.TabIndex = 5;
            this.TV_Brand.TextChanged += new System.EventHandler(this.TV_Brand_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(45, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 50;
            this.label4.Text = "品牌：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(224, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 48;
            this.label3.Text = "系统版本";
            // 
            // Country
            // 
            this.Country.Location = new System.Drawing.Point(107, 125);
            this.Country.Name = "Country";
            this.Country.Size = new System.Drawing.Size(104, 21);
            this.Country.TabIndex = 3;
            this.Country.TextChanged += new System.EventHandler(this.Country_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(48, 129);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 46;
            this.label2.Text = "国家：";
            // 
            // product_ID
            // 
            this.product_ID.Location = new System.Drawing.Point(107, 69);
            this.product_ID.Name = "product_ID";
            this.product_ID.Size = new System.Drawing.Size(345, 21);
            this.product_ID.TabIndex = 2;
            this.product_ID.TextChanged += new System.EventHandler(this.product_ID_Clean_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 44;
            this.label1.Text = "product_ID：";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.保存ToolStripMenuItem1,
            this.导入_ToolStripMenuItem,
            this.加载前数据ToolStripMenuItem1,
            this.分析toolStripMenuItem1,
            this.关于ToolStripMenuItem2});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(463, 25);
            this.menuStrip1.TabIndex = 135;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 保存ToolStripMenuItem1
            // 
            this.保存ToolStripMenuItem1.Name = "保存ToolStripMenuItem1";
            this.保存ToolStripMenuItem1.Size = new System.Drawing.Size(44, 21);
            this.保存ToolStripMenuItem1.Text = "保存";
            this.保存ToolStripMenuItem1.Click += new System.EventHandler(this.保存ToolStripMenuItem1_Click);
            // 
            // 导入_ToolStripMenuItem
            // 
            this.导入_ToolStripMenuItem.Name = "导入_ToolStripMenuItem";
            this.导入_ToolStripMenuItem.Size = new System.Drawing.Size(80, 21);
            this.导入_ToolStripMenuItem.Text = "修改并保存";
            this.导入_ToolStripMenuItem.Click += new System.EventHandler(this.导入ToolStripMenuItem_Click);
            // 
            // 加载前数据ToolStripMenuItem1
            // 
            this.加载前数据ToolStripMenuItem1.Name = "加载前数据ToolStripMenuItem1";
            this.加载前数据ToolStripMenuItem1.Size = new System.Drawing.Size(80, 21);
            this.加载前数据ToolStripMenuItem1.Text = "加载前数据";
            this.加载前数据ToolStripMenuItem1.Click += new System.EventHandler(this.加载前数据ToolStripMenuItem1_Click);
            // 
            // 分析toolStripMenuItem1
            // 
            this.分析toolStripMenuItem1.Name = "分析toolStripMenuItem1";
            this.分析toolStripMenuItem1.Size = new System.Drawing.Size(73, 21);
            this.分析toolStripMenuItem1.Text = "分析/检查";
            this.分析toolStripMenuItem1.Click += new System.EventHandler(this.分析toolStripMenuItem1_Click);
            // 
            // 关于ToolStripMenuItem2
            // 
            this.关于ToolStripMenuItem2.Name = "关于ToolStripMenuItem2";
            this.关于ToolStripMenuItem2.Size = new System.Drawing.Size(44, 21);
            this.关于ToolStripMenuItem2.Text = "关于";
            this.关于ToolStripMenuItem2.Click += new System.EventHandler(this.关于ToolStripMenuItem2_Click);
            // 
            // year
            // 
            this.year.Location = new System.Drawing.Point(283, 124);
            this.year.Name = "year";
            this.year.Size = new System.Drawing.Size(87, 21);
            this.year.TabIndex = 136;
            this.year.Text = "2022";
            this.year.TextChanged += new System.EventHandler(this.year_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(245, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 137;
            this.label6.Text = "年份：";
            // 
            // product_type
            // 
            this.product_type.Location = new System.Drawing.Point(281, 42);
            this.product_type.Name = "product_type";
            this.product_type.Size = new System.Drawing.Size(89, 21);
            this.product_type.TabIndex = 138;
            // 
            // Add_ProductID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 166);
            this.Controls.Add(this.product_type);
            this.Controls.Add(this.year);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.Number);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.TV_Manufacturer);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TV_Brand);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Country);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.product_ID);
            this.Controls.Add(this.label1);
            this.Name = "Add_ProductID";
            this.Text = "增加 product ID信息";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SaveOlddataProfile);
            this.Load += new System.EventHandler(this.add_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
   
}
