using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// One module of a PV field: it names its reference module (by the reference module's Id),
    /// its field (by the field's Id) and its string (1-based). PVGenerator links it to both when
    /// initialising, and the field reads the module's current from the reference module.
    /// </summary>
    public class PVModul : SubComponent
    {
        public Parameter<string> Ref;
        public Parameter<string> PVFeld;
        public Parameter<int> Strang;

        /// <summary>
        /// The reference module whose curve stands for this module; set by PVGenerator.
        /// </summary>
        internal IRefModul RefMod;

        public PVModul(Component parent, string name)
            : base(parent, name)
        {
            TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));
            Ref = new Parameter<string>(this, "Ref", IndikatorString.Instance);
            PVFeld = new Parameter<string>(this, "PVFeld", IndikatorString.Instance);
            Strang = new Parameter<int>(this, "Strang", NumberOff.Instance);
        }
    }
}
