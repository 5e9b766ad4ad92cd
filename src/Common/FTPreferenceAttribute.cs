using System;

namespace FencingTime.Common
{
    /// <summary>
    /// Marks a static string or int field as a preference, kept under [section] key in the
    /// preferences file by Preferences.Load and Preferences.Save.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class FTPreferenceAttribute : Attribute
    {
        public FTPreferenceAttribute(string section, string key)
        {
            Section = section;
            Key = key;
        }

        public string Section { get; private set; }

        public string Key { get; private set; }
    }
}
