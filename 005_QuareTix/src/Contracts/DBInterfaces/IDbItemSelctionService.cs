/*
 * Declares a service over items grouped under listable items. It returns listable items as a
 * Guid-to-name dictionary, manages favorites at both the listable-item and item level, and loads,
 * saves, copies, deletes, searches and creates IDbItem view models.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using QuareTix.ViewModels;

namespace QuareTix.Contracts.DBInterfaces
{
    public interface IDbItemSelctionService
    {
        Dictionary<Guid, string> GetListableItemDict();
        void AddItemToFavorites(Guid listableItemId, Guid itemId);
        bool IsListableItemInFavorites(Guid selectedListableItemId);
        bool IsItemInFavorites(Guid selectedListableItemId);
        void AddListableItemToFavorites(Guid listableItem);
        void RemoveItemFromFavorites(Guid listableItemId, Guid ItemId);
        void RemoveListableItemFromFavorites(Guid listableItemId);
        void SaveViewModel(IDbItem viewModel);
        IDbItem GetViewModelById(Guid id);
        /// <summary>
        /// The generic parameter makes the copy come back typed as the same IDbItem subtype the
        /// caller passed in.
        /// </summary>
        K CopyViewModel<K>(K source) where K : IDbItem;
        void DeleteObject(Guid id);
        /// <summary>
        /// Filtered overload scoped to one listable item; the second overload searches by a text
        /// criterion instead.
        /// </summary>
        IEnumerable<IDbItem> GetAll(Guid listbleItemId, bool onlyFavorites, bool onlyUserDataSets,bool withNotAvailableProducts);
        IEnumerable<IDbItem> GetAll(string searchCriteria);
        IDbItem GetNewViewModel();
        List<ProductFieldInfo> GetFieldInfos();
    }
}
