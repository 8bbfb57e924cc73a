/*
 * Connects a production-tariff form to its view model. The constructor stores the form, the view
 * model, a read-only flag and a list of translated countries. Intialize then builds country and
 * state lookup tables, gives them and the view model to the form, and starts the form. The
 * properties below only wrap private fields.
 */
using System.Collections.Generic;
using System.Linq;
using QuareTix.ViewModels;
using QuareTix.DB;
using QuareTix.PVSOL.Forms;
using QuareTix.Infrastructure;
using QuareTix.Interfaces.Repositories;

namespace QuareTix.Deklarationen.Controllers
{
    public class ProductionTariffPresenter
    {
        /// <summary>
        /// Supplied by the caller, already translated; Intialize uses its IDs and names to build
        /// the country lookup.
        /// </summary>
        protected List<ICountry> translatedCountryList;
        private FormProductionTariff tariffView;
        private bool readOnlyMode;
        private ProductionTariffViewModel tariffViewModel;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ProductionTariffPresenter(FormProductionTariff view, ProductionTariffViewModel viewModel, bool readOnly, List<ICountry> translatedCountryList)
        {
            View = view;
            ViewModel = viewModel;
            ReadOnly = readOnly;
            this.translatedCountryList = translatedCountryList;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Intialize()
        {
            // Both lookups map ID to Name, and ToDictionary throws an ArgumentException if two
            // entries share an ID. States are read from a repository resolved through the IoC
            // factory on each call and are added in name order.
            var basicTarifEditViewModel = new DbBasicTarifEditViewModel
            {
                CountryDict = translatedCountryList.ToDictionary(b => b.ID, b => b.Name),
                StateDict = QuareTix.Infrastructure.IoCFactory.Resolve<IRepository<QuareTix.Contracts.Model.State>>().GetAll().OrderBy(b => b.Name).ToDictionary(b => b.ID, b => b.Name)
            };

            // The lookups, the view model and the read-only flag are all assigned before
            // View.Initialize(), so they are in place when it runs.
            View.BasicTarifEditViewModel = basicTarifEditViewModel;
            View.ViewModel = ViewModel;
            // The read-only flag from the constructor is written onto the view model through the
            // form after the view model has been attached.
            View.ViewModel.IsReadOnly = ReadOnly;
            View.Initialize();
        }
        private FormProductionTariff View
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tariffView;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                tariffView = value;
            }
        }
        private bool ReadOnly
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return readOnlyMode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                readOnlyMode = value;
            }
        }
        private ProductionTariffViewModel ViewModel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tariffViewModel;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                tariffViewModel = value;
            }
        }
    }
}
