/*
 * Holds what a product edit view binds to: caller-supplied commands, a read-only flag, the
 * selected tree item, a caption and error texts keyed by string.
 */
using QuareTix.Common;
using System.Collections.Generic;
using System.Windows.Input;

namespace QuareTix.ViewModels
{
    public class DBProductEditViewModel : ObservableObject
    {
        public DBProductEditViewModel()
        {
            // Starts empty so callers can add errors without creating the dictionary first.
            ErrorDictionary = new Dictionary<string, string>();
        }

        public ICommand OKCommand { get; set; }

        public bool ReadOnly { get; set; }

        public ICommand TreeViewSelectCommand { get; set; }

        public ITreeViewItemViewModel iTreeViewItemViewModel { get; set; }

        public Dictionary<string, string> ErrorDictionary { get; set; }
        public string ViewCaption { get; set; }
    }
}
