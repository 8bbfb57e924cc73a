/*
 * Carries the data for a product view: a tree of items with a selection callback, and a country
 * picker whose entries pair a Guid key with a display name.
 */
using QuareTix.Common;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace QuareTix.ViewModels
{
    public class DBProductViewModel
    {
        public DBProductViewModel()
        {
            TreeViewViewModel = new List<ITreeViewItemViewModel>();
            // An ObservableCollection raises change events, so a bound control sees countries
            // added after construction.
            AvailableCountries = new ObservableCollection<KeyValuePair<System.Guid, string>>();
        }

        public List<ITreeViewItemViewModel> TreeViewViewModel { get; set; }

        public TreeViewSelectDelegate OnTreeViewItemSelect { get; set; }

        public int SelectedCountryId { get; set; }

        public ObservableCollection<KeyValuePair<System.Guid, string>> AvailableCountries { get; set; }
        public ICommand ComboBoxCountriesChanged { get; set; }
    }

}
