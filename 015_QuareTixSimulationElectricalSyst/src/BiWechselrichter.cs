/*
 * Converts a DC-side current and voltage into an AC-side output current through a clamp, a standby
 * loss and an efficiency curve. Initialise builds the spline from WK_x and WK_y, and it has to run
 * before the first time step because CalculateOutput reads it. Each SimulateTimeStep copies the
 * three input ports into fields, then LimitCurrent and CalculateOutput pass their results along
 * through those fields in that fixed order.
 */
using QuareTix.Simulation;
using QuareTix.Simulation.MathHelpers;
using System.Runtime.CompilerServices;

namespace QuareTix.SimulationElectricalSystems
{
	public class BiWechselrichter : Component
	{
		public Parameter<double> P_Standby;
		public Parameter<double> Nennleistung;
		public Parameter<double> I_AC_max;
		public ParameterArray<double> WK_y;
		public ParameterArray<double> WK_x;
		private Spline efficiencyCurve;
		private double inputCurrent;
		private double limitedCurrent;
		private double inputVoltage;
		private double outputCurrent;
		private double outputVoltage;
		private double inputPower;
		private double outputPower;
		public Port<double> InIa;
		public Port<double> InUa;
		public Port<double> InUb;
		public Port<double> OutIb;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BiWechselrichter(string name, SimulationInfo info) : base(name, info)
		{
			WK_y = new ParameterArray<double>(this, "WK_y");
			WK_x = new ParameterArray<double>(this, "WK_x");
			P_Standby = new Parameter<double>(this, "P_Standby");
			Nennleistung = new Parameter<double>(this, "Nennleistung");
			I_AC_max = new Parameter<double>(this, "I_AC_max");
			InIa = new Port<double>(this, "InIa", info, CurrentContext.Instance, PortClassification.Input);
			InUa = new Port<double>(this, "InUa", info, VoltageContext.Instance, PortClassification.Input);
			InUb = new Port<double>(this, "InUb", info, VoltageContext.Instance, PortClassification.Input);
			OutIb = new Port<double>(this, "OutIb", info, CurrentContext.Instance, PortClassification.Output);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LimitCurrent()
		{
			// The current is clamped to I_AC_max in both directions.
			if (inputCurrent > I_AC_max.Value)
			{
				limitedCurrent = I_AC_max.Value;
				return;
			}
			if (inputCurrent < -I_AC_max.Value)
			{
				limitedCurrent = -I_AC_max.Value;
				return;
			}
			limitedCurrent = inputCurrent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalculateOutput()
		{
			// When the clamped current is exactly zero, the output is a standby drain of
			// -P_Standby × 1000, so OutIb turns negative instead of staying at zero.
			if (limitedCurrent == 0)
			{
				outputPower = -P_Standby.Value * 1000;
			}
			else
			{
				inputPower = inputVoltage * limitedCurrent;
				// The curve is looked up at the fraction of rated power. For example, 400 V × 10 A
				// = 4000 W over Nennleistung 5000 gives 0.8. If the curve returns 0.95, output is
				// 3800 W, and at 230 V OutIb is about 16.5 A. A negative current gives a negative
				// fraction.
				double a = efficiencyCurve.GetY(inputPower / Nennleistung.Value);
				outputPower = inputPower * a;
			}
			outputCurrent = outputPower / outputVoltage;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
		{
			var result = SimulationStatus.Failed;
			// Unless all three inputs carry new values, nothing is computed, OutIb is not written
			// and the step reports Failed.
			if (InIa.NewValueAvailable && InUa.NewValueAvailable && InUb.NewValueAvailable)
			{
				inputCurrent = InIa.NewValue;
				inputVoltage = InUa.NewValue;
				outputVoltage = InUb.NewValue;
				LimitCurrent();
				CalculateOutput();
				OutIb.NewValue = outputCurrent;
				result = SimulationStatus.Success;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Initialise()
		{
			base.Initialise();
			efficiencyCurve = new Spline(WK_x.Value, WK_y.Value);
		}
	}
}
