/*
 * Holds one AKabel per used inverter plus the grid voltage (default 230), the phase count (default
 * 3) and a total loss (default 0). Init reads the inverter groups from
 * ModelClass.Instance.InverterData and resizes Kabelliste to the number of used inverters. It then
 * gives each cable its inverter and group and calls AKabel.Init, so each cable's MPP cables follow
 * that inverter's trackers.
 */
using System.Collections.Generic;
using System.Linq;
using QuareTix.DB.PV.Interfaces;

namespace QuareTix.PVexpress.Deklarationen
{
    public class CableModel
    {
        public CableModel()
        {
            Kabelliste = new List<AKabel>() { new AKabel() };
            Gesamtverlust = new ValueClass<double>(0, "SysStrGesamtverlustlist");
            NetzSpannung = new ValueClass<double>(230, "SysNetzspannunglist");
            AnzahlPhasen = new ValueClass<int>(3, "SysNetzphasenlist");
        }

        public List<AKabel> Kabelliste;
        
        private ValueClass<int> _anzahlPhasen;
        public ValueClass<int> AnzahlPhasen
        {
            get { return _anzahlPhasen; }
            set { _anzahlPhasen = value; }
        }

        private ValueClass<double> _gesamtverlust;
        public ValueClass<double> Gesamtverlust
        {
            get { return _gesamtverlust; }
            set { _gesamtverlust = value; }
        }

        /// <summary>
        /// Each phase flag compares AnzahlPhasen.Value exactly, so a value other than 1, 2 or 3
        /// leaves all three flags false.
        /// </summary>
        public bool IsDreiPhasig
        {
            get
            {
                return AnzahlPhasen.Value == 3;
            }
        }

        public bool IsEinPhasig
        {
            get
            {
                return AnzahlPhasen.Value == 1;
            }
        }

        /// <summary>
        /// Plain flag, set from outside; it is not derived from the Gesamtverlust value.
        /// </summary>
        private bool _isGesamtverlust;
        public bool IsGesamtverlust
        {
            get { return _isGesamtverlust; }
            set { _isGesamtverlust = value; }
        }

        public bool IsZweiPhasig
        {
            get
            {
                return AnzahlPhasen.Value == 2;
            }
        }

        private ValueClass<double> _netzSpannung;
        public ValueClass<double> NetzSpannung
        {
            get { return _netzSpannung; }
            set { _netzSpannung = value; }
        }

        /// <summary>
        /// The constant 0.0175 matches the specific resistance of copper in ohm·mm²/m.
        /// </summary>
        public static double ResistanceCopper
        {
            get { return 0.0175; }
        }

        public void Init()
        {
            var usedInverters = ModelClass.Instance.InverterData.UsedInverterIDs;
            while (Kabelliste.Count > usedInverters.Count)
            {
                // Walking backwards keeps the remaining indices valid after each Remove; only
                // cables whose inverter no longer appears in any group are dropped.
                for (int i = Kabelliste.Count - 1; i >= 0; i--)
                {
                    if (ModelClass.Instance.InverterData.Verschaltungen.Any(localVerschaltung => localVerschaltung.Contains(Kabelliste[i].Wechselrichter)) == false)
                    {
                        Kabelliste.Remove(Kabelliste[i]);
                    }
                }
            }
            // Missing cables are appended as fresh AKabel objects with default values.
            while (Kabelliste.Count < usedInverters.Count)
            {
                Kabelliste.Add(new AKabel());
            }
            // The index runs across all groups in order, so cables line up with UsedInverters; for
            // example, groups of 2 and 1 inverters give cables 0 and 1 to the first group and
            // cable 2 to the second.
            int index = 0;
            foreach (var verschaltung in ModelClass.Instance.InverterData.Verschaltungen)
            {
                foreach (var wr in verschaltung)
                {
                    Kabelliste[index].Wechselrichter = wr;
                    Kabelliste[index].Verschaltung = verschaltung;
                    Kabelliste[index].Init();
                    index++;
                }
            }
        }
    }

}
