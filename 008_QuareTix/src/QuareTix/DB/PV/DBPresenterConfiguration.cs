/*
 * Plain settings holder with no behavior: flags, a selected product id, Guid lists and a
 * constraint manager, set and read elsewhere.
 */
using System;
using System.Collections.Generic;
using QuareTix.Contracts;

namespace QuareTix.DB.PV
{
    public class DBPresenterConfiguration
    {
        /// <summary>
        /// Starts as an empty list, while SelectionList stays null until it is assigned.
        /// </summary>
        public List<Guid> VisibleColumnList = new List<Guid>();

        public bool CrcSelected { get; set; }
        public IConstraintManager IConstraintManager { get; set; }
        public Guid SelectedProduct { get; set; }
        public List<Guid> SelectionList { get; set; }
        public bool ShowSelection { get; set; }
        public bool UserDefinedSelected { get; set; }
        public bool WithNotAvailableSelected { get; set; }
    }
}
