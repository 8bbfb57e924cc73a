/*
 * Contract for a results view that takes result lines and a diagram, both write-only.
 */
using QuareTix.PVexpress.Deklarationen;
using System.Collections.Generic;

namespace QuareTix.PVexpress.MainPages
{
    public interface IErgebnisView
    {
        List<string> Ergebnisse { set; }
        Diagramm DiagrammResults { set; }
    }
}
