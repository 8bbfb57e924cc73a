/*
 * Drives the demand-tariff edit view. Initialize builds the country, state and utility-company
 * lookups, gives the view its models, and binds the edit-utility command to EditUtilities.
 * EditUtilities opens a list editor over all utility companies. It then brings the repository in
 * line with the edited list: missing companies are removed, unknown IDs are added under the
 * tariff's country, and changed names are updated. Last, it copies the selection and a reloaded
 * company dictionary back into the tariff view model.
 */
using QuareTix.Contracts.Model;
using QuareTix.DB;
using QuareTix.Infrastructure;
using QuareTix.Interfaces.Repositories;
using QuareTix.Properties;
using QuareTix.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Country = QuareTix.Contracts.Model.Country;

namespace QuareTix.DB.PV
{
	public class DbDemandTariffEditPresenter
	{
		#region Protected Fields

		protected DbDemandTarifEditViewModel dbDemandTarifEditViewModel;

		protected IDBViewLoader dbViewLoader;

		protected bool readOnly;

		protected IDbTarifEditView<DbDemandTarifEditViewModel> view;

		protected List<ICountry> translatedCountryList;

		#endregion Protected Fields

		#region Public Constructors

		/// <summary>
		/// The constructor sets view.ViewModel, and Initialize sets it again with the same model
		/// before it initializes the view.
		/// </summary>
		public DbDemandTariffEditPresenter(DbDemandTarifEditViewModel demandTariffViewModel, IDbTarifEditView<DbDemandTarifEditViewModel> view, IDBViewLoader dbViewLoader, bool readOnly, List<ICountry> translatedCountryList)
		{
			this.dbViewLoader = dbViewLoader;
			this.dbDemandTarifEditViewModel = demandTariffViewModel;
			this.view = view;
			this.view.ViewModel = demandTariffViewModel;
			this.readOnly = readOnly;
			this.translatedCountryList = translatedCountryList;
			this.Initialize();
		}

		#endregion Public Constructors

		#region Protected Methods

		protected void EditUtilities()
		{
			var viewModel = new DbListEditViewModel();
			viewModel.SelectedId = this.dbDemandTarifEditViewModel.UtilityCompanyId;
			viewModel.Text = Resources.RS_Versorger;

			var utilityRepository = IoCFactory.Resolve<IRepository<UtilityCompany>>();
			var countryRepository = IoCFactory.Resolve<IRepository<Country>>();
			// FirstOrDefault gives null when no country has the tariff's CountryId, and companies
			// added below then get a null Country.
			Country country = countryRepository.GetFilteredElements(c => c.ID.Equals(this.dbDemandTarifEditViewModel.CountryId)).FirstOrDefault();

			// OrderBy is deferred, so each later enumeration of allCompanies sorts the source
			// again rather than reading a fixed snapshot.
			var allCompanies = utilityRepository.GetAll().OrderBy(c => c.Name);
			foreach (var com in allCompanies)
			{
				// IsUserDefined must have a value, or .Value throws. Built-in companies are
				// read-only, and only companies without tariffs can be deleted.
				viewModel.Items.Add(new DbListEditViewModelItem { Id = com.ID, IsReadOnly = !com.IsUserDefined.Value, CanDelete = com.Tariffs.Count == 0, Name = com.Name });
			}

			// The code below treats viewModel.Items and SelectedId as the user's edited result
			// after this call.
			this.dbViewLoader.EditListsElements(viewModel);

			// delete removed utility companies
			var toDelete = allCompanies.ToArray();
			for (var index = 0; index < toDelete.Length; index++)
			{
				UtilityCompany uc = toDelete[index];
				// Items are matched by ID. For example, if the editor started with A, B and C and
				// returns A and C, only B is removed.
				if (viewModel.Items.FirstOrDefault(c => c.Id.Equals(uc.ID)) == null)
				{
					// utiltity remove
					utilityRepository.Remove(uc);
				}
			}

			// update or add
			foreach (var item in viewModel.Items)
			{
				// An item whose ID matches no existing company is treated as newly entered and
				// added.
				var utiltity = allCompanies.FirstOrDefault(c => c.ID.Equals(item.Id));
				if (utiltity == null)
				{
					// ADD
					UtilityCompany utility = new UtilityCompany
					{
						ID = item.Id,
						IsUserDefined = true,
						UpdatedAt = DateTime.Now,
						UpdatedBy = System.Environment.UserName,
						Name = item.Name,
						IsAvailable = true,
						CreatedAt = DateTime.Now,
						CreatedBy = System.Environment.UserName,
						Country = country
					};
					utilityRepository.Add(utility);
				}
				else
				{
					// update
					if (!utiltity.Name.Equals(item.Name))
					{
						// update name
						utiltity.Name = item.Name;
						utiltity.UpdatedAt = DateTime.Now;
						utiltity.UpdatedBy = System.Environment.UserName;
					}
				}
				((IUnitOfWork)utilityRepository.StoreContext).Commit();
			}

			dbDemandTarifEditViewModel.UtilityCompanyId = viewModel.SelectedId;

			// reload dict
			dbDemandTarifEditViewModel.UtilityCompanyDict = utilityRepository.GetAll().OrderBy(u => u.Name).ToDictionary(u => u.ID, u => u.Name);
		}

		protected void Initialize()
		{
			var basicTariff = new DbBasicTarifEditViewModel();
			// The lookup uses the translated country names and throws on duplicate IDs.
			basicTariff.CountryDict = this.translatedCountryList.ToDictionary(k => k.ID, v => v.Name);
			basicTariff.StateDict = IoCFactory.Resolve<IRepository<State>>().GetAll().OrderBy(s => s.Name).ToDictionary(u => u.ID, v => v.Name);

			dbDemandTarifEditViewModel.UtilityCompanyDict = IoCFactory.Resolve<IRepository<UtilityCompany>>().GetAll().OrderBy(c => c.Name).ToDictionary(k => k.ID, v => v.Name);
			this.view.ViewModel = dbDemandTarifEditViewModel;
			this.view.BasicTarifEditViewModel = basicTariff;

			// The command is bound before view.Initialize, so the view can wire it up.
			this.dbDemandTarifEditViewModel.OnEditUtilityCompany = new DelegateCommand(EditUtilities);
			this.view.Initialize();
		}

		#endregion Protected Methods
	}
}
