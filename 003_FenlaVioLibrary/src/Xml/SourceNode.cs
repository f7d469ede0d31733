/*
 * Reads a tree of "node" elements from XML, where each element has a "name" attribute used as its
 * Id, an optional "displayName", and an optional ValueType/Value pair converted to a typed value.
 * FromXml wraps the top element as a root with an empty Id and a fixed name. ToFullNames flattens
 * the tree into one Id path per leaf.
 */
using System;
using System.Xml;
using System.Collections;
using FenlaVio.Library;

namespace FenlaVio.Library.Xml
{
	public class SourceNode
	{
		private static string ValueTypeAttributeName = "ValueType";
		private static string ValueAttributeName = "Value";

		/// <summary>
		/// создает новый рутовый узел
		/// </summary>
		/// <param name="rootNode"></param>
		/// <returns></returns>
		/// 
	
		public static SourceNode FromXml(XmlNode rootNode)
		{
			return new RootSourceNode(rootNode);
		}	

		protected SourceNode(XmlNode node)
		{
			this.node = node;	
		}
		protected XmlNode node;

		//////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// возвращает дочерние узлы
		/// </summary>
		public SourceNode[] Childs
		{
			get
			{
				ArrayList al = new ArrayList();

				// Only direct child elements named "node" count, and each read builds a new array
				// of fresh wrappers.
				foreach (XmlNode child in this.node.SelectNodes("node"))
					al.Add(new SourceNode(child));
				
				return (SourceNode[])al.ToArray(typeof(SourceNode));				
			}
		}

		public XmlNode Tag
		{
			get
			{
				return this.node;
			}
		}

		public static string GetNodeName(XmlNode node)
		{
			// The "name" attribute is required: if it is missing the indexer yields null and this
			// line throws.
			string name = node.Attributes["name"].InnerText;
			if (node.Attributes["displayName"]!=null)
			{
				name=node.Attributes["displayName"].InnerText;
			}

			return name;
		}

		public virtual string Id
		{
			get
			{
				return node.Attributes["name"].InnerText;
			}
		}

		public virtual string Name
		{
			get
			{
				return GetNodeName(node);
			}
		}

		/// <summary>
		/// конвертация всех xml элементов в массив строк
		/// </summary>
		/// <returns></returns>
		public static string[][] ToFullNames(XmlNode node)
		{
			SourceNode root = SourceNode.FromXml(node);

	
			ArrayList lines=new ArrayList();
			// The root's own Id is left out, since recursion starts from its children.
			AddChildsToStringsRec(lines, new ArrayList(), root.Childs);
			return (string[][])lines.ToArray(typeof(string[]));
		}

		static void AddChildsToStringsRec(ArrayList destLines, ArrayList parentLine, SourceNode[] snodes)
		{
			foreach (SourceNode snode in snodes)
			{
				// Each sibling gets its own copy of the path so far, so branches never share ids;
				// e.g. root → a → (b, c) yields ["a","b"] and ["a","c"].
				ArrayList thisline = (ArrayList)parentLine.Clone();
				AddChildsToStringsRec(destLines, thisline, snode);
			}
		}

		static void AddChildsToStringsRec(ArrayList destLines, ArrayList parentLine, SourceNode snode)
		{
			parentLine.Add(snode.Id);
						
			if (snode.Childs.Length==0)
			{
				destLines.Add((string[])parentLine.ToArray(typeof(string)));
			}
			else
			{
				AddChildsToStringsRec(destLines, parentLine, snode.Childs);
			}
		}
	
		public System.Type Type
		{
			get
			{
				try
				{
					// A missing ValueType attribute throws here inside the try, and like a name
					// Type.GetType can't resolve, it falls back to string.
					string typeName = node.Attributes[ValueTypeAttributeName].InnerText;
					System.Type type = System.Type.GetType(typeName);
					if (type!=null)
					{
						return type;
					}
				}
				catch{}

				return typeof(string);
			}
		}
		public object Value
		{
			get
			{
				try
				{
					Type type = this.Type;
					string s = node.Attributes[ValueAttributeName].InnerText;
					// Any failure, such as a missing Value attribute or text the type can't parse,
					// makes the value null.
					return System.Convert.ChangeType(s, type);
				}
				catch
				{
					return null;
				}
			}
		}
	}

	public class RootSourceNode : SourceNode
	{
		public RootSourceNode(XmlNode node):base(node)
		{
			
		}

		public override string Name
		{
			get
			{
				return "Все";
			}
		}
		public override string Id
		{
			get
			{
				return "";
			}
		}

		
	}

}
