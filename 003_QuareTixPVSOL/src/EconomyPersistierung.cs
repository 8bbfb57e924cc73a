/*
 * Saves and loads economy settings and results as XML. Save copies the path settings, the inputs
 * held on this class and the fields of the attached EconomyModel and its EconomyResult into a new
 * PVEconomy tree, turning each number into a string. It then serializes that tree to the file.
 * Load deserializes such a file, parses the strings back into the same EconomyModel and returns
 * the tree. The caller reads the path settings and this class's own inputs from that returned
 * tree. EconomyModel and its EconomyResult must be set before either call.
 */
using QuareTix.Common;
using QuareTix.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace QuareTix.PVSOL
{
    public class EconomyPersistierung
    {
        public float PVLeistung
        {
            get;
            set;
        }

        public float StromEinspeisungHT
        {
            get;
            set;
        }

        /// <summary>
        /// Held as a number, not a date. Save writes it to Input.Inbetriebnahme, and Load does not
        /// set it back here.
        /// </summary>
        public float DatumDerInbetriebnahme
        {
            get;
            set;
        }

        public float StromEinspeisungNT
        {
            get;
            set;
        }

        public float StrombezugskosteneinsparungkWh
        {
            get;
            set;
        }

        /// <summary>
        /// Save reads from this model and Load writes into it in place, so it must not be null when
        /// either method runs.
        /// </summary>
        public EconomyModel EconomyModel
        {
            get;
            set;
        }

        /// <summary>
        /// These path settings only pass out through Save into Configuration. Load does not assign
        /// them here; they are read from the tree it returns.
        /// </summary>
        public string DBDir
        {
            get;
            set;
        }

        public string RootDir
        {
            get;
            set;
        }

        public string ConfigDir
        {
            get;
            set;
        }

        public string IniFileName
        {
            get;
            set;
        }

        public string ProjectDir
        {
            get;
            set;
        }

        public string TempDir
        {
            get;
            set;
        }

        public string Helpfile
        {
            get;
            set;
        }

        public void Save(string fileName)
        {
            // A new tree on each call, so nothing from an earlier Load carries into the file.
            var model = new PVEconomy();
            model.Configuration = new PVEconomyConfiguration();
            model.Input = new PVEconomyInput();
            model.Results = new PVEconomyResults();
            model.Configuration.ConfigDir = ConfigDir;
            model.Configuration.DBDir = DBDir;
            model.Configuration.RootDir = RootDir;
            model.Configuration.IniFileName = IniFileName;
            model.Configuration.ProjectDir = ProjectDir;
            model.Configuration.TempDir = TempDir;
            model.Configuration.Helpfile = Helpfile;
            model.Input.PVLeistung = PVLeistung.ToInvString();
            // The feed-in values are stored as a share of PVLeistung: with HT 4500 and PVLeistung
            // 5 the file holds 900. Float division by 0 would give Infinity or NaN, so a
            // PVLeistung of 0 writes 0 for both. Load returns these shares unchanged in the tree.
            if (PVLeistung != 0.0f)
            {
        model.Input.StromEinspeisungHT = (StromEinspeisungHT / PVLeistung).ToInvString();
          model.Input.StromEinspeisungNT = (StromEinspeisungNT / PVLeistung).ToInvString();
            }
            else
            {
                model.Input.StromEinspeisungHT = 0.ToString();
                model.Input.StromEinspeisungNT = 0.ToString();
            }
            model.Input.StrombezugskosteneinsparungkWh = StrombezugskosteneinsparungkWh.ToInvString();
            model.Input.KreditLaufzeit = EconomyModel.KreditLaufzeit.ToInvString();
            model.Input.Kreditname = EconomyModel.Kreditname;
            model.Input.Kreditzins = EconomyModel.Kreditzins.ToInvString();
            model.Input.AnnuitaetenKredit = EconomyModel.AnnuitaetenKredit;
            model.Input.Fremdkapital = EconomyModel.Fremdkapital.ToInvString();
            model.Input.Tilgungsfrist = EconomyModel.Tilgungsfrist;
            model.Input.Investitionskosten = EconomyModel.Investitionskosten.ToInvString();
            // These two use ToString, not ToInvString, and Load reads them back with
            // Convert.ToInt32. The stored text must therefore parse as a whole number.
            model.Input.Investitionskostenspezifisch = EconomyModel.InvestitionskostenSpezifisch.ToString();
            model.Input.Foerderungenspezifisch = EconomyModel.FoerderungenSpezifisch.ToString();
            model.Input.Abschreibungsdauer = EconomyModel.Abschreibungsdauer.ToInvString();
            model.Input.Kapitalzins = EconomyModel.Kapitalzins.ToInvString();
            model.Input.Abschreibungsrate = EconomyModel.Abschreibungsrate.ToInvString();
            model.Input.anlaufjahre = EconomyModel.Anlaufjahre.ToInvString();
            model.Input.AnnuitaetenKredit = EconomyModel.AnnuitaetenKredit;
            model.Input.Auszahlungsrate = EconomyModel.Auszahlungsrate.ToInvString();
            model.Input.Betrachtungszeitraum = EconomyModel.Betrachtungszeitraum.ToInvString();
            model.Input.Betriebskosten = EconomyModel.Betriebskosten.ToInvString();
            model.Input.Betriebskostenspezifisch = EconomyModel.BetriebskostenSpezifisch.ToInvString();
            model.Input.Bruttoangaben = EconomyModel.Bruttoangaben;
            model.Input.Bruttoflaeche = EconomyModel.Bruttoflaeche.ToInvString();
            model.Input.degradationKonstant = EconomyModel.DegradationKonstant;
            model.Input.degradationproJahr = EconomyModel.DegradationProJahr.ToInvString();
            model.Input.Einschraenkung_Betrachtungszeitraumbeschraenkt = EconomyModel.Einschraenkung_Betrachtungszeitraumbeschraenkt;
            model.Input.Einschraenkung_Degradationvariabel = EconomyModel.Einschraenkung_Degradationvariabel;
            model.Input.Einschraenkung_Ergebnissedetailliert = EconomyModel.Einschraenkung_Ergebnissedetailliert;
            model.Input.Einschraenkung_TarifeDefinieren = EconomyModel.Einschraenkung_TarifeDefinieren;
            model.Input.EinspeisetarifFilename = EconomyModel.EinspeisetarifFilename;
            model.Input.EinspeisetarifKennung = EconomyModel.EinspeisetarifKennung;
            model.Input.EinspeiseverguetungnachTarif = EconomyModel.EinspeiseverguetungnachTarif;
            model.Input.Foerderungen = EconomyModel.Foerderungen.ToInvString();
            model.Input.Inbetriebnahme = DatumDerInbetriebnahme.ToInvString();
            model.Input.HT_vor = EconomyModel.HT_vor.ToInvString();
            model.Results.Amortisationszeit = EconomyModel.EconomyResult.Amortisationszeit.ToInvString();
            model.Results.Kapitalwert = EconomyModel.EconomyResult.Kapitalwert.ToInvString();
            model.Results.Rendite = EconomyModel.EconomyResult.Rendite.ToInvString();
            model.Results.Stromgestehungskosten = EconomyModel.EconomyResult.Stromgestehungskosten.ToInvString();
            // One list serves all three series. ToArray copies it, so the Clear calls below do not
            // empty arrays already stored in the tree.
            List<string> list = new List<string>();
            float item;
            foreach (float payment in EconomyModel.EconomyResult.Zahlungsfolgen)
            {
                item = payment;
                list.Add(item.ToInvString());
            }
            model.Results.ZahlungsFolgen = list.ToArray();
            list.Clear();
            // The monthly values are doubles narrowed to float before formatting. Only about seven
            // significant digits reach the file.
            foreach (double monthlyValue in EconomyModel.MonatlicheEinsparungen)
            {
                item = (float)monthlyValue;
                list.Add(item.ToInvString());
            }
            model.Input.MonatlicheEinsparungen = list.ToArray();
            list.Clear();
            foreach (double monthlyValue in EconomyModel.MonatlicheVerguetung)
            {
                item = (float)monthlyValue;
                list.Add(item.ToInvString());
            }
            model.Input.MonatlicheVerguetung = list.ToArray();

            // The market price goes into a separate Model element, which Load treats as optional.
            model.Model = new PVEconomyModel();
            model.Model.SolarElectricityMarketPrice = EconomyModel.SolarElectricityMarketPrice.ToInvString();
            // StreamWriter creates the file or overwrites an existing one. The using block closes
            // it even when Serialize throws.
            using (TextWriter textWriter = new StreamWriter(fileName))
            {
                var xmlSerializer = new XmlSerializer(typeof(PVEconomy));
                xmlSerializer.Serialize(textWriter, model);
            }
        }

        /// <summary>
        /// Fills the attached EconomyModel from the file and returns the deserialized tree.
        /// PVLeistung, the feed-in shares, the savings per kWh, the commissioning value and the
        /// paths are not copied into this object. They are only available in the returned tree.
        /// </summary>
        public PVEconomy Load(string fileName)
        {
            var pVEconomy = new PVEconomy();
            using (TextReader textReader = new StreamReader(fileName))
            using (XmlReader xmlReader = XmlReader.Create(textReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                var xmlSerializer = new XmlSerializer(typeof(PVEconomy));
                pVEconomy = (xmlSerializer.Deserialize(xmlReader) as PVEconomy);
            }
            // A file without the monthly series (one not written by Save) gives empty ones; the
            // stored values are kept, so the monthly lists come back as they were saved.
            pVEconomy.Input.MonatlicheEinsparungen = pVEconomy.Input.MonatlicheEinsparungen ?? new string[0];
            pVEconomy.Input.MonatlicheVerguetung = pVEconomy.Input.MonatlicheVerguetung ?? new string[0];
            // Each stored string is parsed back with ToFloat, the counterpart of the ToInvString
            // formatting in Save.
            EconomyModel.Investitionskosten = pVEconomy.Input.Investitionskosten.ToFloat();
            EconomyModel.InvestitionskostenSpezifisch = Convert.ToInt32(pVEconomy.Input.Investitionskostenspezifisch);
            EconomyModel.FoerderungenSpezifisch = Convert.ToInt32(pVEconomy.Input.Foerderungenspezifisch);
            EconomyModel.Abschreibungsdauer = pVEconomy.Input.Abschreibungsdauer.ToFloat();
            EconomyModel.Abschreibungsrate = pVEconomy.Input.Abschreibungsrate.ToFloat();
            EconomyModel.Anlaufjahre = pVEconomy.Input.anlaufjahre.ToFloat();
            EconomyModel.AnnuitaetenKredit = pVEconomy.Input.AnnuitaetenKredit;
            EconomyModel.Auszahlungsrate = pVEconomy.Input.Auszahlungsrate.ToFloat();
            EconomyModel.Betrachtungszeitraum = pVEconomy.Input.Betrachtungszeitraum.ToFloat();
            EconomyModel.Betriebskosten = pVEconomy.Input.Betriebskosten.ToFloat();
            EconomyModel.BetriebskostenSpezifisch = pVEconomy.Input.Betriebskostenspezifisch.ToFloat();
            EconomyModel.Bruttoangaben = pVEconomy.Input.Bruttoangaben;
            EconomyModel.Bruttoflaeche = pVEconomy.Input.Bruttoflaeche.ToFloat();
            EconomyModel.DegradationKonstant = pVEconomy.Input.degradationKonstant;
            EconomyModel.DegradationProJahr = pVEconomy.Input.degradationproJahr.ToFloat();
            EconomyModel.Einschraenkung_Betrachtungszeitraumbeschraenkt = pVEconomy.Input.Einschraenkung_Betrachtungszeitraumbeschraenkt;
            EconomyModel.Einschraenkung_Degradationvariabel = pVEconomy.Input.Einschraenkung_Degradationvariabel;
            EconomyModel.Einschraenkung_Ergebnissedetailliert = pVEconomy.Input.Einschraenkung_Ergebnissedetailliert;
            EconomyModel.Einschraenkung_TarifeDefinieren = pVEconomy.Input.Einschraenkung_TarifeDefinieren;
            EconomyModel.EinspeisetarifFilename = pVEconomy.Input.EinspeisetarifFilename;
            EconomyModel.EinspeisetarifKennung = pVEconomy.Input.EinspeisetarifKennung;
            EconomyModel.EinspeiseverguetungnachTarif = pVEconomy.Input.EinspeiseverguetungnachTarif;
            EconomyModel.Foerderungen = pVEconomy.Input.Foerderungen.ToFloat();
            EconomyModel.EconomyResult.Amortisationszeit = pVEconomy.Results.Amortisationszeit.ToFloat();
            // Save does not write Mindestlaufzeit. This takes the file's value if there is one,
            // and otherwise whatever ToFloat gives for the missing entry.
            EconomyModel.EconomyResult.Mindestlaufzeit = pVEconomy.Results.Mindestlaufzeit.ToFloat();
            EconomyModel.EconomyResult.Kapitalwert = pVEconomy.Results.Kapitalwert.ToFloat();
            EconomyModel.EconomyResult.Rendite = pVEconomy.Results.Rendite.ToFloat();
            EconomyModel.EconomyResult.Stromgestehungskosten = pVEconomy.Results.Stromgestehungskosten.ToFloat();
            EconomyModel.Kapitalzins = pVEconomy.Input.Kapitalzins.ToFloat();
            EconomyModel.Fremdkapital = pVEconomy.Input.Fremdkapital.ToFloat();
            EconomyModel.Tilgungsfrist = pVEconomy.Input.Tilgungsfrist;
            EconomyModel.KreditLaufzeit = pVEconomy.Input.KreditLaufzeit.ToFloat();
            EconomyModel.Kreditname = pVEconomy.Input.Kreditname;
            EconomyModel.Kreditzins = pVEconomy.Input.Kreditzins.ToFloat();
            EconomyModel.AnnuitaetenKredit = pVEconomy.Input.AnnuitaetenKredit;
            EconomyModel.HT_vor = pVEconomy.Input.HT_vor.ToFloat();
            var list = new List<float>();
            // The old payment list is cleared and then replaced by a new one, so any other holder
            // of the old list sees it empty. The monthly lists below are instead cleared and
            // refilled in place and keep their identity.
            EconomyModel.EconomyResult.Zahlungsfolgen.Clear();
            string[] zahlungsFolgen = pVEconomy.Results.ZahlungsFolgen;
            // Unlike the monthly series, this array gets no empty default above. A file without it
            // makes the foreach throw.
            foreach (string s in zahlungsFolgen)
            {
                list.Add(s.ToFloat());
            }
            EconomyModel.EconomyResult.Zahlungsfolgen = list;
            EconomyModel.MonatlicheEinsparungen.Clear();
            zahlungsFolgen = pVEconomy.Input.MonatlicheEinsparungen;
            foreach (string s in zahlungsFolgen)
            {
                // Values come back at the float precision Save wrote them with.
                EconomyModel.MonatlicheEinsparungen.Add(s.ToFloat());
            }
            EconomyModel.MonatlicheVerguetung.Clear();
            zahlungsFolgen = pVEconomy.Input.MonatlicheVerguetung;
            foreach (string s in zahlungsFolgen)
            {
                EconomyModel.MonatlicheVerguetung.Add(s.ToFloat());
            }
            // A file without a Model element leaves the current market price in place rather than
            // resetting it.
            if (pVEconomy.Model != null)
            {
                EconomyModel.SolarElectricityMarketPrice = pVEconomy.Model.SolarElectricityMarketPrice.ToFloat();
            }
            return pVEconomy;
        }
    }
}
