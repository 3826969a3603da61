/*
 * Keeps one XmlDocument for the file at FilePath. Load replaces it with the file's contents and
 * Save writes it back. The other methods change it only in memory, so edits last only if Save
 * follows.
 */
using System.Xml;

namespace EmptyFolderCleaner
{
    /// <summary>
    /// Reads and writes one XML file; element paths are XPath expressions.
    /// </summary>
    class XmlHelper
    {
        public string FilePath = "";

        public XmlDocument doc = new XmlDocument();

        public void Load()
        {
            // If the load throws, doc is this new empty document, not the earlier contents.
            doc = new XmlDocument();
            doc.Load(FilePath);
        }

        public void Save()
        {
            doc.Save(FilePath);
        }

        /// <summary>
        /// Throws a NullReferenceException when no element matches.
        /// </summary>
        public string GetElementText(string xpath)
        {
            return doc.SelectSingleNode(xpath).InnerText;
        }

        public void SetElementText(string xpath, string text)
        {
            // Throws NullReferenceException when no element matches, as GetElementText does; only
            // the first match changes.
            doc.SelectSingleNode(xpath).InnerText = text;
        }

        public XmlElement AddChildToElement(XmlElement parent, string name, string text)
        {
            XmlElement elem = doc.CreateElement(name);
            elem.InnerText = text;
            parent.AppendChild(elem);
            return elem;
        }

        public void AddAttributeToElement(XmlElement elem, string name, string value)
        {
            elem.SetAttribute(name, value);
        }
    }
}
