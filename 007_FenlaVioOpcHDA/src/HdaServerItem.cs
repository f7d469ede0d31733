/*
 * Ties a client handle to the processing item that serves it, to the item's aggregate registry and
 * to a tree item holding the item ID. All are set once in the constructor and only read afterward.
 */
namespace FenlaVio.Opc.HDA
{
	/// <summary>
	/// Содержит соттветствие между клиентский хендлом и рпоцессингом
	/// </summary>
	public class HdaServerItem:IHdaServerItem
	{
		#region Nested Classes
		public class HdaTreeItem:IHdaTreeItem
		{
			public HdaTreeItem(string id)
			{
				this.id = id;
			}
			public string Id
			{
				get { return id; }
			}
			private string id;
		}
		#endregion

		private HdaTreeItem treeItem;


		/// <summary>
		/// Nothing is checked here. Aggregates may be null, and the processed read and advise
		/// transactions then report 0x80070057 for that item.
		/// </summary>
		public HdaServerItem(int clientHandle, Hard.IHdaProcessingItem procItem, 
			string itemId, Hard.IHdaRegisteredAggregates aggregates):base()
		{
			_client = clientHandle;
			_item = procItem;
			treeItem = new HdaTreeItem(itemId);
			this.aggregates = aggregates;
		}

		#region IHdaServerItem Members
		public int ClientHandle
		{
			get { return _client; }
		}

		public Hard.IHdaRegisteredAggregates Aggregates
		{
			get { return aggregates ; }
		}

		public Hard.IHdaProcessingItem ProcessingItem
		{
			get { return _item; }
		}

		public IHdaTreeItem TreeItem
		{
			get { return treeItem ; }
		}
		#endregion

		#region Fields
		private int _client;
		private Hard.IHdaRegisteredAggregates aggregates;
		private Hard.IHdaProcessingItem _item;
		#endregion
	}
}
