/*
 * Constructs the main window, which runs the login dialog inside its constructor, and starts the
 * message loop only if login succeeded.
 */
using System;
using System.Windows.Forms;

namespace Windows
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：先登陆，登陆成功才打开主窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The constructor blocks on the modal login dialog and sets the static flag before
            // this line returns.
            UserMain userMain = new UserMain();
            // If login fails or is cancelled, Main returns and the process ends without showing
            // the main window.
            if (UserMain.isLogion)
            {
                Application.Run(userMain);
            }
        }
    }
}
