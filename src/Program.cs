/*
 * Runs the WinForms message loop with one station window, chosen by the first command-line
 * argument, until that window closes.
 */
using System;
using System.Windows.Forms;

namespace JALRINOR
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：参数为 Frmwt 时打开称重工站，否则打开Logo机。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(args.Length > 0 && args[0] == "Frmwt" ? (Form)new Frmwt("") : new FrmExpress(""));
        }
    }
}
