// Stands in for the ini reader the GeoViewer library ships: reads [Section] key=value files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GeoViewer
{
    public class IniParser
    {
        private Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        // Eine fehlende Datei ergibt einen leeren Parser; der Aufrufer prüft File.Exists selbst.
        public IniParser(string strPath)
        {
            if (!File.Exists(strPath)) return;
            Dictionary<string, string> section = null;
            foreach (string strLine in File.ReadAllLines(strPath, Encoding.Default))
            {
                string line = strLine.Trim();
                if (line.Length == 0) continue;
                if (line[0] == '[' && line.EndsWith("]"))
                {
                    string strName = line.Substring(1, line.Length - 2).Trim();
                    if (!sections.TryGetValue(strName, out section))
                        sections[strName] = section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    continue;
                }
                if (section == null) continue;
                // Kommentarzeilen (;) bleiben als Schlüssel erhalten, GetSection-Aufrufer überspringen sie.
                int pos = line.IndexOf('=');
                if (pos < 0 || line[0] == ';') section[line] = "";
                else section[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
            }
        }

        public string GetValue(string strSection, string strKey)
        {
            Dictionary<string, string> section = GetSection(strSection);
            string strValue;
            if (section == null || !section.TryGetValue(strKey, out strValue)) return null;
            return strValue;
        }

        public Dictionary<string, string> GetSection(string strSection)
        {
            Dictionary<string, string> section;
            return sections.TryGetValue(strSection, out section) ? section : null;
        }
    }
}
