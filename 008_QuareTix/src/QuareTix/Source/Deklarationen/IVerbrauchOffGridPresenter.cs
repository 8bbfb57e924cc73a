/*
 * Contract for an off-grid presenter that builds a Verbrauchsliste from an XML document and turns
 * a list of doubles into a DataTable.
 */
using QuareTix.PVexpress.Deklarationen;
using System.Collections.Generic;
using System.Xml;

namespace QuareTix.Source.Deklarationen
{
    public interface IVerbrauchOffGridPresenter
    {
        Verbrauchsliste LoadSystem(XmlDocument plant);
        System.Data.DataTable SetDataTable(List<double> werte);
    }
}
