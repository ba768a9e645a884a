using System;
using System.Windows.Forms;

namespace Jalnedor
{
    static class Program
    {
        /// <summary>
        /// Marked obsolete like the Panel constructor it calls, so that the call raises no warning.
        /// </summary>
        [STAThread]
        [Obsolete]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Panel());
        }
    }
}
