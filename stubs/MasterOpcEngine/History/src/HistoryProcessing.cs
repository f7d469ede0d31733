// Stands in for the OPC server engine's history processing (MasterOpc.Engine, not in the
// repository), the IHdaProcessing the HDA server (007) reads through ICore.HdaProcessing: a plain
// history store read from a data file, one line a value "item id, time, value, quality" (time in
// UTC, quality as a number) or an attribute "item id, Description|EngUnits, text"; '#' starts a
// comment. The file is read again when it changes, so values added to it reach the advises.
// Items are the ids the file holds; each aggregate item answers ReadRaw with that aggregate over
// the asked range.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using FenlaVio.Library;
using FenlaVio.Opc.Hard;
using FenlaVio.Opc.HDA;
using InSAT.OPC;

namespace MasterOpc.Engine
{
	public class HistoryProcessing : IHdaProcessing
	{
		// Result codes and qualities of the OPC HDA specification.
		public const int OPC_S_NODATA = 0x40041002;
		public const int OPC_S_MOREDATA = 0x40041003;
		public const int OPC_E_INVALIDATTRID = unchecked((int)0xC100100C);
		public const int OPCHDA_CALCULATED = 0x00080000;
		public const int OPCHDA_NODATA = 0x00200000;
		public const int OPC_QUALITY_GOOD = 0xC0;

		private readonly string path;
		private DateTime loaded;
		private Dictionary<string, List<Sample>> samples;
		private Dictionary<string, string> attributes;

		public HistoryProcessing(string path)
		{
			this.path = Path.GetFullPath(path);
			Samples("");
		}

		public class Sample
		{
			public DateTime Time;
			public double Value;
			public int Quality;
		}

		/// <summary>The item's values by time (null for an id the file does not hold).</summary>
		public List<Sample> Samples(string id)
		{
			lock (this)
			{
				if (File.GetLastWriteTimeUtc(path) != loaded)
					Load();
				List<Sample> found;
				return samples.TryGetValue(id, out found) ? found : null;
			}
		}

		public string Attribute(string id, string name)
		{
			lock (this)
			{
				string text;
				return attributes.TryGetValue(id + "/" + name, out text) ? text : null;
			}
		}

		private void Load()
		{
			loaded = File.GetLastWriteTimeUtc(path);
			var read = new Dictionary<string, List<Sample>>();
			attributes = new Dictionary<string, string>();
			foreach (string text in File.ReadAllLines(path))
			{
				string line = text.Split('#')[0].Trim();
				if (line.Length == 0)
					continue;
				string[] fields = line.Split(new[] { ',' }, 4).Select(f => f.Trim()).ToArray();
				if (fields.Length < 3)
					throw new FormatException(string.Format("{0}: '{1}' is neither a value nor an attribute", path, line));
				if (!read.ContainsKey(fields[0]))
					read[fields[0]] = new List<Sample>();
				if (fields[1] == "Description" || fields[1] == "EngUnits")
				{
					attributes[fields[0] + "/" + fields[1]] = string.Join(",", fields, 2, fields.Length - 2);
					continue;
				}
				Sample sample = new Sample();
				sample.Time = DateTime.Parse(fields[1], CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
				sample.Value = double.Parse(fields[2], CultureInfo.InvariantCulture);
				sample.Quality = fields[3].StartsWith("0x") ? Convert.ToInt32(fields[3], 16) : int.Parse(fields[3]);
				read[fields[0]].Add(sample);
			}
			samples = read.ToDictionary(pair => pair.Key, pair => pair.Value.OrderBy(s => s.Time).ToList());
		}

		/// <summary>An empty id is invalid, an id the file does not hold is unknown.</summary>
		private string Check(IHdaClientItem client)
		{
			if (client.Id == null || client.Id.Trim().Length == 0)
				throw new HdaExceptions.InvalidItemIdException();
			if (Samples(client.Id) == null)
				throw new HdaExceptions.UnknownItemIdException();
			return client.Id;
		}

		public IHdaProcessingItem RegisterItem(IHdaClientItem client)
		{
			return new HistoryItem(this, Check(client), Aggregate.None);
		}

		public IHdaRegisteredAggregates RegisterAggregates(IHdaClientItem client)
		{
			return new HistoryAggregates(this, Check(client));
		}
	}

	/// <summary>The aggregate items of one item; null for an aggregate the store does not compute.</summary>
	public class HistoryAggregates : IHdaRegisteredAggregates
	{
		private static readonly Aggregate[] computed = { Aggregate.OPCHDA_COUNT, Aggregate.OPCHDA_MINIMUM,
			Aggregate.OPCHDA_MINIMUMACTUALTIME, Aggregate.OPCHDA_MAXIMUM, Aggregate.OPCHDA_MAXIMUMACTUALTIME,
			Aggregate.OPCHDA_AVERAGE, Aggregate.OPCHDA_TOTAL };
		private readonly HistoryProcessing processing;
		private readonly string id;

		public HistoryAggregates(HistoryProcessing processing, string id)
		{
			this.processing = processing;
			this.id = id;
		}

		public IHdaProcessingItem this[int aggregate]
		{
			get { return computed.Contains((Aggregate)aggregate) ? new HistoryItem(processing, id, (Aggregate)aggregate) : null; }
		}
	}

	/// <summary>
	/// One registered item (aggregate None) or aggregate item. Answers come at once, on the
	/// caller's thread; advises deliver from a Windows Forms timer, on the thread that advised.
	/// </summary>
	public class HistoryItem : IHdaProcessingItem
	{
		private const short VT_R8 = 5;
		private readonly HistoryProcessing processing;
		private readonly string id;
		private readonly Aggregate aggregate;
		private readonly List<Advising> advisings = new List<Advising>();

		public HistoryItem(HistoryProcessing processing, string id, Aggregate aggregate)
		{
			this.processing = processing;
			this.id = id;
			this.aggregate = aggregate;
		}

		private List<HistoryProcessing.Sample> All
		{
			get { return processing.Samples(id) ?? new List<HistoryProcessing.Sample>(); }
		}

		public bool IsReadable
		{
			get { return true; }
		}

		public void Unregister()
		{
			foreach (Advising advising in advisings.ToArray())
				Unadvise(advising);
		}

		private static OpcHdaValues ToValues(IEnumerable<HistoryProcessing.Sample> samples)
		{
			return new OpcHdaValues(samples.Select(s => s.Time).ToArray(), samples.Select(s => s.Quality).ToArray(), samples.Select(s => (object)s.Value).ToArray());
		}

		/// <summary>
		/// The values from startTime up to endTime (endTime left out); with bounds also the value at
		/// or before startTime and the one at or after endTime. maxValues above 0 caps the count.
		/// An aggregate item answers its aggregate over the range instead.
		/// </summary>
		public void ReadRaw(DateTime startTime, DateTime endTime, bool bounds, int maxValues, IHdaReading reading)
		{
			List<HistoryProcessing.Sample> all = All;
			if (aggregate != Aggregate.None)
			{
				reading.OnRead(Aggregated(all.FindAll(s => s.Time >= startTime && s.Time < endTime), startTime, endTime), ResultCode.S_OK);
				return;
			}
			int first = all.FindIndex(s => s.Time >= startTime), last = all.FindIndex(s => s.Time >= endTime);
			if (first < 0) first = all.Count;
			if (last < 0) last = all.Count;
			if (bounds && first > 0 && (first == all.Count || all[first].Time > startTime)) first--;
			if (bounds && last < all.Count) last++;
			List<HistoryProcessing.Sample> found = all.GetRange(first, Math.Max(0, last - first));
			int result = found.Count == 0 ? HistoryProcessing.OPC_S_NODATA : ResultCode.S_OK;
			if (maxValues > 0 && found.Count > maxValues)
			{
				found = found.GetRange(0, maxValues);
				result = HistoryProcessing.OPC_S_MOREDATA;
			}
			reading.OnRead(ToValues(found), result);
		}

		private OpcHdaValues Aggregated(List<HistoryProcessing.Sample> found, DateTime startTime, DateTime endTime)
		{
			object value = null;
			DateTime time = startTime;
			int quality = HistoryProcessing.OPCHDA_CALCULATED | HistoryProcessing.OPC_QUALITY_GOOD;
			if (aggregate == Aggregate.OPCHDA_COUNT)
				value = found.Count;
			else if (found.Count == 0)
				quality = HistoryProcessing.OPCHDA_NODATA;
			else if (aggregate == Aggregate.OPCHDA_AVERAGE)
				value = found.Average(s => s.Value);
			else if (aggregate == Aggregate.OPCHDA_TOTAL)
			{
				// The time integral (value * seconds), each value holding until the next one.
				double total = 0;
				for (int i = 0; i < found.Count; i++)
					total += found[i].Value * ((i + 1 < found.Count ? found[i + 1].Time : endTime) - found[i].Time).TotalSeconds;
				value = total;
			}
			else
			{
				bool minimum = aggregate == Aggregate.OPCHDA_MINIMUM || aggregate == Aggregate.OPCHDA_MINIMUMACTUALTIME;
				HistoryProcessing.Sample extreme = minimum ? found.OrderBy(s => s.Value).First() : found.OrderByDescending(s => s.Value).First();
				value = extreme.Value;
				if (aggregate == Aggregate.OPCHDA_MINIMUMACTUALTIME || aggregate == Aggregate.OPCHDA_MAXIMUMACTUALTIME)
					time = extreme.Time;
			}
			return new OpcHdaValues(new[] { time }, new[] { quality }, new[] { value });
		}

		/// <summary>The value at or before timeStamp, stamped with timeStamp; NODATA when there is none.</summary>
		public void ReadAtTime(DateTime timeStamp, IHdaReading reading)
		{
			HistoryProcessing.Sample sample = All.LastOrDefault(s => s.Time <= timeStamp);
			reading.OnRead(new OpcHdaValues(new[] { timeStamp }, new[] { sample == null ? HistoryProcessing.OPCHDA_NODATA : sample.Quality },
				new object[] { sample == null ? null : (object)sample.Value }), ResultCode.S_OK);
		}

		/// <summary>One value at startTime; a Description or EngUnits the file does not give is empty.</summary>
		public void ReadAttribute(DateTime startTime, DateTime endTime, int attributeId, IHdaAttributeReading reading)
		{
			object value;
			switch ((OpcHdaAttributeId)attributeId)
			{
				case OpcHdaAttributeId.ValueType: value = VT_R8; break;
				case OpcHdaAttributeId.Archiving: value = true; break;
				case OpcHdaAttributeId.Description:
				case OpcHdaAttributeId.EngUnits: value = processing.Attribute(id, ((OpcHdaAttributeId)attributeId).ToString()) ?? ""; break;
				default: throw new COMException(string.Format("Unknown attribute id {0}", attributeId), HistoryProcessing.OPC_E_INVALIDATTRID);
			}
			OpcHdaAttribute attribute = new OpcHdaAttribute();
			attribute.Id = attributeId;
			attribute.TimeStamps = new[] { startTime };
			attribute.Values = new[] { value };
			reading.OnReadAttribute(attribute);
		}

		/// <summary>The store keeps no edits: there are never modified values.</summary>
		public void ReadModified(DateTime startTime, DateTime endTime, int maxValues, IHdaReading reading)
		{
			reading.OnRead(new OpcHdaValues(), HistoryProcessing.OPC_S_NODATA);
		}

		/// <summary>
		/// Answers the values from startTime up to now at once, then every updateInterval the values
		/// that came since (for an aggregate item, the aggregate over them).
		/// </summary>
		public object AdviseRaw(DateTime startTime, TimeSpan updateInterval, IHdaReading reading)
		{
			Advising advising = new Advising(this, startTime, updateInterval, reading);
			advisings.Add(advising);
			return advising;
		}

		public void Unadvise(object adviseReturned)
		{
			Advising advising = (Advising)adviseReturned;
			advising.Timer.Dispose();
			advisings.Remove(advising);
		}

		private class Advising
		{
			public readonly System.Windows.Forms.Timer Timer = new System.Windows.Forms.Timer();
			private readonly HistoryItem item;
			private readonly IHdaReading reading;
			private DateTime from;

			public Advising(HistoryItem item, DateTime startTime, TimeSpan updateInterval, IHdaReading reading)
			{
				this.item = item;
				this.reading = reading;
				from = startTime;
				Deliver(null, EventArgs.Empty);
				Timer.Interval = Math.Max(1, (int)updateInterval.TotalMilliseconds);
				Timer.Tick += Deliver;
				Timer.Start();
			}

			private void Deliver(object sender, EventArgs e)
			{
				DateTime now = DateTime.UtcNow;
				if (item.All.Exists(s => s.Time >= from && s.Time < now))
					item.ReadRaw(from, now, false, 0, reading);
				from = now;
			}
		}
	}
}
