/*
 * Declares a progress dialog with a visibility flag, a call that takes a list of strings, a
 * termination call and a show call.
 */
using System.Collections.Generic;

namespace QuareTix.DB
{
	public interface IDBUpdateProgress
	{
		bool IsDialogVisible { get; set; }
		void AddUpdateInfos(List<string> list);
		void UpdateTerminated();
		void _ShowDialog();
	}
}
