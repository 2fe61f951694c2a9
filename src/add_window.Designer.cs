namespace OrderQuerytool
{
    partial class add
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label12 = new System.Windows.Forms.Label();
            this.Customercodetext = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.Orderquantitytext = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Producttypetext = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ProductPNtext = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CustomerOrdertext = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SONumbertext = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Deliverydate = new System.Windows.Forms.DateTimePicker();
            this.Ownertext = new System.Windows.Forms.ComboBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.Orderregiontext = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.Model_Name = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.Engineer = new System.Windows.Forms.TextBox();
            this.保存ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.修改ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.加载前数据ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.Chiptype = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.Remove_Name = new System.Windows.Forms.Button();
            this.RDM = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.Othertext = new System.Windows.Forms.RichTextBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SWtext = new System.Windows.Forms.RichTextBox();
            this.LGEtext = new System.Windows.Forms.RichTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(24, 225);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 66;
            this.label12.Text = "备注：";
            // 
            // Customercodetext
            // 
            this.Customercodetext.Location = new System.Drawing.Point(104, 38);
            this.Customercodetext.Name = "Customercodetext";
            this.Customercodetext.Size = new System.Drawing.Size(113, 21);
            this.Customercodetext.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(24, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 64;
            this.label11.Text = "客户代号：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(245, 147);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 62;
            this.label10.Text = "交货日期：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(22, 149);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 56;
            this.label7.Text = "下单日期：";
            // 
            // Orderquantitytext
            // 
            this.Orderquantitytext.Location = new System.Drawing.Point(104, 90);
            this.Orderquantitytext.Name = "Orderquantitytext";
            this.Orderquantitytext.Size = new System.Drawing.Size(113, 21);
            this.Orderquantitytext.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 94);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 54;
            this.label6.Text = "销售数量：";
            // 
            // Producttypetext
            // 
            this.Producttypetext.Location = new System.Drawing.Point(573, 64);
            this.Producttypetext.Name = "Producttypetext";
            this.Producttypetext.Size = new System.Drawing.Size(120, 21);
            this.Producttypetext.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(478, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 52;
            this.label5.Text = "物料名称：";
            // 
            // ProductPNtext
            // 
            this.ProductPNtext.Location = new System.Drawing.Point(335, 63);
            this.ProductPNtext.Name = "ProductPNtext";
            this.ProductPNtext.Size = new System.Drawing.Size(113, 21);
            this.ProductPNtext.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(241, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 50;
            this.label4.Text = "物料编码：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 48;
            this.label3.Text = "业务名字：";
            // 
            // CustomerOrdertext
            // 
            this.CustomerOrdertext.Location = new System.Drawing.Point(573, 39);
            this.CustomerOrdertext.Name = "CustomerOrdertext";
            this.CustomerOrdertext.Size = new System.Drawing.Size(120, 21);
            this.CustomerOrdertext.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(478, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 46;
            this.label2.Text = "客户订单号：";
            // 
            // SONumbertext
            // 
            this.SONumbertext.Location = new System.Drawing.Point(335, 38);
            this.SONumbertext.Name = "SONumbertext";
            this.SONumbertext.Size = new System.Drawing.Size(113, 21);
            this.SONumbertext.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(241, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 44;
            this.label1.Text = "单据编号（SO）：";
            // 
            // Deliverydate
            // 
            this.Deliverydate.Location = new System.Drawing.Point(334, 142);
            this.Deliverydate.Name = "Deliverydate";
            this.Deliverydate.Size = new System.Drawing.Size(130, 21);
            this.Deliverydate.TabIndex = 67;
            // 
            // Ownertext
            // 
            this.Ownertext.FormattingEnabled = true;
            this.Ownertext.Location = new System.Drawing.Point(104, 63);
            this.Ownertext.Name = "Ownertext";
            this.Ownertext.Size = new System.Drawing.Size(91, 20);
            this.Ownertext.TabIndex = 68;
            this.Ownertext.Text = "请选择";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(104, 142);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(125, 21);
            this.dateTimePicker1.TabIndex = 69;
            // 
            // Orderregiontext
            // 
            this.Orderregiontext.Location = new System.Drawing.Point(335, 116);
            this.Orderregiontext.Name = "Orderregiontext";
            this.Orderregiontext.Size = new System.Drawing.Size(113, 21);
            this.Orderregiontext.TabIndex = 71;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(241, 119);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 12);
            this.label13.TabIndex = 72;
            this.label13.Text = "地区/国家:：";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(478, 119);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 74;
            this.label14.Text = "工程师：";
            // 
            // Model_Name
            // 
            this.Model_Name.Location = new System.Drawing.Point(104, 116);
            this.Model_Name.Name = "Model_Name";
            this.Model_Name.Size = new System.Drawing.Size(113, 21);
            this.Model_Name.TabIndex = 77;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(24, 120);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 78;
            this.label15.Text = "机型名：";
            // 
            // Engineer
            // 
            this.Engineer.Location = new System.Drawing.Point(573, 116);
            this.Engineer.Name = "Engineer";
            this.Engineer.ReadOnly = true;
            this.Engineer.Size = new System.Drawing.Size(120, 21);
            this.Engineer.TabIndex = 79;
            // 
            // 保存ToolStripMenuItem1
            // 
            this.保存ToolStripMenuItem1.Name = "保存ToolStripMenuItem1";
            this.保存ToolStripMenuItem1.Size = new System.Drawing.Size(44, 21);
            this.保存ToolStripMenuItem1.Text = "保存";
            this.保存ToolStripMenuItem1.Click += new System.EventHandler(this.保存ToolStripMenuItem1_Click);
            // 
            // 修改ToolStripMenuItem
            // 
            this.修改ToolStripMenuItem.Name = "修改ToolStripMenuItem";
            this.修改ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.修改ToolStripMenuItem.Text = "修改";
            this.修改ToolStripMenuItem.Click += new System.EventHandler(this.修改ToolStripMenuItem_Click);
            // 
            // 加载前数据ToolStripMenuItem1
            // 
            this.加载前数据ToolStripMenuItem1.Name = "加载前数据ToolStripMenuItem1";
            this.加载前数据ToolStripMenuItem1.Size = new System.Drawing.Size(80, 21);
            this.加载前数据ToolStripMenuItem1.Text = "加载前数据";
            this.加载前数据ToolStripMenuItem1.Click += new System.EventHandler(this.加载前数据ToolStripMenuItem1_Click);
            // 
            // 关于ToolStripMenuItem2
            // 
            this.关于ToolStripMenuItem2.Name = "关于ToolStripMenuItem2";
            this.关于ToolStripMenuItem2.Size = new System.Drawing.Size(44, 21);
            this.关于ToolStripMenuItem2.Text = "关于";
            this.关于ToolStripMenuItem2.Click += new System.EventHandler(this.关于ToolStripMenuItem2_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.保存ToolStripMenuItem1,
            this.修改ToolStripMenuItem,
            this.加载前数据ToolStripMenuItem1,
            this.关于ToolStripMenuItem2});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(705, 25);
            this.menuStrip1.TabIndex = 135;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // Chiptype
            // 
            this.Chiptype.Location = new System.Drawing.Point(335, 89);
            this.Chiptype.Name = "Chiptype";
            this.Chiptype.Size = new System.Drawing.Size(113, 21);
            this.Chiptype.TabIndex = 136;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(245, 94);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 12);
            this.label16.TabIndex = 137;
            this.label16.Text = "芯片类型：";
            // 
            // Remove_Name
            // 
            this.Remove_Name.Location = new System.Drawing.Point(201, 65);
            this.Remove_Name.Name = "Remove_Name";
            this.Remove_Name.Size = new System.Drawing.Size(16, 18);
            this.Remove_Name.TabIndex = 138;
            this.Remove_Name.Text = "X";
            this.Remove_Name.UseVisualStyleBackColor = true;
            this.Remove_Name.Click += new System.EventHandler(this.Remove_Name_Click);
            // 
            // RDM
            // 
            this.RDM.Location = new System.Drawing.Point(573, 89);
            this.RDM.Name = "RDM";
            this.RDM.Size = new System.Drawing.Size(120, 21);
            this.RDM.TabIndex = 144;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(478, 92);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(35, 12);
            this.label17.TabIndex = 145;
            this.label17.Text = "RDM：";
            // 
            // Othertext
            // 
            this.Othertext.Location = new System.Drawing.Point(104, 220);
            this.Othertext.Name = "Othertext";
            this.Othertext.Size = new System.Drawing.Size(544, 41);
            this.Othertext.TabIndex = 146;
            this.Othertext.Text = "";
            // 
            // SWtext
            // 
            this.SWtext.Location = new System.Drawing.Point(446, 167);
            this.SWtext.Name = "SWtext";
            this.SWtext.Size = new System.Drawing.Size(247, 45);
            this.SWtext.TabIndex = 150;
            this.SWtext.Text = "";
            // 
            // LGEtext
            // 
            this.LGEtext.Location = new System.Drawing.Point(104, 167);
            this.LGEtext.Name = "LGEtext";
            this.LGEtext.Size = new System.Drawing.Size(260, 45);
            this.LGEtext.TabIndex = 149;
            this.LGEtext.Text = "";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(375, 183);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 12);
            this.label18.TabIndex = 148;
            this.label18.Text = "软件情况：";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(24, 183);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 12);
            this.label19.TabIndex = 147;
            this.label19.Text = "提交情况：";
            // 
            // add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(705, 274);
            this.Controls.Add(this.SWtext);
            this.Controls.Add(this.LGEtext);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.Othertext);
            this.Controls.Add(this.RDM);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.Remove_Name);
            this.Controls.Add(this.Chiptype);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.Engineer);
            this.Controls.Add(this.Model_Name);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.Orderregiontext);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.Ownertext);
            this.Controls.Add(this.Deliverydate);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.Customercodetext);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.Orderquantitytext);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.Producttypetext);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ProductPNtext);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CustomerOrdertext);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SONumbertext);
            this.Controls.Add(this.label1);
            this.Name = "add";
            this.Text = "增加订单信息";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SaveOlddataProfile);
            this.Load += new System.EventHandler(this.add_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox Customercodetext;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox Orderquantitytext;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox Producttypetext;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox ProductPNtext;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox CustomerOrdertext;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox SONumbertext;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker Deliverydate;
        private System.Windows.Forms.ComboBox Ownertext;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;     
        private System.Windows.Forms.TextBox Orderregiontext;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox Model_Name;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox Engineer;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 修改ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 加载前数据ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.TextBox Chiptype;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button Remove_Name;
        private System.Windows.Forms.TextBox RDM;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.RichTextBox Othertext;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.RichTextBox SWtext;
        private System.Windows.Forms.RichTextBox LGEtext;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
    }
}
