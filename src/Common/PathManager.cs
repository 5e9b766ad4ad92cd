using System;

namespace FencingTime.Common
{
    /// <summary>
    /// Where the program keeps its data.
    /// </summary>
    public static class PathManager
    {
        /// <summary>
        /// The program's folder serves as the data folder until AppDataPath is assigned.
        /// </summary>
        public static void Initialize(string appPath, Version version)
        {
            AppDataPath = appPath;
        }

        public static string AppDataPath { get; set; }
    }
}
