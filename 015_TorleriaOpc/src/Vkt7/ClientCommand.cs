/*
 * Describes a request on one variable as a ClientCommand: its type, a time range and the answer
 * object to reply through. ClientCommandArray keeps such requests as a queue. DriverItem fills in
 * the one answer field that matches the type it sets. The arrays here wrap ArrayList and check
 * indexes in GetAt and SetAt.
 */
using System;
using System.Collections;
using InSAT.MasterOpc.Common;

namespace Torleria.Opc.Vkt7
{
	/// <summary>
	/// Комманды от клиента по каждой переменной.
	/// Данный класс позволяет определить команду (читать-писать) и время интересующего параметра (от-до)
	/// </summary>
	public class ClientCommand
	{
		public enum TType
		{
			DirectWrite = 0,
			DirectRead,
			Advise,
			HistoryRead,
			Change,
			_Size
		}

		public TType _type;
		public DateTime _startTime;
		public DateTime _endTime;
		public IReadAnswer _reading_answer;
		public IHistorianReadAnswer _history_read_answer;
		public IHistoricAdviseAnswer _advise_answer;
		public IWriteAnswer _writing_answer;

		public ClientCommand()
		{
			_reading_answer = null;
			// _Size serves as the type until a caller sets one; both times default to local Now,
			// so a caller that needs UTC or a real range must overwrite them.
			_type = TType._Size;
			_startTime = DateTime.Now;
			_endTime = DateTime.Now;
			_history_read_answer = null;
			_advise_answer = null;
			_writing_answer = null;
		}
	}

	/// <summary>
	/// Массив из комманд ClientCommand от одного или нескольких клиентов(для обеспечения их реентерабельности и счетчиков).
	/// </summary>
	public class ClientCommandArray
	{
		private ArrayList _cmdArray = new ArrayList();

		public ClientCommandArray()
		{
		}
		public void Add(ClientCommand cmd)
		{
			_cmdArray.Add(cmd);
		}
		public ClientCommand GetAt(int pos)
		{
			if (pos >= _cmdArray.Count || pos < 0)
				throw new ArgumentOutOfRangeException("Индекс элемента за пределами размера массива!");
			return (ClientCommand)(_cmdArray[pos]);
		}
		public void SetAt(int pos, ClientCommand cmd)
		{
			if (pos >= _cmdArray.Count || pos < 0)
				throw new ArgumentOutOfRangeException("Индекс элемента за пределами размера массива!");
			_cmdArray[pos] = cmd;
		}
		public int GetCount()
		{
			return _cmdArray.Count;
		}
		public void Remove(ClientCommand d)
		{
			// Matches by reference, since ClientCommand does not override Equals, and removes only
			// the first match.
			_cmdArray.Remove(d);
		}
		public void Clear()
		{
			_cmdArray.Clear();
		}
	}

	// Cтруктуры для дат Регламентов
	public class DateArray4Reglament
	{
		public TimeSpan _date;
		public bool _isUnknown;

		public DateArray4Reglament()
		{
			// A new slot starts with a zero span and is flagged unknown until a value is set.
			_date = TimeSpan.Zero;
			_isUnknown = true;
		}
	}

	public class DateArray4ReglamentArray
	{
		private ArrayList _slots = new ArrayList();

		public DateArray4ReglamentArray()
		{
		}
		public void Add(DateArray4Reglament slot)
		{
			_slots.Add(slot);
		}
		public DateArray4Reglament GetAt(int pos)
		{
			if (pos >= _slots.Count || pos < 0)
				throw new ArgumentOutOfRangeException("Индекс элемента за пределами размера массива!");
			return (DateArray4Reglament)(_slots[pos]);
		}
		/// <summary>
		/// SetAt only replaces an existing slot and cannot grow the list, so new slots must go
		/// through Add.
		/// </summary>
		public void SetAt(int pos, DateArray4Reglament slot)
		{
			if (pos >= _slots.Count || pos < 0)
				throw new ArgumentOutOfRangeException("Индекс элемента за пределами размера массива!");
			_slots[pos] = slot;
		}
		public int GetCount()
		{
			return _slots.Count;
		}
		public void Remove(DateArray4Reglament d)
		{
			_slots.Remove(d);
		}
		public void Clear()
		{
			_slots.Clear();
		}
	}
}
