using System;
using System.Net;
using System.Windows.Forms;

namespace DordeTec
{
    static class Program
    {
        /// <summary>
        /// The settings and the log come first, since every catch writes to the log; then the
        /// engine, the remote-client server on its port and the console type, which the surface
        /// reads when it builds its strips.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            MixEngine.logDebug("Starting DordeTec " + Application.ProductVersion + " for " + Properties.Settings.Default.ConsoleType);
            MixEngine.startEngine();
            MixEngine.faderServer.start(IPAddress.Any, Properties.Settings.Default.ServerPort);
            MixEngine.setConsoleType(Properties.Settings.Default.ConsoleType);
            Application.Run(new frmSurface16());
        }
    }
}
