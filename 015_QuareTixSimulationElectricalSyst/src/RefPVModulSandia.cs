/*
 * Computes a photovoltaic module's operating points with the Sandia model and turns them into a
 * five-point current-voltage curve for spline lookups. The owning RefPVModul, created in the
 * constructor, supplies irradiance, sun and module angles, cell temperature and STC data, and
 * receives the results. Initialise must run before Simulate, because it sets the corrected
 * currents and the thermal model that Simulate reads. GetU and GetI only see a real curve after
 * Simulate has filled CurrentLine and PowerLine, which hold zeros until then.
 */
using QuareTix.Simulation;
using QuareTix.Simulation.MathHelpers;

namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// Photovoltaikmodul Sandia Modell
    /// # Performance Model for Grid-Connected Photovoltaic Inverters
    /// # King, D.; Kratochvil, J.; Boyson, W. 1997
    /// # Sandia Lab
    /// </summary>
    public class RefPVModulSandia : SubComponent, IRefModul
    {
        /// <summary>
        /// Owning module object; Simulate reads its inputs from it and writes UocAktuell,
        /// IscAktuell, spannung and strom back to it.
        /// </summary>
        private RefPVModul _Modul;
        public Parameter<double> NrOfCells;
        public Parameter<double> A0;
        public Parameter<double> A1;
        public Parameter<double> A2;
        public Parameter<double> A3;
        public Parameter<double> A4;
        public Parameter<double> B0;
        public Parameter<double> B1;
        public Parameter<double> B2;
        public Parameter<double> B3;
        public Parameter<double> B4;
        public Parameter<double> B5;
        public Parameter<double> C0;
        public Parameter<double> C1;
        public Parameter<double> C2;
        public Parameter<double> C3;
        public Parameter<double> C4;
        public Parameter<double> C5;
        public Parameter<double> C6;
        public Parameter<double> C7;

        public Parameter<double> IxSTC;
        public Parameter<double> IxxSTC;
        public Parameter<double> AlphaIsc;
        public Parameter<double> AlphaImpp;
        public Parameter<double> BetaUocSTC;
        public Parameter<double> MBetaUoc;
        public Parameter<double> BetaUmppSTC;
        public Parameter<double> MBetaUmpp;
        public Parameter<double> Fd;
        public Parameter<double> DiodeFactor;
        public Parameter<int> Einbau;
        public Parameter<int> ModulArt;

        double[,] CoefficientsMatrix;
        double[] SkriptVar;
        /// <summary>
        /// Intermediate curve currents from GetIx and GetIxx, placed at Uoc/2 and at halfway
        /// between Umpp and Uoc on the curve.
        /// </summary>
        double ix;
        double ixx;
        /// <summary>
        /// Five curve points, with a current in CurrentLine and the matching voltage at the same
        /// index in PowerLine; each Simulate call rebuilds them.
        /// </summary>
        double[] CurrentLine;
        double[] PowerLine;

        public RefPVModulSandia(Component parent, string name)
            : base(parent, name)
        {
            CurrentLine = new double[5];
            PowerLine = new double[5];

            // Which component uses this sub-component?
            TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));

            // NrOfCells enters both voltage calculations, GetUmpp and GetUoc.
            NrOfCells = new Parameter<double>(this, "NrOfCells", NumberOff.Instance);
            //Koeffizienten f1
            A0 = new Parameter<double>(this, "A0");
            A1 = new Parameter<double>(this, "A1");
            A2 = new Parameter<double>(this, "A2");
            A3 = new Parameter<double>(this, "A3");
            A4 = new Parameter<double>(this, "A4");
            //Koeffizienten f2
            B0 = new Parameter<double>(this, "B0");
            B1 = new Parameter<double>(this, "B1");
            B2 = new Parameter<double>(this, "B2");
            B3 = new Parameter<double>(this, "B3");
            B4 = new Parameter<double>(this, "B4");
            B5 = new Parameter<double>(this, "B5");
            //Koeffizienten für die Wirkungsgrade
            C0 = new Parameter<double>(this, "C0");
            C1 = new Parameter<double>(this, "C1");
            C2 = new Parameter<double>(this, "C2");
            C3 = new Parameter<double>(this, "C3");
            C4 = new Parameter<double>(this, "C4");
            C5 = new Parameter<double>(this, "C5");
            C6 = new Parameter<double>(this, "C6");
            C7 = new Parameter<double>(this, "C7");
            //Parameter STC f3f4
            this.IxSTC = new Parameter<double>(this, "IxSTC");
            this.IxxSTC = new Parameter<double>(this, "IxxSTC");
            //Parameter STC f6
            this.AlphaIsc = new Parameter<double>(this, "AlphaIsc");
            //Parameter STC f7
            this.AlphaImpp = new Parameter<double>(this, "AlphaImpp");
            //Parameter STC f8
            this.BetaUocSTC = new Parameter<double>(this, "BetaUocSTC");
            this.MBetaUoc = new Parameter<double>(this, "MBetaUoc");
            //Parameter STC f9
            this.BetaUmppSTC = new Parameter<double>(this, "BetaUmppSTC");
            this.MBetaUmpp = new Parameter<double>(this, "MBetaUmpp");
            //Faktor f10
            this.Fd = new Parameter<double>(this, "Fd");
            //Diodenfaktor f13f14f15
            this.DiodeFactor = new Parameter<double>(this, "DiodeFactor");
            //Einbau und Modulart
            ModulArt = new Parameter<int>(this, "Mode", IndikatorNumber.Instance);
            // ModulArt and Einbau are registered under the names Mode and Installation, not under
            // their field names.
            Einbau = new Parameter<int>(this, "Installation", IndikatorNumber.Instance);

            _Modul = new RefPVModul(parent, this, name);
        }

        #region IREfModul Member

        public void Initialise(SimulationInfo info)
        {
            this.InitialiseThermics(info);
            this.InitialiseElectric();
        }

        /// <summary>
        /// Scales the STC currents I0STC and ImppSTC by the manufacturer deviation; the results
        /// feed GetIsc, GetEe and GetImpp in every Simulate call.
        /// </summary>
        public void InitialiseElectric()
        {
            //Pmpp_STC Generatoreinheiten
            this.Modul.I0Aktuell = this.Modul.KorrigiereUmFaktor(this.Modul.I0STC.Value, this.Modul.Herstellerabweichung.Value);
            this.Modul.ImppAktuell = this.Modul.KorrigiereUmFaktor(this.Modul.ImppSTC.Value, this.Modul.Herstellerabweichung.Value);
        }

        public void InitialiseThermics(SimulationInfo info)
        {
            //Initialisierung der Temperatur und Thermik
            this.Modul.modulThermie = new ModulThermieSandia(info)
            {
                einbau = this.Einbau.Value,
                modellTyp = this.ModulArt.Value
            };
            // Runs after the object initializer, so einbau and modellTyp are already set when the
            // parameters are initialised.
            this.Modul.modulThermie.InitialiseParameters();
        }

        public void Simulate()
        {
            #region Sandia-Berechnung

            #region Initialisieren
            // SkriptVar is reallocated on every call: index 0 holds Uoc, 1 Isc, 2 Umpp, 3 Impp, 4
            // their product, and 5 that product divided by Uoc and Isc.
            SkriptVar = new double[8];

            SkriptVar[4] = 0;

            //Diffusstrahlung auf die Modulebene [W/m²]
            double diffusstrahlung = Modul.JDiffus;

            //aktuelle Zelltemperatur TCell [°C]
            double zelltemperatur = Modul.mTmodul.Value;
            //Direktstrahlung auf die Modulebene für die PV-Berechnung
            double Globalstrahlungsdaten = Modul.JDirekt;
            //Trigenometrische Winkelfunktionen
            double theta = SandiaModel.GetAngleDEG(System.Math.PI / 2 - Modul.AlphaSun); // Zenitwinkel der Sonne
            // theta above is PI/2 minus AlphaSun, so AlphaSun is given in radians; the azimuths
            // and module tilt below go through the same GetAngleDEG call.
            double phi = SandiaModel.GetAngleDEG(Modul.AzimutSun);
            double omega = SandiaModel.GetAngleDEG(Modul.AlphaModule);
            double sig = SandiaModel.GetAngleDEG(Modul.AzimutModule);
            double AM0 = 0;
            // AM is derived from theta, and AMa from P2P0 and AM. Both feed only f1, the only
            // place the A coefficients are used, and AM0 is fixed at 0 when it is passed to
            // GetP2P0.
            double AM = SandiaModel.GetAM(theta);
            double P2P0 = SandiaModel.GetP2P0(AM0);
            double AMa = SandiaModel.GetAMa(P2P0, AM);
            double f1 = SandiaModel.GetF1(AMa, this.A0.Value, this.A1.Value, this.A2.Value, this.A3.Value, this.A4.Value);
            double f2 = SandiaModel.GetTheta(sig, omega, phi, theta);
            double f2a = SandiaModel.GetF2(f2, this.B0.Value, this.B1.Value, this.B2.Value, this.B3.Value, this.B4.Value, this.B5.Value);
            #endregion

            #region Isc
            // GetIsc takes the corrected I0, f1, the direct and diffuse irradiance, f2a, Fd,
            // AlphaIsc and the cell temperature; its result becomes the first point of
            // CurrentLine.
            SkriptVar[1] = SandiaModel.GetIsc(Modul.I0Aktuell, f1, Globalstrahlungsdaten, f2a, this.Fd.Value, diffusstrahlung, this.AlphaIsc.Value, zelltemperatur);
                   
            #endregion

            #region f3f4

            // Ee is derived from that Isc and then drives Impp, both voltage coefficients, Umpp,
            // Uoc, ix and ixx, so Isc must be computed first.
            double ee = SandiaModel.GetEe(SkriptVar[1], Modul.I0Aktuell, this.AlphaIsc.Value, zelltemperatur);

            #endregion

            #region Impp

            SkriptVar[3] = SandiaModel.GetImpp(Modul.ImppAktuell, this.C0.Value, ee, this.C1.Value, this.AlphaImpp.Value, zelltemperatur);
            #endregion

            #region f13f14
            // One thermal voltage, from the cell temperature and DiodeFactor, is shared by the
            // Umpp and Uoc calculations.
            double Thermal = SandiaModel.GetThermalVoltage(zelltemperatur, this.DiodeFactor.Value);
            //-------------
            double betaUmpp = SandiaModel.GetBetaUmpp(this.BetaUmppSTC.Value, this.MBetaUmpp.Value, ee);
            SkriptVar[2] = SandiaModel.GetUmpp(Modul.UmppSTC.Value,this.C2.Value,this.C3.Value,this.NrOfCells.Value,Thermal,zelltemperatur,ee,betaUmpp);
            //-------------
            double betaUoc = SandiaModel.GetBetaUoc(this.BetaUocSTC.Value, this.MBetaUoc.Value, ee);
            SkriptVar[0] = SandiaModel.GetUoc(Modul.U0STC.Value, this.NrOfCells.Value, Thermal, zelltemperatur, ee, betaUoc);
            #endregion
            #region Ix
           
            // ix takes AlphaIsc together with C4 and C5, while ixx takes AlphaImpp together with
            // C6 and C7.
            ix = SandiaModel.GetIx(IxSTC.Value, ee, this.C4.Value, this.C5.Value, AlphaIsc.Value, zelltemperatur);
            
            #endregion
            #region Ixx
            ixx = SandiaModel.GetIxx(IxxSTC.Value, ee, this.C6.Value, this.C7.Value, AlphaImpp.Value, zelltemperatur);
            #endregion
            //Erstellen der Kennlinie:
            SkriptVar[4] = SkriptVar[2] * SkriptVar[3];

            // A zero Uoc or Isc makes this value a double infinity or NaN rather than an
            // exception.
            SkriptVar[5] = SkriptVar[4] / SkriptVar[0] / SkriptVar[1];

            this.Modul.UocAktuell = SkriptVar[0];
            this.Modul.IscAktuell = SkriptVar[1];
            this.Modul.spannung = SkriptVar[2];
            this.Modul.strom = SkriptVar[3];
            // PowerLine holds voltages from 0 to Uoc. With Uoc 40 and Umpp 32 it becomes 0, 20,
            // 32, 36, 40, and it ascends only while Umpp lies between Uoc/2 and Uoc.
            PowerLine[0] = 0;
            PowerLine[1] = this.Modul.UocAktuell / 2;
            PowerLine[2] = this.Modul.spannung;
            PowerLine[3] = (this.Modul.UocAktuell + this.Modul.spannung) / 2;
            PowerLine[4] = this.Modul.UocAktuell;

            // Currents run from Isc at 0 V through ix, Impp and ixx to 0 at Uoc, pairing index by
            // index with PowerLine.
            CurrentLine[0] = this.Modul.IscAktuell;
            CurrentLine[1] = ix;
            CurrentLine[2] = this.Modul.strom;
            CurrentLine[3] = ixx;
            CurrentLine[4] = 0;
            #endregion
        }

        /// <summary>
        /// Interpoliert einen Spannungswert zu einem gegebenen Strom-Wert
        /// </summary>
        /// <param name="i">Strom</param>
        /// <returns>zu gegebenem Strom gehörender (interpolierter) Spannungswert</returns>
        public double GetU(double i)
        {
            // A new spline is built on every call, with current as x and voltage as y, so results
            // follow the latest Simulate.
            Spline C = new Spline(CurrentLine, PowerLine);
            return C.GetY(i);
        }

        /// <summary>
        /// Interpoliert einen Strom-Wert zu einem gegebenen Spannungs-Wert
        /// </summary>
        /// <param name="u">Spannung</param>
        /// <returns>zu gegebener Spannung gehörender (interpolierter) Stromwert</returns>
        public double GetI(double u)
        {
            // Inverse lookup with PowerLine as x; it also builds a fresh spline per call.
            Spline C = new Spline(PowerLine, CurrentLine);
            return C.GetY(u);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter lets the owner replace the module; Simulate and the initialisers read
        /// whichever object is current.
        /// </summary>
        public RefPVModul Modul
        {
            get { return _Modul; }
            set { _Modul = value; }
        }

        #endregion
    }
}
