/*
 * Builds the product search filter by AND-combining clauses onto an always-true specification. A
 * product-type match is always applied, and a company check is added when a constraint manager is
 * set. Then one of four branches adds its own clause: favorites, user-defined only, a single
 * product ID, or nothing further. All properties must be set before SatisfiedBy is called.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using QuareTix.Contracts;
using QuareTix.Contracts.Model;
using QuareTix.Interfaces;
using QuareTix.TelriLor;

namespace QuareTix.DB.PV3
{
    public class ProductSpecification : ISpecification<Product>
    {
        private Expression<Func<Product, bool>> additionalBusinessLogic;
        private Guid compGuid;
        private IFavorites favorites;
        private bool onlyFavorites;
        private bool onlyUserdefined;
        private Guid productTypeId;
        private Guid searchId;
        private bool withNotAvailableProducts;
        private IConstraintManager constraintManager;

        public Expression<Func<Product, bool>> AdditionalBusinessLogic
        {
            get => additionalBusinessLogic;
            set => additionalBusinessLogic = value;
        }

        public Guid CompGuid
        {
            get => compGuid;
            set => compGuid = value;
        }

        public IFavorites Favorites
        {
            get => favorites;
            set => favorites = value;
        }

        public bool OnlyFavorites
        {
            get => onlyFavorites;
            set => onlyFavorites = value;
        }

        public bool OnlyUserdefined
        {
            get => onlyUserdefined;
            set => onlyUserdefined = value;
        }

        public Guid ProductTypeID
        {
            get => productTypeId;
            set => productTypeId = value;
        }

        public Guid SearchID
        {
            get => searchId;
            set => searchId = value;
        }

        public bool WithNotAvailableProducts
        {
            get => withNotAvailableProducts;
            set => withNotAvailableProducts = value;
        }

        public IConstraintManager ConstraintManager
        {
            get => constraintManager;
            set => constraintManager = value;
        }

        public Expression<Func<Product, bool>> SatisfiedBy()
        {
            Specification<Product> specification = new TrueSpecification<Product>();
            // Keeps only products whose ProductType.ID equals ProductTypeID, which is read through
            // this when the expression is evaluated.
            specification = specification & (Specification<Product>)new DirectSpecification<Product>(product => product.ProductType.ID.Equals(this.ProductTypeID));

            if (ConstraintManager != null)
            {
                // The constraint item is fetched once for the product type and captured, so a
                // product passes only if its company ID is in that item's AllowedCompanyList.
                IConstraintManagerItem constraintItem = ConstraintManager.GetItem(ProductTypeID);
                specification = specification & (Specification<Product>)new DirectSpecification<Product>(product => constraintItem.AllowedCompanyList.Exists(companyId => companyId.Equals(product.Company.ID)));
            }

            // Branch order sets precedence. With both a Favorites source and OnlyFavorites,
            // OnlyUserdefined and SearchID are ignored. OnlyFavorites without Favorites falls
            // through to the next checks.
            if (Favorites != null && OnlyFavorites)
            {
                // The list is fetched once and captured by the lambda; the product's ID
                // must be contained in it.
                List<Guid> favoriteIds = Favorites.GetAllProductsFromCompany(CompGuid);
                specification = specification & (Specification<Product>)new DirectSpecification<Product>(product => favoriteIds.Contains(product.ID));
                return specification.SatisfiedBy();
            }
            else if (OnlyUserdefined)
            {
                // Reached only if the favorites branch was skipped; keeps products flagged as
                // user-defined.
                specification = specification & (Specification<Product>)new DirectSpecification<Product>(product => product.IsUserDefined.Value);
                return specification.SatisfiedBy();
            }
            else if (!SearchID.Equals(Guid.Empty))
            {
                // Narrows to one product. For example, with type T and SearchID S, the filter is
                // ProductType.ID == T and ID == S, plus any company check.
                specification = specification & (Specification<Product>)new DirectSpecification<Product>(product => product.ID.Equals(this.SearchID));
                return specification.SatisfiedBy();
            }
            else
            {
                // OnlyUserdefined is always false in this branch, so the always-true clause is
                // added and the filter stays type plus any company constraint.
                if (!OnlyUserdefined)
                {
                    specification = specification & (Specification<Product>)new DirectSpecification<Product>(product => true);
                }
                return specification.SatisfiedBy();
            }
        }
    }
}
