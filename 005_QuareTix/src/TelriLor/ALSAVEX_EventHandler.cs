using System;

namespace QuareTix.TelriLor
{
    /// <summary>
    /// Common event signature for notifications carrying ALSAVEX_EventArgs.
    /// </summary>
    public delegate void ALSAVEX_EventHandler(Object sender, ALSAVEX_EventArgs ve);
}
