/*
 * Static formulas of a Sandia-style photovoltaic performance model. They cover sun geometry, air
 * mass, cell temperature, effective irradiance and the module's characteristic currents and
 * voltages. The methods hold no state; callers chain them, for example GetAM into GetAMa into
 * GetF1 into GetIsc, then GetEe feeding GetImpp, GetUmpp and GetUoc. Irradiance is normalised to
 * 1000, and temperature corrections are taken against 298.15, that is 25 °C in kelvin.
 */
using QuareTix.Simulation;
using System;
using System.Runtime.CompilerServices;

namespace QuareTix.SimulationElectricalSystems
{
    public class SandiaModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetIsc(double iscSTC, double f1, double irradiation, double alphaIsc, double temperature)
        {
            return ((((iscSTC * f1) * irradiation) / 1000.0) * (1.0 + (alphaIsc * (temperature - 298.15))));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetIsc(double iscSTC, double f1, double irradiationHor, double f2, double fd, double irradiationDiff, double alphaIsc, double temperature)
        {
            return ((((iscSTC * f1) * ((irradiationHor * f2) + (fd * irradiationDiff))) / 1000.0) * (1.0 + (alphaIsc * (temperature - 298.15))));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetEgHor(double irradiationDNI, double thetaDEG)
        {
            double angleRAD = GetAngleRAD(thetaDEG);
            return (irradiationDNI * Math.Cos(angleRAD));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetAngleRAD(double angleDEG)
        {
            return ((angleDEG * 3.1415926535897931) / 180.0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetAngleDEG(double angleRAD)
        {
            return ((angleRAD / 3.1415926535897931) * 180.0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetModuleTemperature(double backTemperature, double irradiation, double deltaT)
        {
            return (backTemperature + ((irradiation / 1000.0) * deltaT));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetBackTemperature(double irradiation, double a, double b, double vWind, double Temperature)
        {
            return ((irradiation * Math.Exp(a + (b * vWind))) + (Temperature - 273.15));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetA(int idModuleType, int idConstructionType)
        {
            double a = 0.0;
            if (idModuleType == 0)
            {
                if (idConstructionType == 0)
                {
                    a = -2.98;
                }
                if (idConstructionType == 1)
                {
                    a = -3.47;
                }
            }
            if (idModuleType == 1)
            {
                if (idConstructionType == 0)
                {
                    a = -2.81;
                }
                if (idConstructionType == 1)
                {
                    a = -3.56;
                }
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetB(int idModuleType, int idConstructionType)
        {
            double b = 0.0;
            if (idModuleType == 0)
            {
                if (idConstructionType == 0)
                {
                    b = -0.0471;
                }
                if (idConstructionType == 1)
                {
                    b = -0.0594;
                }
            }
            if (idModuleType == 1)
            {
                if (idConstructionType == 0)
                {
                    b = -0.0455;
                }
                if (idConstructionType == 1)
                {
                    b = -0.075;
                }
            }
            return b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetDeltaT(int idModuleType, int idConstructionType)
        {
            double deltaT = 0.0;
            if (idModuleType == 0)
            {
                if (idConstructionType == 0)
                {
                    deltaT = 3.0;
                }
                if (idConstructionType == 1)
                {
                    deltaT = 1.0;
                }
            }
            if (idModuleType == 1)
            {
                if (idConstructionType == 0)
                {
                    deltaT = 3.0;
                }
                if (idConstructionType == 1)
                {
                    deltaT = 0.0;
                }
            }
            return deltaT;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetF1(double amA, double a0, double a1, double a2, double a3, double a4)
        {
            return ((((a0 + (a1 * amA)) + ((a2 * amA) * amA)) + (((a3 * amA) * amA) * amA)) + ((((a4 * amA) * amA) * amA) * amA));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetF2(double theta, double b0, double b1, double b2, double b3, double b4, double b5)
        {
            return ((((b0 + (b1 * theta)) + ((b2 * theta) * theta)) + (((b3 * theta) * theta) * theta)) + ((((b4 * theta) * theta) * theta) * theta)) + (((((b5 * theta) * theta) * theta) * theta) * theta);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetP2P0(double height)
        {
            return Math.Exp(-0.0001187 * height);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetAMa(double p2p0, double am)
        {
            return (p2p0 * am);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetAM(double gammaSDEG)
        {
            double angleRAD = GetAngleRAD(gammaSDEG);
            return (1.0 / (Math.Cos(angleRAD) + (0.05057 * Math.Pow(96.08 - gammaSDEG, -1.634))));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetTheta(double alphaMDEG, double gammaMDEG, double alphaSDEG, double gammaSDEG)
        {
            double alphaMRAD = GetAngleRAD(alphaMDEG);
            double gammaMRAD = GetAngleRAD(gammaMDEG);
            double alphaSRAD = GetAngleRAD(alphaSDEG);
            double gammaSRAD = GetAngleRAD(gammaSDEG);
            return GetAngleDEG(Math.Acos((Math.Cos(gammaMRAD) * Math.Cos(gammaSRAD)) + (((Math.Sin(gammaMRAD) * Math.Sin(gammaSRAD)) * Math.Cos(alphaSRAD - alphaMRAD)))));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetImpp(double imppSTC, double c0, double eE, double c1, double alphaImpp, double temperature)
        {
            return ((imppSTC * ((c0 * eE) + ((c1 * eE) * eE))) * (1.0 + (alphaImpp * (temperature - 298.15))));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetEe(double isc, double iscSTC, double alphaIsc, double temperature)
        {
            return (isc / (iscSTC * (1.0 + (alphaIsc * (temperature - 298.15)))));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetUmpp(double umppSTC, double c2, double c3, double nS, double ut, double temperature, double eE, double betaUmpp)
        {
            return (((umppSTC + (((c2 * nS) * ut) * Math.Log(eE))) + ((((c3 * nS) * ut) * ut) * (Math.Log(eE) * Math.Log(eE)))) + ((betaUmpp) * (temperature - 298.15)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetBetaUmpp(double betaUmppSTC, double mBetaUmpp, double eE)
        {
            return (betaUmppSTC + (mBetaUmpp * (1.0 - eE)));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetUoc(double uocSTC, double nS, double ut, double temperature, double eE, double betaUoc)
        {
            return ((uocSTC + (nS * ut) * Math.Log(eE)) + (betaUoc * (temperature - 298.15)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetBetaUoc(double betaUocSTC, double mBetaUoc, double eE)
        {
            return (betaUocSTC + (mBetaUoc * (1.0 - eE)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetIx(double ixSTC, double eE, double c4, double c5, double alphaIsc, double temperature)
        {
            return ((ixSTC * ((c4 * eE) + ((c5 * eE) * eE))) * (1.0 + (alphaIsc * (temperature - 298.15))));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetIxx(double ixxSTC, double eE, double c6, double c7, double alphaImpp, double temperature)
        {
            return ((ixxSTC * ((c6 * eE) + ((c7 * eE) * eE))) * (1.0 + (alphaImpp * (temperature - 298.15))));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetThermalVoltage(double temperature, double diodeFactor)
        {
            return ((diodeFactor * 1.3806488E-23) * (temperature + 273.15)) / 1.602176565E-19;
        }
    }
}
