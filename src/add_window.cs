/*
 * A WinForms dialog that adds a new order row to a SQL Server table or edits the row that matches
 * the SO number box, pulling all values from its input controls. Saving or editing goes through a
 * SqlDataAdapter with a SqlCommandBuilder, so a full or filtered select is loaded into a DataSet,
 * changed there, and written back with Update. The menu handlers chain each database action with
 * keeping a comma-separated owner list, held in an INI file, in step with the combo box. The
 * form's input is also written to and read back from an INI section as the previous order's data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using INIFILE;

namespace OrderQuerytool
{
    public partial class add : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set to the newest instance by the constructor, so other code can reach the open dialog
        /// through the type.
        /// </summary>
        public static add Form;
        public add()
        {
            // Controls must exist before the lines below write into Engineer.
            InitializeComponent();
            add.Form = this;
            // The engineer name and table name come from the main OrderQuerytool.Form type, so
            // that form's combo box must already hold a selection when this dialog is built.
            Engineer.Text = OrderQuerytool.Form.EngineercomboBox.Text;
            m_TableName = OrderQuerytool.Form.EngineerTableName();
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }
        /// <summary>
        /// Maps the engineer selected on the main form to a team digit of 1 or 2, which
        /// AddSave_Click uses as the first digit of a new row ID. An unknown name shows an error
        /// and returns 0.
        /// </summary>
        public int EngineerteamName()
        {
            int EngineerTeam = 0;
            switch (OrderQuerytool.Form.EngineercomboBox.Text)
            {
                case "工程师甲":
                    EngineerTeam = 2;
                    break;

                case "工程师乙":
                    EngineerTeam = 1;
                    break;

                case "工程师丙":
                    EngineerTeam = 2;
                    break;
                case "工程师丁":
                    EngineerTeam = 2;
                    break;
                case "工程师戊":
                    EngineerTeam = 2;
                    break;
                case "工程师己":
                    EngineerTeam = 1;
                    break;
                case "工程师庚":
                    EngineerTeam = 1;
                    break;
                case "工程师辛":
                    EngineerTeam = 1;
                    break;
                default:
                    MessageBox.Show("参数错误！", "Error");
                    break;

            }
            return EngineerTeam;
        }
        /// <summary>
        /// Replaced in the constructor by the main form's table name; this value stays only if that
        /// call returns it.
        /// </summary>
        private string m_TableName = "Order_management";
        /// <summary>
        /// Key into the connection strings section of the application configuration, not a database
        /// name passed to SQL.
        /// </summary>
        private string Databasename = "Order-management";

        // 保存数据
        private  void AddSave_Click(object sender, EventArgs e)
        {
            // The whole table is read, both so the command builder can derive an INSERT from it
            // and so the row count can seed the new ID.
            string m_selStr = "select * from " + m_TableName;

            string str = ConfigurationManager.ConnectionStrings[Databasename].ConnectionString;
            SqlConnection conOne = Sql_Database.Database.CreateConnection(str);

            conOne.Open();

            SqlDataAdapter sqlDap = new SqlDataAdapter(m_selStr, conOne);

            SqlCommandBuilder sqlComBd = new SqlCommandBuilder(sqlDap);
            DataSet ds = new DataSet();
            sqlDap.Fill(ds, m_TableName);


            // Text values are stored untrimmed here, unlike the edit path, which trims most
            // fields.
            DataRow row = ds.Tables[m_TableName].NewRow();
            row["Customercode"] = Customercodetext.Text;
            row["SONumber"] = SONumbertext.Text;
            row["CustomerOrder"] = CustomerOrdertext.Text;
            row["Owner"] = Ownertext.Text;
            row["ProductPN"] = ProductPNtext.Text;
            row["Model_Name"] = Model_Name.Text;
            row["Producttype"] = Producttypetext.Text;
            row["Orderquantity"] = Orderquantitytext.Text;
            row["orderdate"] =dateTimePicker1.Text;
            row["Deliverydate"] = Deliverydate.Text;
            row["LGE"] = LGEtext.Text;
            row["SW"] = SWtext.Text;
            row["Other"] = Othertext.Text;
            row["Orderregion"] = Orderregiontext.Text;
            row["engineer"] = Engineer.Text;
            row["Chiptype"] = Chiptype.Text;
            row["RDM"] = RDM.Text;
            if (OrderQuerytool.Form.EngineercomboBox.Text == "工程师甲")
            {
                // For this engineer the ID is a plain running number: with 37 rows loaded it
                // becomes 38.
                row["ID"] = ds.Tables[m_TableName].Rows.Count + 1;
            }   
            else
            {
                MessageBox.Show(ds.Tables[m_TableName].Rows.Count.ToString(), "提示", MessageBoxButtons.OK);
                // Other engineers get the team digit followed by a four-digit zero-padded count:
                // team 1 with 37 rows gives "1" + "0038", that is 10038.
                row["ID"] = EngineerteamName().ToString() + (ds.Tables[m_TableName].Rows.Count + 1).ToString("D4");
            }
            // A row deleted earlier can leave that ID in use, so the ID steps down to the nearest
            // free one: with IDs 1, 2 and 4 stored, the count gives 4 and the new ID becomes 3.
            while (ds.Tables[m_TableName].Select("ID = " + row["ID"]).Length > 0)
                row["ID"] = Convert.ToInt32(row["ID"]) - 1;

            // The row is only queued in the DataSet; nothing reaches the server until Update
            // issues the generated INSERT.
            ds.Tables[m_TableName].Rows.Add(row);
            try
            {
                sqlDap.Update(ds, m_TableName);
                MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK);
            }
            catch (SqlException ex)
            {
                // Any SqlException from the insert, such as a key conflict, is reported with this
                // message, and the row is not stored.
                MessageBox.Show("数据已存在！" + ex.Message, "注意");
                
            }
            conOne.Close();
            // Reruns the main form's query so its view shows the newly added row.
            OrderQuerytool.Form.Query_tool_Click(sender, e);   
        }
        // 修改数据
        private void btnSavedata_Click(object sender, EventArgs e)
        {
            string str = ConfigurationManager.ConnectionStrings[Databasename].ConnectionString;

            SqlConnection conOne = Sql_Database.Database.CreateConnection(str);
            try
            {
                conOne.Open();
            }
            catch (Exception)
            {
                MessageBox.Show("网络不通！", "Error");
                return;
            }
            
            // The SO number is the lookup key, passed as a parameter; it and the ID are never
            // changed by an edit.
            string m_selStr = "select * from " + m_TableName + " where SONumber=@SONumber";

            SqlDataAdapter sqlDap = new SqlDataAdapter(m_selStr, conOne);
            sqlDap.SelectCommand.Parameters.AddWithValue("@SONumber", SONumbertext.Text);

            SqlCommandBuilder sqlComBd = new SqlCommandBuilder(sqlDap);
            DataSet ds = new DataSet();
            try
            {
                sqlDap.Fill(ds, m_TableName);

                // Only the first row returned is edited; if no row has that SO number, Rows[0]
                // throws and the catch below reports the save as failed.
                ds.Tables[m_TableName].Rows[0]["Customercode"] = (Customercodetext.Text).Trim();
                ds.Tables[m_TableName].Rows[0]["CustomerOrder"] = (CustomerOrdertext.Text).Trim();
                ds.Tables[m_TableName].Rows[0]["Owner"] = Ownertext.Text;
                ds.Tables[m_TableName].Rows[0]["ProductPN"] = (ProductPNtext.Text).Trim();
                ds.Tables[m_TableName].Rows[0]["Producttype"] = (Producttypetext.Text).Trim();
                ds.Tables[m_TableName].Rows[0]["Orderquantity"] = (Orderquantitytext.Text).Trim();
                ds.Tables[m_TableName].Rows[0]["orderdate"] = (dateTimePicker1.Text).Trim();
                ds.Tables[m_TableName].Rows[0]["Deliverydate"] = (Deliverydate.Text).Trim();
                ds.Tables[m_TableName].Rows[0]["Model_Name"] = (Model_Name.Text).Trim();
                ds.Tables[m_TableName].Rows[0]["Orderregion"] = (Orderregiontext.Text).Trim();
                ds.Tables[m_TableName].Rows[0]["engineer"] = (Engineer.Text).Trim();
                // Chiptype is assigned twice in this block; the assignment from the Chiptype box
                // further down is the one sent to the server.
                ds.Tables[m_TableName].Rows[0]["Chiptype"] = (Orderregiontext.Text).Trim();
                ds.Tables[m_TableName].Rows[0]["LGE"] = (LGEtext.Text).Trim();
                ds.Tables[m_TableName].Rows[0]["SW"] = (SWtext.Text).Trim();
                ds.Tables[m_TableName].Rows[0]["Other"] = (Othertext.Text).Trim();
                ds.Tables[m_TableName].Rows[0]["Chiptype"] = (Chiptype.Text).Trim();
                ds.Tables[m_TableName].Rows[0]["RDM"] = (RDM.Text).Trim();

                // The builder's UPDATE command writes only the rows changed above.
                sqlDap.Update(ds, m_TableName);
                conOne.Close();
                MessageBox.Show("修改成功！");
            }
            catch (Exception ex)
            {
                conOne.Close();
                MessageBox.Show(ex.Message, "保存失败！");
            }

           
        }

        private void load_Olddata_Click(object sender, EventArgs e)
        {
            // The file sits next to the executable, not in the working directory.
            string strAppFile = AppDomain.CurrentDomain.BaseDirectory;  // 取执行文件地址
            _file = new IniFile(strAppFile + "datafile.ini");
            string s = "Orderinfo";
            // Each missing key yields an empty string. The order date and RDM are neither read
            // here nor written on close, so those controls keep their current values.
            Customercodetext.Text = _file.ReadString(s, "Customercode", "");
            SONumbertext.Text = _file.ReadString(s, "SONumber", "");
            CustomerOrdertext.Text = _file.ReadString(s, "CustomerOrder", "");
            Ownertext.Text = _file.ReadString(s, "Owner", "");
            ProductPNtext.Text = _file.ReadString(s, "ProductPN", "");
            Producttypetext.Text = _file.ReadString(s, "Producttype", "");
            Model_Name.Text = _file.ReadString(s, "Model_Name", "");
            Orderquantitytext.Text = _file.ReadString(s, "Orderquantity", "");
            Deliverydate.Text = _file.ReadString(s, "Deliverydate", "");
            Orderregiontext.Text = _file.ReadString(s, "Orderregion", "");
            Engineer.Text = _file.ReadString(s, "engineer", "");
            LGEtext.Text = _file.ReadString(s, "LGE", "");
            SWtext.Text = _file.ReadString(s, "SW", "");
            Othertext.Text = _file.ReadString(s, "Other", "");
            Model_Name.Text= _file.ReadString(s, "Model_Name", "");
            Chiptype.Text =_file.ReadString(s, "Chiptype", "");
        }
        /// <summary>
        /// Shared by all instances and replaced each time data is loaded or saved.
        /// </summary>
        private static IniFile _file;
        /// <summary>
        /// Runs on FormClosed and keeps the last entered order in the "Orderinfo" section, which
        /// load_Olddata_Click reads back.
        /// </summary>
        private void SaveOlddataProfile(object sender, FormClosedEventArgs e)
        {
            // 保存所有修改的数据到上一次的状态
            if (this.Customercodetext.Text == string.Empty)
                return;
            string strAppFile = AppDomain.CurrentDomain.BaseDirectory;  // 取执行文件地址
            _file = new IniFile(strAppFile + "datafile.ini");
            string s = "Orderinfo";
            _file.WriteString(s, "Customercode", Customercodetext.Text);
            _file.WriteString(s, "SONumber", SONumbertext.Text);
            _file.WriteString(s, "CustomerOrder", CustomerOrdertext.Text);
            _file.WriteString(s, "Owner", Ownertext.Text);
            _file.WriteString(s, "ProductPN", ProductPNtext.Text);
            _file.WriteString(s, "Producttype", Producttypetext.Text);
            _file.WriteString(s, "Model_Name",Model_Name.Text);
            _file.WriteString(s, "Orderquantity", Orderquantitytext.Text);
            _file.WriteString(s, "Deliverydate", Deliverydate.Text);
            _file.WriteString(s, "Orderregion", Orderregiontext.Text);
            _file.WriteString(s, "engineer", Engineer.Text);
            _file.WriteString(s, "LGE", LGEtext.Text);
            _file.WriteString(s, "SW", SWtext.Text);
            _file.WriteString(s, "Other", Othertext.Text);
            _file.WriteString(s, "Chiptype", Chiptype.Text);
        }

        private void add_Load(object sender, EventArgs e)
        {
            Load_strName(sender,e);
        }
        private void Load_strName(object sender, EventArgs e)
        {
            // The owner list is one comma-separated INI value. Empty entries are kept by the
            // split, so "A,,B" adds a blank item to the combo box, and names already in the box
            // are added a second time.
            string list = INIFILE_Profile.LoadProfile("datafile.ini", "Option", "Owner");
            string[] Str_List;
            Str_List = list.Split(new[]{","}, StringSplitOptions.None); 
            for (int i = 0; i < Str_List.Length; i++)
            { 
                Ownertext.Items.Add(Str_List[i]);
            }
        }
        /// <summary>
        /// Removes from the combo box every name in the list as it is stored right now, so callers
        /// must call this before they change the stored list.
        /// </summary>
        private void Remove_strName(object sender, EventArgs e)
        {
            string list = INIFILE_Profile.LoadProfile("datafile.ini", "Option", "Owner");
            string[] Str_List;
            Str_List = list.Split(new[] { "," }, StringSplitOptions.None);
            for (int i = 0; i < Str_List.Length; i++)
            {
                Ownertext.Items.Remove(Str_List[i]);
            }
        }
        /// <summary>
        /// Stores the typed owner name in the INI list when it is not already there. A match sets
        /// the flag and stops the loop, and any miss clears it, so the flag is false only when no
        /// entry matches.
        /// </summary>
        private void Add_strName_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Ownertext.Text))
                return;
            string list = INIFILE_Profile.LoadProfile("datafile.ini", "Option", "Owner");
            string[] Str_List;
            Str_List = list.Split(new[] { "," }, StringSplitOptions.None);
            bool isadd = true;
            for (int i = 0; i < Str_List.Length; i++)
            {
                if (Ownertext.Text == Str_List[i])
                {
                    isadd = true;
                    break;
                }
                else
                {
                    isadd = false;
                }
            }
            if (!isadd)
            {
                // With a stored list of "A,B" and "C" typed, this gives "A,B,C". The Replace
                // collapses one level of doubled commas, for example the one left when the stored
                // list ended with a comma.
                list = list + "," + Ownertext.Text;
                list = list.Replace(",,", ",");
                INIFILE_Profile.SaveProfile("datafile.ini", "Option", "Owner", list);
                MessageBox.Show(Ownertext.Text, "增加名字");
                // The list is saved before this runs, so it removes items by the new list; the new
                // name is not in the box yet, and removing it does nothing.
                Remove_strName(sender, e);
                Load_strName(sender, e);
                isadd = true;
            }
        }
        private void Remove_Name_Click(object sender, EventArgs e)
        {
            string list = INIFILE_Profile.LoadProfile("datafile.ini", "Option", "Owner");
            string[] Str_List;
            Str_List = list.Split(new[] { "," }, StringSplitOptions.None);
            // Only stored names equal to the typed one are dropped, so a longer name that holds it
            // stays whole, and an empty box removes just the blank entries.
            list = string.Join(",", Str_List.Where(name => name != Ownertext.Text));
            list = list.Replace(",,", ",");
            MessageBox.Show(list, "name");
            MessageBox.Show(Ownertext.Text, "删除名字");
            // This must run before SaveProfile: it removes items by the old list, which still
            // holds the deleted name. Saving first would leave that name in the combo box.
            Remove_strName(sender, e);
            INIFILE_Profile.SaveProfile("datafile.ini", "Option", "Owner", list);
            Load_strName(sender, e);
        }

        /// <summary>
        /// Inserts the order first, then records the owner name, even when the insert failed.
        /// </summary>
        private void 保存ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AddSave_Click(sender, e);
            Add_strName_Click(sender,e);
        }

        /// <summary>
        /// Edits the row found by SO number, then records the owner name as the save path does.
        /// </summary>
        private void 修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnSavedata_Click(sender, e);
            Add_strName_Click(sender, e);
        }

        private void 加载前数据ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            load_Olddata_Click(sender,e);
        }

        private void 关于ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            查询工具.AboutBox aboutbox = new 查询工具.AboutBox();
            aboutbox.Show();
        }
    }
}
