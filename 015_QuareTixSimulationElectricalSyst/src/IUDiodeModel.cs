using System;

namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// The terms of the diode models of a solar cell (RefPVModul1D, RefPVModul2D): thermal voltage,
    /// photocurrent and saturation currents. Temperatures in K, irradiance in W/m².
    /// </summary>
    public static class IUDiodeModel
    {
        internal const double Boltzmann = 1.3806488E-23;
        internal const double Elementarladung = 1.602176565E-19;
        internal const double TStc = 298.15;

        /// <summary>Thermal voltage kT/q in V.</summary>
        public static double GetThermalVoltage(double t)
        {
            return Boltzmann * t / Elementarladung;
        }

        /// <summary>Photocurrent Iph = (C1 + C2 T) G.</summary>
        public static double GetPhotoCurrent(double g, double t, double c1, double c2)
        {
            return (c1 + c2 * t) * g;
        }

        /// <summary>Temperature term T^κ of the saturation current.</summary>
        public static double GetTheta(double t, double kappa)
        {
            return Math.Pow(t, kappa);
        }

        /// <summary>Band gap term exp(-Eg / (m k T)) of the saturation current; Eg in J.</summary>
        public static double GetGamma(double t, double egJoule, double m)
        {
            return Math.Exp(-egJoule / (m * Boltzmann * t));
        }

        /// <summary>Saturation current I0 = Cs T^κ exp(-Eg / (m k T)).</summary>
        public static double GetSaturationCurrent(double cs, double theta, double gamma)
        {
            return cs * theta * gamma;
        }

        /// <summary>Open circuit voltage of the ideal diode, Ut ln(Iph / I0 + 1); 0 without light.</summary>
        public static double GetUoc(double iph, double i0, double ut)
        {
            return iph > 0 && i0 > 0 ? ut * Math.Log(iph / i0 + 1) : 0;
        }

        /// <summary>Band gap of silicon at temperature t (Varshni: 1.17 eV - 4.73e-4 T² / (T + 636)) in J.</summary>
        public static double GetBandgapSiliciumInJoule(double t)
        {
            return (1.17 - 4.73E-4 * t * t / (t + 636)) * Elementarladung;
        }

        /// <summary>
        /// Saturation current of one cell string at STC from the module's open circuit voltage and
        /// short circuit current.
        /// </summary>
        public static double GetIs0(double uoc, double isc, double nrOfCells, double nrOfStrings, double ut)
        {
            return isc / nrOfStrings / (Math.Exp(uoc * nrOfStrings / nrOfCells / ut) - 1);
        }

        /// <summary>
        /// Saturation current at temperature t: Is0 (T/298.15)³ exp(Eg/Ut(298.15) - Eg/Ut); Eg in eV.
        /// </summary>
        public static double GetIs(double is0, double t, double egEV, double ut)
        {
            return is0 * Math.Pow(t / TStc, 3) * Math.Exp(egEV / GetThermalVoltage(TStc) - egEV / ut);
        }

        /// <summary>
        /// Voltage at which the cell gives current i: the root of
        /// Iph - Σ I0k (exp((u + i Rs)/(mk Ut)) - 1) - (u + i Rs)/Rp - i, from uStart (Newton, with
        /// bisection where Newton leaves the bracket).
        /// </summary>
        internal static double Solve(double i, double uStart, double ut, double iph, double rs, double rp, double[] i0, double[] m)
        {
            Func<double, double> f = u =>
            {
                double r = iph - (u + i * rs) / rp - i;
                for (int k = 0; k < i0.Length; k++)
                {
                    r -= i0[k] * (Math.Exp((u + i * rs) / (m[k] * ut)) - 1);
                }
                return r;
            };
            Func<double, double> df = u =>
            {
                double r = -1 / rp;
                for (int k = 0; k < i0.Length; k++)
                {
                    r -= i0[k] / (m[k] * ut) * Math.Exp((u + i * rs) / (m[k] * ut));
                }
                return r;
            };
            // f falls with u: find a bracket [lo, hi] with f(lo) >= 0 >= f(hi).
            double lo = -i * rs, hi = Math.Max(uStart, lo) + ut;
            while (f(hi) > 0 && hi < 1000)
            {
                hi += 10 * ut;
            }
            double x = Math.Min(Math.Max(uStart, lo), hi);
            for (int n = 0; n < 200; n++)
            {
                double fx = f(x);
                if (fx > 0) lo = x; else hi = x;
                double next = x - fx / df(x);
                if (double.IsNaN(next) || next <= lo || next >= hi)
                {
                    next = (lo + hi) / 2;
                }
                if (Math.Abs(next - x) < 1e-10)
                {
                    return next;
                }
                x = next;
            }
            return x;
        }
    }

    /// <summary>
    /// One-diode model of a cell string: I = Iph - I0 (exp((U + I Rs)/(M Ut)) - 1) - (U + I Rs)/Rp.
    /// </summary>
    public static class IU1DiodeModel
    {
        /// <summary>The model parameters of a cell string (at STC for Rs, Rp and Iph).</summary>
        public static class ModelParameter
        {
            public static double C1;
            public static double C2;
            public static double Cs;
            public static double RsSTC;
            public static double RpSTC;
            public static double IphSTC;
        }

        /// <summary>
        /// Parameters from the data sheet: the diode with ideality m passes through open circuit,
        /// short circuit and the MPP with dP/dU = 0 at STC; the photocurrent changes by
        /// dIdTProzent %/K; Cs follows from the saturation current with T^θ and the band gap (eV).
        /// </summary>
        public static bool CalcutateStandardParameters(double uoc, double isc, double umpp, double impp, double dIdTProzent, double nrOfCells, double nrOfStrings, double m, double eGap, double theta)
        {
            double ns = nrOfCells / nrOfStrings;
            double uocZ = uoc / ns, umppZ = umpp / ns, iscS = isc / nrOfStrings, imppS = impp / nrOfStrings;
            double a = m * IUDiodeModel.GetThermalVoltage(IUDiodeModel.TStc);
            double i0 = iscS / (Math.Exp(uocZ / a) - 1);
            double rs = Math.Max(0, (uocZ - umppZ + a * Math.Log(1 - imppS / iscS)) / imppS);
            double leitwert = imppS / (umppZ - rs * imppS) - (iscS - imppS) / a;
            ModelParameter.RsSTC = rs;
            ModelParameter.RpSTC = leitwert > 1E-9 ? 1 / leitwert : 1E6;
            ModelParameter.IphSTC = iscS;
            ModelParameter.C2 = iscS * dIdTProzent / 100 / 1000;
            ModelParameter.C1 = iscS / 1000 - ModelParameter.C2 * IUDiodeModel.TStc;
            ModelParameter.Cs = i0 / (IUDiodeModel.GetTheta(IUDiodeModel.TStc, theta) * IUDiodeModel.GetGamma(IUDiodeModel.TStc, eGap * IUDiodeModel.Elementarladung, m));
            return !double.IsNaN(ModelParameter.Cs + ModelParameter.RsSTC + ModelParameter.C1);
        }

        /// <summary>Voltage of the cell at current i, iterated from uStart.</summary>
        public static double Iterate(double i, double uStart, double ut, double iph, double i0, double m, double rs, double rp)
        {
            return IUDiodeModel.Solve(i, uStart, ut, iph, rs, rp, new[] { i0 }, new[] { m });
        }
    }

    /// <summary>
    /// Two-diode model of a cell string:
    /// I = Iph - I01 (exp((U + I Rs)/(M1 Ut)) - 1) - I02 (exp((U + I Rs)/(M2 Ut)) - 1) - (U + I Rs)/Rp.
    /// </summary>
    public static class IU2DiodesModel
    {
        /// <summary>The model parameters of a cell string (at STC for Rs, Rp and Iph).</summary>
        public static class ModelParameter
        {
            public static double C1;
            public static double C2;
            public static double Cs1;
            public static double Cs2;
            public static double RsSTC;
            public static double RpSTC;
            public static double IphSTC;
            public static double Kappa1;
            public static double Kappa2;
        }

        /// <summary>
        /// Parameters from the data sheet: both diodes get the same saturation current at STC, so
        /// that together they pass through open circuit and short circuit; Rs puts the MPP on the
        /// curve and Rp gives it dP/dU = 0. The photocurrent changes by dIdTProzent %/K; Cs1 and Cs2
        /// follow with T^κ and the band gap (eV). The voltage coefficient is not needed for this.
        /// </summary>
        public static bool CalcutateStandardParameters(double uoc, double isc, double umpp, double impp, double dUdT, double dIdTProzent, double nrOfCells, double nrOfStrings, double m1, double m2, double eGap, double kappa1, double kappa2)
        {
            double ns = nrOfCells / nrOfStrings;
            double uocZ = uoc / ns, umppZ = umpp / ns, iscS = isc / nrOfStrings, imppS = impp / nrOfStrings;
            double ut = IUDiodeModel.GetThermalVoltage(IUDiodeModel.TStc);
            double i0 = iscS / (Math.Exp(uocZ / (m1 * ut)) + Math.Exp(uocZ / (m2 * ut)) - 2);
            Func<double, double> dioden = u => i0 * (Math.Exp(u / (m1 * ut)) - 1) + i0 * (Math.Exp(u / (m2 * ut)) - 1);
            // Rs so that the MPP lies on the curve: the diode current at Umpp + Impp Rs is Isc - Impp.
            double lo = 0, hi = (uocZ - umppZ) / imppS;
            for (int n = 0; n < 200; n++)
            {
                double rsMitte = (lo + hi) / 2;
                if (dioden(umppZ + imppS * rsMitte) < iscS - imppS) lo = rsMitte; else hi = rsMitte;
            }
            double rs = (lo + hi) / 2;
            double ud = umppZ + imppS * rs;
            double d = i0 / (m1 * ut) * Math.Exp(ud / (m1 * ut)) + i0 / (m2 * ut) * Math.Exp(ud / (m2 * ut));
            double leitwert = imppS / (umppZ - rs * imppS) - d;
            ModelParameter.RsSTC = rs;
            ModelParameter.RpSTC = leitwert > 1E-9 ? 1 / leitwert : 1E6;
            ModelParameter.IphSTC = iscS;
            ModelParameter.C2 = iscS * dIdTProzent / 100 / 1000;
            ModelParameter.C1 = iscS / 1000 - ModelParameter.C2 * IUDiodeModel.TStc;
            double eg = eGap * IUDiodeModel.Elementarladung;
            ModelParameter.Cs1 = i0 / (IUDiodeModel.GetTheta(IUDiodeModel.TStc, kappa1) * IUDiodeModel.GetGamma(IUDiodeModel.TStc, eg, m1));
            ModelParameter.Cs2 = i0 / (IUDiodeModel.GetTheta(IUDiodeModel.TStc, kappa2) * IUDiodeModel.GetGamma(IUDiodeModel.TStc, eg, m2));
            ModelParameter.Kappa1 = kappa1;
            return !double.IsNaN(ModelParameter.Cs1 + ModelParameter.Cs2 + ModelParameter.RsSTC);
        }

        /// <summary>Voltage of the cell at current i, iterated from uStart.</summary>
        public static double Iterate(double i, double uStart, double ut, double iph, double i01, double i02, double rs, double rp, double m1, double m2)
        {
            return IUDiodeModel.Solve(i, uStart, ut, iph, rs, rp, new[] { i01, i02 }, new[] { m1, m2 });
        }
    }
}
