/*
 * Runs the switch form in a message loop and shows any failure in an error box, except the
 * exception the form's constructor throws when another copy of this executable is already running,
 * which ends quietly.
 */
using System;
using System.Windows.Forms;

namespace QuickSwitch
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                QuickSwitchForm form = new QuickSwitchForm();
                Application.Run(form);
            }
            catch (QuickSwitchRunningException)
            {
            }
            catch (Exception e)
            {
                MessageBox.Show("General Error:" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }
    }
}
