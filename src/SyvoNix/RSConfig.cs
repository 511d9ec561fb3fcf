namespace _RSConfigC
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    internal class RSConfig
    {
        internal static string SettingsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BelsaTra", "Tormera", "Tormera.ini");

        private static RSConfig theConfig;

        private readonly string path;
        private readonly Dictionary<string, Dictionary<string, int>> sections = new Dictionary<string, Dictionary<string, int>>();

        private RSConfig(string path)
        {
            this.path = path;
            if (!File.Exists(path))
                return;

            Dictionary<string, int> section = null;
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                int value;
                int equals = text.IndexOf('=');
                if (text.StartsWith("[") && text.EndsWith("]"))
                    section = GetSection(text.Substring(1, text.Length - 2));
                else if (section != null && equals > 0 && int.TryParse(text.Substring(equals + 1).Trim(), out value))
                    section[text.Substring(0, equals).Trim()] = value;
            }
        }

        internal static RSConfig getRSConfig()
        {
            if (theConfig == null || theConfig.path != SettingsPath)
                theConfig = new RSConfig(SettingsPath);

            return theConfig;
        }

        internal int GetInt(string section, string key, int defaultValue)
        {
            Dictionary<string, int> keys;
            int value;
            if (sections.TryGetValue(section, out keys) && keys.TryGetValue(key, out value))
                return value;

            return defaultValue;
        }

        internal void SetInt(string section, string key, int value)
        {
            GetSection(section)[key] = value;
            Save();
            global::RSConfig.notifyListeners(section + "." + key);
        }

        internal bool GetBool(string section, string key, bool defaultValue)
        {
            return GetInt(section, key, defaultValue ? 1 : 0) != 0;
        }

        internal void SetBool(string section, string key, bool value)
        {
            SetInt(section, key, value ? 1 : 0);
        }

        private Dictionary<string, int> GetSection(string name)
        {
            Dictionary<string, int> section;
            if (!sections.TryGetValue(name, out section))
            {
                section = new Dictionary<string, int>();
                sections.Add(name, section);
            }

            return section;
        }

        private void Save()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, Dictionary<string, int>> section in sections)
            {
                text.Append('[').Append(section.Key).AppendLine("]");
                foreach (KeyValuePair<string, int> key in section.Value)
                    text.Append(key.Key).Append('=').Append(key.Value).AppendLine();
            }

            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text.ToString());
        }
    }
}
