/*
 * Event-based message bus with one lazily created singleton for each message type T. SendMessage
 * raises MessageReceiver synchronously on the caller's thread and does nothing when there is no
 * subscriber.
 */
using System;

namespace QuareTix.MeteoSynModul
{
    public class MessageBus<T>
    {
        /// <summary>
        /// Each closed generic type has its own static field, so MessageBus&lt;A&gt; and
        /// MessageBus&lt;B&gt; are separate buses with separate subscribers.
        /// </summary>
        private static MessageBus<T> _instance;

        static readonly object _lock = new object();

        protected MessageBus()
        { }

        public static MessageBus<T> Instance
        {
            get
            {
                // The lock ensures that threads reading Instance at the same time still create
                // only one bus per T.
                lock (_lock)
                {
                    if (_instance == null)
                        _instance = new MessageBus<T>();
                    return _instance;
                }
            }
        }

        public event EventHandler<MessageBusEventArgs<T>> MessageReceiver;

        public void SendMessage(object sender, T Message)
        {
            if (MessageReceiver != null)
                MessageReceiver(sender, new MessageBusEventArgs<T>(Message));
        }
    }

    public class MessageBusEventArgs<T> : EventArgs
    {
        public MessageBusEventArgs(T Message)
        {
            this.Message = Message;
        }

        public T Message { get; private set; }
    }
}
