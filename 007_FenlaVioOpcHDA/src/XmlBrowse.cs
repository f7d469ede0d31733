/*
 * Adapts nodes of an XML tree to the browse interfaces. Each item takes its name from its node,
 * builds its full name by appending that name to the parent path, and counts as a group when it
 * has child "node" elements. Items always report themselves as both DA and HDA and expose no
 * properties. XmlBrowseItemProperty returns null or zero for every member.
 */
using System;
using System.Xml;
using FenlaVio.Library;
using FenlaVio.Library.Xml;
using FenlaVio.OpcServer;

namespace FenlaVio.Opc.HDA
{
	/// <summary>
	/// Сводное описание для XmlBrowseItemProperty.
	/// </summary>
	public class XmlBrowseItemProperty : IBrowseItemProperty
	{
		#region IBrowseItemProperty 

		public string ItemID
		{
			get
			{
				return null;
			}
		}
		
		public string Description
		{
			get
			{
				return null;	
			}		
		}
		
		public object Value
		{
			get
			{
				return null;
			}			
		}

		public int PropertyID
		{
			get
			{
				return 0;
			}
		}

		public Type ValueType
		{
			get
			{
				return null;
			}
		}

		#endregion 
	}

	public class XmlBrowseTreeSpaceItem : IBrowseTreeSpaceItem
	{
		private string _fullName;
		private string _name;
		
		private bool _isGroup;

		public XmlBrowseTreeSpaceItem(string[] parentFullName, XmlNode node)
		{
			this._name = XmlNodeHlp.GetNodeName(node);
			
			// The parent path is copied before appending, so the caller's array stays unchanged.
			// For example, parent {"A","B"} and node name "C" give the path joined from A, B and
			// C.
			System.Collections.ArrayList al = new System.Collections.ArrayList(parentFullName);
			al.Add(this._name);

			this._fullName = StringSeparation.Join((string[])al.ToArray(typeof(string)));
			
			// A node with no "node" children is a leaf, even if it has other child elements.
			this._isGroup = node.SelectNodes("node").Count > 0;
		}

		#region IBrowseTreeSpaceItem

		public string FullName
		{
			get
			{
				return this._fullName;
			}		
		}

		public string Name
		{
			get
			{
				return this._name;
			}		
		}

		public IBrowseItemProperty[] Properties
		{
			get
			{
				return new IBrowseItemProperty[0];
			}			
		}

		public bool IsGroup
		{
			get
			{
				return this._isGroup;
			}		
		}

		public bool IsItemDa
		{
			get
			{
				return true;
			}		
		}

		public bool IsItemHda
		{
			get
			{
				return true;
			}		
		}

		#endregion IBrowseTreeSpaceItem
	}
}
