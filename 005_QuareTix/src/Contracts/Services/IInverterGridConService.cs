/*
 * Declares the service behind inverter grid-connection editing. It loads view models by id, then
 * runs several void methods that take the view model, so anything they produce must land on that
 * object. Validation returns a string-to-string dictionary. Saving covers either the view model or
 * all changes pending in the context.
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
	public interface IInverterGridConService
	{
		void EqualizeAllMppTrackerValues(DbInverterGridConViewModel dbInverterGridConViewModel);
		DBBasicDataViewModel GetDBBasicDataViewModel(Guid id);
		DbInverterGridConViewModel GetInverterGridConViewModel(Guid id);
		void SaveDbBasicDataViewModel(DBBasicDataViewModel dbBasicDataViewModel);
		void SaveViewModel(DbInverterGridConViewModel dbInverterGridConViewModel);
		void SetCapactiyCurrentSplineValues(DbInverterGridConViewModel dbInvGridViewModel);
		void SetNumberOfMPPTRacker(DbInverterGridConViewModel dbInverterGridConViewModel);
		Dictionary<string, string> ValidateInverterGridConViewModel(DbInverterGridConViewModel dbInverterGridConViewModel);
		ObservableCollection<KeyValuePair<Guid, string>> GetAvailableCompanies();
		/// <summary>
		/// The parameter is a lambda expression tree over T, so a property path can be passed as
		/// code instead of a string literal.
		/// </summary>
		string RefName<T>(Expression<Func<T, object>> path);
		void SaveAllChangesInContext();
		/// <summary>
		/// This is a plain method because the interface does not inherit IDisposable.
		/// </summary>
		void Dispose();
	}
}
