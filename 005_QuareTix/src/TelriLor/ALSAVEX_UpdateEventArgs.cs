using System;
using System.Collections.Generic;

namespace QuareTix.TelriLor
{
    /// <summary>
    /// Progress of an import: the item's product type, company and product, and the message lines
    /// (product type, company name, item name) shown for it.
    /// </summary>
    public class ALSAVEX_UpdateEventArgs : EventArgs
    {
        public Guid ProductTypeID { get; set; }
        public Guid CompanyID { get; set; }
        public Guid ProductID { get; set; }
        public List<string> Messages { get; set; }
    }
}
