/*
 * Reads an XML document through IStructure: values and child structures are found by XPath
 * relative to the current node, and each child structure wraps a matched node and keeps its
 * parent.
 */
using System.Collections.Generic;
using System.Xml;

namespace Valtevel.Tools.Structure
{
    public class XmlStructure : Valtevel.Tools.Structure.IStructure
    {
        private XmlNode m_Root;
        private XmlStructure m_Parent = null;

        public XmlStructure(string content)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external references such as DTDs are not loaded; malformed content
            // makes the InnerXml assignment throw.
            doc.XmlResolver = null;
            doc.InnerXml = content;
            m_Root = doc.DocumentElement;
        }

        private XmlStructure(XmlStructure parent, XmlNode root)
        {
            this.m_Root = root;
            this.m_Parent = parent;
        }

        public string GetValue(string source)
        {
            XmlNode node = m_Root.SelectSingleNode(source);
            // An element node's Value is null, so source should select an attribute or text node;
            // no match also gives null.
            return (node == null ? null : node.Value);
        }
        public string GetValue(string source, string defaultValue)
        {
            XmlNode node = m_Root.SelectSingleNode(source);
            return (node == null ? defaultValue : node.Value);
        }

        public List<IStructure> GetChildren(string source)
        {
            List<IStructure> children = new List<IStructure>();
            // An XPath that matches nothing yields an empty list.
            foreach (XmlNode node in m_Root.SelectNodes(source))
                children.Add(new XmlStructure(this, node));

            return children;
        }
    }
}
