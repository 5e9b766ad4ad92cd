using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace FencingTime.Common
{
    /// <summary>
    /// Reads and writes every static field of this assembly marked with FTPreference, in a text file
    /// of [section] headers and key=value lines. Line breaks and backslashes in a value are written
    /// as \n, \r and \\.
    /// </summary>
    public static class Preferences
    {
        private static string s_path;

        /// <summary>
        /// Sets each marked field from the file. The path is kept for Save even when the file is
        /// missing, and then the read throws.
        /// </summary>
        public static void Load(string path)
        {
            s_path = path;
            var values = new Dictionary<string, string>();
            string section = "";
            foreach( string line in File.ReadAllLines(path) )
            {
                if( line.StartsWith("[") && line.EndsWith("]") )
                    section = line.Substring(1, line.Length - 2);
                else if( line.Contains("=") )
                    values[section + "/" + line.Substring(0, line.IndexOf('='))] = Unescape(line.Substring(line.IndexOf('=') + 1));
            }

            foreach( var pref in Fields() )
            {
                string value;
                if( values.TryGetValue(pref.Key.Section + "/" + pref.Key.Key, out value) )
                    pref.Value.SetValue(null, pref.Value.FieldType == typeof(int) ? (object) int.Parse(value) : value);
            }
        }

        /// <summary>
        /// Writes every marked field's current value to the file that Load was given.
        /// </summary>
        public static void Save()
        {
            var sb = new StringBuilder();
            string section = null;
            foreach( var pref in Fields() )
            {
                if( pref.Key.Section != section )
                {
                    section = pref.Key.Section;
                    sb.AppendLine("[" + section + "]");
                }
                sb.AppendLine(pref.Key.Key + "=" + Escape(Convert.ToString(pref.Value.GetValue(null))));
            }
            File.WriteAllText(s_path, sb.ToString());
        }

        /// <summary>
        /// The marked fields, ordered by section.
        /// </summary>
        private static List<KeyValuePair<FTPreferenceAttribute, FieldInfo>> Fields()
        {
            var fields = new List<KeyValuePair<FTPreferenceAttribute, FieldInfo>>();
            foreach( Type t in typeof(Preferences).Assembly.GetTypes() )
            {
                foreach( FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic) )
                {
                    var attr = (FTPreferenceAttribute) Attribute.GetCustomAttribute(f, typeof(FTPreferenceAttribute));
                    if( attr != null )
                        fields.Add(new KeyValuePair<FTPreferenceAttribute, FieldInfo>(attr, f));
                }
            }
            return fields.OrderBy(pref => pref.Key.Section, StringComparer.Ordinal).ToList();
        }

        private static string Escape(string value)
        {
            return value.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string Unescape(string value)
        {
            var sb = new StringBuilder();
            for( int i = 0; i < value.Length; i++ )
            {
                if( value[i] == '\\' && i + 1 < value.Length )
                {
                    char c = value[++i];
                    sb.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else
                    sb.Append(value[i]);
            }
            return sb.ToString();
        }
    }
}
