namespace QuareTix.WorkflowManager
{
    public delegate void GoToFixPageEvent();
    public delegate void GoToPageEvent(string pageName);

    /// <summary>
    /// Navigation button panel; buttons are addressed by string id.
    /// </summary>
    public interface IUcBtnPanel
    {
        /// <summary>
        /// Zur nächsten bzw. letzten Seite
        /// </summary>
        GoToFixPageEvent GoToNextPage { set; }

        /// <summary>
        /// Zur vorigen bzw. ersten Seite
        /// </summary>
        GoToFixPageEvent GoToPreviousPage { set; }

        /// <summary>
        /// Gehe zu Seite
        /// </summary>
        GoToPageEvent GoToSelectedItem { set; }

        /// <summary>
        /// Marks the button with this id as the current one.
        /// </summary>
        void ActivateButton(string id);
        /// <summary>
        /// Lays out the buttons again after visibility changes.
        /// </summary>
        void ArrangeButtons();
        void SetButtonEnabled(string id, bool isEnabled);
        void SetButtonVisibility(string id, bool isVisible);
        /// <summary>
        /// Enables or disables the back button.
        /// </summary>
        void SetStatusBtnBack(bool isEnabled);
        void SetStatusBtnNext(bool isEnabled);
    }
}
