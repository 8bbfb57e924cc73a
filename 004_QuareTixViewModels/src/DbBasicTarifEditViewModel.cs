/*
 * Holds two Guid-to-name lookups, for countries and states; the constructor leaves both fields
 * null.
 */
using System;
using System.Collections.Generic;

namespace QuareTix.ViewModels
{
    public class DbBasicTarifEditViewModel
    {
        public Dictionary<System.Guid, string> CountryDict;
        public Dictionary<System.Guid, string> StateDict;
        public DbBasicTarifEditViewModel()
        {
        }
    }
}
