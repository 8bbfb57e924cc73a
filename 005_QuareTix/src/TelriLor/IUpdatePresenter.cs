namespace QuareTix.TelriLor
{
    /// <summary>
    /// Presents the views for updating a data base.
    /// </summary>
    public interface IUpdatePresenter
    {
        #region Methods
        /// <summary>
        /// Updates release and database.
        /// </summary>
        void UpdateReleaseAndDB();

        /// <summary>
        /// Updates database.
        /// </summary>
        /// <param name="configDataBaseName">Full FileName of the config data base</param>
        void UpdateDBFromConfigDir(string configDataBaseName);
        #endregion
    }
}
