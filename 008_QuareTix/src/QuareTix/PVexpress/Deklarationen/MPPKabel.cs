/*
 * Holds the cross-sections and lengths for the string and DC cables of one MPP tracker, defaulting
 * to 4 and 10. The derived values read the assigned MppTracker. The constructor leaves MppTracker
 * null until AKabel.Init sets it, so reading the derived values earlier throws.
 */
using QuareTix.DB.PV.Interfaces;

namespace QuareTix.PVexpress.Deklarationen
{
    public class MppKabel
    {
        public MppKabel()
        {
            QuerschnittString = new ValueClass<double>(4, "SysQuerschnittStrinlist");
            QuerschnittDc = new ValueClass<double>(4, "SysQuerschnittDCist");
            KabellaengeString = new ValueClass<double>(10, "SysKabellaengeStringlist");
            KabellaengeDc = new ValueClass<double>(10, "SysKabellaengeDClist");
        }

        public double GesamtlaengeUeberAlleStrings
        {
            // Multiplies the length per string by the tracker's string count; for example, 10 × 3
            // strings gives 30.
            get { return KabellaengeString.Value * MppTracker.Strings; }
        }

        private ValueClass<double> _kabellaengeDc;
        public ValueClass<double> KabellaengeDc
        {
            get { return _kabellaengeDc; }
            set { _kabellaengeDc = value; }
        }

        private ValueClass<double> _kabellaengeString;
        public ValueClass<double> KabellaengeString
        {
            get { return _kabellaengeString; }
            set { _kabellaengeString = value; }
        }

        private MPPTracker _mppTracker;
        public MPPTracker MppTracker
        {
            get { return _mppTracker; }
            set { _mppTracker = value; }
        }

        public int ModuleAmMpp
        {
            // Returns whatever the tracker's GetProd reports, freshly on each read.
            get { return MppTracker.GetProd(); }
        }

        private ValueClass<double> _querschnittDc;
        public ValueClass<double> QuerschnittDc
        {
            get { return _querschnittDc; }
            set { _querschnittDc = value; }
        }

        private ValueClass<double> _querschnittString;      
        public ValueClass<double> QuerschnittString
        {
            get { return _querschnittString; }
            set { _querschnittString = value; }
        }      
    }
}
