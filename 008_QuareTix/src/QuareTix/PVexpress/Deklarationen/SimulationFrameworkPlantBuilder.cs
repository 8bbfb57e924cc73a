/*
 * Builds the node-and-port graph of a simulation `Plant`. Each helper creates a `Component`, or a
 * `Part` inside one, fills its parameters as invariant-formatted strings, adds it to
 * `plant.ComponentInterfaces` and links ports with `plant.AddConnection`. The `plant` field and
 * the stored `Connection` fields are state shared across calls, so order matters.
 * `AddMeteoComponentsHorizontal`, or `MakeTemperatureComponent` for the temperature link, must run
 * before `AddPVGenerator`, `AddMeteoComponentsInclined` and the inverter wiring, since those
 * extend connections it creates. `AddInselnetz` must precede `AddBackUpGeneratorToInselnetz`.
 * `BuildPVSytem` drives the main path: generator, then per-area reference modules, then per
 * wiring, inverter and used MPP tracker a distributor chain down to PV fields and modules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuareTix.PVexpress.Project;
using QuareTix.Contracts.Model;
using QuareTix.ViewModels;
using QuareTix.Simulation;

using QuareTix.PVSOL;
using QuareTix.Common;


namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// base class for plant building for simulation
    /// </summary>
    public abstract class SimulationFrameworkPlantBuilder
    {
        #region Components

        // this components are needed for additional connections
        protected Component Meteo;
        /// <summary>
        /// Set by `AddMeteoComponentsHorizontal`. `ConnectVoltagePort` uses its name as the source
        /// of the `port_kt` connection fed to every inverter, so it must be assigned before any
        /// inverter is built.
        /// </summary>
        protected Component RadiationHorizontal;
        /// <summary>
        /// Sun position component created from the latitude, longitude and time zone that
        /// `GetMeteoData` returns; its outputs feed the stored sun connections below.
        /// </summary>
        protected Component SunCoordinates;

        #endregion

        /// <summary>
        /// Target of every `Add` and `Connect` helper. The constructor leaves it null, so a
        /// subclass must assign a `Plant` before calling any helper, or the first `plant` access
        /// throws `NullReferenceException`.
        /// </summary>
        protected Plant plant;
        /// <summary>
        /// Joins list values such as time series, efficiency curves and curve axes into one
        /// parameter string. Several builders strip exactly one leading character, so they rely on
        /// this being one character long.
        /// </summary>
        protected string valueSeperator;

        #region Connections (not all needed to declare extra)

        /// <summary>
        /// Carries the sun azimuth output to `RadiationHorizontal`; `AddMeteoComponentsInclined`
        /// adds each module area's tracking and inclined irradiation components as further
        /// receivers.
        /// </summary>
        private Connection cnSunAzimuth;
        /// <summary>
        /// Holds the `port_hSonneOut` output of the sun component. Each module area adds its
        /// tracking and inclined irradiation components to it in `AddMeteoComponentsInclined`.
        /// </summary>
        private Connection cnMeteoRadiationSun;
        /// <summary>
        /// One-ended connection from the `port_EdiffusOut` output of `RadiationHorizontal`;
        /// receivers are added only by `AddMeteoComponentsInclined`.
        /// </summary>
        private Connection cnRadiationHor;
        /// <summary>
        /// One-ended connection from the `port_EdirektOut` output of `RadiationHorizontal`,
        /// extended per module area like the diffuse one.
        /// </summary>
        private Connection cnRadiationAng;
        /// <summary>
        /// Extraterrestrial irradiance link from the sun component, later extended to every
        /// inclined irradiation component.
        /// </summary>
        private Connection cnSunExtraterrestrial;
        /// <summary>
        /// Replaced on each `AddTemperatureConnection` call, so the last meteo or constant
        /// temperature source wins; `AddPVGenerator` attaches the generator to whatever it holds
        /// then.
        /// </summary>
        private Connection cnMeteoTemperature;
        /// <summary>
        /// Created lazily by the first `ConnectVoltagePort` call; every later inverter is added to
        /// the same connection as another receiver.
        /// </summary>
        private Connection cnKonstanteT;
        /// <summary>
        /// Set by `AddInselnetz` from the island grid's `port_OldSocOut`; every SOC controller
        /// built afterwards is attached to it as a receiver.
        /// </summary>
        private Connection cnCurrentSocBatt;
        #endregion

        #region Assembly

        /// <summary>
        /// Builds a <see cref="Plant"/> from a given <see cref="ModelClass"/>.
        /// </summary>
        public abstract Plant BuildPlant(ModelClass model);
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="SimulationFrameworkPlantBuilder"/> class.
        /// </summary>
        protected SimulationFrameworkPlantBuilder()
        {
            // Separator is read once per builder, so all strings built by this instance share it.
            this.valueSeperator = Resource.ValueSeperator;
            // No plant exists until a subclass's `BuildPlant` creates one.
            this.plant = null;
        }

        /// <summary>
        /// get built plant
        /// </summary>
        public Plant Plant
        {
            // Returns the field as is, so it is null before a plant has been assigned.
            get { return this.plant; }
        }


        /// <summary>
        /// Addresses ports of a `Part` by prefixing the part name to a port suffix and using the
        /// owning generator as the target component; every part connection in this class uses that
        /// pattern.
        /// </summary>
        protected void ConnectMppTrackerPVFeld(Component mppTracker, Component pvGen, Part pvFeld)
        {
            plant.AddConnection(mppTracker.Name, pvGen.Name, SimDict.port_OutUgen, pvFeld.Name + SimDict.port_part_U);
            plant.AddConnection(mppTracker.Name, pvGen.Name, SimDict.port_InUmpp, pvFeld.Name + SimDict.port_part_OutUmpp);
            plant.AddConnection(mppTracker.Name, pvGen.Name, SimDict.port_InIgen, pvFeld.Name + SimDict.port_part_I);              //InIgen kommt vom Stringmodul
            
            // The field's STC power goes into the tracker, which
            // `ConnectWechselrichterverteilerMPPTracker` forwards to the inverter distributor.
            plant.AddConnection(mppTracker.Name, pvGen.Name, SimDict.pn_InSTCPower, pvFeld.Name + SimDict.pn_STCPower);
        }

        /// <summary>
        /// Adds a component whose output equals its input and connects it as ideal MPP tracker with the PV field.
        /// </summary>
        /// <param name="pvGen">The PV generator.</param>
        /// <param name="pvFeld">The PV field.</param>
        protected void AddIdealenMppTrackerPVFeld(Component pvGen, Part pvFeld)
        {
            // As for every component here, the three `SimDict` entries of a name array supply the
            // three constructor arguments.
            Component ausgangGleichEingang = new Component(SimDict.AusgangGleichEingang[0], SimDict.AusgangGleichEingang[1], SimDict.AusgangGleichEingang[2]);

            // Registration is separate from construction; a component never added to
            // `ComponentInterfaces` is not part of the plant even if connections name it.
            plant.ComponentInterfaces.Add(ausgangGleichEingang);

            // Forms a loop: the field's MPP voltage feeds `WertIn`, and `WertOut` drives the field
            // voltage, so the field runs at its own MPP voltage without a tracker model.
            plant.AddConnection(ausgangGleichEingang.Name, pvGen.Name, SimDict.port_WertOut, pvFeld.Name + SimDict.port_part_U);
            plant.AddConnection(ausgangGleichEingang.Name, pvGen.Name, SimDict.port_WertIn, pvFeld.Name + SimDict.port_part_OutUmpp);
        }

        /// <summary>
        /// Connects a constant component with the PV field.
        /// </summary>
        /// <param name="pvFeld">The PV field.</param>
        /// <param name="pvGen">The PV generator.</param>
        /// <param name="U">The constant component.</param>
        protected void ConnectConstante(Part pvFeld, Component pvGen, Component U)
        {
            // The field-side port suffix comes from the string table rather than from `SimDict`.
            plant.AddConnection(U.Name, pvGen.Name, SimDict.port_WertOut, pvFeld.Name + StringTable.StringTable.GetString2(146576));
        }

        protected void ConnectNetzMPPTracker(Component Netz, Component MPPTracker)
        {
            // The grid is the source of both links; the tracker receives the grid voltage and
            // supplies current.
            plant.AddConnection(Netz.Name, MPPTracker.Name, SimDict.port_OutUnetz, SimDict.port_U);       //Um die Spannung des Netzes zu erhalten.
            plant.AddConnection(Netz.Name, MPPTracker.Name, SimDict.port_InInetz, SimDict.port_I);        //Um den vom Wechselrichter gelieferten Strom im Netz hochzusummieren
        }

        
        
        /// <summary>
        /// Connects the component stored in Leitung with the values stored in GesamtVerteiler and Verschaltungverteiler.
        /// </summary>
        /// <param name="Gesamtverteiler">The Gesamtverteiler.</param>
        /// <param name="Verschaltungverteiler">The Verschaltungverteiler.</param>
        /// <param name="Linie">The Linie.</param>
        protected void ConnectGesamtVerteilerVerschaltungVerteiler(Component Gesamtverteiler, Component Verschaltungverteiler, Part Linie)
        {
            // `AddVerschaltungverteiler` already makes these same two connections for the line
            // part it creates, so calling this as well for that pair adds them a second time.
            plant.AddConnection(Gesamtverteiler.Name, Verschaltungverteiler.Name, Linie.Name + SimDict.port_part_OutU, SimDict.port_InU0);
            plant.AddConnection(Gesamtverteiler.Name, Verschaltungverteiler.Name, Linie.Name + SimDict.port_part_InI, SimDict.port_OutI0);
        }

        /// <summary>
        /// Connects the Inselnetzkomponente with a Battery cluster.
        /// </summary>
        /// <param name="Cluster">The cluster.</param>
        /// <param name="Inselnetz">The Inselnetz.</param>
        /// <param name="AnschlussCluster">The anschluss cluster.</param>
        /// <param name="averageSocValue">The average state of charge.</param>
        protected void ConnectClusterInselnetz(Component Cluster, Component Inselnetz, Part AnschlussCluster, string averageSocValue)
        {
            // The island grid is the source; each port on its side belongs to the
            // `AnschlussCluster` part named by the prefix.
            plant.AddConnection(Inselnetz.Name, Cluster.Name, AnschlussCluster.Name + SimDict.port_part_OutUcluster, SimDict.port_InUcluster);
            plant.AddConnection(Inselnetz.Name, Cluster.Name, AnschlussCluster.Name + SimDict.port_part_OutIcluster_soll, SimDict.port_InIcluster_soll);
            plant.AddConnection(Inselnetz.Name, Cluster.Name, AnschlussCluster.Name + SimDict.port_part_InIcluster_ist, SimDict.port_OutIcluster_ist);
            // The fifth argument passes the average SOC string with this link, and the
            // load-strategy link below gets "0" the same way.
            plant.AddConnection(Inselnetz.Name, Cluster.Name, AnschlussCluster.Name + SimDict.port_part_InSOC, SimDict.port_OutSOC, averageSocValue);
            plant.AddConnection(Inselnetz.Name, Cluster.Name, AnschlussCluster.Name + SimDict.port_part_InLoadStrategy, SimDict.port_OutLoadStrategy, "0");
        }

        /// <summary>
        /// Connects the Batterie with the Cluster.
        /// </summary>
        /// <param name="Batterie">The batterie.</param>
        /// <param name="Cluster">The cluster.</param>
        /// <param name="initialU">The initial voltage.</param>
        /// <param name="averageSocValue">The average state of charge.</param>
        protected void ConnectBatterieCluster(Component Batterie, Component Cluster, string initialU, string averageSocValue)
        {
            // The battery sends current and receives voltage and SOC from the cluster; `initialU`
            // and `averageSocValue` ride along as fifth arguments.
            plant.AddConnection(Batterie.Name, Cluster.Name, SimDict.port_InI, SimDict.port_OutIbatt);
            plant.AddConnection(Batterie.Name, Cluster.Name, SimDict.port_OutU, SimDict.port_InUbatt, initialU);
            plant.AddConnection(Batterie.Name, Cluster.Name, SimDict.port_OutSOC, SimDict.port_InSOC, averageSocValue);
        }
        
        /// <summary>
        /// Verbindet die Komponente1.port1 des Wechselrichtverteilers mit dem MPP-Tracker der Komponente2
        /// </summary>
        /// <param name="Wechselrichterverteiler">The Wechselrichterverteiler.</param>
        /// <param name="MPPTracker">The MPP tracker.</param>
        protected void ConnectWechselrichterverteilerMPPTracker(Component Wechselrichterverteiler, Component MPPTracker)
        {

            // Leitung einfügen, die alle Informationen hält
            Part leitung = Wechselrichterverteiler.AddPart(SimDict.mppLeitung[0] + MPPTracker.Name, SimDict.mppLeitung[1]);

            //Verbinden des Wechselrichterverteiler mit den MppTrackern
            plant.AddConnection(MPPTracker.Name, Wechselrichterverteiler.Name, SimDict.port_U, leitung.Name + SimDict.port_part_OutU);
            // The line part is named after the tracker, so each tracker gets its own line part
            // inside the distributor.
            plant.AddConnection(MPPTracker.Name, Wechselrichterverteiler.Name, SimDict.port_I, leitung.Name + SimDict.port_part_InI);
            // The distributor-side STC power port name is built from three `SimDict` strings: the
            // line name, the part suffix and the input port name.
            plant.AddConnection(MPPTracker.Name, Wechselrichterverteiler.Name, SimDict.pn_OutSTCPower, leitung.Name + SimDict.pn_part_OutSTCPower + SimDict.pn_InSTCPower);
        }

        /// <summary>
        /// Creates the physical system with modules (inside module areas), inverters,...
        /// </summary>
        /// <param name="model">The project model.</param>
        /// <param name="gesamtverteiler">The Gesamtverteiler.</param>
        protected void BuildPVSytem(ModelClass model, Component gesamtverteiler)
        {
            // Cable losses are zero unless total-loss mode is on, in which case the model's total
            // loss value is passed on unscaled.
            double Kabelverluste;
            if (!model.KabelData.IsGesamtverlust)
                Kabelverluste = 0.0;
            else
                Kabelverluste = (double)model.KabelData.Gesamtverlust;

            // Needs `cnMeteoTemperature` set, so the meteo or constant temperature component must
            // already exist.
            Component pvGen = AddPVGenerator(true, Kabelverluste);

            // Position of the module area in `Modulfelder`; it becomes the suffix of that area's
            // meteo chain and reference module names.
            int i = 0;

            //reference modules with incident solar radiation calculation for every module area
            foreach (var modulArea in model.PVModule.Modulfelder)
            {

                // For each area this adds the tracking, inclined irradiation, shading and
                // reflection components, plus a reference module part in the generator, wired in
                // that chain.
                AddRefModulWithRadiation(pvGen, i, modulArea, SimDict.EnumTempModThermischesModel);
                
                i++;
            }

            var inverterLimitsSettings = model.InverterData.Verschaltungsgrenzen;
            double verschiebefaktor = (double)inverterLimitsSettings.Verschiebefaktor;
            // Without percentage curtailment the factor is 1.0; otherwise `ProzentualeAbregelung`
            // is passed unscaled, e.g. 0.7 stays 0.7.
            double abregelung = inverterLimitsSettings.IstProzentualeAbregelung ? (double)inverterLimitsSettings.ProzentualeAbregelung : 1.0;

            // `verschaltungsNr` numbers wirings from 0. `mppnummer` runs on across all wirings and
            // indexes `Kabelliste`, e.g. wirings with 2 and 3 inverter entries use cable entries
            // 0–1 and 2–4.
            int verschaltungsNr = 0;
            int mppnummer = 0;
            foreach (PvSystem verschaltung in model.InverterData.Verschaltungen)
            {
                // Each wiring gets its own distributor and line part under the main distributor.
                Component verschaltungverteiler = AddVerschaltungverteiler(gesamtverteiler, verschaltungsNr);

                BuildPvToVerschaltungsverteiler(pvGen, model.PVModule.Modulfelder, verschaltungverteiler, verschaltungsNr, verschaltung, verschiebefaktor, abregelung, model.KabelData, ref mppnummer);

                verschaltungsNr++;
            }


        }

        /// <summary>
        /// Builds, for every inverter entry of one wiring, the inverter, its AC cable, its link to
        /// the wiring distributor and the tracker distributor with all PV fields below it.
        /// </summary>
        private void BuildPvToVerschaltungsverteiler(Component pvGen, List<ModuleArea> pvFields, Component verschaltungverteiler,int verschaltungsNr,PvSystem verschaltung, double verschiebefaktor, double abregelung, CableModel kabelData, ref int mppnummer)
        {
            
            // Restarts at 0 for each wiring, so inverter names combine both counters, e.g. wiring
            // 1, entry 0 gives suffix "1_0".
            int wechselrichternummer = 0;
            foreach (WrObj wr in verschaltung)
            {
                Component wechselrichter = AddWechselrichter(verschaltungsNr, wechselrichternummer, wr, verschiebefaktor, abregelung);

                // Relies on `RadiationHorizontal`, so the horizontal meteo components must exist
                // before any inverter.
                ConnectVoltagePort(wechselrichter);
                // Uses `mppnummer` before it is incremented, so inverter entry k of the whole
                // plant reads `Kabelliste[k]`.
                AddCable(mppnummer, kabelData, wechselrichter);
                ConnectVerschaltungverteilerWechselrichter(verschaltungverteiler, wechselrichter);

                // Gets the same `mppnummer`, so this inverter's DC and string cables come from the
                // same `Kabelliste` entry as its AC cable.
                Component wechselrichterverteiler = AddWechselrichterverteilerToPvFields(pvGen, pvFields, verschaltungsNr, wechselrichternummer ,mppnummer, wr,kabelData);

                ConnectWechselrichterWechselrichterverteiler(wechselrichter, wechselrichterverteiler);

                wechselrichternummer++;
                // Advances once per inverter entry, not per tracker, so it counts inverter entries
                // across all wirings.
                mppnummer++;

            }

        }

        

        /// <summary>
        /// Links the `kt` output of the horizontal irradiation component to the inverter's `kt`
        /// input, sharing one connection among all inverters.
        /// </summary>
        private void ConnectVoltagePort(Component wechselrichter)
        {
            // The first call creates the connection with this inverter as receiver; later calls
            // only add their inverter as another port.
            if (cnKonstanteT == null)
                this.cnKonstanteT = plant.AddConnection(RadiationHorizontal.Name, wechselrichter.Name,SimDict.port_kt, SimDict.port_kt);
            else
                this.cnKonstanteT.AddPort(wechselrichter.Name, SimDict.port_kt);
        }

        /// <summary>
        /// Writes the inverter's AC cable resistance as parameter `pn_Rwr`, 0 when total-loss mode
        /// is off.
        /// </summary>
        private void AddCable(int mppnummer, CableModel kabelData, Component wechselrichter)
        {

            double rS;

            if (!kabelData.IsGesamtverlust)
                rS = 0;
            else
            {
                // Requires `Kabelliste` to hold an entry for every inverter entry counted so far,
                // or the index throws.
                double RelLength = (double)kabelData.Kabelliste[mppnummer].KabellaengeAc;
                double RelCrossSectio = (double)kabelData.Kabelliste[mppnummer].QuerschnittAc;
                // `CalcResistance` takes cross-section first, then length.
                rS = CalcResistance(RelCrossSectio, RelLength);
            }

            wechselrichter.AddParameter(SimDict.pn_Rwr, ((double)rS).ToInvString());  
        }

        /// <summary>
        /// `kabelIndex` picks the inverter entry in `Kabelliste`, and `mppIndex` the used tracker
        /// within its `MppKabelListe`.
        /// </summary>
        private void AddMppCable(int mppIndex, CableModel kabelData, Component mppTracker, int kabelIndex)
        {
            if (!kabelData.IsGesamtverlust)
            {
                mppTracker.AddParameter(SimDict.pn_Rs, 0.ToInvString());
            }
            else
            {
                // `.Value` on these nullable values throws `InvalidOperationException` when a
                // length or cross-section is unset.
                double length = kabelData.Kabelliste[kabelIndex].MppKabelListe[mppIndex].KabellaengeDc.Value;
                double crossSection = kabelData.Kabelliste[kabelIndex].MppKabelListe[mppIndex].QuerschnittDc.Value;
                double rS = CalcResistance(crossSection, length);
                mppTracker.AddParameter(SimDict.pn_Rs, rS.ToInvString());
            }
        }

        /// <summary>
        /// Creates one tracker distributor for the inverter and, for each tracker not marked free,
        /// an MPP tracker with DC cable and its link to the distributor. A PV field with modules is
        /// added for every module area whose ID matches the tracker's area.
        /// </summary>
        private Component AddWechselrichterverteilerToPvFields(Component pvGen, List<ModuleArea> pvFields, int verschaltungsNr, int wechselrichterTypNr, int mppNr, WrObj wr, CableModel kabelData)
        {
            Component wechselrichterverteiler = AddWechselrichterverteiler(verschaltungsNr, wechselrichterTypNr);
            int mppIndex = 0;
            int usedMppIndex = 0;

            foreach (MPPTracker mpp in wr.MppListe)
            {
                // Free trackers are skipped but still increment mppIndex, so every tracker keeps
                // its own index into MppWrapperListe. MppKabelListe holds only the used trackers,
                // so cables and field names take usedMppIndex, which counts those.
                if (!mpp.IsFree)
                {
                    // Passes `mppIndex`, which counts all trackers, because `AddMPPTracker`
                    // indexes the inverter's `MppWrapperListe` with it.
                    Component mppTracker = AddMPPTracker(verschaltungsNr, wechselrichterTypNr, mppIndex, wr.Inverter);

                    AddMppCable(usedMppIndex, kabelData, mppTracker, mppNr);

                    // search module area with the ID of the mpp
                    foreach (ModuleArea pvField in pvFields)
                    {
                        // A tracker whose area ID matches no module area keeps its distributor
                        // link but gets no field. Each matching area adds its own field, and all
                        // such fields share one name.
                        if (mpp.ModuleAreaID == pvField.ModulfeldId)
                        {
                            // Field names and string-cable lookup use `usedMppIndex`; `mppNr` (the
                            // inverter entry counter) selects the `Kabelliste` entry.
                            Part pvFeld = AddPvFeld(pvGen, verschaltungsNr, wechselrichterTypNr, usedMppIndex, 
                                mpp.Strings, kabelData, mppNr);
                            // Modules reference their area by `ModulfeldId`, the same value the
                            // reference module stores as its `pn_ID`.
                            AddPvModules(pvGen, pvFeld, mpp.Strings, mpp.NumberInSeries, pvField.ModulfeldId.ToString());
                            ConnectMppTrackerPVFeld(mppTracker, pvGen, pvFeld);
                        }
                    }
                    // Runs once per used tracker, whether or not a field was found.
                    ConnectWechselrichterverteilerMPPTracker(wechselrichterverteiler, mppTracker);
                    usedMppIndex++;
                }

                mppIndex++;

            }

            return wechselrichterverteiler;
        }

        /// <summary>
        /// Builds a tracker whose limits and power come from the `mppNr`-th `MppWrapperListe` entry
        /// of the inverter, then registers it.
        /// </summary>
        private Component AddMPPTracker(int verschaltungsNr, int wechselrichterTypNr, int mppNr, InverterWrapper inv)
        {
            // E.g. wiring 0, inverter entry 1, tracker 2 gives the `MPPTracker[0]` prefix followed
            // by "0_1_2".
            string name = SimDict.MPPTracker[0] + verschaltungsNr + "_" + wechselrichterTypNr + "_" + mppNr;
            Component MPPTracker = new Component(name, SimDict.MPPTracker[1], SimDict.MPPTracker[2]);
            MPPTracker.AddParameter(SimDict.pn_WRcheck, "0");

            // `mppNr` must be a valid position in `MppWrapperListe`, counting free trackers too.
            MPPTracker.AddParameter(SimDict.pn_Uwr_min, inv.MppWrapperListe[mppNr].UmppMin.ToInvString());
            MPPTracker.AddParameter(SimDict.pn_Uwr_max, inv.MppWrapperListe[mppNr].UmppMax.ToInvString());
            MPPTracker.AddParameter(SimDict.pn_AbweichungNennwirkungsgrad, inv.ChangeOfEta.ToInvString());

            double dcPowerRating = (double)inv.DcPowerRating; //Pn ist die absolute Nennleistung des Wechselrichters.
            double maxCurrent = (double)inv.MppWrapperListe[mppNr].MaxCurrent;
            double maxCurrentDc = (double)inv.MaxCurrentDc;
            // Scales the inverter's DC rating by the tracker's current share, e.g. 5000 × (10 /
            // 20) = 2500. A zero `MaxCurrentDc` gives Infinity or NaN, since this is double
            // division.
            MPPTracker.AddParameter(SimDict.pn_P_DC_Nenn, (dcPowerRating * (maxCurrent / maxCurrentDc)).ToInvString()); //Pn * Prozentualerstrom/max Strom
            MPPTracker.AddParameter(SimDict.pn_P_DC_Max, ((double)inv.MaxDcPower).ToInvString());
            MPPTracker.AddParameter(SimDict.pn_I_DC_max, maxCurrent.ToInvString());
            MPPTracker.AddParameter(SimDict.pn_U_DC_Nenn, ((double)inv.NominalVoltageDc).ToInvString());
            MPPTracker.AddParameter(SimDict.pn_ETA_Mpp_20, ((double)inv.MatchingEtaMpp20).ToInvString());
            MPPTracker.AddParameter(SimDict.pn_ETA_Mpp_100, ((double)inv.MatchingEtaMpp100).ToInvString());

            // All seven points are 1.0, so the parameter is seven "1" values joined by the
            // separator; plain concatenation is used here, which for 1.0 gives the same text as
            // invariant formatting.
            double etaMpp20, etaMpp30, etaMpp50, etaMpp75, etaMpp100, etaMpp125, etaMpp150;
            etaMpp20 = 1.0;
            etaMpp30 = 1.0;
            etaMpp50 = 1.0;
            etaMpp75 = 1.0;
            etaMpp100 = 1.0;
            etaMpp125 = 1.0;
            etaMpp150 = 1.0;

            MPPTracker.AddParameter(SimDict.pn_WK_Kenn,
                etaMpp20 + valueSeperator
                + etaMpp30 + valueSeperator
                + etaMpp50 + valueSeperator
                + etaMpp75 + valueSeperator
                + etaMpp100 + valueSeperator
                + etaMpp125 + valueSeperator
                + etaMpp150);

            plant.ComponentInterfaces.Add(MPPTracker);

            return MPPTracker;
        }

        /// <summary>
        /// Creates the 'Wechselrichter' component.
        /// </summary>
        /// <param name="WandlerTypNr">The wandler typ nr.</param>
        /// <param name="WandlerNr">The wandler nr.</param>
        /// <param name="refEigenschaften">The ref eigenschaften.</param>
        /// <param name="verschiebeFaktor">The verschiebe faktor.</param>
        /// <param name="abregelungsFaktor">The abregelungs faktor.</param>
        private Component AddWechselrichter(int WandlerTypNr, int WandlerNr, WrObj refEigenschaften, double verschiebeFaktor, double abregelungsFaktor)
        {
            // Name suffix is wiring number and entry number, e.g. "0_2".
            string name = SimDict.Wechselrichter[0] + WandlerTypNr + "_" + WandlerNr;
            Component wechselrichter = new Component(name, SimDict.Wechselrichter[1], SimDict.Wechselrichter[2]);

            // `Haeufigkeit` is written as `pn_AnzahlWR`, the multiplicity of this inverter entry.
            int mppAnzahl = refEigenschaften.Haeufigkeit;

            wechselrichter.AddParameter(SimDict.pn_AnzahlWR, mppAnzahl.ToInvString());

            InverterWrapper inv = refEigenschaften.Inverter;

            wechselrichter.AddParameter(SimDict.pn_P_DC_Nenn, ((double)inv.DcPowerRating).ToInvString());
            wechselrichter.AddParameter(SimDict.pn_P_DC_Start, ((double)inv.FeedInFrom).ToInvString());
            wechselrichter.AddParameter(SimDict.pn_S_AC_max, ((double)inv.MaxAcPower).ToInvString());
            wechselrichter.AddParameter(SimDict.pn_CosPhi, verschiebeFaktor.ToInvString());
            wechselrichter.AddParameter(SimDict.pn_P_StandBy, ((double)inv.StandbyConsumption).ToInvString());
            wechselrichter.AddParameter(SimDict.pn_P_Nacht, ((double)inv.NightConsumption).ToInvString());
            wechselrichter.AddParameter(SimDict.pn_AbregelungsFaktor, abregelungsFaktor.ToInvString());


            // `First` compares `EtaX` for exact equality and throws `InvalidOperationException` if
            // the database inverter has no point at exactly 5, 10, 20, 30, 50 or 100.
            var firstEtaPoint = inv.DbInverter.InvEfficiencyPoints.First(b => b.EtaX == 5.0);
            var secondEtaPoint = inv.DbInverter.InvEfficiencyPoints.First(b => b.EtaX == 10.0);
            var thirdEtaPoint = inv.DbInverter.InvEfficiencyPoints.First(b => b.EtaX == 20.0);
            var fourthEtaPoint = inv.DbInverter.InvEfficiencyPoints.First(b => b.EtaX == 30.0);
            var fifthEtaPoint = inv.DbInverter.InvEfficiencyPoints.First(b => b.EtaX == 50.0);
            var sixthEtaPoint = inv.DbInverter.InvEfficiencyPoints.First(b => b.EtaX == 100.0);

            // The curve string starts with a string-table entry, followed by the six `EtaY` values
            // in ascending `EtaX` order.
            wechselrichter.AddParameter(SimDict.pn_WK_Kenn,
                StringTable.StringTable.GetString2(146360) + valueSeperator
                + firstEtaPoint.EtaY.ToInvString() + valueSeperator
                + secondEtaPoint.EtaY.ToInvString() + valueSeperator
                + thirdEtaPoint.EtaY.ToInvString() + valueSeperator
                + fourthEtaPoint.EtaY.ToInvString() + valueSeperator
                + fifthEtaPoint.EtaY.ToInvString() + valueSeperator
                + sixthEtaPoint.EtaY.ToInvString());

            wechselrichter.AddParameter(SimDict.pn_AnzahlPhasen, inv.NumberOfPhases.ToInvString());

            // Registered last, after all parameters are set.
            plant.ComponentInterfaces.Add(wechselrichter);

            return wechselrichter;
        }

        /// <summary>
        /// Adds a grid component and wires the main distributor to it as source.
        /// </summary>
        protected void BuildNetz(Component gesamtverteiler, double netzSpannung)
        {

            Component netz = AddNetz(netzSpannung);

            ConnectNetzVerteiler(netz, gesamtverteiler);
        }

        private Component AddNetz(double netzSpannung)
        {
            // Every call creates a component with the same name, `SimDict.Netz[0]`, so a plant
            // should hold only one.
            Component Netz = new Component(SimDict.Netz[0], SimDict.Netz[1], SimDict.Netz[2]);

            Netz.AddParameter(SimDict.pn_NetzSpannung, netzSpannung.ToInvString());
            // The grid loss parameter is a fixed string, not taken from the model.
            Netz.AddParameter(SimDict.pn_NetzGesamtVerluste, "4.7E-2"); //Kabelverlust
            
            plant.ComponentInterfaces.Add(Netz);

            return Netz;
        }

        /// <summary>
        /// Builds the netz eigenverbrauch.
        /// </summary>
        /// <param name="gesamtverteiler">The gesamtverteiler.</param>
        /// <param name="netzSpannung">The netz spannung.</param>
        /// <param name="verbrauch">The consumption group.</param>
        protected void BuildNetzEigenverbrauch(Component gesamtverteiler, double netzSpannung, VerbrauchGruppe verbrauch)
        {

            // Distributor that joins the main distributor, one consumer and the grid; it sits
            // between them instead of the grid being wired to the main distributor directly.
            Component vNv = new Component(SimDict.VerteilerNetzVerbraucher[0], SimDict.VerteilerNetzVerbraucher[1], SimDict.VerteilerNetzVerbraucher[2]);

            Component netz = AddNetz(netzSpannung);
            // The empty prefix makes the consumer's name exactly `SimDict.Verbraucher[0]`.
            Component verbraucher = AddVerbraucher("", verbrauch); //Kein Präfix für die Verbraucher

            // The grid and the consumer are registered inside their helpers before this
            // distributor is.
            plant.ComponentInterfaces.Add(vNv);

            // Verbinden verbraucher - vNv
            plant.AddConnection(verbraucher.Name, vNv.Name, SimDict.port_InU, SimDict.port_OutUVer);
            // The consumer takes voltage from this distributor and reports its requested current
            // to it.
            plant.AddConnection(verbraucher.Name, vNv.Name, SimDict.port_OutI, SimDict.port_InIVer_soll);

            // Verbinden gesamtverteiler - vNv
            plant.AddConnection(gesamtverteiler.Name, vNv.Name, SimDict.port_InU0, SimDict.port_OutU);
            // The main distributor is the source toward this distributor, as it is toward the grid
            // in `ConnectNetzVerteiler`.
            plant.AddConnection(gesamtverteiler.Name, vNv.Name, SimDict.port_OutI0, SimDict.port_InI);

            // The grid attaches to this distributor's `InU0` and `OutI0` ports, the same port
            // names the main distributor uses on the grid in `ConnectNetzVerteiler`.
            plant.AddConnection(netz.Name, vNv.Name, SimDict.port_OutUnetz, SimDict.port_InU0);
            plant.AddConnection(netz.Name, vNv.Name, SimDict.port_InInetz, SimDict.port_OutI0);
        }

        /// <summary>
        /// Method that propagates to set meteo files including temperature, pressure und wind
        /// </summary>
        /// <param name="meteoFile">The meteo file.</param>
        protected void AddMeteoComponentsHorizontal(string meteoFile)
        {
            // The meteo file path goes in through `result`. The other builders are output buffers
            // that `GetMeteoData` fills; the capacities are the room they are given, 258 for
            // scalars and 1000000 for the series.
            StringBuilder result = new StringBuilder(meteoFile);

            StringBuilder latitude = new StringBuilder(258);
            StringBuilder longitude = new StringBuilder(258);
            StringBuilder timeZone = new StringBuilder(258);
            StringBuilder numberOfHours = new StringBuilder(258);

            StringBuilder temperature = new StringBuilder(1000000);
            StringBuilder radiation = new StringBuilder(1000000);
            StringBuilder otherValues = new StringBuilder(1000000);

            PVSOL_DllWrapper.GetMeteoData(result, latitude, longitude, timeZone, numberOfHours, temperature, radiation, otherValues);

            // The hour count comes back as text, and 0 picks a different time axis in
            // `AddDllMeteoComponent`.
            int meteoHours = numberOfHours.ToString().ToInt();
            // Assigns the shared `Meteo` field, then `SunCoordinates` and `RadiationHorizontal`,
            // which later methods read by name.
            Meteo = AddDllMeteoComponent(radiation, temperature, meteoHours);

            SunCoordinates = AddSonnenStandKomponente(latitude, longitude, timeZone);

            RadiationHorizontal = AddWaagrechteEinstrahlungKomponente();

            // connect output port of dllMeteoComponent with input port of 'EinstrahlungWaagerecht' component
            plant.AddConnection(Meteo.Name, RadiationHorizontal.Name, SimDict.port_EOut, SimDict.port_Ein);

            // Makes the meteo temperature output the current temperature source that
            // `AddPVGenerator` attaches to.
            AddTemperatureConnection(Meteo.Name, SimDict.port_Tout);

            // These three links are kept so each module area can add its own receivers later.
            cnMeteoRadiationSun = plant.AddConnection(SunCoordinates.Name, RadiationHorizontal.Name, SimDict.port_hSonneOut, SimDict.port_hSonneIn);
            cnSunAzimuth = plant.AddConnection(SunCoordinates.Name, RadiationHorizontal.Name, SimDict.port_azimutSonneOut, SimDict.port_azimutSonneIn);
            cnSunExtraterrestrial = plant.AddConnection(SunCoordinates.Name, RadiationHorizontal.Name, SimDict.port_EextratOut, SimDict.port_EextratIn);

            // The two-argument overload creates a connection with only a source port; module areas
            // add receivers in `AddMeteoComponentsInclined`.
            cnRadiationHor = plant.AddConnection(RadiationHorizontal.Name, SimDict.port_EdiffusOut);
            cnRadiationAng = plant.AddConnection(RadiationHorizontal.Name, SimDict.port_EdirektOut);



        }

        
        
        /// <summary>
        /// creates the meteo component at Plant and fills in parameters
        /// </summary>
        /// <param name="numberOfHours">The number of hours of the meteo data.</param>
        private Component AddDllMeteoComponent(StringBuilder valuesOfRadiation, 
                                          StringBuilder valuesOfTemperature,
                                          int numberOfHours)
        {
            // Holds the whole radiation and temperature series as single string parameters.
            Component meteoComponent = new Component(SimDict.MeteoName[0], SimDict.MeteoName[1], SimDict.MeteoName[2]);

            // A zero hour count gives the axis 0, 1 h, … and any other count the axis shifted back
            // by half an hour; the count is not otherwise checked against the series length.
            if (numberOfHours == 0)
            {
                meteoComponent.AddParameter(SimDict.pn_ZeitReihe, createFullYearString());
            }
            else
            {
                meteoComponent.AddParameter(SimDict.pn_ZeitReihe, createDefaultYearString());
            }

            // The buffers' contents are passed unchanged, in the format `GetMeteoData` wrote them.
            meteoComponent.AddParameter(SimDict.pn_Einstrahlung, valuesOfRadiation.ToString());
            meteoComponent.AddParameter(SimDict.pn_Temperatur, valuesOfTemperature.ToString());

            plant.ComponentInterfaces.Add(meteoComponent);

            return meteoComponent;
        }

        /// <summary>
        /// Creates the "EinstrahlungGesamt" component
        /// </summary>
        private Component AddWaagrechteEinstrahlungKomponente()
        {
            // Spectral-deviation loss is set to "0"; this component also supplies `kt` to all
            // inverters.
            Component RadiationHorizontal = new Component(SimDict.EHorizontal[0], SimDict.EHorizontal[1], SimDict.EHorizontal[2]);

            RadiationHorizontal.AddParameter(SimDict.pn_VerlusteSpektrumsAbweichung, "0");

            plant.ComponentInterfaces.Add(RadiationHorizontal);

            return RadiationHorizontal;
        }

        /// <summary>
        /// Creates the "EinstrahlungGeneigt" component
        /// </summary>
        private Component AddGeneigteEinstrahlungKomponente(string feldIdx)
        {
            // Named with the module area index, so each area has its own inclined irradiation
            // component.
            Component einstrahlungKomponente = new Component(QuareTix.PVSOL.SimDict.EGeneigt[0] + feldIdx, SimDict.EGeneigt[1], SimDict.EGeneigt[2]);
            var albedoString = new StringBuilder();

            // Writes twelve monthly albedo values, all the same scale constant, with a month
            // separator between them and none after the last.
            for (int idx = 0; idx < 12; idx++)
            {
                albedoString.Append(SharedConstants.ScalingConstants.ScaleFactor.ToInvString());

                if (idx < 11)
                    albedoString.Append(SimDict.MonthSeperator);

            }

            einstrahlungKomponente.AddParameter(SimDict.pn_Albedo, albedoString.ToString());

            plant.ComponentInterfaces.Add(einstrahlungKomponente);

            return einstrahlungKomponente;
        }

        /// <summary>
        /// Creates the "Verschattung" component of a module area
        /// </summary>
        private Component AddVerschattungsKomponente(string feldIdx, ModuleArea modulFeld)
        {
            Component verschattungKomponente = new Component(SimDict.Verschattung[0] + feldIdx, SimDict.Verschattung[1], SimDict.Verschattung[2]);

            // Converts the area's shading percent to a fraction, e.g. 15 → 0.15.
            double verschattung = modulFeld.Verschattung.Value * 0.01;

            verschattungKomponente.AddParameter(SimDict.pn_VerschattungProzent, verschattung.ToInvString());

            plant.ComponentInterfaces.Add(verschattungKomponente);

            return verschattungKomponente;
        }

        /// <summary>
        /// creates the time series of a full year in hourly steps
        /// </summary>
        private string createFullYearString()
        {
            // Builds the hourly axis 0, `EineStunde`, 2·`EineStunde`, … while below `EinJahr`,
            // each value preceded by the separator.
            string res;

            StringBuilder jahrString1 = new StringBuilder();

            for (int i = 0; i < SimTimes.EinJahr; i += SimTimes.EineStunde)
            {
                jahrString1.Append(valueSeperator + i.ToInvString());
            }

            // `Remove(0, 1)` strips the leading separator; an empty loop would leave nothing to
            // remove and throw `ArgumentOutOfRangeException`.
            res = jahrString1.Remove(0, 1).ToString(); //Ersten Separator entfernen

            return res;
        }

        /// <summary>
        /// creates the time series of a year in hourly steps shifted by half an hour
        /// </summary>
        private string createDefaultYearString()
        {
            string res;

            StringBuilder jahrString2 = new StringBuilder();

            // Same step as the full year, but starting at minus `EinHalbeStunde` and ending below
            // `EinJahr` minus `EinHalbeStunde`, so every value is half an hour earlier.
            for (int i = -SimTimes.EinHalbeStunde; i < SimTimes.EinJahr - SimTimes.EinHalbeStunde; i += SimTimes.EineStunde)
            {
                jahrString2.Append(valueSeperator + i.ToInvString());
            }

            // Strips only the first character, the leading separator.
            res = jahrString2.Remove(0, 1).ToString(); //Ersten Separator entfernen

            return res;
        }

        /// <summary>
        /// Coordinates and time zone go in as the raw text the meteo reader returned.
        /// </summary>
        private Component AddSonnenStandKomponente(StringBuilder latitude, StringBuilder longitude, StringBuilder timeZone)
        {
            Component sunComponent = new Component(SimDict.SonnenStand[0], SimDict.SonnenStand[1], SimDict.SonnenStand[2]);

            sunComponent.AddParameter(SimDict.pn_BreitenGrad, latitude.ToString());
            sunComponent.AddParameter(SimDict.pn_LaengenGrad, longitude.ToString());
            sunComponent.AddParameter(SimDict.pn_ZeitZone, timeZone.ToString());

            plant.ComponentInterfaces.Add(sunComponent);

            return sunComponent;
        }

        private void AddTemperatureConnection(string componentName, string port)
        {
            // Overwrites the stored connection, so only the most recent temperature source gets
            // receivers added later.
            cnMeteoTemperature = plant.AddConnection(componentName, port);
        }

        /// <summary>
        /// Needs the stored sun and horizontal connections, so `AddMeteoComponentsHorizontal` must
        /// have run. Builds the chain tracking → inclined irradiation → shading → reflection and
        /// returns the last component, whose output is the net irradiance.
        /// </summary>
        protected Component AddMeteoComponentsInclined(string modelFeldNr, ModuleArea modulFeld)
        {
            Component nachführungsKomponente = AddNachfuehrungsKomponente(modelFeldNr, modulFeld);

            Component geneigteEinstrahlungKomponente = AddGeneigteEinstrahlungKomponente(modelFeldNr);

            Component verschattungsKomponente = AddVerschattungsKomponente(modelFeldNr, modulFeld);

            Component reflektionsKomponente = AddReflektionsKomponente(modelFeldNr, modulFeld);

            // Isotropic and anisotropic irradiance pass from inclined to shading; the incidence
            // cosine goes directly to reflection.
            plant.AddConnection(geneigteEinstrahlungKomponente.Name, verschattungsKomponente.Name, SimDict.port_EIsotropOut, SimDict.port_EIsotropIn);
            plant.AddConnection(geneigteEinstrahlungKomponente.Name, verschattungsKomponente.Name, SimDict.port_EAnIsotropOut, SimDict.port_EAnIsotropIn);
            plant.AddConnection(geneigteEinstrahlungKomponente.Name, reflektionsKomponente.Name, SimDict.port_cosEinfalsWKollektorOut, SimDict.port_cosEinfalsWKollektorIn);

            plant.AddConnection(verschattungsKomponente.Name, reflektionsKomponente.Name, SimDict.port_EIsotropOut, SimDict.port_EIsotropIn);
            plant.AddConnection(verschattungsKomponente.Name, reflektionsKomponente.Name, SimDict.port_EAnIsotropOut, SimDict.port_EAnIsotropIn);

            // Tracking supplies the collector tilt and azimuth to the inclined irradiation
            // component.
            plant.AddConnection(nachführungsKomponente.Name, geneigteEinstrahlungKomponente.Name, SimDict.port_aufstellWKollektorOut, SimDict.port_aufstellWKollektorIn);
            plant.AddConnection(nachführungsKomponente.Name, geneigteEinstrahlungKomponente.Name, SimDict.port_azimutKollektorOut, SimDict.port_azimutKollektorIn);


            // Tracking and inclined irradiation both receive sun height and azimuth through the
            // shared connections.
            cnMeteoRadiationSun.AddPort(nachführungsKomponente.Name, SimDict.port_hSonneIn);
            cnSunAzimuth.AddPort(nachführungsKomponente.Name, SimDict.port_azimutSonneIn);

            cnMeteoRadiationSun.AddPort(geneigteEinstrahlungKomponente.Name, SimDict.port_hSonneIn);
            cnSunAzimuth.AddPort(geneigteEinstrahlungKomponente.Name, SimDict.port_azimutSonneIn);

            cnSunExtraterrestrial.AddPort(geneigteEinstrahlungKomponente.Name, SimDict.port_EextratIn);

            // Horizontal diffuse and direct irradiance reach each area only through these stored
            // one-ended connections.
            cnRadiationHor.AddPort(geneigteEinstrahlungKomponente.Name, SimDict.port_EdiffusHorizontalIn);
            cnRadiationAng.AddPort(geneigteEinstrahlungKomponente.Name, SimDict.port_EdirektHorizontalIn);

            return reflektionsKomponente;
        }

        /// <summary>
        /// Creates one area's meteo chain and reference module and feeds the chain's net irradiance
        /// into the module's G port.
        /// </summary>
        protected void AddRefModulWithRadiation(Component pvGen, int modulFeldNr, ModuleArea modulFeld, string temperatureModel)
        {
            // The integer index is formatted invariantly and used as the name suffix for both the
            // chain and the reference module.
            Component reflektionsKomponente = AddMeteoComponentsInclined(modulFeldNr.ToInvString(), modulFeld); 

            Part pr = AddPVRefModul(pvGen, modulFeldNr.ToInvString(), temperatureModel, modulFeld);

            ConnectRadiationAndRefModul(reflektionsKomponente, pvGen, pr);
        }

        /// <summary>
        /// Sets a fixed mount type with tilt and azimuth in radians taken from the module area.
        /// </summary>
        private Component AddNachfuehrungsKomponente(string feldindex, ModuleArea feld)
        {
            Component einstrahlungKomponente = new Component(SimDict.Nachfuehrung[0] + feldindex, SimDict.Nachfuehrung[1], SimDict.Nachfuehrung[2]);

            einstrahlungKomponente.AddParameter(SimDict.pn_ArtNachfuehrung, SimDict.EnumArtNachfuehrungFestgestellt);

            //Convert degrees to radians
            double aufst = (double) (feld.UsedModulneigung * Math.PI / 180.0);

            einstrahlungKomponente.AddParameter(SimDict.pn_Aufstellwinkel, aufst.ToInvString());

            //Convert degrees to radians; the irradiation component counts the azimuth from south
            double azi = (double)((feld.UsedModulausrichtung - 180) * Math.PI / 180.0);

            einstrahlungKomponente.AddParameter(SimDict.pn_Azimut, azi.ToInvString());

            plant.ComponentInterfaces.Add(einstrahlungKomponente);

            return einstrahlungKomponente;
        }

        /// <summary>
        /// Creates the PV generator component.
        /// </summary>
        /// <param name="withLosses">Whether the default losses are applied.</param>
        /// <param name="kabelverluste">The total cable losses.</param>
        protected Component AddPVGenerator(bool withLosses, double kabelverluste)
        {
            // Only one generator name is used, and all reference modules, fields and modules
            // become its parts.
            Component pvGen = new Component(SimDict.PVGenerator[0], SimDict.PVGenerator[1], SimDict.PVGenerator[2]);

            // Hier müssen die PVGen Parameter gestzt werden

            if (withLosses)
            {
                // With losses, fixed factors are set for manufacturer deviation, diodes and
                // soiling; without, all three are "1".
                pvGen.AddParameter(SimDict.pn_Ver_Herstellerangaben, "1.0");
                pvGen.AddParameter(SimDict.pn_Ver_Dioden, "0.9923");
                pvGen.AddParameter(SimDict.pn_Ver_Verschmutzung, "0.98");
            }
            else
            {
                pvGen.AddParameter(SimDict.pn_Ver_Herstellerangaben, "1");     // ImppWerteMultiplikator
                pvGen.AddParameter(SimDict.pn_Ver_Dioden, "1");
                pvGen.AddParameter(SimDict.pn_Ver_Verschmutzung, "1");
            }

            // Total cable loss from `BuildPVSytem` is 0 unless total-loss mode is on.
            pvGen.AddParameter(SimDict.pn_Ver_Kabel_Gesamt, kabelverluste.ToInvString());
            
            // Throws `NullReferenceException` if no temperature source was set yet through
            // `AddTemperatureConnection`.
            cnMeteoTemperature.AddPort(pvGen.Name, SimDict.port_InTumgebung);

            plant.ComponentInterfaces.Add(pvGen);

            return pvGen;
        }

        /// <summary>
        /// Alternative irradiance feed that wires a meteo G output straight into a reference module
        /// part, bypassing the inclined meteo chain.
        /// </summary>
        protected void ConnectMeteoPvRefModulAlt(Component meteo, Component pvGen, Part pvRefModul)
        {
            plant.AddConnection(meteo.Name, pvGen.Name, SimDict.port_OutG, pvRefModul.Name + SimDict.port_part_G);
        }

        /// <summary>
        /// create pvRefModul
        /// </summary>
        protected Part AddPVRefModul(Component PVGen, string modelFeldNr, string ThermMod, ModuleArea modulFeld)
        {
            // Reference module part named by area index; it is added to the generator's parts, not
            // to the plant's components.
            Part pvRef = new Part(SimDict.RefPVModul[0] + modelFeldNr, SimDict.RefPVModul[1]);

            PVModuleCalculator pVenRef = new PVModuleCalculator(modulFeld.Modul);

            var dicUMppLastWerte = new Dictionary<string, string>();

            var moduleParameters = modulFeld.Modul;

            // Part-load values are computed only when `StandardPartLoadOperation` is set and true;
            // null or false skips the calculation.
            if (moduleParameters.StandardPartLoadOperation!= null)
            {
                if ((bool)moduleParameters.StandardPartLoadOperation)
                {
                    pVenRef.BerechneTeilLastwerte(ref dicUMppLastWerte);
                }
            }


            //Umwandlung von Float
            pvRef.AddParameter(SimDict.pn_ID, modulFeld.ModulfeldId.ToString());
            // Copies the module's STC and second-irradiance data sheet values, each formatted
            // invariantly.
            pvRef.AddParameter(SimDict.pn_I0_STC, modulFeld.Modul.ShortCircuitCurrent.ToInvString());
            pvRef.AddParameter(SimDict.pn_U0_STC, modulFeld.Modul.OpenCircuitVoltage.ToInvString());
            pvRef.AddParameter(SimDict.pn_Impp_STC, modulFeld.Modul.MPP_Current.ToInvString());
            pvRef.AddParameter(SimDict.pn_Umpp_STC, modulFeld.Modul.MPP_Voltage.ToInvString());
            pvRef.AddParameter(SimDict.pn_G_TL, modulFeld.Modul.G2.ToInvString());
            pvRef.AddParameter(SimDict.pn_I0_TL, modulFeld.Modul.Isc2.ToInvString());
            pvRef.AddParameter(SimDict.pn_U0_TL, modulFeld.Modul.Uoc2.ToInvString());
            pvRef.AddParameter(SimDict.pn_Umpp_TL, modulFeld.Modul.Umpp2.ToInvString());
            pvRef.AddParameter(SimDict.pn_Impp_TL, modulFeld.Modul.Impp2.ToInvString());
            pvRef.AddParameter(SimDict.pn_dI_dT, (modulFeld.Modul.CurrentCoefficient / 1000.0).ToInvString()); //W in kW umrechnen
            // Divides by 1000 and rounds to 9 decimals, e.g. −120 → −0.12.
            double dUdT = Math.Round((modulFeld.Modul.VoltageCoefficient.ToDouble() / 1000.0), 9);            //W in kW umrechnen
            pvRef.AddParameter(SimDict.pn_dU_dT, dUdT.ToInvString());
            pvRef.AddParameter(SimDict.pn_dEta_dT, modulFeld.Modul.OutputpowerCoefficient.ToInvString());
            pvRef.AddParameter(SimDict.pn_einbau, modulFeld.UsedEinbausituation.ToInvString());     //IK_Einbau
            // Manufacturer deviation is fixed at "1"; the thermal model string passed by the
            // caller is written as given.
            pvRef.AddParameter(SimDict.pn_Herstellerabweichung, "1");            //PmppWertMultiplikationsfaktor
            pvRef.AddParameter(SimDict.pn_ThermMod, ThermMod);   //VarThermMode

            PVGen.PartInterfaces.Add(pvRef);

            return pvRef;
        }


        private Component AddReflektionsKomponente(string feldIdx, ModuleArea modulFeld)
        {
            // Named per area; its incidence-angle parameter is the module's `IAM` value.
            Component reflComponent = new Component(SimDict.Reflektion[0] + feldIdx, SimDict.Reflektion[1],SimDict.Reflektion[2]);
            
            reflComponent.AddParameter(SimDict.pn_WinkelK, modulFeld.Modul.IAM.ToInvString());
            
            plant.ComponentInterfaces.Add(reflComponent);

            return reflComponent;
        }

        /// <summary>
        /// Adds a Verschaltungsverteiler connected to the Gesamtverteiler
        /// </summary>
        protected Component AddVerschaltungverteiler(Component gesamtverteiler, int verschaltungNr)
        {

            // Verschaltungsverteiler erstellt
            Component Verschaltungverteiler = new Component(SimDict.Verschaltungverteiler[0] + verschaltungNr, SimDict.Verschaltungverteiler[1], SimDict.Verschaltungverteiler[2]);

            // Leitung zwischen Gesamtverteiler und Verschaltungsverteiler erstellt
            Part Linie = gesamtverteiler.AddPart(SimDict.Leitung[0] + verschaltungNr, SimDict.Leitung[1]);


            // Line part on the main distributor named by wiring number; both links use its ports
            // on the main distributor side.
            plant.AddConnection(gesamtverteiler.Name, Verschaltungverteiler.Name, Linie.Name + SimDict.port_part_OutU, SimDict.port_InU0);
            plant.AddConnection(gesamtverteiler.Name, Verschaltungverteiler.Name, Linie.Name + SimDict.port_part_InI, SimDict.port_OutI0);

            // Registered after its connections are made; only the component list defines what is
            // in the plant.
            plant.ComponentInterfaces.Add(Verschaltungverteiler);

            return Verschaltungverteiler;
        }


        /// <summary>
        /// Builds a consumer whose hourly load is each `Priolast` value × 1000, e.g. 0.5 → "500",
        /// joined by the separator.
        /// </summary>
        protected Component AddVerbraucher(string verbraucherNr, VerbrauchGruppe Verbrauch)
        {
            Component Verbraucher = new Component(SimDict.Verbraucher[0] + verbraucherNr, SimDict.Verbraucher[1], SimDict.Verbraucher[2]);
            Verbrauchsliste Verbrauchsliste = Verbrauch.Priolast;

            StringBuilder EnergieverbrauchProStunde = new StringBuilder();
            for (int i = 0; i < Verbrauchsliste.Count(); i++)
            {
                EnergieverbrauchProStunde.Append(valueSeperator + (Verbrauchsliste[i] * 1000).ToInvString());
            }
            // Drops the leading separator; an empty load list leaves nothing to remove and throws
            // `ArgumentOutOfRangeException`.
            EnergieverbrauchProStunde.Remove(0, 1);
            // Always uses the full-year hourly axis, whatever the number of load values.
            Verbraucher.AddParameter(SimDict.pn_ZeitReihe, createFullYearString());    //Default Jahr in Stunden aufgeteilt
            Verbraucher.AddParameter(SimDict.pn_VerbrauchVerbraucher, EnergieverbrauchProStunde.ToString());

            plant.ComponentInterfaces.Add(Verbraucher);

            return Verbraucher;
        }

        /// <summary>
        /// Creates a constant component with the given value
        /// </summary>
        protected Component AddKonstante(double wert)
        {

            // Every call uses the name `KonstanteU[0]`. The value is added directly to
            // `ParameterInterfaces` as a new `Parameter` rather than through `AddParameter`.
            Component Constant = new Component(SimDict.KonstanteU[0], SimDict.KonstanteU[1], SimDict.KonstanteU[2]);

            Parameter Value = new Parameter(SimDict.pn_Wert, wert.ToInvString());
            Constant.ParameterInterfaces.Add(Value);

            plant.ComponentInterfaces.Add(Constant);

            return Constant;
        }

        protected Component AddGesamtverteiler()
        {
            // Main distributor; callers pass it to `BuildPVSytem`, `BuildNetz` and the island grid
            // methods as the common AC junction.
            Component Gesamtverteiler = new Component(SimDict.Verteiler[0], SimDict.Verteiler[1], SimDict.Verteiler[2]);

            plant.ComponentInterfaces.Add(Gesamtverteiler);

            return Gesamtverteiler;

        }

        #region Battery
        /// <summary>
        /// Adds a battery and a cluster for every cluster of the configuration and connects them with the Inselnetz.
        /// </summary>
        /// <param name="inselnetz">The Inselnetz.</param>
        /// <param name="clusterkonfiguration">The cluster configuration.</param>
        /// <param name="averageSoc">The average state of charge.</param>
        protected void BuildClusterkonfiguration(Component inselnetz, ClusterkonfigurationModel clusterkonfiguration, string averageSoc)
        {
            // Numbers clusters from 0 and is used as the name suffix for battery, cluster and
            // connection part alike.
            int clusterNr = 0;

            foreach (ClusterModel cluster in clusterkonfiguration.Clusters)
            {
                // Per cluster, the battery, cluster and island grid part are created first, then
                // wired.
                Component batterie = AddBatterie(clusterNr, cluster, averageSoc);
                Component clusterComponent = AddCluster(clusterNr, cluster);
                Part anschlussCluster = AddAnschlussCluster(inselnetz, clusterNr, cluster);

                ConnectClusterInselnetz(clusterComponent, inselnetz, anschlussCluster, averageSoc);

                // The battery inverter's rated input voltage seeds the battery-to-cluster voltage
                // link.
                string initialU = cluster.BattWechselrichter.Parameter.Batt_RatedInputVoltage.ToInvString();
                ConnectBatterieCluster(batterie, clusterComponent, initialU, averageSoc);

                clusterNr++;
            }
        }

        /// <summary>
        /// Creates the island grid part for one cluster with the battery inverter's AC rated power
        /// as `pn_Pnenn`.
        /// </summary>
        private static Part AddAnschlussCluster(Component inselnetz, int clusterNr, ClusterModel cluster)
        {
            double pNenn = cluster.BattWechselrichter.Parameter.AC_RatedPower_25C;

            Part anschlussCluster = inselnetz.AddPart(SimDict.AnschlussCluster[0] + clusterNr, SimDict.AnschlussCluster[1]);
            anschlussCluster.AddParameter(SimDict.pn_Pnenn, pNenn.ToInvString());

            return anschlussCluster;
        }

        /// <summary>
        /// Adds the battery to the plant
        /// </summary>
        /// <param name="clusterNr">The cluster nr.</param>
        /// <param name="cluster">The cluster.</param>
        /// <param name="averageSocValue">The average state of charge.</param>
        protected Component AddBatterie(int clusterNr, ClusterModel cluster, string averageSocValue)
        {
            // Battery named by cluster number and filled from the cluster's battery data.
            Component Batterie = new Component(SimDict.Batterie[0] + clusterNr.ToInvString(), SimDict.Batterie[1], SimDict.Batterie[2]);

            Batterie.AddParameter(SimDict.pn_ReihenBatterien, cluster.AnzahlBattReihe.ToInvString());
            Batterie.AddParameter(SimDict.pn_ParallelBatterien, cluster.AnzahlBattStraenge.ToInvString());

            // `ConstructionId` is written with `ToString`, not the invariant formatter used for
            // the other values.
            Batterie.AddParameter(SimDict.pn_Bauart, cluster.Batterie.Parameter.ConstructionId.ToString());
            Batterie.AddParameter(SimDict.pn_LadeWK, cluster.Batterie.Parameter.ChargeEfficiency.ToInvString());
            Batterie.AddParameter(SimDict.pn_EntladeWK, cluster.Batterie.Parameter.DischargeEfficiency.ToInvString());
            Batterie.AddParameter(SimDict.pn_Selbstentladung, cluster.Batterie.Parameter.Selfdischarge.ToInvString());

            //Kurve dynamicCapacity

            string ix, cy;
            // The first output holds the curve's `Value1` axis and goes to `I_x`; the second holds
            // `Value2` and goes to `C_y`.
            this.CalcCurveValues(cluster.Batterie.Parameter.CapacityCurrentCurve1, out ix, out cy);


            Batterie.AddParameter(SimDict.pn_C_y, cy);
            Batterie.AddParameter(SimDict.pn_I_x, ix);

            Batterie.AddParameter(SimDict.pn_ReihenZellen, cluster.Batterie.Parameter.NumberOfCellsSerie.ToInvString());
            Batterie.AddParameter(SimDict.pn_U0_nenn, cluster.Batterie.Parameter.RatedVoltage.ToInvString());
            Batterie.AddParameter(SimDict.pn_Ri_nenn, cluster.Batterie.Parameter.InternalResistance.ToInvString());
            Batterie.AddParameter(SimDict.pn_m, cluster.Batterie.Parameter.Weight.ToInvString());
            Batterie.AddParameter(SimDict.pn_Hoehe, cluster.Batterie.Parameter.Height.ToInvString());
            Batterie.AddParameter(SimDict.pn_Laenge, cluster.Batterie.Parameter.Length.ToInvString());
            Batterie.AddParameter(SimDict.pn_Breite, cluster.Batterie.Parameter.Width.ToInvString());
            Batterie.AddParameter(SimDict.pn_Zyklen, cluster.Batterie.Parameter.LifeCycles.ToInvString());

            //StartParameter
            Batterie.AddStateVariable(SimDict.var_SOC, averageSocValue);
            // Initial state: full health, no cycle load, and 298.15 K, i.e. 25 °C.
            Batterie.AddStateVariable(SimDict.var_SOH, "1");
            Batterie.AddStateVariable(SimDict.var_Zyklenbelastung, "0");
            // This initial temperature is written in invariant format, like the values used
            // elsewhere.
            Batterie.AddStateVariable(SimDict.var_T, "298.15");

            plant.ComponentInterfaces.Add(Batterie);

            return Batterie;
        }

        /// <summary>
        /// Adds the cluster.
        /// </summary>
        /// <param name="clusterNr">The cluster nr.</param>
        /// <param name="clusterModel">The cluster model.</param>
        protected Component AddCluster(int clusterNr, ClusterModel clusterModel)
        {
            // Cluster named by number; its efficiency curve, current limits and charge stages come
            // from the battery inverter and battery data.
            Component Cluster = new Component(SimDict.Cluster[0] + clusterNr, SimDict.Cluster[1], SimDict.Cluster[2]);
            string effX = "";
            string effY = "";

            //Konvertieren
            var Kurve = clusterModel.BattWechselrichter.Parameter.EfficiencyCalc1;

            // Appends each point but the last with a trailing separator, then the last without
            // one. An empty curve makes `ElementAt(-1)` throw `ArgumentOutOfRangeException`.
            for (int i = 0; i <= Kurve.Count - 2; i++)
            {
                TupelViewModel<double, double> PWK = Kurve.ElementAt(i);
                effX += PWK.Value1.ToInvString() + valueSeperator;
                effY += PWK.Value2.ToInvString() + valueSeperator;

            }

            TupelViewModel<double, double> Last = Kurve.ElementAt(Kurve.Count - 1);
            effX += Last.Value1.ToInvString();
            effY += Last.Value2.ToInvString();

            // Capacity is parallel strings × nominal capacity, e.g. 2 × 200 = 400.
            double KpBatterie = clusterModel.AnzahlBattStraenge * clusterModel.Batterie.Cnenn;
            Cluster.AddParameter(SimDict.pn_KpBatterie, KpBatterie.ToInvString());
            Cluster.AddParameter(SimDict.pn_WK_y, effY);
            Cluster.AddParameter(SimDict.pn_Auslastung_x, effX);
            Cluster.AddParameter(SimDict.pn_P_StandBy, clusterModel.BattWechselrichter.Parameter.Consumption_Standby.ToInvString());
            Cluster.AddParameter(SimDict.pn_P_OhneLast, clusterModel.BattWechselrichter.Parameter.Consumption_WithoutLast.ToInvString());
            // Maximum currents are AC power over AC rated voltage, e.g. 4600 / 230 = 20 for rated
            // and likewise for 30-minute power.
            double Imax = clusterModel.BattWechselrichter.Parameter.AC_RatedPower_25C / clusterModel.BattWechselrichter.Parameter.AC_RatedVoltage;
            double Imax30 = clusterModel.BattWechselrichter.Parameter.AC_30MinPower / clusterModel.BattWechselrichter.Parameter.AC_RatedVoltage;
            Cluster.AddParameter(SimDict.pn_Imax, Imax.ToInvString());
            Cluster.AddParameter(SimDict.pn_Imax30, Imax30.ToInvString());

            Cluster.AddParameter(SimDict.pn_Erholungszeit, "0");
            Cluster.AddParameter(SimDict.pn_AnzahlWR, clusterModel.AnzahlWR.Value.ToInvString());

            double MaximaleLadeStromstaerke = clusterModel.MaxLadestrom;

            Cluster.AddParameter(SimDict.pn_ILadeMax, MaximaleLadeStromstaerke.ToInvString());
            Cluster.AddParameter(SimDict.pn_TLade1, clusterModel.Batterie.TLade1.Value.ToInvString());
            Cluster.AddParameter(SimDict.pn_TLade2, clusterModel.Batterie.TLade2.Value.ToInvString());
            Cluster.AddParameter(SimDict.pn_TLade3, clusterModel.Batterie.TLade3.Value.ToInvString());

            // Total series cells are cells per battery × batteries in series, e.g. 6 × 4 = 24.
            // Per-cell charge voltages are multiplied by it, e.g. 2.4 → 57.6.
            double gesamtzellenzahl = clusterModel.Batterie.Parameter.NumberOfCellsSerie * clusterModel.AnzahlBattReihe;
            double ULade1 = clusterModel.Batterie.ULade1.Value * gesamtzellenzahl;
            double ULade2 = clusterModel.Batterie.ULade2.Value * gesamtzellenzahl;
            double ULade3 = clusterModel.Batterie.ULade3.Value * gesamtzellenzahl;
            double ULadeFloat = clusterModel.Batterie.ULadeFloat.Value * gesamtzellenzahl;


            Cluster.AddParameter(SimDict.pn_ULade1, ULade1.ToInvString());
            Cluster.AddParameter(SimDict.pn_ULade2, ULade2.ToInvString());
            Cluster.AddParameter(SimDict.pn_ULade3, ULade3.ToInvString());
            Cluster.AddParameter(SimDict.pn_ULadeFloat, ULadeFloat.ToInvString());

            Cluster.AddParameter(SimDict.pn_Zyklus2, clusterModel.Batterie.Cycle2.Value.ToInvString());
            Cluster.AddParameter(SimDict.pn_Zyklus3, clusterModel.Batterie.Cycle3.Value.ToInvString());

            Cluster.AddParameter(SimDict.pn_T1Stufe1, clusterModel.BattWechselrichter.T1Stufe1.ToInvString());
            Cluster.AddParameter(SimDict.pn_T2Stufe1, clusterModel.BattWechselrichter.T2Stufe1.ToInvString());
            // SOC stage values are percentages turned into fractions, e.g. 30 → 0.3.
            Cluster.AddParameter(SimDict.pn_SOCStufe1, (clusterModel.BattWechselrichter.SOCStufe1.Value / 100.0).ToInvString());
            Cluster.AddParameter(SimDict.pn_T1Stufe2, clusterModel.BattWechselrichter.T1Stufe2.ToInvString());
            Cluster.AddParameter(SimDict.pn_T2Stufe2, clusterModel.BattWechselrichter.T2Stufe2.ToInvString());
            Cluster.AddParameter(SimDict.pn_SOCStufe2, (clusterModel.BattWechselrichter.SOCStufe2.Value / 100.0).ToInvString());
            Cluster.AddParameter(SimDict.pn_SOCStufe3, (clusterModel.BattWechselrichter.SOCStufe3.Value / 100.0).ToInvString());

            plant.ComponentInterfaces.Add(Cluster);

            return Cluster;
        }
        #endregion

        #region MakeStuff
        /// <summary>
        /// Feeds a fixed irradiance value into a reference module's G port instead of the meteo
        /// chain.
        /// </summary>
        protected Component MakeEinstrahlungsComponent(double einstrahlung, Component pvGen, Part pvRefModul)
        {
            //Konstante setzen
            Component RadiationConst = new Component(SimDict.KonstanteG[0], SimDict.KonstanteG[1], SimDict.KonstanteG[2]);

            Parameter Value = new Parameter(SimDict.pn_Wert,einstrahlung.ToInvString());
            RadiationConst.ParameterInterfaces.Add(Value);

            plant.ComponentInterfaces.Add(RadiationConst);

            plant.AddConnection(RadiationConst.Name, pvGen.Name, SimDict.port_WertOut, pvRefModul.Name + SimDict.port_part_G);

            return RadiationConst;
        }

        protected Component MakeTemperatureComponent(double temperatur)
        {
            // Converts °C to kelvin, e.g. 25 → 298.15.
            double temp = temperatur + 273.15;

            //Konstante setzen
            Component temperatureConst = new Component(SimDict.KonstanteT[0], SimDict.KonstanteT[1], SimDict.KonstanteT[2]);

            Parameter Value = new Parameter(SimDict.pn_Wert, temp.ToInvString());

            // Makes this constant the current temperature source, replacing any meteo temperature
            // link for later `AddPVGenerator` calls.
            AddTemperatureConnection(temperatureConst.Name, SimDict.port_WertOut);

            temperatureConst.ParameterInterfaces.Add(Value);

            plant.ComponentInterfaces.Add(temperatureConst);

            return temperatureConst;
        }

        /// <summary>
        /// Creates a state of charge control with a time series of lower and upper thresholds for a whole year
        /// </summary>
        /// <param name="verbraucherNr">Suffix of the component name.</param>
        /// <param name="model">The thresholds and switching times.</param>
        protected Component MakeSocControl(string verbraucherNr, Prio model)
        {
            // Walks the year in 900 s steps (96 per day, 35040 in all) and records an entry only
            // when the time of day enters or leaves the window [`time1`, `time2`).
            int schrittweite = 900;
            int sekundenProTag = 86400;
            int sekundenProJahr = 31536000;
            int tageszeit = 0;
            int time1 = model.Time1_secs.ToInt();
            int time2 = model.Time2_secs.ToInt();
            bool ausserhalbZeitfenster = false;

            // Thresholds are percentages turned into fractions rounded to 5 places, e.g. 35 →
            // 0.35.
            string soc2 = Math.Round(model.SOC2.Value / 100.0, 5).ToInvString();
            string soc1 = Math.Round(model.SOC1.Value / 100.0, 5).ToInvString();
            string soc4 = Math.Round(model.SOC4.Value / 100.0, 5).ToInvString();
            string soc3 = Math.Round(model.SOC3.Value / 100.0, 5).ToInvString();

            StringBuilder zeitReihe = new StringBuilder();
            StringBuilder untereSchwelle = new StringBuilder();
            StringBuilder obereSchwelle = new StringBuilder();

            Component socControl = new Component(SimDict.SocControler[0] + verbraucherNr, SimDict.SocControler[1], SimDict.SocControler[2]);

            for (int zeit = 0; zeit < sekundenProJahr; zeit += schrittweite)
            {
                // Resets the time of day every 86400 s, so the window repeats daily.
                if (tageszeit >= sekundenProTag)
                    tageszeit = 0;

                // Outside the window, soc2 is the lower and soc1 the upper threshold. E.g. with
                // `time1` 28800 and `time2` 64800, entries fall at 0, 28800, 64800, 115200 and so
                // on.
                if (!(tageszeit >= time1 && tageszeit < time2))
                {
                    // Because the flag starts false, a year that begins inside the window writes
                    // no entry at time 0, and a window with `time1` ≥ `time2` writes only the
                    // entry at 0.
                    if (!ausserhalbZeitfenster)
                    {
                        zeitReihe.Append(StringTable.StringTable.GetString2(146508) + zeit);
                        untereSchwelle.Append(StringTable.StringTable.GetString2(146514) + soc2);
                        obereSchwelle.Append(StringTable.StringTable.GetString2(146520) + soc1);
                    }
                    ausserhalbZeitfenster = true;
                }
                else
                {
                    // Inside the window, soc4 is the lower and soc3 the upper threshold.
                    if (ausserhalbZeitfenster)
                    {
                        zeitReihe.Append(StringTable.StringTable.GetString2(146526) + zeit);
                        untereSchwelle.Append(StringTable.StringTable.GetString2(146532) + soc4);
                        obereSchwelle.Append(StringTable.StringTable.GetString2(146538) + soc3);
                    }
                    ausserhalbZeitfenster = false;
                }

                tageszeit += schrittweite;
            }

            // Removes the first character of each series, the start of the first prefix. A window
            // covering the whole day appends nothing, and then this throws
            // `ArgumentOutOfRangeException`.
            zeitReihe.Remove(0, 1);
            untereSchwelle.Remove(0, 1);
            obereSchwelle.Remove(0, 1);

            socControl.AddParameter(SimDict.pn_ZeitReihe, zeitReihe.ToString());
            socControl.AddParameter(SimDict.pn_UntereSchwelle, untereSchwelle.ToString());
            socControl.AddParameter(SimDict.pn_ObereSchwelle, obereSchwelle.ToString());

            // `Plant` returns the same field as `plant`.
            this.Plant.ComponentInterfaces.Add(socControl);

            return socControl;
        }

        #endregion

        /// <summary>
        /// berechnet Widerstände Rs in Ohm
        /// parameters: crossSection in mm², Length in m
        /// </summary>
        private double CalcResistance(double crossSection, double length)
        {

            // Resistance is proportional to length and inversely so to cross-section; doubling
            // length doubles it, and a zero cross-section gives Infinity.
            double resistanceCopper = CableModel.ResistanceCopper;  // resistance in M/(Ohm*mm²)
            double resistance = resistanceCopper * length / crossSection;    //Rs = R * l/q

            var res = resistance;

            return res;
        }

        #region weitere Methoden
        /// <summary>
        /// Builds the value strings of both axes of a curve.
        /// </summary>
        /// <param name="valueList">The curve points.</param>
        /// <param name="valueString1">The values of the first axis.</param>
        /// <param name="valueString2">The values of the second axis.</param>
        private void CalcCurveValues(List<TupelViewModel<double, double>> valueList, out string valueString1, out string valueString2)
        {
            // Joins `Value1` and `Value2` of the points into two strings with separators between
            // entries. An empty list makes `Last` throw `InvalidOperationException`.
            StringBuilder stringOfValues1 = new StringBuilder();
            StringBuilder stringOfValues2 = new StringBuilder();

            TupelViewModel<double, double> last = valueList.Last<TupelViewModel<double, double>>();
            foreach (TupelViewModel<double, double> model in valueList)
            {
                stringOfValues1.Append(model.Value1.ToInvString());
                stringOfValues2.Append(model.Value2.ToInvString());

                // A separator is skipped when the element compares equal to the last one under
                // `!=`.
                if (model != last)
                {
                    stringOfValues1.Append(valueSeperator);
                    stringOfValues2.Append(valueSeperator);
                }

            }
            valueString1 = stringOfValues1.ToString();
            valueString2 = stringOfValues2.ToString();
        }




        /// <summary>
        /// Creates the MPP distributor of an inverter.
        /// </summary>
        private Component AddWechselrichterverteiler(int WandlerTypNr, int WandlerNr)
        {
            // One distributor per inverter entry, named by wiring and entry number; trackers
            // attach to it through their own line parts.
            Component multiplikativeVerbindungsKomp = new Component(SimDict.MPPVerteiler[0] + WandlerTypNr + "_" + WandlerNr, SimDict.MPPVerteiler[1], SimDict.MPPVerteiler[2]);

            plant.ComponentInterfaces.Add(multiplikativeVerbindungsKomp);

            return multiplikativeVerbindungsKomp;
        }

        /// <summary>
        /// Verbindet den Wechselrichter mit dem Wechselrichterverteiler.
        /// </summary>
        /// <param name="Wechselrichter">The Wechselrichter.</param>
        /// <param name="Wechselrichterverteiler">The Wechselrichterverteiler.</param>
        protected void ConnectWechselrichterWechselrichterverteiler(Component Wechselrichter, Component Wechselrichterverteiler)
        {
            // The inverter is the source; its AC side feeds the distributor, and STC power flows
            // back from the distributor.
            plant.AddConnection(Wechselrichter.Name, Wechselrichterverteiler.Name, SimDict.port_OutUa, SimDict.port_InU0);
            plant.AddConnection(Wechselrichter.Name, Wechselrichterverteiler.Name, SimDict.port_InIa, SimDict.port_OutI0);
            plant.AddConnection(Wechselrichter.Name, Wechselrichterverteiler.Name, SimDict.pn_InSTCPower, SimDict.pn_OutSTCPower);
        }

        /// <summary>
        /// Verbindet den Verteiler mit dem Netz.
        /// </summary>
        /// <param name="Netz">The netz.</param>
        /// <param name="Verteiler">The verteiler.</param>
        protected void ConnectNetzVerteiler(Component Netz, Component Verteiler)
        {
            // The main distributor is the source here, the reverse of `ConnectNetzMPPTracker`,
            // where the grid is.
            plant.AddConnection(Verteiler.Name, Netz.Name, SimDict.port_InU0, SimDict.port_OutUnetz);
            plant.AddConnection(Verteiler.Name, Netz.Name, SimDict.port_OutI0, SimDict.port_InInetz);
        }

        /// <summary>
        /// Verbindet die Reflektionskomponente mit dem Referenzmodul.
        /// </summary>
        /// <param name="Reflection">The reflection.</param>
        /// <param name="pvGen">The pvgen.</param>
        /// <param name="PVRefModul">The PVRef modul.</param>
        protected void ConnectRadiationAndRefModul(Component Reflection, Component pvGen, Part PVRefModul)
        {
            // Net irradiance from the reflection component becomes the reference module's G input.
            plant.AddConnection(Reflection.Name, pvGen.Name, SimDict.port_einstrahlungNettoOut, PVRefModul.Name + SimDict.port_part_G);
        }

        

        /// <summary>
        /// Verbindet die Komponenten Inselnetz mit dem gewünschten Verbraucher auschliesslich an einem Port
        /// </summary>
        /// <param name="i">Anschluss i am Verbraucher</param>
        /// <param name="Verbraucher">Komponente mit dem gewünschten Verbraucher</param>
        /// <param name="Inselnetz">Komponente mit dem Inselnetz</param>
        protected void ConnectVerbraucherInselnetz(int i, Component Verbraucher, Component Inselnetz)
        {
            // Island grid port names are built from a base name, the consumer number `i` and, for
            // current, a further suffix.
            plant.AddConnection(Verbraucher.Name, Inselnetz.Name, SimDict.port_OutI, SimDict.port_InIver + i + SimDict.port_part_2); 
            plant.AddConnection(Verbraucher.Name, Inselnetz.Name, SimDict.port_InU, SimDict.port_OutUver + i);
        }

        /// <summary>
        /// Same as `ConnectVerbraucherInselnetz` except the voltage port uses
        /// `SimDict.port_OutUVer` instead of `port_OutUver`.
        /// </summary>
        protected void ConnectVerbraucherOnGridNetz(int i, Component Verbraucher, Component Inselnetz)
        {
            plant.AddConnection(Verbraucher.Name, Inselnetz.Name, SimDict.port_OutI, SimDict.port_InIver + i + SimDict.port_part_2);
            plant.AddConnection(Verbraucher.Name, Inselnetz.Name, SimDict.port_InU, SimDict.port_OutUVer + i);
        }

        /// <summary>
        /// Verbindet die Komponente1.port1 des Wechselrichtverteilers mit der Komponente2
        /// </summary>
        /// <param name="Verschaltungverteiler">The Verschaltungverteiler.</param>
        /// <param name="Wechselrichter">The Wechselrichter.</param>
        protected void ConnectVerschaltungverteilerWechselrichter(Component Verschaltungverteiler, Component Wechselrichter)
        {   // Eine eigene Berechnung der Stromstärke und Spannung für jede Leitung
            // Line part named after the inverter, so each inverter has its own line on the wiring
            // distributor.
            Part Linie = Verschaltungverteiler.AddPart(SimDict.Leitung[0] + Wechselrichter.Name, SimDict.Leitung[1]);

            plant.AddConnection(Verschaltungverteiler.Name, Wechselrichter.Name, Linie.Name + SimDict.port_part_OutU, SimDict.port_InUb);
            plant.AddConnection(Verschaltungverteiler.Name, Wechselrichter.Name, Linie.Name + SimDict.port_part_InI, SimDict.port_OutIb);

        }
        #endregion

        /// <summary>
        /// Creates the Inselnetz component and connects it with the Gesamtverteiler.
        /// </summary>
        /// <param name="gesamtverteiler">The Gesamtverteiler.</param>
        /// <param name="verbrauch">The consumption model.</param>
        /// <param name="iMax">The maximum AC current.</param>
        /// <param name="netzSpannung">The grid voltage.</param>
        /// <param name="kabelverluste">The cable losses.</param>
        protected Component AddInselnetz(Component gesamtverteiler, VerbrauchModel verbrauch, double iMax, double netzSpannung, double kabelverluste)
        {
            // Island grid component with voltage, AC current limit and cable losses, plus two
            // load-shedding SOC controllers.
            Component inselnetz = new Component(SimDict.Inselnetz[0], SimDict.Inselnetz[1], SimDict.Inselnetz[2]);

            inselnetz.AddParameter(SimDict.pn_NetzSpannung, netzSpannung.ToInvString());
            inselnetz.AddParameter(SimDict.pn_Imax_AC, iMax.ToInvString());
            inselnetz.AddParameter(SimDict.pn_Kabelverluste, kabelverluste.ToInvString());

            // One-ended SOC output; every SOC controller built later is added to it as a receiver.
            cnCurrentSocBatt = plant.AddConnection(inselnetz.Name, SimDict.port_OldSocOut);

            // Creates SOC controllers for priority 1 and priority 2 loads, each switching its own
            // load-shedding port; the name suffixes come from the string table.
            ConnectSocControl(inselnetz, cnCurrentSocBatt, verbrauch.Prio1.Prio, SimDict.port_LastAbwurf1, StringTable.StringTable.GetString2(146320));
            ConnectSocControl(inselnetz, cnCurrentSocBatt, verbrauch.Prio2.Prio, SimDict.port_LastAbwurf2, StringTable.StringTable.GetString2(146326));

            this.Plant.ComponentInterfaces.Add(inselnetz);

            // The main distributor is the source, delivering PV voltage and receiving the
            // requested PV current.
            plant.AddConnection(gesamtverteiler.Name, inselnetz.Name, SimDict.port_InU0, SimDict.port_OutUpv);
            plant.AddConnection(gesamtverteiler.Name, inselnetz.Name, SimDict.port_OutI0, SimDict.port_InIpv_soll);

            return inselnetz;
        }

        protected void AddNoBackUpGeneratorToInselnetz(Component inselnetz)
        {
            // Island grids without a backup generator still need this flag set explicitly.
            inselnetz.AddParameter(SimDict.pn_GeneratorVorhanden, false.ToInvString());
        }

        protected void AddBackUpGeneratorToInselnetz(ZusatzgeneratorModel zusatzGenerator, Component inselnetz)
        {
            inselnetz.AddParameter(SimDict.pn_GeneratorVorhanden, true.ToInvString());

            // Uses `cnCurrentSocBatt`, so `AddInselnetz` must have run first on this builder.
            ConnectSocControl(inselnetz, cnCurrentSocBatt, zusatzGenerator.SOCStart, SimDict.port_GeneratorAnWegenSOC, StringTable.StringTable.GetString2(146332));

            inselnetz.AddParameter(SimDict.pn_Gen_Last, zusatzGenerator.SOCStart.LastStart.Value.ToInvString());
            // Start and stop load thresholds are multiplied by 1000, e.g. 2.5 → 2500.
            inselnetz.AddParameter(SimDict.pn_Gen_Last_obere, (zusatzGenerator.SOCStart.StartLastschwelle.Value * 1000.0).ToInvString());
            inselnetz.AddParameter(SimDict.pn_Gen_Last_untere, (zusatzGenerator.SOCStart.StoppLastschwelle.Value * 1000.0).ToInvString());
            inselnetz.AddParameter(SimDict.pn_Igen, zusatzGenerator.Generatorstrom.Value.ToInvString());
        }

        /// <summary>
        /// Builds a SOC controller, feeds it the grid's SOC through `socConnection` and wires its
        /// on/off output to `targetPort`.
        /// </summary>
        private void ConnectSocControl(Component target, Connection socConnection, Prio prio, string targetPort, string verbraucherNr)
        {
            Component socControl = MakeSocControl(verbraucherNr, prio);

            socConnection.AddPort(socControl.Name, SimDict.port_Regelgroesse);

            plant.AddConnection(socControl.Name, target.Name, SimDict.port_OnOffOut, targetPort);
        }

        protected void BuildZusatzgenerator(Component inselnetz, ZusatzgeneratorModel zusatzgenerator)
        {
            Component generator = AddZusatzgenerator(zusatzgenerator);
            ConnectZusatzgenerator(generator, inselnetz);
        }

        private Component AddZusatzgenerator(ZusatzgeneratorModel model)
        {
            Component generatorComp = new Component(SimDict.Zusatzgenerator[0], SimDict.Zusatzgenerator[1], SimDict.Zusatzgenerator[2]);


            // Rated power is multiplied by 1000, e.g. 5 → 5000.
            generatorComp.AddParameter(SimDict.pn_Pnenn, (model.Parameter.AC_RatedPower * 1000.0).ToInvString());

            StringBuilder verbrauchString = new StringBuilder();
            StringBuilder auslastungString = new StringBuilder();

            //Umrechnung von W auf kW
            foreach (var pair in model.Parameter.Consumption)
            {
                // Each point's load becomes `Value1` / 100 rounded to 2 places, and its
                // consumption `Value2` / 1000 rounded to 5, each followed by
                // `Resource.UnitSeperator`.
                auslastungString.Append((Math.Round(pair.Value1 / 100.0, 2)).ToInvString() + Resource.UnitSeperator);
                verbrauchString.Append((Math.Round(pair.Value2 / 1000.0, 5)).ToInvString() + Resource.UnitSeperator);
            }

            // Cuts the last two characters, which removes a trailing separator only if it is two
            // characters long; an empty consumption list makes `Remove` throw
            // `ArgumentOutOfRangeException`.
            generatorComp.AddParameter(SimDict.pn_Verbrauch, verbrauchString.Remove(verbrauchString.Length - 2, 2).ToString());
            generatorComp.AddParameter(SimDict.pn_Auslastung, auslastungString.Remove(auslastungString.Length - 2, 2).ToString());

            plant.ComponentInterfaces.Add(generatorComp);

            return generatorComp;
        }

        private void ConnectZusatzgenerator(Component zusatzgenerator, Component inselNetz)
        {
            // The generator receives current from the island grid and takes voltage from it.
            plant.AddConnection(zusatzgenerator.Name, inselNetz.Name, SimDict.port_InI, SimDict.port_OutIgen_ist);
            plant.AddConnection(zusatzgenerator.Name, inselNetz.Name, SimDict.port_InU, SimDict.port_OutUgen);
        }

        /// <summary>
        /// Creates a PV field of an MPP tracker with its string resistance.
        /// </summary>
        protected Part AddPvFeld(Component pvGen, int verschaltungNr, int wechselrichterTypNr, int mppNr, int straenge, CableModel kabelData, int kabelIndex)
        {
            // Field name combines wiring number, inverter entry number and used-tracker index,
            // joined by string-table separators; the same name is used as the field's ID.
            string name = SimDict.PVFeld[0] + verschaltungNr + StringTable.StringTable.GetString2(146458) + wechselrichterTypNr + StringTable.StringTable.GetString2(146464) + mppNr;
            Part pvFeld = new Part(name, SimDict.PVFeld[1]);

            pvFeld.AddParameter(SimDict.pn_ID, name);
            pvFeld.AddParameter(SimDict.pn_Straenge, straenge.ToInvString());

            // String cable resistance is 0 unless total-loss mode is on; then it comes from the
            // `kabelIndex` entry and the `mppNr`-th used-tracker cable.
            if (!kabelData.IsGesamtverlust)
            {
                pvFeld.AddParameter(SimDict.pn_Rstrang, 0.ToInvString());
            }
            else
            {
                double length = kabelData.Kabelliste[kabelIndex].MppKabelListe[mppNr].KabellaengeString.Value;
                double crossSection = kabelData.Kabelliste[kabelIndex].MppKabelListe[mppNr].QuerschnittString.Value;
                double rStrang = CalcResistance(crossSection, length);
                pvFeld.AddParameter(SimDict.pn_Rstrang, rStrang.ToInvString());
            }

            // Added to the generator's parts; modules later refer to it by name.
            pvGen.PartInterfaces.Add(pvFeld);

            return pvFeld;
        }

        /// <summary>
        /// Adds `AnzahlStrings` × `AnzahlInReihe` module parts with 1-based string and position
        /// numbers, e.g. 2 × 10 gives 20 parts.
        /// </summary>
        protected void AddPvModules(Component PVGen, Part PVFeld, int AnzahlStrings, int AnzahlInReihe, string refModulId)
        {
            for (int i = 0; i < AnzahlStrings; i++)
            {
                for (int j = 0; j < AnzahlInReihe; j++)
                {
                    AddPVModuleExtern(PVGen, PVFeld.Name, i + 1, j + 1, refModulId);
                }


            }

        }

        private void AddPVModuleExtern(Component PVGen, string PvFeldName, int StrangNr, int NummerInReihe, string Referenz)
        {
            // Module names join field name, string number, position and reference ID, so each is
            // unique within a field.
            Part PVModul = new Part(SimDict.PVModul[0] + PvFeldName + "_" + StrangNr + "_" + NummerInReihe + StringTable.StringTable.GetString2(146482) + Referenz, SimDict.PVModul[1]);

            PVModul.AddParameter(SimDict.pn_Ref, Referenz);
            PVModul.AddParameter(SimDict.pn_PVFeld, PvFeldName);
            PVModul.AddParameter(SimDict.pn_Strang, StrangNr.ToInvString());

            PVGen.PartInterfaces.Add(PVModul);
        }




        /// <summary>
        /// Time-weights the outside-window SOC pair (1, 2) and the inside-window pair (3, 4), the
        /// same split `MakeSocControl` uses.
        /// </summary>
        protected string GetAverageSocValue(ZusatzgeneratorModel GenData)
        {
            double socStart1 = GenData.SOCStart.SOC1.Value;
            double socStart2 = GenData.SOCStart.SOC2.Value;
            double socStart3 = GenData.SOCStart.SOC3.Value;
            double socStart4 = GenData.SOCStart.SOC4.Value;

            double time1 = GenData.SOCStart.Time1_secs.ToDouble();
            double time2 = GenData.SOCStart.Time2_secs.ToDouble();

            // Outside-window time plus inside-window time is always 86400, so the divisor below is
            // one full day.
            double time1to2 = 86400.0 - time2 + time1;
            double time2to1 = time2 - time1;

            double averageSoc12, averageSoc34;
            averageSoc12 = (socStart1 + socStart2) / 2.0;
            averageSoc34 = (socStart3 + socStart4) / 2.0;

            // E.g. SOC 60/80/40/50 with windows 8:00–18:00: (70 × 50400 + 45 × 36000) / 86400 =
            // 59.58.
            double result = (averageSoc12 * time1to2 + averageSoc34 * time2to1) / (time1to2 + time2to1);

            //Angabe in Prozent wird runtergerechnet auf 0 bis 1
            result = Math.Round(result / 100.0, 4);

            // Results below 0.4 are raised to 0.4, so the starting SOC is never lower than that.
            if (result < 0.4)
            {
                result = 0.4;
            }

            string average = result.ToInvString();

            return average;
        }
    }
}
