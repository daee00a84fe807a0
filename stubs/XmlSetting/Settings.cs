// Stand-in for the XmlSetting library, which no package registry serves: only the members that
// the Indian library calls. Settings are kept as
// <Root><section><add key="..." value="..."/></section></Root>.
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace XmlSetting
{
    public class Settings
    {
        private readonly XElement root;

        /// <summary>
        /// Reads the XML file at path, whose root element is named rootName. Callers build the path
        /// with a backslash, as on Windows, so each backslash is taken as the directory separator.
        /// </summary>
        public Settings(string rootName, string path)
        {
            root = XDocument.Load(path.Replace('\\', Path.DirectorySeparatorChar)).Element(rootName);
        }

        /// <summary>
        /// The value stored for key in section, or def where the file has no such section or key.
        /// </summary>
        public string GetSettingStr(string section, string key, string def)
        {
            XElement item = root?.Element(section)?.Elements("add").FirstOrDefault(e => (string)e.Attribute("key") == key);
            return item == null ? def : (string)item.Attribute("value");
        }
    }
}
