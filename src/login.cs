/*
 * A login dialog with only designer-built OK and Cancel buttons.
 */
namespace 查询工具
{
    public partial class login : System.Windows.Forms.Form
    {
        public login()
        {
            InitializeComponent();
        }
    }
}
