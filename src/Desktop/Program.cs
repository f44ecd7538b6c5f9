/*
 * Entry point: it shows Login modally and starts the message loop with MainForm only when the
 * dialog returns OK; cancelling or closing the login ends the program.
 */
using System;
using System.Windows.Forms;

namespace hospital
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：先登录，成功后打开主窗体。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (new Login().ShowDialog() == DialogResult.OK)
            {
                Application.Run(new MainForm());
            }
        }
    }
}
