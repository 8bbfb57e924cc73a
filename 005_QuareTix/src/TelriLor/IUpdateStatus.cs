namespace QuareTix.TelriLor
{
    /// <summary>
    /// Describes the possibility to update a Status.
    /// </summary>
    public interface IUpdateStatus
    {
        /// <summary>
        /// Updates status about current state.
        /// </summary>
        void UpdateStatus();
    }
}
