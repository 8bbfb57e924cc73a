/*
 * Builds an expression that selects the Products_Generator whose ID equals ProductID.
 */
using System;
using System.Linq.Expressions;
using QuareTix.Contracts.Model;
using QuareTix.Interfaces;

namespace QuareTix.DB.PV3
{
  public class GeneratorSpecification : ISpecification<Products_Generator>
  {
    public Guid ProductID { get; set; }

    public Expression<Func<Products_Generator, bool>> SatisfiedBy()
    {
      Specification<Products_Generator> all = new TrueSpecification<Products_Generator>();
      // The lambda reads ProductID through this, so setting ProductID after this call changes what
      // the returned expression matches.
      return (all & new DirectSpecification<Products_Generator>(e => e.ID.Equals(ProductID)))
        .SatisfiedBy();
    }
  }
}
