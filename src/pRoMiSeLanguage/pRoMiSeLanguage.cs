// pRoMiSeLanguage: reads a page's texts in one language from the language XML file (Resources/Language02.xml).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace pRoMiSeLanguage
{
    public class Language_Data
    {
        public int ItemID { get; set; }
        public string Lang { get; set; }
    }

    public class pRoMiSeLanguage
    {
        // The texts of one form and section in one language, in item order; itemID -1 gives every item of the section.
        // The file looks like <Languages><Form ID=".."><Section ID=".."><Item ID=".."><Lang ID="..">text</Lang>...
        public static List<Language_Data> ListLangInfo(int formID, int sectionID, int itemID, int langID, string xmlPath)
        {
            List<Language_Data> result = new List<Language_Data>();

            XmlDocument doc = new XmlDocument();
            doc.Load(LocalPath(xmlPath));

            XmlNodeList items = doc.SelectNodes("/Languages/Form[@ID='" + formID + "']/Section[@ID='" + sectionID + "']/Item");
            foreach (XmlNode item in items)
            {
                int currentItemID = Int32.Parse(item.Attributes["ID"].Value, CultureInfo.InvariantCulture);
                if (itemID != -1 && currentItemID != itemID)
                {
                    continue;
                }
                XmlNode lang = item.SelectSingleNode("Lang[@ID='" + langID + "']");
                if (lang == null)
                {
                    continue;
                }
                Language_Data data = new Language_Data();
                data.ItemID = currentItemID;
                data.Lang = lang.InnerText;
                result.Add(data);
            }

            result.Sort(delegate (Language_Data a, Language_Data b) { return a.ItemID.CompareTo(b.ItemID); });
            return result;
        }

        // The callers build the path with Windows separators ("\\Resources\\"): use this system's separator, once between names.
        private static string LocalPath(string path)
        {
            string sep = Path.DirectorySeparatorChar.ToString();
            string doubled = sep + sep;
            string local = path.Replace("\\", sep);
            while (local.IndexOf(doubled, 1, StringComparison.Ordinal) > 0)
            {
                local = local.Substring(0, 1) + local.Substring(1).Replace(doubled, sep);
            }
            return local;
        }
    }
}
