using System.Collections.Generic;
using System.Windows.Forms;

namespace ScripEase.UI
{
	/// <summary>
	/// Not an official NLog target...instead we'll just use a static class and invoke a specific function
	/// to capture trace events.
	/// </summary>
	public static class NLogReceiver
	{
		public delegate void MessageReceiver(string timeStamp, string level, string message, string thread);

		private static readonly object _listLock = new object();
		private static readonly List<MessageReceiver> _messageReceiver = new List<MessageReceiver>();

		public static void Subscribe(MessageReceiver messageReceiver)
		{
			// The lock keeps the list from changing while MessageReceiverTarget iterates it.
			lock (_listLock)
			{
				_messageReceiver.Add(messageReceiver);
			}
		}

		public static void UnSubscribe(MessageReceiver messageReceiver)
		{
			lock (_listLock)
			{
				_messageReceiver.Remove(messageReceiver);
			}
		}

		public static void MessageReceiverTarget(string timeStamp, string level, string message, string thread)
		{
			lock (_listLock)
			{
				foreach (MessageReceiver receiver in _messageReceiver)
				{
					// BeginInvoke runs each receiver on a thread-pool thread, so the lock is held
					// only while queuing. Receivers must marshal to the UI thread themselves.
					receiver.BeginInvoke(timeStamp, level, message, thread, null, null);
				}
			}
		}
	}
}
