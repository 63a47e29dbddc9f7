using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DbDiff.Common.Helper;
using DbDiff.WinClient.Forms;

[assembly: InternalsVisibleTo("DBDiff.Test")]

namespace DbDiff.WinClient
{
    /// <summary>
    /// Entry point of the client: reads the settings and runs the main window.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The settings file, registered servers' passwords included, is stored encrypted. Load and
        /// Save must use the same value.
        /// </summary>
        internal const bool IsConfigEncrypted = true;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            ConfigInstance.SetConfig(ConfigLoader.Load(IsConfigEncrypted));
            Application.Run(new FrmMain());
        }
    }
}
