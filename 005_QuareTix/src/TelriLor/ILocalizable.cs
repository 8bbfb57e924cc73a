namespace QuareTix.TelriLor
{
    /// <summary>
    /// Anything implementing this interface supports localisation
    /// </summary>
    public interface ILocalizable
    {
        /// <summary>
        /// Called to reapply texts after the active language changes.
        /// </summary>
        void Retranslate();
    }
}
