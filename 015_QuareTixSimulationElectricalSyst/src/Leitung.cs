using System.Runtime.CompilerServices;

// Verwendet das "Main" Namespace von "QuareTix.Simulation"
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    // ZIEL: Subkomponente, die für die Simulation einer Kabel-Leitung eingesetzt wird

    /// <summary>
    /// Subkomponente zur Simulation einer Kabel-Leitung
    /// </summary>
    public class Leitung : SubComponent
    { 
        /// <summary>
        /// Inputport vom Laderegler -> Strom
        /// </summary>
        public Port<double> InI;


        /// <summary>
        /// Outputport vom Laderegler -> Spannung
        /// </summary>
        public Port<double> OutU;

        /// <summary>
        /// Konstruktor der Klasse
        /// </summary>
        /// <param name="parent">Referenz auf das "Vater"-Objekt</param>
        /// <param name="name">Name der Komponente laut Modell</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]public Leitung(Component parent, string name)
            : base(parent, name)
        {
            // "Anforderungsschuttz"
            TypesOfComponentThatUseThisClass.Add(typeof(Laderegler));
            // Only Laderegler and Verteiler are registered as allowed parents for this line.
            TypesOfComponentThatUseThisClass.Add(typeof(Verteiler));

            // Both port names are built from the component name, so the "In" and "Out" suffixes
            // keep the two ports of one line distinct. Current enters the line as input, and
            // voltage leaves it as output.
            InI = new Port<double>(this, name + "In", parent.Info, CurrentContext.Instance, PortClassification.Input);         
            OutU = new Port<double>(this, name + "Out", parent.Info, VoltageContext.Instance, PortClassification.Output);

        }

    }
}
