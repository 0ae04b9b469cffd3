/*
 * Starts the installer by running Form1 as the application's main window until that window closes.
 */
using System;
using System.Windows.Forms;

namespace myTeacherSetup
{
    static class Program
    {
        // インストーラーの開始
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
