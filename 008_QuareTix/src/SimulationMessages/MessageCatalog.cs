/*
 * Builds a fixed list of seven simulation messages. Each message pairs a string key with its
 * localized text from Resources and an ErrorType; the first six are errors and the last is
 * information.
 */
using System.Collections.Generic;
using QuareTix.Properties;
using QuareTix.TelriLor;
using static QuareTix.PVexpress.Deklarationen.SimulationResults;

namespace SimulationMessages
{
    internal class MessageCatalog
    {
        public List<Meldung> Messages;
        /// <summary>
        /// Reused for each entry before it is added; after the constructor it refers to the sixth
        /// message.
        /// </summary>
        private Meldung MM;

        public MessageCatalog()
        {
            Messages = new List<Meldung>();
            // The texts are read from Resources when the catalog is built, so they use the culture
            // active at that moment.
            MM = new Meldung("MeldungMaxACStrom", Resources.RS_MeldungMaxACStrom, ErrorType.Fehler);
            Messages.Add(MM);
            MM = new Meldung("MeldungBatterieLeer", Resources.RS_MeldungBatterieLeer, ErrorType.Fehler);
            Messages.Add(MM);
            MM = new Meldung("MeldungClusterDeckt", Resources.RS_Meldung_ClustersDeckenVerbrauchNicht, ErrorType.Fehler);
            Messages.Add(MM);
            MM = new Meldung("MeldungBatterieUeberlastet", Resources.RS_MeldungBatterieUeberlastet, ErrorType.Fehler);
            Messages.Add(MM);
            MM = new Meldung("MeldungSimulationabgebrochen", Resources.RS_MeldungSimulationabgebrochen, ErrorType.Fehler);
            Messages.Add(MM);
            MM = new Meldung("MeldungVakuumbatterietauschInfo", Resources.RS_Meldung_BatterieschonbetriebStufe3, ErrorType.Fehler);
            Messages.Add(MM);
            Messages.Add(new Meldung("MeldungBatterietausch", Resources.RS_Batterietausch, ErrorType.Information));
        }
    }
}
