using System;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// One entry of the list editor (e.g. a utility company): a read-only entry cannot be renamed,
    /// and only one with CanDelete set may be removed.
    /// </summary>
    public class DbListEditViewModelItem
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public bool IsReadOnly { get; set; }

        public bool CanDelete { get; set; }
    }
}
