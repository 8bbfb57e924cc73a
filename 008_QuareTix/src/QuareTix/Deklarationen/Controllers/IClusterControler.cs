/*
 * Contract for a controller returning a product predicate, chosen by the isActive flag, for use
 * against IProduct items.
 */
using QuareTix.Common.Helper;
using QuareTix.DB;
using QuareTix.DB.PV;
using QuareTix.ViewModels;
using System;
using System.Linq.Expressions;

namespace QuareTix.Deklarationen.Controllers
{
    public interface IClusterControler
    {
        Func<IProduct, bool> GetFilter(bool isActive);
    }
}
