using System;
using System.Windows.Forms;

namespace HiveMind
{
    static class Program
    {
        // The main entry point of the HiveMind window.
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new HiveMindForm());
        }
    }
}
