using System;
using System.Collections;

namespace FenlaVio.Library.Logging
{
	/// <summary>
	/// Сообщение трассы: текст и время его прихода
	/// </summary>
	public class TraceMessage
	{
		DateTime messageTime = DateTime.Now;
		string message;

		public TraceMessage(string message)
		{
			this.message = message;
		}

		public TraceMessage(object o) : this(o == null ? "" : o.ToString())
		{
		}

		public DateTime MessageTime
		{
			get { return messageTime; }
		}

		public string Message
		{
			get { return message; }
		}

		public override string ToString()
		{
			return string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}: {1}", messageTime, message);
		}
	}

	/// <summary>
	/// Журнал сообщений трассы процесса; читатели забирают новые сообщения по своему индексу
	/// </summary>
	public class Log
	{
		/// <summary>
		/// Only the newest messages are kept; a reader that falls further behind loses the oldest.
		/// </summary>
		const int Capacity = 1000;

		ArrayList messages = new ArrayList();
		/// <summary>
		/// Index of messages[0]; every message gets the next index, starting at 0.
		/// </summary>
		long firstIndex = 0;

		public void ProcessNewMessage(TraceMessage message)
		{
			lock (messages)
			{
				messages.Add(message);
				if (messages.Count > Capacity)
				{
					messages.RemoveAt(0);
					firstIndex++;
				}
			}
		}

		/// <summary>
		/// Returns the messages whose index is above index and moves index to the last one
		/// returned; -1 asks for all that are kept.
		/// </summary>
		public TraceMessage[] GetNewMessages(ref long index)
		{
			lock (messages)
			{
				int start = (int)Math.Min(messages.Count, Math.Max(0, index + 1 - firstIndex));
				int count = Math.Max(0, messages.Count - start);
				TraceMessage[] result = new TraceMessage[count];
				messages.CopyTo(start, result, 0, count);
				index = Math.Max(index, firstIndex + messages.Count - 1);
				return result;
			}
		}

		/// <summary>
		/// One line for a list of messages: the time of day and the text.
		/// </summary>
		public string Print(TraceMessage message)
		{
			return string.Format("{0:HH:mm:ss.fff} {1}", message.MessageTime, message.Message);
		}
	}

	/// <summary>
	/// Журнал текущего процесса
	/// </summary>
	public class Logger
	{
		static Log current = new Log();

		public static Log Current
		{
			get { return current; }
		}
	}
}
