/*
 * Holds one product type's constraints: lists of allowed and forbidden companies and products,
 * plus GUI IDs to disable. The constructor creates every list empty, so none starts null, and
 * private setters stop callers from swapping the lists, though their contents can still change.
 */
using System;
using System.Collections.Generic;

using QuareTix.Contracts;

namespace QuareTix.DB.PV
{
    public class ConstraintManagerItem : IConstraintManagerItem
    {
        public ConstraintManagerItem()
        { 
            this.AllowedCompanyList = new List<Guid>();
            this.AllowedProductsList = new List<Guid>();
            this.DisabledGuiIDList = new List<string>();
            this.ForbiddenCompanyList = new List<Guid>();
            this.ForbiddenProductsList = new List<Guid>();
        }
        public List<Guid> AllowedCompanyList { get; private set; }

        public List<Guid> AllowedProductsList { get; private set; }

        public List<string> DisabledGuiIDList { get; private set; }

        public List<Guid> ForbiddenCompanyList { get; private set; }

        public List<Guid> ForbiddenProductsList { get; private set; }

        /// <summary>
        /// Nothing here keeps this value equal to the Guid key under which ConstraintManager stores
        /// the item.
        /// </summary>
        public Guid ProductType { get; set; }
    }
}
