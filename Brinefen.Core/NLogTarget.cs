/*
 * Keeps a process-wide list of message callbacks and fans each message passed to
 * MessageReceiverTarget out to every subscriber. All access goes through one lock.
 */
namespace Brinefen.Core
{
    using System.Collections.Generic;
    using NLog;
    using NLog.Layouts;
    using NLog.Targets;

    /// <summary>
    /// NLog targets for NLog usage
    ///<target name="Framework" type="Target_Where_Info_Messages_Shall_Go"/>
    /// </summary>
    public class NLogTarget
    {
        /// <summary>
        /// Guards _messageReceiver in Subscribe, UnSubscribe and dispatch, so the list cannot
        /// change while it is being enumerated.
        /// </summary>
        private static readonly object _listLock = new object();

        public delegate void MessageReceiver(string timeStamp, string level, string message, string thread);

        private static readonly List<MessageReceiver> _messageReceiver = new List<MessageReceiver>();

        public static void Subscribe(MessageReceiver messageReceiver)
        {
            lock (_listLock)
            {
                _messageReceiver.Add(messageReceiver);
            }
        }

        public static void UnSubscribe(MessageReceiver messageReceiver)
        {
            lock (_listLock)
            {
                // Only the first matching delegate is removed, so a delegate subscribed twice
                // needs two calls.
                _messageReceiver.Remove(messageReceiver);
            }
        }

        public static void MessageReceiverTarget(string timeStamp, string level, string message, string thread)
        {
            lock (_listLock)
            {
                foreach (MessageReceiver m in _messageReceiver)
                {
                    // BeginInvoke starts each receiver asynchronously and does not wait for it, so
                    // the lock is held only while the calls are queued.
                    m.BeginInvoke(timeStamp, level, message, thread, null, null);
                }
            }
        }
    }
}
