/*
 * Runs a Form1 window in a message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace lanleLin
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
