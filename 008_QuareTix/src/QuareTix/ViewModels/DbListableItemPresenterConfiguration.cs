/*
 * Stores the dialog caption, the two filter checkbox states, the visible column IDs and the IDs
 * that may not be deleted; the presenter reads it when initializing and writes columns and filters
 * back on OK.
 */
using System;
using System.Collections.Generic;

namespace QuareTix.ViewModels
{
    public class DbListableItemPresenterConfiguration
    {
        public DbListableItemPresenterConfiguration()
        {
            VisibleColumns = new List<Guid>();
            NotDeleteableList = new List<Guid>();
        }

        public string FormCaption { get; set; }
        public List<Guid> NotDeleteableList { get; set; }
        public List<Guid> VisibleColumns { get; set; }
        public bool OnlyUserDefinedDataSets { get; set; }
        public bool WithNotAvailableDataSets { get; set; }
    }
}
