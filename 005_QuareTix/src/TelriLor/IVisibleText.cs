namespace QuareTix.TelriLor
{
    /// <summary>
    /// Anything, which has a string "Wert" and can be visible.
    /// </summary>
    public interface IVisibleText
    {
        /// <summary>
        /// The text shown while Visible is true.
        /// </summary>
        string Wert { get; set; }
        bool Visible { get; set; }
    }
}
