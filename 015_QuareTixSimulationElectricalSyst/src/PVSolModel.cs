using System;

namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// The module model of RefPVModulPVSol: open circuit voltage, short circuit current, fill factor
    /// and MPP from the values at STC (1000 W/m², 25 °C) and at part load (GTL), with the temperature
    /// coefficients, and an I(U) curve of two exponential branches that meet in the MPP with the
    /// slope dI/dU = -Impp/Umpp. Temperatures are in K, irradiances in W/m².
    /// </summary>
    public static class PVSolModel
    {
        /// <summary>
        /// The part-load values: set by CalcutateStandardParameters, or by the caller from the data
        /// sheet.
        /// </summary>
        public static class ModelParameter
        {
            public static double UocTL;
            public static double IscTL;
            public static double UmppTL;
            public static double ImppTL;
            public static double GTL;
        }

        private const double GStc = 1000.0;
        private const double TStc = 298.15;
        private const double GTeillast = 200.0;
        /// <summary>Largest ratio Impp/Isc or Umpp/Uoc that still gives a curve with a knee.</summary>
        private const double MaxRatio = 0.99;

        #region part-load values from the STC values

        /// <summary>
        /// Fits the one-diode model I = Iph - I0 (exp((U + I Rs)/a) - 1) to the STC values (open
        /// circuit, short circuit and the MPP with dP/dU = 0) and takes its MPP at 200 W/m²
        /// (photocurrent proportional to the irradiance) as part-load values. The fit is made from
        /// the values alone, for every cell type alike; false when they allow no fit.
        /// </summary>
        public static bool CalcutateStandardParameters(double uoc, double isc, double umpp, double impp, int zellTyp)
        {
            if (!(isc > impp && impp > 0 && uoc > umpp && 2 * umpp > uoc))
            {
                return false;
            }
            double l = Math.Log(1 - impp / isc);
            double a = (isc - impp) * (2 * umpp - uoc) / (impp + (isc - impp) * l);
            if (!(a > 0) || double.IsInfinity(a))
            {
                return false;
            }
            double rs = Math.Max(0, (uoc - umpp + a * l) / impp);
            double i0 = isc / (Math.Exp(uoc / a) - 1);
            double iph = isc * GTeillast / GStc;
            double uocTL = a * Math.Log(iph / i0 + 1);

            // Golden section search of the largest power between 0 and Uoc.
            double lo = 0, hi = uocTL, g = (Math.Sqrt(5) - 1) / 2;
            for (int n = 0; n < 100; n++)
            {
                double u1 = hi - g * (hi - lo), u2 = lo + g * (hi - lo);
                if (u1 * DiodeCurrent(u1, iph, i0, a, rs) < u2 * DiodeCurrent(u2, iph, i0, a, rs))
                {
                    lo = u1;
                }
                else
                {
                    hi = u2;
                }
            }
            double umppTL = (lo + hi) / 2;
            double imppTL = DiodeCurrent(umppTL, iph, i0, a, rs);
            if (double.IsNaN(umppTL) || double.IsNaN(imppTL) || imppTL <= 0)
            {
                return false;
            }
            ModelParameter.GTL = GTeillast;
            ModelParameter.IscTL = DiodeCurrent(0, iph, i0, a, rs);
            ModelParameter.UocTL = uocTL;
            ModelParameter.UmppTL = umppTL;
            ModelParameter.ImppTL = imppTL;
            return true;
        }

        /// <summary>
        /// Current of the one-diode model at voltage u (Newton's method on I).
        /// </summary>
        private static double DiodeCurrent(double u, double iph, double i0, double a, double rs)
        {
            double i = iph;
            for (int n = 0; n < 100; n++)
            {
                double e = i0 * Math.Exp((u + i * rs) / a);
                double f = iph - (e - i0) - i;
                double step = f / (1 + e * rs / a);
                i += step;
                if (Math.Abs(step) < 1e-12)
                {
                    break;
                }
            }
            return i;
        }

        #endregion

        #region irradiance and temperature

        /// <summary>Slope of Isc over the irradiance between GTL and STC.</summary>
        public static double GetMI0(double i0, double iscTL, double gTL)
        {
            return (i0 - iscTL) / (GStc - gTL);
        }

        public static double GetBI0(double i0, double mI0)
        {
            return i0 - mI0 * GStc;
        }

        /// <summary>Slope of Isc below GTL (through the origin).</summary>
        public static double GetMI0TL(double iscTL, double gTL)
        {
            return iscTL / gTL;
        }

        public static double GetVImppI0STC(double impp, double i0)
        {
            return impp / i0;
        }

        public static double GetVImppI0TL(double imppTL, double iscTL)
        {
            return imppTL / iscTL;
        }

        /// <summary>Slope of Impp/Isc over the irradiance between GTL and STC.</summary>
        public static double GetMvImppI0(double vImppI0STC, double vImppI0TL, double gTL)
        {
            return (vImppI0STC - vImppI0TL) / (GStc - gTL);
        }

        public static double GetBvImppI0(double vImppI0STC, double mvImppI0)
        {
            return vImppI0STC - mvImppI0 * GStc;
        }

        /// <summary>Uoc falls with the logarithm of the irradiance: U0 = U0STC + g0 ln(G/1000).</summary>
        public static double GetG0(double u0STC, double uocTL, double gTL)
        {
            return (u0STC - uocTL) / Math.Log(GStc / gTL);
        }

        public static double GetFFSTC(double u0, double umpp, double i0, double impp)
        {
            return umpp * impp / (u0 * i0);
        }

        public static double GetFFTL(double uocTL, double umppTL, double iscTL, double imppTL)
        {
            return umppTL * imppTL / (uocTL * iscTL);
        }

        /// <summary>
        /// The fill factor is linear in ln G through its values at STC and GTL: FF = [0] + [1] ln(G/1000).
        /// </summary>
        public static double[] GetFFValues(double ffSTC, double ffTL, double gTL)
        {
            return new double[] { ffSTC, (ffSTC - ffTL) / Math.Log(GStc / gTL) };
        }

        public static double GetFF(double g, double[] ffWerte)
        {
            return g > 0 ? ffWerte[0] + ffWerte[1] * Math.Log(g / GStc) : 0;
        }

        public static double GetDU0(double dU_dT, double t)
        {
            return dU_dT * (t - TStc);
        }

        public static double GetDI0(double dI_dT, double t)
        {
            return dI_dT * (t - TStc);
        }

        /// <summary>
        /// The part of the power's temperature factor (1 + dEta/dT (T - 25 °C)) that the changes of
        /// Uoc and Isc do not already give; it is shared equally by Impp/Isc and Umpp/Uoc.
        /// </summary>
        public static double GetFEta(double u0STC, double i0, double dU0, double dI0, double dEta_dT, double t)
        {
            return (1 + dEta_dT * (t - TStc)) / ((1 + dU0 / u0STC) * (1 + dI0 / i0));
        }

        public static double GetSqrtFEta(double fEta)
        {
            return Math.Sqrt(Math.Max(fEta, 0));
        }

        /// <summary>
        /// Without light, or where the curve would have no open circuit voltage or fill factor, the
        /// operating points are zero and false is returned; else true.
        /// </summary>
        public static bool CheckAmAnfang(ref double u0, ref double umpp, ref double i0, ref double impp, double u0STC, double g, double g0, double ff, double dU0)
        {
            if (g <= 0 || ff <= 0 || GetU0(u0STC, g0, dU0, g) <= 0)
            {
                u0 = 0;
                umpp = 0;
                i0 = 0;
                impp = 0;
                return false;
            }
            return true;
        }

        public static double GetU0(double u0STC, double g0, double dU0, double g)
        {
            return u0STC + g0 * Math.Log(g / GStc) + dU0;
        }

        /// <summary>
        /// Isc: linear between GTL and STC, proportional to G below GTL, plus the temperature change
        /// scaled with the irradiance.
        /// </summary>
        public static double GetI0(double mI0, double bI0, double gTL, double dI0, double g)
        {
            double i = g >= gTL ? mI0 * g + bI0 : (mI0 * gTL + bI0) * g / gTL;
            return i + dI0 * g / GStc;
        }

        /// <summary>
        /// Impp/Isc: linear between GTL and STC, its part-load value below GTL; kept so that the
        /// ratio with the temperature factor stays below 1.
        /// </summary>
        public static double GetVImppI0(double bvImppI0, double mvImppI0, double gTL, double g, double iscTL, double imppTL, double sqrtFEta)
        {
            double v = g >= gTL ? bvImppI0 + mvImppI0 * g : imppTL / iscTL;
            return sqrtFEta > 0 ? Math.Min(v, MaxRatio / sqrtFEta) : v;
        }

        /// <summary>Umpp/Uoc from the fill factor FF = (Umpp/Uoc)(Impp/Isc).</summary>
        public static double GetVUmppU0(double ff, double vImppI0, double sqrtFEta)
        {
            double v = ff / vImppI0;
            return sqrtFEta > 0 ? Math.Min(v, MaxRatio / sqrtFEta) : v;
        }

        /// <summary>
        /// Keeps both ratios below 1: what one ratio has too much moves to the other, so their
        /// product (the fill factor) stays.
        /// </summary>
        public static void AdjustVImppI0VUmppU0(ref double vImppI0, ref double vUmppU0)
        {
            if (vImppI0 > MaxRatio)
            {
                vUmppU0 = vUmppU0 * vImppI0 / MaxRatio;
                vImppI0 = MaxRatio;
            }
            if (vUmppU0 > MaxRatio)
            {
                vImppI0 = Math.Min(MaxRatio, vImppI0 * vUmppU0 / MaxRatio);
                vUmppU0 = MaxRatio;
            }
        }

        public static double GetImpp(double i0, double vImppI0, double sqrtFEta)
        {
            return i0 * vImppI0 * sqrtFEta;
        }

        public static double GetUmpp(double u0, double vUmppU0, double sqrtFEta)
        {
            return u0 * vUmppU0 * sqrtFEta;
        }

        /// <summary>
        /// A curve point that is not a number or not positive makes the whole curve zero; the MPP
        /// stays below the open circuit voltage and the short circuit current.
        /// </summary>
        public static void CheckKennlinieZumSchluss(ref double u0, ref double umpp, ref double i0, ref double impp)
        {
            if (!(u0 > 0 && umpp > 0 && i0 > 0 && impp > 0))
            {
                u0 = 0;
                umpp = 0;
                i0 = 0;
                impp = 0;
                return;
            }
            umpp = Math.Min(umpp, MaxRatio * u0);
            impp = Math.Min(impp, MaxRatio * i0);
        }

        #endregion

        #region curve I(U)

        /// <summary>
        /// ρ = Impp / (Umpp (Isc - Impp)): with it the slope at the MPP, -Impp/Umpp, is
        /// -ρ (Isc - Impp).
        /// </summary>
        public static double GetRho(double i0, double impp, double umpp)
        {
            return impp / (umpp * (i0 - impp));
        }

        /// <summary>
        /// Branch up to the MPP, I = bv + mv exp(kv U) through (0, Isc) and (Umpp, Impp) with the
        /// MPP slope: x = kv Umpp solves x e^x / (e^x - 1) = ρ Umpp (which needs Impp &gt; Isc/2).
        /// </summary>
        public static double GetKv(double i0, double impp, double umpp, double rhoUmpp)
        {
            double lo = Math.Max(rhoUmpp - 1, 1e-12), hi = Math.Max(rhoUmpp, 2e-12);
            for (int n = 0; n < 200; n++)
            {
                double x = (lo + hi) / 2;
                if (x / (1 - Math.Exp(-x)) < rhoUmpp)
                {
                    lo = x;
                }
                else
                {
                    hi = x;
                }
            }
            return (lo + hi) / 2 / umpp;
        }

        public static double GetExpKvUmpp(double kv, double umpp)
        {
            return Math.Exp(kv * umpp);
        }

        public static double GetMv(double i0, double impp, double expKvUmpp, double rhoUmpp)
        {
            return (impp - i0) / (expKvUmpp - 1);
        }

        public static double GetBv(double i0, double impp, double expKvUmpp, double rhoUmpp)
        {
            return i0 - GetMv(i0, impp, expKvUmpp, rhoUmpp);
        }

        /// <summary>
        /// Branch beyond the MPP, I = bn + mn exp(kn (U - Umpp)) through (Umpp, Impp) and (Uoc, 0)
        /// with the MPP slope: y = kn (Uoc - Umpp) solves y / (e^y - 1) = (Uoc - Umpp) / Umpp (which
        /// needs Umpp &gt; Uoc/2).
        /// </summary>
        public static double GetKn(double u0, double umpp)
        {
            double d = (u0 - umpp) / umpp;
            double lo = 1e-12, hi = 200;
            for (int n = 0; n < 200; n++)
            {
                double y = (lo + hi) / 2;
                if (y / (Math.Exp(y) - 1) > d)
                {
                    lo = y;
                }
                else
                {
                    hi = y;
                }
            }
            return (lo + hi) / 2 / (u0 - umpp);
        }

        /// <summary>
        /// The slope at the MPP is already fixed by kn, so ρ (Uoc - Umpp) is not needed here.
        /// </summary>
        public static double GetMn(double u0, double umpp, double impp, double rhoDeltaU, double kn)
        {
            return -impp / (Math.Exp(kn * (u0 - umpp)) - 1);
        }

        public static double GetBn(double u0, double umpp, double impp, double rhoDeltaU, double kn)
        {
            return impp - GetMn(u0, umpp, impp, rhoDeltaU, kn);
        }

        /// <summary>
        /// Current at voltage u; zero without a curve (ρ = 0) and from Uoc on.
        /// </summary>
        public static double GetIvonU(double bv, double mv, double kv, double bn, double mn, double kn, double rho, double u0, double umpp, double u)
        {
            if (rho <= 0 || u >= u0)
            {
                return 0;
            }
            if (u <= umpp)
            {
                return bv + mv * Math.Exp(kv * Math.Max(u, 0));
            }
            return bn + mn * Math.Exp(kn * (u - umpp));
        }

        #endregion
    }
}
