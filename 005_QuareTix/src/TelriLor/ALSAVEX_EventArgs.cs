using System;
using System.Collections.Generic;

namespace QuareTix.TelriLor
{
    /// <summary>
    /// Carries the message lines of an ALSAVEX_EventHandler notification.
    /// </summary>
    public class ALSAVEX_EventArgs : EventArgs
    {
        public ALSAVEX_EventArgs(List<string> messages)
        {
            Messages = messages;
        }

        public List<string> Messages { get; set; }
    }
}
