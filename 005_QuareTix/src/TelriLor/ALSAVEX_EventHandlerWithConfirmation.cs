using System;

namespace QuareTix.TelriLor
{
    /// <summary>
    /// The Event is used to cancel other events.
    /// </summary>
    /// <param name="sender">Object calling the event</param>
    /// <param name="ve">EventArgs</param>
    /// <param name="cancelAction">Must be set to "true", if event should be canceled.</param>
    public delegate void ALSAVEX_EventHandlerWithConfirmation(Object sender, ALSAVEX_EventArgs ve, ref bool cancelAction);
}
