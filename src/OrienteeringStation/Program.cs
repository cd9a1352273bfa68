/*
 * Starts the application with StartForm as the main window after enabling visual styles. Any
 * exception that escapes Run, including one thrown while building StartForm, is shown in an error
 * box, and then the program ends.
 */
using System;
using System.Windows.Forms;

namespace OrienteeringStation
{
    internal static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new StartForm());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
