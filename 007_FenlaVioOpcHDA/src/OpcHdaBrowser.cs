/*
 * Keeps a browse position in an OPC HDA tree space and lists the entries under it. The position is
 * held in a NavigationStack whose top is the current node's full name, and an empty stack stands
 * for the root, which is browsed with the empty name. ChangeBrowsePosition moves that position.
 * GetEnum browses the children of the current position, and ItemsFilter keeps the names that fit
 * the requested browse type. The navigator is built lazily from the stored tree space and is
 * dropped whenever the tree space is replaced.
 */
using System;

using FenlaVio.Library;
using FenlaVio.Library.Registrators;
using FenlaVio.Opc.Hard;
using FenlaVio.OpcServer;

using InSAT.OPC;

namespace FenlaVio.Opc.HDA
{
	public class OpcHdaBrowser : IOpcHdaBrowser, IDotNetRegister
	{
		private IBrowseTreeSpace treeSpace;
		private NavigationStack _navigator;

		public OpcHdaBrowser() { }
		public OpcHdaBrowser( IBrowseTreeSpace treeSpace )
		{
			TreeSpace = treeSpace;
		}		
		/// <summary>
		/// The getter goes through the navigator, so it returns the tree space the current stack
		/// was built with. The setter discards the stack, so the next access starts again at the
		/// root.
		/// </summary>
		public IBrowseTreeSpace TreeSpace
		{
			get{ return navigator.TreeSpace; }
			set
			{
				treeSpace = value;
				_navigator = null;
			}
		}
		private NavigationStack navigator
		{
			get
			{
				if( _navigator == null )
					_navigator = new NavigationStack( treeSpace );
				return _navigator;
			}
		}
		private string FullName{ get{ return navigator.FullName; } }
		/// <summary>
		/// Browse serves only as an existence check: its result is discarded, and the node name
		/// comes back unchanged as the item ID.
		/// </summary>
		public string GetItemID( string node )
		{
			if( node == null )
				throw new ArgumentNullException( "node" );
			TreeSpace.Browse( node );
			return node;
		}
		/// <summary>
		/// Directions other than Up, Down and Direct leave the position unchanged.
		/// </summary>
		public void ChangeBrowsePosition( OpcHdaBrowseDirection direction, string str )
		{
			switch( direction )
			{
				case OpcHdaBrowseDirection.Up:
					navigator.MoveUp();
					break;
				case OpcHdaBrowseDirection.Down:
					navigator.MoveDown( str );
					break;
				case OpcHdaBrowseDirection.Direct:
					navigator.MoveDirect( str );
					break;
			}
		}
		/// <summary>
		/// Lists the children of the current position, which is the root while the stack is empty
		/// because FullName is then the empty string. An unknown browseType makes Filter throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public string[] GetEnum( OpcHdaBrowseType browseType )
		{
			return ItemsFilter.Filter( TreeSpace.Browse( FullName ), browseType );
		}
		public string GetBranchPosition() { return navigator.FullName; }


		protected class NavigationStack
		{
			private IBrowseTreeSpace tree;
			public NavigationStack( IBrowseTreeSpace tree )		{ this.tree = tree;		}
			/// <summary>
			/// The top of the stack is the current position. MoveDown pushes one child's full name,
			/// and MoveUp pops it while more than one entry remains.
			/// </summary>
			public System.Collections.Stack parents = new System.Collections.Stack();			
			public IBrowseTreeSpace TreeSpace{ get { return tree; } }
			/// <summary>
			/// The stack is reset to one entry; a later MoveUp searches the tree for the real parent.
			/// </summary>
			public void MoveDirect( string fullName )
			{
				tree.Browse( fullName );//проверка на существование передаваемого имени узла
				parents.Clear();
				parents.Push( fullName );
			}
			/// <summary>
			/// name must equal a child's FullName exactly, not a short name. When no child of the
			/// current position matches, ArgumentException is thrown and the stack stays as it was.
			/// </summary>
			public void MoveDown(string name)
			{				
				foreach( IBrowseTreeSpaceItem item in tree.Browse( FullName ) )
					if( item.FullName == name )
					{
						parents.Push( item.FullName );
						return;
					}
				throw new ArgumentException(string.Format("у элемента {0} не найден дочерний элемент {1}", FullName, name ) );
			}
			/// <summary>
			/// With at most one name on the stack (as after MoveDirect) the parent is found by
			/// searching the whole tree from the root; this throws at the root.
			/// </summary>
			public void MoveUp()
			{
				if( parents.Count <= 1 )
				{
					string parent = GetParentRecurs("");
					parents.Clear();
					parents.Push( parent );
				}
				else parents.Pop();
			}
			/// <summary>
			/// Searches the tree depth-first from parent for the item whose FullName equals the
			/// current position, and returns the name that was browsed to reach it. Example: the
			/// root holds "A" and "A" holds "A.B"; with current "A.B" the search browses the root,
			/// misses on "A", recurses into "A", matches and returns "A". For a top-level item it
			/// returns the root's empty name, and null means nothing below parent matched.
			/// </summary>
			private string FindParentRecurs( string parent )
			{
				foreach( IBrowseTreeSpaceItem item in tree.Browse( parent ) )
				{
					if( item.FullName == FullName )
						return parent;
					string check = FindParentRecurs( item.FullName );
					if( check != null )
						return check;
				}
				return null;
			}
			private string GetParentRecurs( string current )
			{
				string parent = FindParentRecurs( current );
				if( parent ==null )
					throw new Exception(string.Format("Не найден родительский элемент элемента '{0}'", FullName ) );
				return parent;
			}
			public string FullName
			{
				get
				{
					if( IsStackEmpty )
						return "";
					return (string)parents.Peek();
				}
			}
			private bool IsStackEmpty{ get{ return parents.Count < 1; } }
		}
		/// <summary>
		/// Turns browse results into names by browse type; Items and Leaf both keep every non-group
		/// item.
		/// </summary>
		public class ItemsFilter
		{
			public static string[] Filter(IBrowseTreeSpaceItem[] allItems, OpcHdaBrowseType type)
			{
				IAppropriator appropriator;
				switch (type)
				{
					case OpcHdaBrowseType.Branch:
						appropriator = new IsBranch();
						break;
					case OpcHdaBrowseType.Flat:
						appropriator = new IsFlat();
						break;
					case OpcHdaBrowseType.Items:
						appropriator = new IsItem();
						break;
					case OpcHdaBrowseType.Leaf:
						appropriator = new IsLeaf();
						break;
					default:
						throw new ArgumentOutOfRangeException(string.Format("неопознанный OpcHdaBrowseType: '{0}' ", type));
				}
				return FilterItems( allItems, appropriator );
			}
			/// <summary>
			/// Keeps the input order and returns an empty array when no item fits.
			/// </summary>
			private static string[] FilterItems( IBrowseTreeSpaceItem[] allitems, IAppropriator appropriator )
			{
				System.Collections.ArrayList res = new System.Collections.ArrayList();
				foreach( IBrowseTreeSpaceItem item in allitems )
					if( appropriator.IsAppropriate( item ) )
						res.Add( item.FullName );
				return (string[])res.ToArray( typeof(string) );
			}
			public interface IAppropriator{ bool IsAppropriate( IBrowseTreeSpaceItem item ); }
			public class IsBranch : IAppropriator
			{
				public bool IsAppropriate( IBrowseTreeSpaceItem item ){ return item.IsGroup; }
			}
			public class IsItem : IAppropriator
			{
				public bool IsAppropriate( IBrowseTreeSpaceItem item ){ return new IsLeaf().IsAppropriate( item ); }
			}
			public class IsFlat : IAppropriator
			{
				public bool IsAppropriate( IBrowseTreeSpaceItem item ){ return true; }
			}
			public class IsLeaf : IAppropriator
			{
				public bool IsAppropriate( IBrowseTreeSpaceItem item ){ return !item.IsGroup; }
			}
		}

		#region  IDotNetRegister 
		/// <summary>
		/// -1 marks a browser that is not registered yet. The first read of Id registers it with
		/// OpcHdaRegistrator and caches the returned id.
		/// </summary>
		private int _myDotNetId=-1;
		public int Id
		{
			get{ if(_myDotNetId == -1) _myDotNetId = OpcHdaRegistrator.Reg.Register(this);return _myDotNetId;}
		}
		#endregion
	}
}
