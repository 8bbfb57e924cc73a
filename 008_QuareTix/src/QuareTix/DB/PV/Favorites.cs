/*
 * Keeps two in-memory favorite lists, one grouping product Guids under company Guids and one
 * grouping tarif Guids under country Guids, and mirrors them into the shared IniObj settings. The
 * constructor fills both lists from the stored XML, and the query methods only read the lists.
 * Every add or remove path ends in SaveToIni, which rebuilds the whole XML tree with ToXML and
 * saves the settings. Company and country entries share one set of private helpers that take the
 * target list as a parameter.
 */
namespace QuareTix.DB.PV
{
	#region Using Directives
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;

	using QuareTix.Common;
	using QuareTix.TelriLor;
	#endregion

	public class Favorites : IFavorites
	{
		#region Constants
		private const string CompanyTagName = "Company";
		private const string CountryTagName = "Country";
		private const string Favoritenverwaltung = "Favoritenverwaltung";
		private const string ProductTagName = "Product";
		private const string TarifTagName = "Tarif";
		#endregion
		#region Fields
		/// <summary>
		/// Both lists are public, so code that changes them directly skips SaveToIni and nothing is
		/// persisted until a later helper call saves.
		/// </summary>
		public List<ListableItemFavorites> FavoritesCompanyList;
		public List<ListableItemFavorites> FavoritesCountryList;
		#endregion

		#region Constructors
		/// <summary>
		/// Main Constructor
		/// </summary>
		public Favorites()
		{
			FavoritesCompanyList = new List<ListableItemFavorites>();
			FavoritesCountryList = new List<ListableItemFavorites>();

			// This runs after both lists are created because FromXML appends to them. A null
			// stored element leaves both lists empty.
			FromXML(IniObj.Instance.Favoriten.AlleFavoriten);
		}
		#endregion

		/// <summary>
		/// Reads the company and country favorites from an XElement
		/// </summary>
		/// <param name="xe">XElement holding the favorites</param>
		public void FromXML(XElement xe)
		{
			if (xe == null) return;

			// Children are matched on local name only, so namespaces are ignored and other
			// elements are skipped. Entries are appended, so a second call adds duplicates rather
			// than replacing the lists.
			foreach (XElement xItem in xe.Elements())
			{
				ListableItemFavorites liItem = null;
				if (xItem.Name.LocalName.Equals(CompanyTagName))
				{
					liItem = new ListableItemFavorites(CompanyTagName, ProductTagName);
					liItem.FromXML(xItem);
					FavoritesCompanyList.Add(liItem);
				}
				if (xItem.Name.LocalName.Equals(CountryTagName))
				{
					liItem = new ListableItemFavorites(CountryTagName, TarifTagName);
					liItem.FromXML(xItem);
					FavoritesCountryList.Add(liItem);
				}
			}
		}

		/// <summary>
		/// Despite the parameter name, the lookup uses the country list, so this returns the same
		/// result as GetTarifsFromCountry.
		/// </summary>
		public List<Guid> GetAllTarifsFromCountry(Guid companyGuid)
		{
			List<Guid> tarifGuids = GetAllItemsFromListableItem(companyGuid, FavoritesCountryList);
			return tarifGuids;
		}

		///<summary>
		/// Converts this instance to an XElement
		/// </summary>
		public XElement ToXML()
		{
			// Company entries are written before country entries; FromXML sorts them by element
			// name, so this order is not needed when reading back.
			XElement xElement = new XElement("AllFavorites");
			foreach (var item in FavoritesCompanyList)
			{
				xElement.Add(item.ToXML());
			}
			foreach (var item in FavoritesCountryList)
			{
				xElement.Add(item.ToXML());
			}
			return xElement;
		}

		public void AddProduct(Guid companyGuid, Guid prodGuid)
		{
			AddListableItem(companyGuid, prodGuid, FavoritesCompanyList,
				CompanyTagName, ProductTagName);
		}



		public void AddTarif(Guid countryGuid, Guid tarifGuid)
		{
			AddListableItem(countryGuid, tarifGuid, FavoritesCountryList,
				CountryTagName, TarifTagName);
		}

		public List<Guid> GetAllCompanies()
		{
			var guidsList = GetGuids(FavoritesCompanyList);
			return guidsList;
		}

		public List<Guid> GetAllCountries()
		{
			var guidsList = GetGuids(FavoritesCountryList);
			return guidsList;
		}

		public List<Guid> GetAllProductsFromCompany(Guid companyGuid)
		{
			List<Guid> productGuids = GetAllItemsFromListableItem(companyGuid, FavoritesCompanyList);
			return productGuids;
		}

		public List<Guid> GetAllProductsInFavorites()
		{
			var allProducts = GetGuidListFromList(FavoritesCompanyList);
			return allProducts;
		}

		public List<Guid> GetAllTarifsInFavorites()
		{
			var allTarifs = GetGuidListFromList(FavoritesCountryList);
			return allTarifs; 
		}

		public List<Guid> GetTarifsFromCountry(Guid countryGuid)
		{
			List<Guid> tarifGuids = GetAllItemsFromListableItem(countryGuid, FavoritesCountryList);
			return tarifGuids;
		}

		public bool IsCompanyInFavorites(Guid companyGuid)
		{
			// A company counts only if its entry holds at least one product, so an entry whose
			// products were all removed reports false.
			bool res = this.GetAllProductsFromCompany(companyGuid).Count > 0;
			return res;
		}

		public bool IsCountryInFavorites(Guid companyGuid)
		{
			// Unlike the company check, this tests only that an entry exists, whether or not it
			// holds any tarifs.
			bool res = FavoritesCountryList.FirstOrDefault(li => li.ListableItemGuid.Equals(companyGuid)) != null;
			return res;
		}

		public bool IsProductInFavorites(Guid productGuid)
		{
			// Searches the flattened products of all companies, so a product found under any
			// company returns true.
			int count = this.GetAllProductsInFavorites().Where(g => g.Equals(productGuid)).Select(g => g).Count();
			bool result = count > 0;
			return result;
		}

		public bool IsTarifInFavorites(Guid tarifGuid)
		{
			var count = this.GetAllTarifsInFavorites().Where(g => g.Equals(tarifGuid)).Select(g => g).Count();
			bool result = count > 0;
			return result;
		}

		public void RemoveCompany(Guid companyGuid)
		{
			RemoveListableItem(companyGuid, FavoritesCompanyList);
		}

		public void RemoveCountry(Guid countryGuid)
		{
			RemoveListableItem(countryGuid, FavoritesCountryList);
		}

		public void RemoveProduct(Guid companyGuid,Guid prodGuid)
		{
			RemoveListableItemByListableItemAndItem(companyGuid, prodGuid, FavoritesCompanyList);
		}

		/// <summary>
		/// Removes the product from every company entry that holds it. Emptied company entries stay
		/// in the list.
		/// </summary>
		public void RemoveProduct(Guid prodGuid)
		{
			RemoveItemFromList(prodGuid, FavoritesCompanyList);
		}

		public void RemoveTarif(Guid countryGuid, Guid tarifGuid)
		{
			RemoveListableItemByListableItemAndItem(countryGuid, tarifGuid, FavoritesCountryList);
		}

		public void RemoveTarif(Guid tarifGuid)
		{
			RemoveItemFromList(tarifGuid, FavoritesCountryList);
		}

		private void AddListableItem(Guid id, Guid c, List<ListableItemFavorites> listableItemList, string favoritenverwaltung, string tagName)
		{
			var liisAll = listableItemList.Where(li => li.ListableItemGuid.CompareTo(id) == 0).Select(li => li);
			// An existing entry is reused only when c is not Guid.Empty. Otherwise a new entry for
			// id is appended, even if one with that id already exists.
			if (liisAll.Count() > 0 && !c.Equals(Guid.Empty))
			{
				liisAll.First().AddItem(c);
				SaveToIni();
			}
			else
			{
				ListableItemFavorites lif = new ListableItemFavorites(favoritenverwaltung, tagName);
				lif.ListableItemGuid = id;
				lif.AddItem(c);
				listableItemList.Add(lif);
				SaveToIni();
			}
		}

		private List<Guid> GetAllItemsFromListableItem(Guid listableItemGuid, List<ListableItemFavorites> list)
		{
			List<Guid> idGuids;
			// Guid.Empty acts as "all": it returns the items of every entry, in list order.
			if (Guid.Empty.Equals(listableItemGuid))
			{
				idGuids = new List<Guid>();
				foreach (var item in list)
				{
					idGuids.AddRange(item.GetAllItemGuids());
				}
				return idGuids;
			}
			var lis = list.Where(li => li.ListableItemGuid.CompareTo(listableItemGuid) == 0).Select(li => li);
			// An id with no entry gives a new empty list rather than null.
			if (lis.Count() == 0) return idGuids = new List<Guid>();
			var fsli = lis.First();
			idGuids = fsli.GetAllItemGuids();
			return idGuids;
		}

		private List<Guid> GetGuidListFromList(List<ListableItemFavorites> list)
		{
			var allProducts = new List<Guid>();
			foreach (var item in list)
			{
				allProducts.AddRange(item.GetAllItemGuids());
			}
			return allProducts;
		}

		private List<Guid> GetGuids(List<ListableItemFavorites> list)
		{
			var allProducts = list.Select(item => item.ListableItemGuid).Select(g => g).ToList();
			return allProducts;
		}

		private void RemoveListableItemByListableItemAndItem(Guid listableItemId, Guid c, List<ListableItemFavorites> list)
		{
			var ligl = list.Where(li => li.ListableItemGuid.CompareTo(listableItemId) == 0).Select(li => li);
			if (ligl.Count() > 0)
			{
				ligl.First().RemoveItem(c);
			}
			// The entry is looked up a second time after its item is removed. RemoveCompany runs
			// only when no entry with this id is found.
			if (list.Where(li => li.ListableItemGuid.CompareTo(listableItemId) == 0).Select(li => li).ToList().Count == 0)
			{
				this.RemoveCompany(listableItemId);
			}
			// Saves even when no entry matched and nothing changed.
			SaveToIni();
		}
		private void RemoveItemFromList(Guid itemGuid, List<ListableItemFavorites> list)
		{
			foreach (var item in list)
			{
				if (item.GetAllItemGuids().Contains(itemGuid))
				{
					item.RemoveItem(itemGuid);
				}
			}
			SaveToIni();
		}

		private void RemoveListableItem(Guid listableItemGuid, List<ListableItemFavorites> list)
		{
			// Both early returns leave the settings unsaved, because nothing was removed.
			if (0 == list.Count)
			{
				return;
			}
			var lifl = list.Where(li => li.ListableItemGuid.Equals(listableItemGuid)).Select(li => li);
			var lif = lifl.FirstOrDefault();
			if (lif == null)
			{
				return;
			}
			list.Remove(lif);
			SaveToIni();
		}

		private void SaveToIni()
		{
			// The stored favorites are replaced by a full rebuild of both lists, not updated entry
			// by entry.
			IniObj.Instance.Favoriten.AlleFavoriten = this.ToXML();
			IniObj.Instance.Save();
		}

	}
}
