using System.Collections;
using System.Globalization;
using System.Xml;

namespace jet.engine.help.Data
{
    /// <summary>
    /// Named values kept as plain XML, one element per key under the root element, saved to and
    /// loaded from a file. Numbers are written in the invariant culture.
    /// </summary>
    public class Serializer
    {
        XmlDocument m_document;

        public Serializer()
        {
            m_document = new XmlDocument();
            m_document.AppendChild(m_document.CreateElement("HelpRequest"));
        }

        public void Save(string fileName)
        {
            m_document.Save(fileName);
        }

        public void Load(string fileName)
        {
            m_document.Load(fileName);
        }

        public void Write(string key, string value)
        {
            Element(key).InnerText = value;
        }

        public void Write(string key, int value)
        {
            Write(key, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Returns defaultValue when the key is missing.
        /// </summary>
        public string Read(string key, string defaultValue)
        {
            XmlElement element = m_document.DocumentElement[key];
            return element == null ? defaultValue : element.InnerText;
        }

        /// <summary>
        /// Returns defaultValue when the key is missing or does not hold a whole number.
        /// </summary>
        public int Read(string key, int defaultValue)
        {
            int value;
            return int.TryParse(Read(key, ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Writes the items as elements named itemKey inside the element named key, replacing
        /// what that key held.
        /// </summary>
        public void WriteCollection(string key, string itemKey, IEnumerator items)
        {
            XmlElement element = Element(key);
            element.RemoveAll();
            while (items.MoveNext())
                element.AppendChild(m_document.CreateElement(itemKey)).InnerText = items.Current.ToString();
        }

        /// <summary>
        /// The texts of the itemKey elements inside key; empty when the key is missing.
        /// </summary>
        public ArrayList ReadStringCollection(string key, string itemKey)
        {
            ArrayList items = new ArrayList();
            XmlElement element = m_document.DocumentElement[key];
            if (element != null)
                foreach (XmlNode item in element.SelectNodes(itemKey))
                    items.Add(item.InnerText);
            return items;
        }

        XmlElement Element(string key)
        {
            XmlElement element = m_document.DocumentElement[key];
            if (element == null)
                element = (XmlElement)m_document.DocumentElement.AppendChild(m_document.CreateElement(key));
            return element;
        }
    }
}
