using System;
using System.Runtime.InteropServices;

namespace GuiConsoleOperation
{
    /// <summary>
    /// Gives the windowed program a console to write to in console mode, and releases it. On
    /// Windows this is kernel32's AllocConsole / FreeConsole; elsewhere (Mono on Linux) the process
    /// already writes to its terminal, so both do nothing.
    /// </summary>
    public static class GuiConsole
    {
        [DllImport("kernel32.dll")]
        private static extern bool AllocConsole();

        [DllImport("kernel32.dll")]
        private static extern bool FreeConsole();

        public static void CreateConsole()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                AllocConsole();
            }
        }

        public static void ReleaseConsole()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                FreeConsole();
            }
        }
    }
}
