// The start of the setup launcher: runs its one window.
using System;
using System.Windows.Forms;

namespace ZalreVik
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
