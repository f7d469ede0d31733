/*
 * Serves browse requests from an XML tree, either passed in or loaded from the embedded default
 * resource. Browse walks down from the root one path segment at a time and returns an item for
 * each child "node" element of the node it reaches.
 */
using System;
using System.Xml;
using System.Collections;
using FenlaVio.OpcServer;
using FenlaVio.Library;
using FenlaVio.Library.Xml;

namespace FenlaVio.Opc.HDA
{
	/// <summary>
	/// Сводное описание для XmlBrowseTreeSpace.
	/// </summary>
	public class XmlBrowseTreeSpace : IBrowseTreeSpace
	{
		public static XmlBrowseTreeSpace FromXml(System.Xml.XmlNode xml)
		{
			XmlBrowseTreeSpace ts = new XmlBrowseTreeSpace();
			ts.xml = xml;

			return ts;
		}

		public static XmlBrowseTreeSpace FromDefaultXml()
		{
			return FromXml(DefaultXmlLoader.Load());
		}

		private System.Xml.XmlNode xml;
												 
		#region IBrowseTreeSpace 
		
		public IBrowseTreeSpaceItem[] Browse(string fullName)
		{
			// Browsing walks a deep clone, so the stored tree is never changed by it.
			XmlNode node = xml.Clone();

			string[] parentFullName = new string[0];
			// An empty name means the root, so its direct "node" children are listed.
			if(fullName != "")
				parentFullName = StringSeparation.Split(fullName);
			
			foreach(string name in parentFullName)
				node = XmlNodeHlp.GetChildNodeByName(node, name);

			ArrayList al = new ArrayList();
			//
			// groups
			//
			foreach(XmlNode n in node.SelectNodes("node"))
				al.Add(new XmlBrowseTreeSpaceItem(parentFullName, n));

			return (IBrowseTreeSpaceItem[]) al.ToArray(typeof(IBrowseTreeSpaceItem));
		}

		#endregion

	}
	// end XmlBrowseTreeSpace
}
