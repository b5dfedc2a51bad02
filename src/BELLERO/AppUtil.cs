using System;
using System.Windows.Forms;

namespace BELLERO
{
    internal static class AppUtil
    {
        public static void SetSafeCurrentDirectory()
        {
            // Moves the current directory to the system folder, so relative paths stop resolving
            // against the launch folder. Without a system folder (Mono) the directory is kept.
            if (!string.IsNullOrEmpty(Environment.SystemDirectory))
                Environment.CurrentDirectory = Environment.SystemDirectory;
        }
    }
}
