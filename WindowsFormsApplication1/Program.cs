/*
 * Runs a CatchError window as the application's main form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new CatchError());
        }
    }
}
