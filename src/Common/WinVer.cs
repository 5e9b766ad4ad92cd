using System;

namespace FencingTime.Common
{
    public static class WinVer
    {
        /// <summary>
        /// The operating system's name and version, for the startup log.
        /// </summary>
        public static string GetWindowsVersion()
        {
            return Environment.OSVersion.VersionString;
        }
    }
}
