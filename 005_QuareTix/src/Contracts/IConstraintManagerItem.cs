/*
 * Groups allowed and forbidden company and product Guid lists for one product type, plus GUI
 * identifiers to disable.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace QuareTix.Contracts
{
    public interface IConstraintManagerItem
    {
        Guid ProductType { get; set; }
        /// <summary>
        /// The list properties have no setters, so callers fill or clear them in place.
        /// </summary>
        List<Guid> AllowedCompanyList { get; }
        List<Guid> AllowedProductsList { get; }
        List<Guid> ForbiddenCompanyList { get; }
        List<Guid> ForbiddenProductsList { get; }
        List<string> DisabledGuiIDList { get; }
    }
}
