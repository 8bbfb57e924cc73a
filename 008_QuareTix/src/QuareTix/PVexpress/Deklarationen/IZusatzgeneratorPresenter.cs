/*
 * Contract for a presenter exposing minimum and maximum power, MinEmp and MaxEmp power bounds and
 * current bounds, plus a product predicate chosen by an active flag.
 */
using QuareTix.DB;
using System;

namespace QuareTix.PVexpress.Deklarationen
{
    public interface IZusatzgeneratorPresenter
    {
        double MinLeistung { get; }
        double MaxLeistung { get; }
        double MinEmpLeistung { get; }
        double MaxEmpLeistung { get; }
        double MinStrom { get; }
        double MaxStrom { get; }

        Func<IProduct, bool> GetFilter(bool IsActive);
    }
}
