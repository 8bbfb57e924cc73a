/*
 * Contract exposing a tree of item view models, a callback for selecting an item, and country
 * choices that pair a Guid with a display name.
 */
using System.Collections.Generic;
using System;
using System.Collections.ObjectModel;

namespace QuareTix.ViewModels
{
    public interface IDBProductViewModel
    {
        TreeViewSelectDelegate OnTreeViewItemSelect { get; set; }

        List<ITreeViewItemViewModel> TreeViewViewModel { get; set; }

        Guid SelectedCountryId { get; set; }

        ObservableCollection<KeyValuePair<Guid, string>> AvailableCountries { get; set; }
    }
}
