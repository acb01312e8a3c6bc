/*
 * Exposes XML as an IStructure navigated by XPath, evaluated relative to the wrapped node; matched
 * nodes are wrapped as new XmlStructure instances.
 */
using System.Collections.Generic;
using System.Xml;

namespace Valtevel.Tools.Structure
{
	public class XmlStructure : IStructure {
		XmlNode m_Root;
		XmlStructure m_Parent = null;

		public XmlStructure(string content)
		{
			XmlDocument doc = new XmlDocument();
			// A null resolver keeps the parser from loading external DTDs or entities.
			doc.XmlResolver = null;
			doc.InnerXml = content;
			m_Root = doc.DocumentElement;
		}
		protected XmlStructure(XmlStructure parent, XmlNode root)
		{
			m_Root = root;
			m_Parent = parent;
		}

		public string GetValue(string source)
		{
			XmlNode node = m_Root.SelectSingleNode(source);
			// XmlNode.Value is null for elements, so a path must end at an attribute or text node,
			// such as "@id" or "name/text()", to return text.
			return node == null ? null : node.Value;
		}

		public string GetValue(string source, string defaultValue)
		{
			XmlNode node = m_Root.SelectSingleNode(source);
			return node == null ? defaultValue : node.Value;
		}

		public List<IStructure> GetChildren(string source)
		{
			List<IStructure> children = new List<IStructure>();
			foreach (XmlNode node in m_Root.SelectNodes(source))
			{
				children.Add(new XmlStructure(this, node));
			}
			return children;


		}
	}
}
