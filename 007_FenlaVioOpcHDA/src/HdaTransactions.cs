namespace FenlaVio.Opc.HDA
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections;
	using System.Runtime.InteropServices;
	using FenlaVio.Library;
	using FenlaVio.Opc.Hard;
	using InSAT.OPC;
	using FenlaVio.Library.Win32;

	/// <summary>
	/// Базовый класс транзакций, хранит в себе свой <see cref="IOpcHdaEventsFirer"/> и список <see cref="IHdaServerItem"/>
	/// </summary>
	public abstract class InitializedTransaction : IInitializableTransaction, ITransactionDumping
	{
		#region Vars
		protected int id;
		protected IOpcHdaEventsFirer firer;
		protected IHdaServerItem[] serverItems;
		#endregion
		#region IInitializableTransaction Members

		public abstract void Start();
		public abstract void Cancel(int cancelId);
		public abstract bool IsReadyToSendData{get;}
		/// <summary>
		/// Возвращает ложь, если транзакция выполняет конечные действия (например read), и true, если
		/// выполняет бесконечные (например advise тесно с <see cref="IsReadyToSendData"/>)
		/// </summary>
		public abstract bool IsEndless{get;}
		public abstract void SendData();
		/// <summary>
		/// Must be called before Start; every transaction reads serverItems and firer without a
		/// null check.
		/// </summary>
		public void Initialize(int transactionId, IHdaServerItem[] serverItems, IOpcHdaEventsFirer firer)
		{
			this.firer = firer;
			this.id = transactionId;
			this.serverItems = serverItems;
		}

		#endregion

		#region ITransactionDumping

		public virtual void Dump(IndentedTextWriter writer)
		{}
		#endregion
	}
	/// <summary>
	/// Базовый класс для всех Advise транзакций
	/// </summary>
	public abstract class AdviseTransaction:InitializedTransaction
	{
        /// <summary>
        /// Time after which SendData is due. It is set at the end of Start and after every send, so
        /// the first send comes no sooner than one updateInterval after start.
        /// </summary>
        private DateTime readyTime;
		protected AdviseTransactionReading[] readings;
		protected object[] adviseReturned;
	    protected IHdaProcessingItem[] procItem;
	    public readonly DateTime startTime;
	    public readonly TimeSpan updateInterval;
		public AdviseTransaction(DateTime startTime, TimeSpan updateInterval):base()
		{
			this.startTime = startTime;
			this.updateInterval = updateInterval;
		}

		/// <summary>
		/// index is the position in serverItems and also selects the per-item aggregate.
		/// </summary>
		protected abstract void StartServerItem(IHdaServerItem serverItem, IHdaReading reading, int index);
		protected int Count
		{
			get{return serverItems.Length;}
		}
		#region ITransaction Members
		
		/// <summary>
		/// Инициализация транзакци ДОЛЖНА производиться в наследнике, путем вызова <see cref="StartServerItem"/> для всех 
		/// переменных, содержащихся в массиве <see cref="InitializedTransaction.serverItems"/>
		/// </summary>
		public override void Start()
		{
			foreach(IHdaServerItem item in   serverItems)
			{
				TraceHlp.WriteArgs(string.Format("Advise archive: Item - '{0}', Client - '{1}', Update rate - {2}", item.TreeItem.Id, item.ClientHandle, updateInterval));
			}
			// A new array on every Start; readings from an earlier Start are dropped.
			readings = new AdviseTransactionReading[Count];
			adviseReturned = new object[Count];
			procItem = new IHdaProcessingItem[Count];
			for(int i=0; i<Count; i++)
			{
				readings[i] = new AdviseTransactionReading(serverItems[i].ClientHandle);
				StartServerItem(serverItems[i],readings[i],i);
			}
			readyTime = DateTime.Now + updateInterval;
		}
		public override void Cancel(int cancelId)
		{
			// Each advised item gets its own advise handle back; an item whose advise failed has none.
			for(int i=0; i<Count; i++)
				if(procItem[i] != null)
					procItem[i].Unadvise(adviseReturned[i]);
			firer.FireCancelComplete(new HdaCancelEventArgs (cancelId));
		}
		public override bool IsReadyToSendData
		{
			get{return readyTime < DateTime.Now; }
		}

		public override bool IsEndless
		{
			get{return true;}
		}
		protected virtual Aggregate GetAggregateId(int itemIndex)
		{
			return Aggregate.None;
		}
		
		/// <summary>
		/// Метод посылает клиентам очередной пакет данных, если переменная заполнена, или вернула ошибку
		/// </summary>
		public override void SendData()
		{
			ArrayList items = new ArrayList();
			ArrayList results = new ArrayList();
			for(int i=0; i<Count; i++)
			{
				AdviseTransactionReading reading = readings[i];
				// Skips items with no new data, so both arrays list only the items that produced
				// values, in item order.
				if(reading!= null && reading.IsRead)
				{
					OpcHdaItem hdaItem = new OpcHdaItem(reading.GetAndClearValues());
					hdaItem.Client = reading.ClientHandle;
					hdaItem.Aggregate = (int)GetAggregateId(i);
					items.Add(hdaItem);
					results.Add(reading.Result);
				}
			}
			HdaDataEventArgs args = new HdaDataEventArgs(id, (OpcHdaItem[])items.ToArray(typeof(OpcHdaItem)),
				(int[])results.ToArray(typeof(int)));
			// The same as items.Count != 0 || IsSendZeroData. Raw advise sends even an empty
			// packet; processed advise does not.
			if(items.Count != 0 || items.Count == 0 && IsSendZeroData)
			{
				foreach (OpcHdaItem item in args.Items)
				{
					TraceHlp.WriteArgs("Send advised archives", item.Client, item.Aggregate, item.Values.Length);
				}
				TraceHlp.WriteArgs("Ждем ответа от клиента");
				// FireDataChange is timed because it waits for the client to respond.
				HighPerformanceTimer timer = new HighPerformanceTimer();
				timer.Start();
				firer.FireDataChange(args);
				timer.Stop();
				TraceHlp.WriteArgs(string.Format("Клиент ответил. Прошло - '{0}'", timer.Duration));
			}
			// Reset even when nothing was sent, so checks keep the updateInterval spacing.
			readyTime = DateTime.Now + updateInterval;
		}
		/// <summary>
		/// Если выполнять отправку, даже при отсутствии получаемых данных
		/// </summary>
		protected virtual bool IsSendZeroData
		{
			get{return true;}
		}
		#endregion
	}
	/// <summary>
	/// Транзакция Advise Raw
	/// </summary>
	public class AdviseRawTransaction : AdviseTransaction
	{
		public AdviseRawTransaction(System.DateTime startTime, System.TimeSpan updateInterval):base(startTime, updateInterval)
		{}

		protected override void StartServerItem(IHdaServerItem serverItem, IHdaReading reading, int index)
		{
            procItem[index] = serverItem.ProcessingItem;
            adviseReturned[index] = procItem[index].AdviseRaw(startTime, updateInterval, reading);
		}
	}
	/// <summary>
	/// Транпакция AdviseProcessed
	/// </summary>
	public class AdviseProcessedTransaction : AdviseTransaction 
	{
		private TimeSpan resampleInterval;
		private int numIntervals;

		private Aggregate[] aggregates;

		private static TimeSpan CalcUpdateInterval(TimeSpan resampleInterval, int numIntervals)
		{
			// Always one minute; neither argument is used.
			return TimeSpan.FromMinutes(1);
		}
		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="startTime">Начальное время в запросе</param>
		/// <param name="resampleInterval">Интервал выборки</param>
		/// <param name="numIntervals">Количество интервалов</param>
		/// <param name="aggregates">Массив запрашиваемых агрегатов (по кол-ву переменных)</param>
		public AdviseProcessedTransaction(System.DateTime startTime, TimeSpan resampleInterval, int numIntervals, Aggregate[] aggregates):
			base(startTime, CalcUpdateInterval(resampleInterval,numIntervals))
		{
			this.numIntervals = numIntervals;
			this.aggregates = aggregates;
			this.resampleInterval = resampleInterval;
		}
		protected override Aggregate GetAggregateId(int itemIndex)
		{
			// A missing or short aggregates array gives Aggregate.None instead of an index error.
			if(aggregates == null || itemIndex<0 || itemIndex>=aggregates.Length)
				return Aggregate.None;
			else
				return aggregates[itemIndex];
		}
		protected override bool IsSendZeroData
		{
			get{return false;}
		}
		public override void Dump(IndentedTextWriter writer)
		{
			writer.WriteLine("Начальное время: '{0}'", startTime);		    
			writer.WriteLine("Кол-во интервалов: '{0}'", numIntervals);		    
			writer.WriteLine("Интервал подсчета статистики: '{0}'", resampleInterval);
			writer.WriteLine("Интервал сброса данных в клиента: '{0}'", updateInterval);
			writer.WriteLine("Агрегаты ({0} шт.):", serverItems.Length);
			using(new IndentIncrementer(writer))
			{
				for(int i=0; i<serverItems.Length;i++)
				{
					IHdaServerItem item = serverItems[i];
					writer.WriteLine("Агрегат: переменная - '{0}', клиентский id - '{1}', агрегат - '{2}[{3}]'",item.TreeItem.Id, item.ClientHandle, GetAggregateId(i), (int)GetAggregateId(i));
					using(new IndentIncrementer(writer))
					{
						AdviseTransactionReading read = readings[i];
						writer.WriteLine("Кол-во отправок: '{0}'", read.SendCount);
						writer.WriteLine("Отправлено значений: '{0}'", read.SendValueCount);
						writer.WriteLine("Результат отправки: '0x{0:x}'", read.Result);
						// Reported as an error send when packets went out with no values and the
						// last result is negative.
						if(read.SendCount > 0 && read.SendValueCount == 0 && read.Result < 0)
							writer.WriteLine("Была отправлена ошибка");
						else
							writer.WriteLine("Дата последнего отправленного значения: '{0}'", read.LastSendTime);
					}
				}
			}

		}
		#region AdviseTransaction Members

		protected override void StartServerItem(IHdaServerItem serverItem, IHdaReading reading, int index)
		{
			try
			{
				// Any failure becomes an argument error on this reading alone, so the other items
				// still get advised.
				if(serverItem.Aggregates == null)
					throw new Exception("serverItem.Aggregates == null");
				// aggregates[index] assumes the array holds one entry per server item.
				IHdaProcessingItem item = ReadProcessedTransaction.GetServerItemForAggregate(serverItem, aggregates[index]);
				adviseReturned[index] = item.AdviseRaw(startTime,updateInterval, reading);
				procItem[index] = item;
			}
			catch(Exception exc)
			{
				TraceHlp.WriteException(exc);
				// Passes through OnRead, so the error is stored with an empty batch and sent on
				// the next SendData.
				reading.OnRead(new OpcHdaValues(),unchecked((int)0x80070057));
			}
		}

		#endregion
	}

	/// <summary>
	/// Транзакция, касающая чтения архивов
	/// </summary>
	public abstract class ReadTransaction : InitializedTransaction, ITransactionCounter
	{

		#region Vars
		protected int currentCount = 0;
		protected ReadTransactionReading[] readings = null;
		#endregion
		public abstract void StartServerItem(IHdaServerItem serverItem, IHdaReading reading, int index);

		public ReadTransaction():base()
		{}
		/// <summary>
		///Если массив readings не null (устанавливается в <see cref="StartServerItem"/>), то генерим исключение.
		///Было полезно при отладке.
		/// </summary>
		protected void AssertReadingsIsNull()
		{
            if (readings != null)
            {
				throw new Exception("ReadTransaction : readings уже созданы, значит транзакция уже стартовала");
            }
		}
		public override bool IsEndless
		{
			get{return false;}
		}

		#region ITransaction Members
		public override void Cancel(int cancelId)
		{
			firer.FireCancelComplete(new HdaCancelEventArgs(cancelId));
		}

		public override bool IsReadyToSendData
		{
			// Ready when every item has reported once. An empty serverItems is ready at once.
			get{return currentCount == Count;}
		}
		/// <summary>
		/// Метод инициализирует readings[] и вызывает для всех <see cref="InitializedTransaction.serverItems"/>
		/// метод <see cref="StartServerItem"/>
		/// Транзакция ре-стартуемая
		/// </summary>
		public override void Start()
		{
			AssertReadingsIsNull();
            foreach (IHdaServerItem item in serverItems)
                TraceHlp.WriteArgs("Read archives", item.ClientHandle, item.TreeItem.Id);
			readings = new ReadTransactionReading[Count];
			for(int i=0; i<Count; i++)
			{
				readings[i] = new ReadTransactionReading(this, serverItems[i].ClientHandle);
				StartServerItem(serverItems[i],readings[i],i);
			}
		}
		protected virtual Aggregate GetAggregateId(int itemIndex)
		{
			return Aggregate.None;
		}
		/// <summary>
		/// Метод, посылающий данные реальному клиенту
		/// </summary>
		public override void SendData()
		{
			OpcHdaItem[] items = new OpcHdaItem[Count];
			int[] results      = new int[Count];
			for(int i=0; i<Count; i++)
			{
				OpcHdaItem item;
				// A reading with no values still yields an item, with no aggregate set, so results
				// stay aligned with serverItems.
				if(readings[i].Values == null)
				{
					item = new OpcHdaItem();
				}
				else
				{
					item = new OpcHdaItem(readings[i].Values);
					item.Aggregate = (int)GetAggregateId(i);
				}
				item.Client = readings[i].ClientHandle ;
				items[i] = item;
				results[i] = readings[i].Result;
			}
			HdaDataEventArgs args = new HdaDataEventArgs(id,items, results);
			foreach (OpcHdaItem item in args.Items)
			{
				TraceHlp.WriteArgs("Send readed archives", item.Client, item.Aggregate, item.Values.Length);
			}
			firer.FireReadComplete(args);
		}
		#endregion
		protected int Count
		{
			get{return serverItems.Length;}
		}
		#region ITransactionCounter Members

		/// <summary>
		/// Called once per reading; an extra call throws instead of pushing the count past Count.
		/// </summary>
		public void OnIncrement(object sender)
		{
			if(currentCount == Count)
				throw new OverIncrementException(currentCount);
			currentCount++;
		}

		#endregion
	}
	public delegate void ReadTransactionDelegate(int index, InitializedTransaction transaction);
	/// <summary>
	/// Транзакция, соответсвующая чтению архива <c>ReadAtTime</c>
	/// </summary>
	public class ReadAtTimeTransaction : ReadTransaction
	{
		#region Vars
		private DateTime[] timeStamps;
		#endregion
		public ReadAtTimeTransaction(DateTime[] timeStamps):base()
		{
			this.timeStamps = timeStamps;
		}

		/// <summary>
		/// Инициализация отдельного читателя У <see cref="IHdaProcessingItem"/>
		/// </summary>
		public override void StartServerItem(IHdaServerItem serverItem, IHdaReading reading, int index)
		{
			// Every time is read for each item; the answers are joined into the item's one reading.
			AtTimesReading atTimes = new AtTimesReading(reading, timeStamps.Length);
			foreach(DateTime timeStamp in timeStamps)
				serverItem.ProcessingItem.ReadAtTime(timeStamp, atTimes);
		}
		/// <summary>
		/// Joins the answers for all the times and passes them on once the last has come.
		/// </summary>
		private class AtTimesReading : AdviseTransactionReading
		{
			private IHdaReading reading;
			private int left;
			public AtTimesReading(IHdaReading reading, int count):base(0)
			{
				this.reading = reading;
				left = count;
			}
			public override void OnRead(OpcHdaValues values, int result)
			{
				base.OnRead(values, result);
				if(--left == 0)
					reading.OnRead(GetAndClearValues(), Result);
			}
		}
	}
	/// <summary>
	/// Хранит информацию о транзакции чтения атрибутов архива
	/// </summary>
	public class ReadAttributesTransaction : InitializedTransaction, ITransactionCounter
	{
		#region Vars
		private DateTime startTime;
		private DateTime endTime;
		private int[] attributeIds;
		private int client;
		private HdaAttributeReading[] readings;
		private int[] errors ;
		private int currentCount = 0;
		private int RealCount = 0;
		#endregion
		public ReadAttributesTransaction(DateTime startTime, DateTime endTime, int[] attributeIds, int client)
		{
			this.startTime = startTime;
			this.endTime = endTime;
			this.attributeIds = attributeIds;
			this.client = client;
		}
		//В транзакции может быть только одна переменная, так как
		//при запросе атрибутов, внешний клиент указывает какую переменную хочет прочитать
		private IHdaServerItem serverItem
		{
			// Only the first item is used.
			get{return serverItems[0];}
		}
		/// <summary>
		/// Кол-во запрашиваемых атрибутов
		/// </summary>
		private int Count
		{
			get{return attributeIds.Length;}
		}
		#region Transaction Members

		/// <summary>
		/// Инициализация читателей для <see cref="IHdaProcessingItem"/>-а запрашиваемой переменной
		/// </summary>
		public override void Start()
		{
			TraceHlp.WriteMethod();
			errors = new int[Count];
			readings = new HdaAttributeReading[Count];
			for(int i=0; i<Count; i++)
			{
				// Starts as a failure, cleared only when ReadAttribute returns without throwing.
				errors[i] = ResultCode.E_FAIL;
				readings[i] = new HdaAttributeReading(this);
				try
				{
					serverItem.ProcessingItem.ReadAttribute(startTime,endTime,attributeIds[i],readings[i]);
					errors[i] = ResultCode.S_OK;
					// RealCount counts only the attributes that started; IsReadyToSendData waits
					// for that many callbacks.
					RealCount++;
				}
				catch(COMException exc)
				{
					//Может быть только InvalidItemID и UnknownItemId
					errors[i] = exc.ErrorCode;
				}
				catch(Exception exc)
				{
					TraceHlp.WriteException(exc);
				}
			}
			TraceHlp.WriteMethod(RealCount);
		}
		public override void Cancel(int cancelId)
		{
			firer.FireCancelComplete(new HdaCancelEventArgs(cancelId));
		}
		public override bool IsReadyToSendData
		{
			// >= rather than == allows for callbacks that arrive while Start is still counting.
			// readings must exist, so it is never ready before Start.
			get{return readings!= null && currentCount >= RealCount;}
		}
		/// <summary>
		/// Всегда возвращает ложь
		/// </summary>
		public override bool IsEndless
		{
			get{return false;}
		}
		public override void SendData()
		{
			TraceHlp.WriteMethodWithArgs(RealCount, currentCount);
			//Сбор данных производится перед тем как послать их (при приеме не знаем какая по счету пришла попртебность),
			//поэтому видимо придется сделать массив, в котором мы будем хранить свойства (в оке можно будет посылать, когда пришло все необходимое)
			OpcHdaAttribute [] attributes = new OpcHdaAttribute[Count];
			//Индексы attributes и readings формируются идентично, атрибут включается
			//в результат только тогда, когда для него не было ошибки
			for(int i=0; i<Count; i++)
			{
				// Entries with an error stay null in the attributes array, and errors shows why.
				if(errors[i] == ResultCode.S_OK)
				{
					HdaAttributeReading reading = readings[i];
					attributes[i] = reading.Attribute;
					attributes[i].Client = serverItem.ClientHandle;
				}
			}
			HdaReadAttributesEventsArgs args = new HdaReadAttributesEventsArgs(id,
				serverItem.ClientHandle, attributes, errors );
			firer.FireReadAttributesComplete(args);
		}

		#endregion

		#region ITransactionCounter Members

		/// <summary>
		/// Изменить счетчик посланных сообщений
		/// </summary>
		public void OnIncrement(object sender)
		{
			// No upper bound here, unlike ReadTransaction.
			currentCount++;
		}

		#endregion
	}
	
	/// <summary>
	/// Транзакция ReadModified
	/// </summary>
	public class ReadModifiedTransaction : ReadTransaction
	{
		#region Vars
		DateTime startTime;
		DateTime endTime;
		int maxValues;
		#endregion
		public ReadModifiedTransaction(DateTime startTime, DateTime endTime, int maxValues):base()
		{
			this.startTime = startTime;
			this.endTime = endTime;
			this.maxValues = maxValues;
		}

		public override void StartServerItem(IHdaServerItem serverItem, IHdaReading reading, int index)
		{
			serverItem.ProcessingItem.ReadModified(startTime, endTime, maxValues,reading);
		}
	}
	/// <summary>
	/// Транзакция ReadProcessed
	/// </summary>
	public class ReadProcessedTransaction : ReadTransaction
	{
		#region Vars
		private DateTime startTime;
		private DateTime endTime;
		private TimeSpan resampleInterval;
		private Aggregate[] aggregates;
		#endregion
		public ReadProcessedTransaction(DateTime startTime, DateTime endTime, TimeSpan resampleInterval, Aggregate[] aggregates):base()
		{
			this.startTime = startTime;
			this.endTime = endTime;
			this.resampleInterval = resampleInterval;
			this.aggregates = aggregates;
		}
		protected override Aggregate GetAggregateId(int itemIndex)
		{
			if(aggregates == null ||itemIndex<0 || itemIndex>=aggregates.Length)
				return Aggregate.None;
			else
				return aggregates[itemIndex];
		}
		public override void StartServerItem(IHdaServerItem serverItem, IHdaReading reading, int index)
		{
			try
			{
				if(serverItem.Aggregates == null)
					throw new Exception("serverItem.Aggregates == null");
				//resampleInterval передавать в ReadRaw не имеет смысла
				IHdaProcessingItem item = GetServerItemForAggregate(serverItem, aggregates[index] );
				// The raw read covers the whole range with bounds and a cap of 100000 values;
				// resampleInterval is not passed on.
				item.ReadRaw(startTime, endTime, true,100000, reading);
			}
			catch(Exception exc)
			{
				TraceHlp.WriteException(exc);
				reading.OnRead(new OpcHdaValues(),unchecked((int)0x80070057));
			}
		}
		/// <summary>
		/// "Достает" <see cref=" IHdaProcessingItem"/> в зависимости от <see cref="Aggregate"/>
		/// </summary>
		/// <param name="serverItem"></param>
		/// <param name="aggregate"></param>
		/// <returns></returns>
		public static IHdaProcessingItem GetServerItemForAggregate(IHdaServerItem serverItem, Aggregate aggregate)
		{
			// Indexed by the aggregate's integer value; an index outside the registered aggregates
			// throws and falls into the caller's catch.
			IHdaProcessingItem item = serverItem.Aggregates[(int)aggregate];
			if(item == null)
				throw new Exception(string.Format("Переменная '{0}' не содержит агрегат '{1}'",serverItem.TreeItem.Id, aggregate));
			return item;
		}
	}

	/// <summary>
	/// Транзакция, соответсвующая чтению архива <c>ReadRaw</c>
	/// </summary>
	public class ReadRawTransaction : ReadTransaction
	{
		#region Vars
		DateTime startTime;
		DateTime endTime;
		bool bounds;
		int maxValues;
		#endregion
		public ReadRawTransaction(DateTime startTime, DateTime endTime, bool bounds, int maxValues):base()
		{
			this.startTime = startTime;
			this.endTime = endTime;
			this.bounds = bounds;
			this.maxValues = maxValues;
		}
		/// <summary>
		/// Инициализация отдельного читателя У <see cref="IHdaProcessingItem"/>
		/// </summary>
		public override void StartServerItem(IHdaServerItem serverItem, IHdaReading reading, int index)
		{
			serverItem.ProcessingItem.ReadRaw(startTime, endTime, bounds, maxValues, reading);
		}
	}
}
