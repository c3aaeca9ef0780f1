/*
 * Stores INI-style section, key and value settings as XML elements in one file. The constructor
 * loads the file, or creates it with an empty root element. Reads search the in-memory document;
 * each write adds any missing Section or Key element, sets Value and rewrites the whole file.
 * Loading and saving allow shared access, so another open handle on the file does not block them.
 */
using System.IO;
using System.Xml;

namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// INI式配置（节、键、值）保存在XML文件中：
    /// &lt;IniXml&gt;&lt;Section Name=".."&gt;&lt;Key Name=".." Value=".."/&gt;&lt;/Section&gt;&lt;/IniXml&gt;
    /// </summary>
    public class IniXmlHelper
    {
        private readonly string filePath;
        private readonly XmlDocument doc = new XmlDocument();

        /// <summary>
        /// 打开配置文件，文件不存在或为空时新建
        /// </summary>
        public IniXmlHelper(string filePath)
        {
            this.filePath = filePath;
            // A missing or zero-length file is treated as new and written at once, so the file
            // exists after construction.
            if (File.Exists(filePath) && new FileInfo(filePath).Length > 0)
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                {
                    doc.Load(fs);
                }
            }
            else
            {
                doc.AppendChild(doc.CreateElement("IniXml"));
                Save();
            }
        }

        public string IniReadValue(string section, string key, string defaultValue)
        {
            XmlElement node = FindKey(section, key, false);
            // A key that exists without a Value attribute yields an empty string, not the default.
            return node == null ? defaultValue : node.GetAttribute("Value");
        }

        public void IniWrite(string section, string key, string value)
        {
            FindKey(section, key, true).SetAttribute("Value", value);
            Save();
        }

        private XmlElement FindKey(string section, string key, bool create)
        {
            XmlElement node = Child(doc.DocumentElement, "Section", section, create);
            // When reading, a missing section returns null without creating anything.
            return node == null ? null : Child(node, "Key", key, create);
        }

        private XmlElement Child(XmlElement parent, string tag, string name, bool create)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                XmlElement e = node as XmlElement;
                // The first element with the matching tag and Name is used; later duplicates are
                // ignored.
                if (e != null && e.Name == tag && e.GetAttribute("Name") == name) return e;
            }
            if (!create) return null;
            XmlElement child = doc.CreateElement(tag);
            child.SetAttribute("Name", name);
            parent.AppendChild(child);
            return child;
        }

        private void Save()
        {
            // FileMode.Create truncates the file, so each save writes the full document.
            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete))
            {
                doc.Save(fs);
            }
        }
    }
}
