/*
 * Starts the editor by running Form1 as the application's main window.
 */
using System;
using System.Windows.Forms;

namespace DALMELIX_EXTs_Editor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
