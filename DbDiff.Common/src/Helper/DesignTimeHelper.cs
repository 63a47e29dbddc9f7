/*
 * Reports design mode when the license manager says design time, when a debugger is attached, or
 * when the process name contains devenv in any letter case.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace DbDiff.Common.Helper
{
    public static class DesignTimeHelper
    {
        public static bool IsInDesignMode
        {
            get
            {
                bool designmode = LicenseManager.UsageMode == LicenseUsageMode.Designtime || Debugger.IsAttached;
                if (!designmode)
                {
                    using (Process p = Process.GetCurrentProcess())
                        return p.ProcessName.ToLowerInvariant().Contains("devenv");
                }
                return designmode;
            }
        }
    }
}
