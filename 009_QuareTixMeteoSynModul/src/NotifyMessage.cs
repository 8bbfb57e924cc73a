/*
 * _NotifyMessage holds text fixed at construction. ProgressMessage is a mutable domain event that
 * pairs text with an integer progress value.
 */
using System;

namespace QuareTix.MeteoSynModul
{
    public class _NotifyMessage

    {
        private readonly string _content;
        public _NotifyMessage(string lastContent)
        {
            this._content = lastContent;
        }

        public string Content
        {
            get { return _content; }
        }
    }

    public class ProgressMessage : IDomainEvent
    {
        public string Content { get; set; }
        public int Progress { get; set; }
    }
}
