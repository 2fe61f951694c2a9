/*
 * Fills a fixed-size about dialog from the running assembly's product attribute and version once
 * the designer layout is built; the OK button closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace 查询工具
{
    public partial class AboutBox : System.Windows.Forms.Form
    {
        public AboutBox()
        {
            InitializeComponent();
            // Runs after InitializeComponent so these texts replace the designer's placeholder
            // title and label texts.
            this.Text = String.Format("关于 {0}", AssemblyProduct);
            this.labelProductName.Text = AssemblyProduct;
            this.labelVersion.Text = String.Format("版本 {0}", AssemblyVersion);
        }

        public string AssemblyProduct
        {
            get
            {
                return ((AssemblyProductAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute))).Product;
            }
        }

        public string AssemblyVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
