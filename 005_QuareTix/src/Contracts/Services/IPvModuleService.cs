/*
 * Declares the PV module editing service. It loads a view model by id and runs calculation and
 * validation steps that take the view model and return nothing. It saves either that view model or
 * all context changes. Validation either returns a new string-to-string dictionary or writes into
 * one that the caller passes in.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using QuareTix.Contracts.Model;
using QuareTix.TelriLor;
using QuareTix.ViewModels;

namespace QuareTix.Contracts.Services
{
	public interface IPvModuleService
	{
		void SetSplineValues(DbPvModuleViewModel dbPvModuleViewModel);
		DbPvModuleViewModel GetPvModuleViewModelForId(Guid id);
		void SaveDbBasicDataViewModel(DBBasicDataViewModel dbBasicDataViewModel);
		void CalculateBruttoArea(DbPvModuleViewModel dbPvModuleViewModel);
		void CalculatePartLoadValues(DbPvModuleViewModel dbPvModuleViewModel);
		void CalculateEfficency(DbPvModuleViewModel dbPvModuleViewModel);
		Dictionary<string, string> ValidatePvModuleViewModel(DbPvModuleViewModel dbPvModuleViewModel);
		/// <summary>
		/// Because it takes an existing dictionary, a caller can collect its results together with
		/// those of ValidatePvModuleViewModel in one collection.
		/// </summary>
		void ValidatePartLoadValues(DbPvModuleViewModel dbPvModuleViewModel, Dictionary<string, string> errorList);
		void CalculatedIscdT(DbPvModuleViewModel dbPvModuleViewModel);
		void CalculateUodT(DbPvModuleViewModel dbPvModuleViewModel);
		void CalculatePartLoadOperation(DbPvModuleViewModel dbPvModuleViewModel, Dictionary<string, string> errorList);
		void SaveViewModel(DbPvModuleViewModel dbPvModuleViewModel);
		ObservableCollection<KeyValuePair<Guid, string>> GetAvailableCellTypes();
		ObservableCollection<KeyValuePair<Guid, string>> GetAvailableCompanies();
		string RefName<T>(Expression<Func<T, object>> path);
		void SaveAllChangesInContext();
		/// <summary>
		/// The interface does not inherit IDisposable, so a using statement cannot be applied to a
		/// variable of this type.
		/// </summary>
		void Dispose();
	}
}
