/*
 * Holds the AC cable settings for one inverter: a cross-section that defaults to 4 and a length
 * that defaults to 10. It also holds one MppKabel per tracker of that inverter. The constructor
 * leaves Wechselrichter and Verschaltung unset and seeds a single MppKabel. Init must run after
 * Wechselrichter is assigned, as CableModel.Init does, to bring the MppKabel list into line with
 * the inverter's trackers.
 */
using System.Collections.Generic;
using System.Linq;
using QuareTix.DB.PV.Interfaces;

namespace QuareTix.PVexpress.Deklarationen
{
    public class AKabel
    { 
        /// <summary>
        /// Erstellt ein Kabel, aber noch nicht für MPP/Strings initalisiert, Cloning des AKabels funktioniert nicht,wenn hier schon init stattfindet.  
        /// </summary>
        public AKabel()
        {
            QuerschnittAc = new ValueClass<double>(4, "SysQuerschnittAClist");
            KabellaengeAc = new ValueClass<double>(10, "SysKabellaengeAlist");
            MppKabelListe = new List<MppKabel>() { new MppKabel() };
        }

        private ValueClass<double> _kabellaengeAc;
        public ValueClass<double> KabellaengeAc
        {
            get { return _kabellaengeAc; }
            set { _kabellaengeAc = value; }
        }

        private List<MppKabel> _mppKabelList;
        public List<MppKabel> MppKabelListe
        {
            get { return _mppKabelList; }
            set { _mppKabelList = value; }
        }

        private ValueClass<double> _querschnittAc;
        public ValueClass<double> QuerschnittAc
        {
            get { return _querschnittAc; }
            set { _querschnittAc = value; }
        }

        private PvSystem _verschaltung;
        public PvSystem Verschaltung
        {
            get { return _verschaltung; }
            set { _verschaltung = value; }
        }

        private WrObj _wechselrichter;
        public WrObj Wechselrichter
        {
            get { return _wechselrichter; }
            set { _wechselrichter = value; }
        }

        public void Init()
        {
            // Trackers whose IsFree is false are kept. Wechselrichter must already be set, or this
            // line throws a NullReferenceException.
            var freeTracker = Wechselrichter.MppListe.Where(b => b.IsFree == false).ToList();
            // Surplus cables are removed from the end, so the cables at lower positions keep their
            // entered values; for example, 3 cables and 2 trackers drop only the third.
            while (MppKabelListe.Count > freeTracker.Count)
            {
                MppKabelListe.RemoveAt(MppKabelListe.Count - 1);
            }
            while (MppKabelListe.Count < freeTracker.Count)
            {
                MppKabelListe.Add(new MppKabel());
            }
            // Cables and trackers are paired by position, so cable i always follows the i-th
            // selected tracker in MppListe order.
            for (int i = 0; i < MppKabelListe.Count; i++)
            {
                MppKabelListe[i].MppTracker = freeTracker[i];
            }
        }
    }
}
