// Stand-in for MAS.Framework's AppConfig and IniManager: appSettings of a program's .config file,
// and the sections of an ini file read and rewritten as Windows' private-profile section calls do.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;

namespace MAS.Framework.Utils.Configurations
{
    public static class AppConfig
    {
        /// <summary>The value of key in the appSettings of exePath's .config file, "" when absent.</summary>
        public static string GetAppConfig(string exePath, string key)
        {
            KeyValueConfigurationElement setting = ConfigurationManager.OpenExeConfiguration(exePath).AppSettings.Settings[key];
            return setting == null ? "" : setting.Value;
        }
    }

    public static class IniManager
    {
        /// <summary>The section's non-blank lines as they stand in the file, comment lines included.</summary>
        public static string[] INIGetAllItems(string iniFile, string section)
        {
            List<string> items = new List<string>();
            bool inSection = false;
            foreach (string line in File.ReadAllLines(iniFile))
            {
                if (IsHeader(line))
                {
                    inSection = IsHeader(line, section);
                }
                else if (inSection && line.Trim() != "")
                {
                    items.Add(line);
                }
            }
            return items.ToArray();
        }

        /// <summary>
        /// Replaces the section's lines with the \0-separated items; the section is added at the end
        /// when missing, and the other sections are kept.
        /// </summary>
        public static void INIWriteItems(string iniFile, string section, string items)
        {
            List<string> lines = File.Exists(iniFile) ? new List<string>(File.ReadAllLines(iniFile)) : new List<string>();
            int start = lines.FindIndex(line => IsHeader(line, section));
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                start = lines.Count - 1;
            }
            int end = start + 1;
            while (end < lines.Count && !IsHeader(lines[end]))
            {
                end++;
            }
            lines.RemoveRange(start + 1, end - start - 1);
            lines.InsertRange(start + 1, items.Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries));
            File.WriteAllLines(iniFile, lines, new UTF8Encoding(false));
        }

        private static bool IsHeader(string line)
        {
            string trimmed = line.Trim();
            return trimmed.StartsWith("[") && trimmed.EndsWith("]");
        }

        private static bool IsHeader(string line, string section)
        {
            return IsHeader(line) && string.Equals(line.Trim().Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase);
        }
    }
}
