using System;
using System.Collections;

namespace FenlaVio.OpcServer
{
	/// <summary>
	/// Дерево переменных сервера для просмотра клиентами (DA и HDA)
	/// </summary>
	public interface IBrowseTreeSpace
	{
		/// <summary>
		/// The children of the element with this full name ("" is the root); an unknown name
		/// throws.
		/// </summary>
		IBrowseTreeSpaceItem[] Browse(string fullName);
	}

	public interface IBrowseTreeSpaceItem
	{
		string FullName { get; }
		string Name { get; }
		IBrowseItemProperty[] Properties { get; }
		bool IsGroup { get; }
		bool IsItemDa { get; }
		bool IsItemHda { get; }
	}

	public interface IBrowseItemProperty
	{
		string ItemID { get; }
		string Description { get; }
		object Value { get; }
		int PropertyID { get; }
		Type ValueType { get; }
	}

	/// <summary>
	/// Пропускает из дерева, которое даёт handler, группы и переменные нужного вида доступа
	/// </summary>
	public class BrowseTreeSpaceDaHdaFilter : IBrowseTreeSpace
	{
		public delegate IBrowseTreeSpace GetBrowseTreeSpaceHandler();

		/// <summary>
		/// DAT keeps the items with IsItemDa, HAT those with IsItemHda.
		/// </summary>
		public enum HistorianAccessType { DAT, HAT }

		private GetBrowseTreeSpaceHandler getTreeSpace;
		private HistorianAccessType accessType;

		/// <summary>
		/// The handler is asked on every Browse, so the filter always shows the current tree.
		/// </summary>
		public BrowseTreeSpaceDaHdaFilter(GetBrowseTreeSpaceHandler getTreeSpace, HistorianAccessType accessType)
		{
			this.getTreeSpace = getTreeSpace;
			this.accessType = accessType;
		}

		public IBrowseTreeSpaceItem[] Browse(string fullName)
		{
			ArrayList res = new ArrayList();
			foreach (IBrowseTreeSpaceItem item in getTreeSpace().Browse(fullName))
				if (item.IsGroup || (accessType == HistorianAccessType.HAT ? item.IsItemHda : item.IsItemDa))
					res.Add(item);
			return (IBrowseTreeSpaceItem[])res.ToArray(typeof(IBrowseTreeSpaceItem));
		}
	}
}
