/*
 * Abstract base for module temperature models. A subclass prepares its constants in
 * InitialiseParameters and returns one module temperature per CalculateModuleTemperature call.
 */
using QuareTix.Simulation;
using System.Runtime.CompilerServices;

namespace QuareTix.SimulationElectricalSystems
{
	public abstract class ModulThermie
	{
		public SimulationInfo info;

		internal abstract void InitialiseParameters();

		internal abstract double CalculateModuleTemperature(out bool requested, double g, double tExt, double tIni, double vWind);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModulThermie() : base()
		{
		}
	}
}
