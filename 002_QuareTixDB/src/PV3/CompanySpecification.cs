/*
 * Turns a set of search options into one filter expression over Company. SatisfiedBy checks the
 * options in a fixed order, and the first that applies decides the whole filter: favorites, then
 * user-defined, then the constraint list. The SearchID test is used only when none of these
 * applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using QuareTix.Contracts.Model;
using QuareTix.Contracts;

namespace QuareTix.DB.PV3
{
    public class CompanySpecification : QuareTix.Interfaces.ISpecification<Company>
    {

        public QuareTix.TelriLor.IFavorites Favorites { get; set; }
        public Guid[] FswConstraints { get; set; }
        public bool OnlyFavorites { get; set; }
        public bool OnlyUserdefined { get; set; }
        public Guid SearchID { get; set; }

        public Expression<Func<Company, bool>> SatisfiedBy()
        {
            Specification<Company> spec =new TrueSpecification<Company>();

            // GetAllCompanies is called once here and the expression captures that list. For
            // example, OnlyFavorites with FswConstraints also set still returns only favorites.
            if (Favorites != null && OnlyFavorites)
            {
                List<Guid> fws= Favorites.GetAllCompanies();

                spec = spec && new DirectSpecification<Company>(company => fws.Contains(company.ID));
                return spec.SatisfiedBy();
            }

            if (OnlyUserdefined)
            {
                spec = spec && new DirectSpecification<Company>(company => company.IsUserDefined.Value);
                return spec.SatisfiedBy();
            }

            if (null != FswConstraints)
            {
                spec = spec && new DirectSpecification<Company>(company => FswConstraints.Contains(company.ID));
                return spec.SatisfiedBy();
            }

            // Guid.Empty means no ID search; otherwise the company ID must equal SearchID.
            if (!SearchID.Equals(Guid.Empty))
            {
                spec = spec && new DirectSpecification<Company>(company => company.ID.Equals(SearchID));
            }

            if (!OnlyUserdefined)
            {
                // This clause matches every company.
                spec = spec && new DirectSpecification<Company>(company => true);
            }
            return spec.SatisfiedBy();
        }

    }
}
