/*
 * Contract for a controller that exposes phase count, power and voltage as strings and computes
 * battery and inverter wirings, each result a list of cluster lists, with an explanatory text
 * handed back through an out parameter.
 */
using QuareTix.Source.Deklarationen.Entities;
using System.Collections.Generic;
using QuareTix.ViewModels;
using QuareTix.DB;

namespace QuareTix.Deklarationen
{
    public interface IBatteryInvConfigurationController
    {
        string Phasen { get; }
        string Leistung { get; }
        string Spannung { get; }
        /// <summary>
        /// The first three inputs shape the search, while batterieWR supplies the existing inverter
        /// clusters; infos carries the text alongside the returned wirings.
        /// </summary>
        List<List<Cluster>> GetVerschaltung(
                    double autonomieZeit,
                    int auslegungsfenster,
                    List<BatterieDb2Calc> batterieListe,
                    List<Cluster> batterieWR,
                    out string infos);

        List<List<Cluster>> GetnumberInv(out string info);
    }
}
