using System;
using System.Xml;

namespace FenlaVio.Library.Xml
{
	/// <summary>
	/// Поиск по дереву "node" элементов (формат SourceNode)
	/// </summary>
	public class XmlNodeHlp
	{
		public static string GetNodeName(XmlNode node)
		{
			return SourceNode.GetNodeName(node);
		}

		/// <summary>
		/// The direct "node" child whose name (GetNodeName) is name; throws ArgumentException when
		/// there is none.
		/// </summary>
		public static XmlNode GetChildNodeByName(XmlNode node, string name)
		{
			foreach (XmlNode child in node.SelectNodes("node"))
				if (GetNodeName(child) == name)
					return child;
			throw new ArgumentException(string.Format("Не найден дочерний узел '{0}'", name), "name");
		}
	}
}
