/*
 * Carries the items for a list editing view, the Guid of the selected item, a text and a close
 * command; the item list starts empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
namespace QuareTix.ViewModels
{
    public class DbListEditViewModel
    {
        public DbListEditViewModel()
        {
            Items = new List<DbListEditViewModelItem>();
        }
        public List<DbListEditViewModelItem> Items { get; set; }
        public ICommand OnClose { get; set; }
        public Guid SelectedId { get; set; }
        public string Text { get; set; }
    }
}
