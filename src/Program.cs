/*
 * Starts the Windows Forms application with visual styles and shows the OrderQuerytool form as the
 * main window.
 */
using System;
using System.Windows.Forms;

namespace OrderQuerytool
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool runStatus = true;
            if (runStatus)
            {
                // Run blocks until the OrderQuerytool form closes, and then Main returns and the
                // process ends.
                Application.Run(new OrderQuerytool());
            }
        }

        private static bool RunOrderQuerytool()
        {
            查询工具.login 加载页面 = new 查询工具.login();
            加载页面.ShowDialog();
            if (加载页面.DialogResult == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

    }
}
