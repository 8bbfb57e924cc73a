/*
 * Computes a solar module's temperature once per simulation step from irradiance, ambient
 * temperature, a starting temperature and wind speed. The caller fills the internal material and
 * mounting fields and then calls InitialiseParameters, which picks per-mounting constants.
 * CalculateModuleTemperature then chooses a model by calculationMode and stores each result for
 * the next call. In stationary mode the heat balance from CalculateHeatFlows and
 * TemperatureDerivative is integrated over the step.
 */
using QuareTix.Simulation;
using QuareTix.Simulation.MathHelpers;
using System;
using System.Runtime.CompilerServices;

namespace QuareTix.SimulationElectricalSystems
{
	public class ModulThermieKlassisch : ModulThermie
	{
		internal double reserveValue;
		internal int mountingType;
		internal string calculationMode;
		internal double absorptance;
		internal double emissivity;
		internal double specificHeatCapacity;
		internal double moduleMass;
		internal double minWindSpeed;
		internal double maxWindSpeed;
		internal double radiationCoefficient;
		internal double characteristicLength;
		internal double moduleArea;
		internal double temperatureTolerance;
		internal double electricalPowerFactor;
		internal double irradianceThreshold;
		private double irradiance;
		private bool stepRequested;
		private double ambientTemperature;
		private double moduleTemperature;
		private double previousTemperature;
		private DiffEquation differentialEquation;
		private double radiatingSides;
		private double windSpeedReduction;
		private double temperatureRiseCoefficient;
		private double windSpeed;
		private double absorbedPower;
		private double forcedConvectionCoefficient;
		private double electricalPower;
		private int modelVariant;
		private double effectiveWindSpeed;
		private double smoothingFactor;
		private bool hasPreviousTemperature;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModulThermieKlassisch(SimulationInfo info)
		{
			// These defaults are not touched by InitialiseParameters, so a caller may override
			// them.
			temperatureTolerance = 0.1;
			electricalPowerFactor = 1;
			irradianceThreshold = 30;
			this.info = info;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void InitialiseParameters()
		{
			modelVariant = 1;
			characteristicLength = 0.45;
			minWindSpeed = 0.2;
			maxWindSpeed = 8;
			// Any mountingType outside 0–4 leaves radiatingSides, windSpeedReduction and
			// temperatureRiseCoefficient at zero, which makes radiationCoefficient zero.
			switch (mountingType)
			{
			case 0:
				radiatingSides = 1;
				windSpeedReduction = 0;
				temperatureRiseCoefficient = 30;
				break;
			case 1:
				radiatingSides = 1;
				windSpeedReduction = 0;
				temperatureRiseCoefficient = 30;
				break;
			case 2:
				radiatingSides = 1;
				windSpeedReduction = 3;
				temperatureRiseCoefficient = 45;
				break;
			case 3:
				radiatingSides = 2;
				windSpeedReduction = 0;
				temperatureRiseCoefficient = 28;
				if (info.StepSize < 900)
				{
					temperatureRiseCoefficient = 35;
				}
				break;
			case 4:
				radiatingSides = 2;
				windSpeedReduction = 0;
				temperatureRiseCoefficient = 22;
				if (info.StepSize < 900)
				{
					temperatureRiseCoefficient = 35;
				}
				break;
			}
			// emissivity and moduleArea must already be set, because they are folded into this
			// constant here and nowhere else.
			radiationCoefficient = radiatingSides * 5.670373E-08 * emissivity * moduleArea;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override double CalculateModuleTemperature(out bool requested, double g, double tExt, double tIni, double vWind)
		{
			irradiance = g;
			ambientTemperature = tExt;
			moduleTemperature = tIni;
			windSpeed = vWind;
			// For steps of 900 or longer the "fortschreibend" mode takes its estimate fully; for
			// shorter steps it keeps 89% of the previous result.
			smoothingFactor = 1;
			if (info.StepSize < 900)
			{
				smoothingFactor = 0.11;
			}
			requested = false;
			// At low irradiance with the module already within 0.1 of ambient, the result snaps to
			// ambient, no model runs and requested stays false.
			if (g <= irradianceThreshold && Math.Abs(moduleTemperature - tExt) < temperatureTolerance)
			{
				moduleTemperature = tExt;
			}
			else
			{
				switch (calculationMode)
				{
				case "stationaer":
					moduleTemperature = CalculateStationaryTemperature(out stepRequested);
					requested = stepRequested;
					break;
				case "fortschreibend":
					// On the first call previousTemperature is taken from tIni, so the first
					// result blends from the initial module temperature.
					if (!hasPreviousTemperature)
					{
						previousTemperature = tIni;
					}
					// Example: tExt 20, coefficient 30 and g 800 give an estimate of 44. With
					// factor 0.11 and previous 25, the result is 4.84 + 22.25 = 27.09.
					moduleTemperature = (tExt + temperatureRiseCoefficient * (g / 1000)) * smoothingFactor + previousTemperature * (1 - smoothingFactor);
					break;
				case "maximal":
					// The rise scales with step length: coefficient 30 at g 1000 adds 30 over 3600
					// and 7.5 over 900.
					moduleTemperature = tExt + temperatureRiseCoefficient * (info.StepSize / 3600d) * (g / 1000);
					break;
				default:
					moduleTemperature = tExt;
					break;
				}
			}
			previousTemperature = moduleTemperature;
			hasPreviousTemperature = true;
			return moduleTemperature;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double CalculateStationaryTemperature(out bool largeChange)
		{
			// TemperatureDerivative reads the absorbed, convective and electrical terms, so they
			// are computed first from this step's inputs.
			CalculateHeatFlows();
			double stepSize;
			double temperature;
			DiffFunction diffFunction = new DiffFunction(TemperatureDerivative);
			differentialEquation = new DiffEquation(diffFunction);
			// If one call over the whole step returns false, the step is walked with the step size
			// each call hands back. A final call covers the remainder, so the total always equals
			// info.StepSize.
			if (!differentialEquation.RungeKutta(moduleTemperature, info.StepSize, out stepSize, 0.1, out temperature))
			{
				temperature = moduleTemperature;
				double elapsed = 0;
				while (elapsed + stepSize < info.StepSize)
				{
					elapsed += stepSize;
					differentialEquation.RungeKutta(temperature, stepSize, out stepSize, 0.1, out temperature);
				}
				stepSize = info.StepSize - elapsed;
				differentialEquation.RungeKutta(temperature, stepSize, out stepSize, 0.1, out temperature);
			}
			// A change of more than 5 from the starting temperature is reported to the caller as
			// requested.
			largeChange = (Math.Abs(moduleTemperature - temperature) > 5);
			return temperature;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalculateHeatFlows()
		{
			absorbedPower = absorptance * irradiance * moduleArea;
			// Wind is reduced by the mounting offset, clamped to 0–8 and ignored at 0.2 or below.
			effectiveWindSpeed = windSpeed - windSpeedReduction;
			if (effectiveWindSpeed < 0)
			{
				effectiveWindSpeed = 0;
			}
			else if (effectiveWindSpeed > maxWindSpeed)
			{
				effectiveWindSpeed = maxWindSpeed;
			}
			if (effectiveWindSpeed <= minWindSpeed)
			{
				forcedConvectionCoefficient = 0;
			}
			else
			{
				// Exp(a·Log(x)) is x^a, so this is 4.77·v^0.8·L^-0.2 / (1 − 0.17·v^-0.1·L^-0.1) ×
				// area. At v = 1 and L = 0.45 this is about 6.86 per unit area.
				forcedConvectionCoefficient = 4.77 * Math.Exp(0.8 * Math.Log(effectiveWindSpeed)) * Math.Exp(-0.2 * Math.Log(characteristicLength)) / (1 - 0.17 * Math.Exp(-0.1 * Math.Log(effectiveWindSpeed)) * Math.Exp(-0.1 * Math.Log(characteristicLength))) * moduleArea;
			}
			if (irradiance < irradianceThreshold)
			{
				electricalPower = 0;
				return;
			}
			// The output scales with ln(g/30)/ln(1000/30). It is zero at the threshold and reaches
			// factor × area × 1000 at g = 1000.
			electricalPower = electricalPowerFactor * moduleArea * irradiance * Math.Log(irradiance / irradianceThreshold) / Math.Log(1000 / irradianceThreshold);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double TemperatureDerivative(double temperature)
		{
			double radiation;
			double convection;
			// Near ambient both losses are zero, which also keeps Log away from zero.
			if (Math.Abs(temperature - ambientTemperature) < 1E-06)
			{
				radiation = 0;
				convection = 0;
			}
			else
			{
				double naturalConvection;
				if (temperature - ambientTemperature > 0)
				{
					// This uses the fourth power of the temperatures, which are in kelvin. Module
					// cooler than the air gains no radiation.
					radiation = radiationCoefficient * (Math.Pow(temperature, 4) - Math.Pow(ambientTemperature, 4));
					naturalConvection = 1.78 * Math.Exp(1 * Math.Log(Math.Abs(temperature - ambientTemperature))) * moduleArea;
				}
				else
				{
					radiation = 0;
					naturalConvection = -1.78 * Math.Exp(1 * Math.Log(Math.Abs(temperature - ambientTemperature))) * moduleArea;
				}
				double forcedConvection = forcedConvectionCoefficient * (temperature - ambientTemperature);
				// Forced convection is positive only when the module is warmer than the air. Then
				// the two flows combine as the cube root of the sum of their cubes; otherwise
				// natural convection alone is used.
				convection = (forcedConvection > 0) ? Math.Exp(1d / 3d * Math.Log(Math.Pow(naturalConvection, 3) + Math.Pow(forcedConvection, 3))) : naturalConvection;
			}
			// Net power divided by heat capacity gives the rate of temperature change.
			return (absorbedPower - radiation - convection - electricalPower) / (moduleMass * specificHeatCapacity);
		}
	}
}
