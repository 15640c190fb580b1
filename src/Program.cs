/*
 * Starts the Windows Forms application: it turns on visual styles and GDI text rendering by
 * default, then runs Form1 until that form closes.
 */
using System;
using System.Windows.Forms;

namespace FP22_Series_v3._2._0
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
