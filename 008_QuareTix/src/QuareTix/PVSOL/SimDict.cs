/*
 * Holds no logic and no state, only names. Component entries are read by index (0 name, 1 type, 2
 * library), while part entries carry no library. The const strings name the parameters, state
 * variables and ports that the builders pass to the components. Since these are the names the
 * components register, a change here has to be matched in the component that registers it.
 */
namespace QuareTix.PVSOL
{
    /// <summary>
    /// The names under which the plant builders create the simulation components: each component
    /// entry is { name (or name prefix), type, library (= assembly and namespace) }, each part entry
    /// { name prefix, type }; pn_ are parameter names, var_ state variable names, port_ port names as
    /// the components of QuareTix.SimulationElectricalSystems and QuareTix.SimulationGeneral
    /// register them (port_part_ and pn_part_ are the suffixes after a part's name).
    /// </summary>
    public static class SimDict
    {
        /// <summary>
        /// The two library names. Because they are private, outside code reaches them only as the
        /// third item of a component entry. Every three-element entry below uses one of them:
        /// Allgemein for the entries from MeteoName to SocControler, and Elektrisch for the entries
        /// from PVGenerator on.
        /// </summary>
        private const string Elektrisch = "QuareTix.SimulationElectricalSystems";
        private const string Allgemein = "QuareTix.SimulationGeneral";

        /// <summary>Separates the monthly values of a parameter series (as ParameterArray reads them).</summary>
        public const string MonthSeperator = ";";

        #region components and parts

        /// <summary>
        /// Name and type can be equal, as here, or can differ. The name identifies the instance,
        /// and the type is the class created from the library.
        /// </summary>
        public static readonly string[] MeteoName = { "MeteoData", "MeteoData", Allgemein };
        public static readonly string[] SonnenStand = { "SonnenStand", "SonnenStand_DIN5034", Allgemein };
        public static readonly string[] EHorizontal = { "EHorizontal", "EinstrahlungHorizontal_ReindlReduziert", Allgemein };
        public static readonly string[] EGeneigt = { "EGeneigt", "EinstrahlungGeneigteFlaeche_Himmelsfaktor", Allgemein };
        public static readonly string[] Verschattung = { "Verschattung", "Verschattung", Allgemein };
        public static readonly string[] Reflektion = { "Reflektion", "Reflektion", Allgemein };
        /// <summary>
        /// Name and type differ here: the instance is named OhneNachfuehrung, while its type is
        /// Nachfuehrung.
        /// </summary>
        public static readonly string[] Nachfuehrung = { "OhneNachfuehrung", "Nachfuehrung", Allgemein };
        /// <summary>
        /// KonstanteU, KonstanteT and KonstanteG are three instances of the same type Konstante,
        /// told apart only by their names.
        /// </summary>
        public static readonly string[] KonstanteU = { "KonstanteU", "Konstante", Allgemein };
        public static readonly string[] KonstanteT = { "KonstanteT", "Konstante", Allgemein };
        public static readonly string[] KonstanteG = { "KonstanteG", "Konstante", Allgemein };
        public static readonly string[] AusgangGleichEingang = { "AusgangGleichEingang", "AusgangGleichEingang", Allgemein };
        /// <summary>
        /// The type OnOffController differs from the instance name SocControler.
        /// </summary>
        public static readonly string[] SocControler = { "SocControler", "OnOffController", Allgemein };

        public static readonly string[] PVGenerator = { "PVGenerator", "PVGenerator", Elektrisch };
        /// <summary>
        /// Part entries have only two items, so index 2 is out of range for them. RefPVModul,
        /// PVFeld, PVModul, mppLeitung, Leitung and AnschlussCluster are the six entries of this
        /// kind.
        /// </summary>
        public static readonly string[] RefPVModul = { "RefPVModul", "RefPVModulPVSol" };
        public static readonly string[] PVFeld = { "PVFeld", "PVFeld" };
        public static readonly string[] PVModul = { "PVModul", "PVModul" };
        public static readonly string[] MPPTracker = { "MPPTracker", "MPPTracker", Elektrisch };
        public static readonly string[] MPPVerteiler = { "MPPVerteiler", "MPPVerteiler", Elektrisch };
        public static readonly string[] mppLeitung = { "MppLeitung", "MppLeitung" };
        public static readonly string[] Wechselrichter = { "Wechselrichter", "Wechselrichter", Elektrisch };
        /// <summary>
        /// Gesamtverteiler and Verschaltungverteiler are two instances of the one type Verteiler.
        /// </summary>
        public static readonly string[] Verteiler = { "Gesamtverteiler", "Verteiler", Elektrisch };
        public static readonly string[] Verschaltungverteiler = { "Verschaltungverteiler", "Verteiler", Elektrisch };
        public static readonly string[] Leitung = { "Leitung", "Leitung" };
        public static readonly string[] Netz = { "Netz", "Netz", Elektrisch };
        public static readonly string[] Verbraucher = { "Verbraucher", "VerbraucherZeitreiheP", Elektrisch };
        public static readonly string[] VerteilerNetzVerbraucher = { "VerteilerNetzVerbraucher", "VerteilerNetzVerbraucher", Elektrisch };
        public static readonly string[] Inselnetz = { "Inselnetz", "Inselnetz", Elektrisch };
        public static readonly string[] AnschlussCluster = { "AnschlussCluster", "AnschlussCluster" };
        public static readonly string[] Cluster = { "Cluster", "Cluster", Elektrisch };
        public static readonly string[] Batterie = { "Batterie", "Batterie", Elektrisch };
        public static readonly string[] Zusatzgenerator = { "Zusatzgenerator", "Zusatzgenerator", Elektrisch };

        /// <summary>ThermMod of the reference module: the module temperature follows the irradiance.</summary>
        public const string EnumTempModThermischesModel = "fortschreibend";
        /// <summary>ArtNachfuehrung of a fixed mounting.</summary>
        public const string EnumArtNachfuehrungFestgestellt = "Festgestellt";

        #endregion

        #region weather, sun and irradiation (QuareTix.SimulationGeneral)

        /// <summary>
        /// Within each group, pn_ names are parameters and port_ names are connection points. An
        /// output and an input are named by separate constants, whose strings need not mirror each
        /// other.
        /// </summary>
        public const string pn_ZeitReihe = "ZeitReihe";
        public const string pn_Einstrahlung = "StrahlungsleistungTestreihe";
        public const string pn_Temperatur = "TemperaturTestreihe";
        public const string port_EOut = "EinstrahlungOut";
        public const string port_Tout = "TemperaturOut";

        public const string pn_BreitenGrad = "Breitengrad";
        /// <summary>
        /// Contains the non-ASCII letter ä, and several parameter names below contain spaces, as
        /// pn_VerlusteSpektrumsAbweichung does. Each has to stay character for character as the
        /// component registers it.
        /// </summary>
        public const string pn_LaengenGrad = "Längengrad";
        public const string pn_ZeitZone = "Zeitzone";
        public const string port_hSonneOut = "hoehenWinkelSonneOut";
        public const string port_azimutSonneOut = "azimutSonneOut";
        public const string port_EextratOut = "einstrahlungExtrateristischOut";

        public const string pn_VerlusteSpektrumsAbweichung = "Verluste durch spektrale Änderung";
        /// <summary>
        /// This input is einstrahlungIn with a lower-case e, while port_EOut is EinstrahlungOut.
        /// Default .NET string equality is case-sensitive, so the two strings are not
        /// interchangeable.
        /// </summary>
        public const string port_Ein = "einstrahlungIn";
        public const string port_hSonneIn = "hoehenWinkelSonneIn";
        public const string port_azimutSonneIn = "azimutSonneIn";
        public const string port_EextratIn = "einstrahlungExtrateristrischIn";
        public const string port_EdiffusOut = "einstrahlungDiffusOut";
        public const string port_EdirektOut = "einstrahlungDirektOut";
        public const string port_strahlungsEnergieOut = "strahlungsEnergieOut";
        public const string port_kt = "kt";

        public const string pn_Albedo = "Albedo";
        public const string port_aufstellWKollektorIn = "SchraegAufstellungsWinkelIn";
        /// <summary>
        /// Unlike its neighbours, this port name has no In ending. Use the string as it stands.
        /// </summary>
        public const string port_azimutKollektorIn = "KollektorAzimut_Uebernommen";
        public const string port_EdiffusHorizontalIn = "einstrahlungDiffusHorizontalIn";
        public const string port_EdirektHorizontalIn = "einstrahlungDirektHorizontalIn";
        public const string port_EIsotropOut = "EinStrahlungIsotropOut";
        public const string port_EAnIsotropOut = "EinStrahlungAnisotropOut";
        public const string port_cosEinfalsWKollektorOut = "CosEinfallsWinkel";
        public const string port_strahlungsEnergieBruttoOut = "strahlungsEnergieBruttoOut";

        public const string pn_VerschattungProzent = "prozentualeVerschattung";
        /// <summary>
        /// Counterparts of port_EIsotropOut and port_EAnIsotropOut: the same text with In in place
        /// of Out.
        /// </summary>
        public const string port_EIsotropIn = "EinStrahlungIsotropIn";
        public const string port_EAnIsotropIn = "EinStrahlungAnisotropIn";

        public const string pn_WinkelK = "WinkelK";
        /// <summary>
        /// port_cosEinfalsWKollektorOut is CosEinfallsWinkel without an Out ending, and this input
        /// is that same string with In appended.
        /// </summary>
        public const string port_cosEinfalsWKollektorIn = "CosEinfallsWinkelIn";
        public const string port_einstrahlungNettoOut = "einstrahlungNettoOut";

        public const string pn_ArtNachfuehrung = "ArtNachfuehrung";
        public const string pn_Aufstellwinkel = "Aufstellwinkel";
        public const string pn_Azimut = "Azimut";
        /// <summary>
        /// These output strings differ from port_aufstellWKollektorIn and port_azimutKollektorIn in
        /// more than the In/Out ending, so each side needs its own constant.
        /// </summary>
        public const string port_aufstellWKollektorOut = "aufstellWinkelKollektorOut";
        public const string port_azimutKollektorOut = "azimutKollektorOut";

        public const string pn_Wert = "Wert";
        public const string port_WertOut = "WertOut";
        public const string port_WertIn = "WertIn";

        public const string pn_UntereSchwelle = "UntereSchwelle";
        public const string pn_ObereSchwelle = "ObereSchwelle";
        public const string port_Regelgroesse = "Regelgroesse";
        public const string port_OnOffOut = "OnOffOut";

        #endregion

        #region PV generator, reference module, field and module

        /// <summary>
        /// Loss parameter names made of several words, one of them with a hyphen, passed exactly as
        /// written.
        /// </summary>
        public const string pn_Ver_Herstellerangaben = "Leistungsminderung Herstellerangaben";
        public const string pn_Ver_Dioden = "Leistungsminderung Bypass-Dioden";
        public const string pn_Ver_Verschmutzung = "Leistungsminderung Schmutz";
        public const string pn_Ver_Kabel_Gesamt = "Leistungsminderung durch Kabel";
        public const string port_InTumgebung = "1. EZ derEinstrahlung auf die Horizontalebene";
        public const string port_E = "E";

        /// <summary>
        /// The value is Id, not ID, and pn_Bauart further down is BaID. What counts is the string,
        /// not the identifier.
        /// </summary>
        public const string pn_ID = "Id";
        public const string pn_I0_STC = "I0STC";
        public const string pn_U0_STC = "U0STC";
        public const string pn_Impp_STC = "ImppSTC";
        public const string pn_Umpp_STC = "UmppSTC";
        public const string pn_G_TL = "GTL";
        public const string pn_I0_TL = "I0TL";
        public const string pn_U0_TL = "U0TL";
        public const string pn_Umpp_TL = "UmppTL";
        public const string pn_Impp_TL = "ImppTL";
        public const string pn_dI_dT = "dI_dT";
        public const string pn_dU_dT = "dU_dT";
        public const string pn_dEta_dT = "dEta_dT";
        public const string pn_einbau = "Einbau";
        public const string pn_Herstellerabweichung = "Herstellerabweichung";
        public const string pn_ThermMod = "ThermMod";
        /// <summary>
        /// Suffixes joined to a part's name: for a part named X, port_part_G gives X.G and
        /// port_part_OutU0 gives X.OutU0.
        /// </summary>
        public const string port_part_G = ".G";
        public const string port_part_OutU0 = ".OutU0";

        public const string pn_Straenge = "Straenge";
        public const string pn_Rstrang = "Rstrang";
        /// <summary>
        /// These suffixes start with an underscore instead of a dot: X plus port_part_U gives X_U.
        /// pn_STCPower also starts with an underscore, even though its identifier has the pn_
        /// prefix.
        /// </summary>
        public const string port_part_U = "_U";
        public const string port_part_I = "_I";
        public const string port_part_OutUmpp = "_OutUmpp";
        public const string pn_STCPower = "_STCPower";

        public const string pn_Ref = "Ref";
        public const string pn_PVFeld = "PVFeld";
        public const string pn_Strang = "Strang";

        /// <summary>Radiation output of the old Meteo component (QuareTix.SimulationElectricalSystems).</summary>
        public const string port_OutG = "Vg8";

        #endregion

        #region MPP tracker, inverter, distributors, grid and consumer

        public const string pn_WRcheck = "WR_Flag";
        public const string pn_Uwr_min = "UWrMin";
        public const string pn_Uwr_max = "UWrMax";
        public const string pn_AbweichungNennwirkungsgrad = "AbweichungNennwirkungsgrad";
        /// <summary>
        /// Some parameter names end in _Param and others do not. The value of a constant, not its
        /// identifier, is what a component knows.
        /// </summary>
        public const string pn_P_DC_Nenn = "P_DC_Nenn_Param";
        public const string pn_P_DC_Max = "MaximaleGleichstromeistung";
        public const string pn_I_DC_max = "MaximalGleichstrom";
        public const string pn_U_DC_Nenn = "NennGleichspannung";
        public const string pn_ETA_Mpp_20 = "NennwirkungsgradBei20Prozent";
        public const string pn_ETA_Mpp_100 = "NennwirkungsgradBei100Prozent";
        public const string pn_WK_Kenn = "WK_Kenn_Param";
        public const string pn_Rs = "Innenwiderstand";
        public const string port_OutUgen = "OutUgen";
        public const string port_InUmpp = "InUmpp";
        public const string port_InIgen = "InIgen";
        /// <summary>
        /// The value is UmppEmpfangenVonLadregler, not U. Go by the string, not by the identifier.
        /// </summary>
        public const string port_U = "UmppEmpfangenVonLadregler";
        public const string port_I = "I";
        public const string pn_InSTCPower = "InSTCPower";
        public const string pn_OutSTCPower = "OutSTCPower";
        public const string pn_part_OutSTCPower = "_";

        public const string pn_AnzahlWR = "AnzahlWR_Param";
        public const string pn_P_DC_Start = "P_DC_Start_Param";
        public const string pn_S_AC_max = "S_AC_max_Param";
        public const string pn_CosPhi = "CosPhi_Param";
        public const string pn_P_StandBy = "P_DC_StandBy_Param";
        public const string pn_P_Nacht = "P_DC_Nacht_Param";
        public const string pn_AbregelungsFaktor = "AbregelungsFaktor";
        public const string pn_AnzahlPhasen = "AnzahlPhasen_Param";
        public const string pn_Rwr = "Rwr_Param";
        public const string port_InIa = "InIa_Wechselrichter";
        public const string port_OutUa = "OutUa_Wechselrichter";
        public const string port_InUb = "InUb_Wechselrichter";
        public const string port_OutIb = "OutIb_Wechselrichter";

        /// <summary>
        /// port_part_OutU and port_part_InI have no separator: for X they give XOut and XIn.
        /// </summary>
        public const string port_InU0 = "InU0";
        public const string port_OutI0 = "OutI0";
        public const string port_part_OutU = "Out";
        public const string port_part_InI = "In";

        public const string pn_NetzSpannung = "Unetz";
        public const string pn_NetzGesamtVerluste = "Gesamtverluste";
        public const string port_OutUnetz = "OutUnetz";
        public const string port_InInetz = "InInetz";
        public const string port_ZaehlerEinspeisung = "ZaehlerEinspeisung";
        public const string port_ZaehlerNetzBezug = "ZaehlerNetzBezug";

        /// <summary>
        /// The value is lower-case verbrauch, while pn_Verbrauch further down is Verbrauch. Under
        /// case-sensitive comparison these are two different names and cannot be swapped.
        /// </summary>
        public const string pn_VerbrauchVerbraucher = "verbrauch";
        public const string port_InU = "InU";
        public const string port_OutI = "OutI";

        public const string port_OutU = "OutU";
        public const string port_InI = "InI";
        /// <summary>
        /// port_OutUVer here and port_OutUver in the island-grid group differ only in the case of
        /// one letter. port_InIVer_soll and port_InIver followed by port_part_2 (InIver_soll)
        /// differ in the same way. Each has to be used with the component that registers it.
        /// </summary>
        public const string port_OutUVer = "OutUVer";
        public const string port_InIVer_soll = "InIVer_soll";

        #endregion

        #region island grid, clusters, battery and generator

        public const string pn_Imax_AC = "Imax_AC";
        public const string pn_Kabelverluste = "Kabelverluste";
        public const string pn_GeneratorVorhanden = "GeneratorVorhanden";
        public const string pn_Gen_Last = "Gen_Last";
        public const string pn_Gen_Last_obere = "Gen_Last_obere";
        public const string pn_Gen_Last_untere = "Gen_Last_untere";
        public const string pn_Igen = "Igen";
        public const string port_OutUpv = "OutUpv";
        public const string port_InIpv_soll = "InIpv_soll";
        public const string port_OldSocOut = "OldSocOut";
        public const string port_LastAbwurf1 = "LastAbwurf1";
        public const string port_LastAbwurf2 = "LastAbwurf2";
        public const string port_GeneratorAnWegenSOC = "GeneratorAnWegenSOC";
        public const string port_OutIgen_ist = "OutIgen_ist";
        public const string port_OutUver = "OutUver";
        public const string port_InIver = "InIver";
        /// <summary>
        /// A suffix with no dot: appended to X, it gives X_soll.
        /// </summary>
        public const string port_part_2 = "_soll";
        /// <summary>
        /// Outputs paired by stem in E and P versions, each with an ungeregelt and a geregelt
        /// variant, so eight names cover four stems. The pairs for clusters, generator and losses
        /// follow with no variant.
        /// </summary>
        public const string port_Epv_ungeregelt = "Epv_ungeregelt";
        public const string port_Ppv_ungeregelt = "Ppv_ungeregelt";
        public const string port_Epv_geregelt = "Epv_geregelt";
        public const string port_Ppv_geregelt = "Ppv_geregelt";
        public const string port_Ever_ungeregelt = "Ever_ungeregelt";
        public const string port_Pver_ungeregelt = "Pver_ungeregelt";
        public const string port_Ever_geregelt = "Ever_geregelt";
        public const string port_Pver_geregelt = "Pver_geregelt";
        public const string port_Eclusters = "Eclusters";
        public const string port_Pclusters = "Pclusters";
        public const string port_Egen = "Egen";
        public const string port_Pgen = "Pgen";
        public const string port_Everluste = "Everluste";
        public const string port_Pverluste = "Pverluste";

        public const string pn_Pnenn = "Pnenn";
        /// <summary>
        /// Cluster suffixes start with a dot, like port_part_G: for a part X, port_part_InSOC gives
        /// X.InSOC. All five suffixes are mirrored in the next group by unprefixed names with In
        /// and Out swapped, for example port_part_OutUcluster and port_InUcluster.
        /// </summary>
        public const string port_part_OutUcluster = ".OutUcluster";
        public const string port_part_OutIcluster_soll = ".OutIcluster_soll";
        public const string port_part_InIcluster_ist = ".InIcluster_ist";
        public const string port_part_InSOC = ".InSOC";
        public const string port_part_InLoadStrategy = ".InLoadStrategy";

        /// <summary>
        /// The numbered parameters do not all come in the same sets. TLade and ULade run from 1 to
        /// 3, and Zyklus starts at 2. Stufe1 and Stufe2 each have T1, T2 and SOC, while Stufe3 has
        /// SOC only.
        /// </summary>
        public const string pn_KpBatterie = "KpBatterie";
        public const string pn_WK_y = "WK_y";
        public const string pn_Auslastung_x = "Auslastung_x";
        public const string pn_P_OhneLast = "P_OhneLast";
        public const string pn_Imax = "Imax";
        public const string pn_Imax30 = "Imax30";
        public const string pn_Erholungszeit = "Erholungszeit";
        public const string pn_ILadeMax = "ILadeMax";
        public const string pn_TLade1 = "TLade1";
        public const string pn_TLade2 = "TLade2";
        public const string pn_TLade3 = "TLade3";
        public const string pn_ULade1 = "ULade1";
        public const string pn_ULade2 = "ULade2";
        public const string pn_ULade3 = "ULade3";
        public const string pn_ULadeFloat = "ULadeFloat";
        public const string pn_Zyklus2 = "Zyklus2";
        public const string pn_Zyklus3 = "Zyklus3";
        public const string pn_T1Stufe1 = "T1Stufe1";
        public const string pn_T2Stufe1 = "T2Stufe1";
        public const string pn_SOCStufe1 = "SOCStufe1";
        public const string pn_T1Stufe2 = "T1Stufe2";
        public const string pn_T2Stufe2 = "T2Stufe2";
        public const string pn_SOCStufe2 = "SOCStufe2";
        public const string pn_SOCStufe3 = "SOCStufe3";
        public const string port_InUcluster = "InUcluster";
        public const string port_InIcluster_soll = "InIcluster_soll";
        public const string port_OutIcluster_ist = "OutIcluster_ist";
        public const string port_OutSOC = "OutSOC";
        public const string port_OutLoadStrategy = "OutLoadStrategy";
        public const string port_OutIbatt = "OutIbatt";
        public const string port_InUbatt = "InUbatt";
        public const string port_InSOC = "InSOC";
        /// <summary>
        /// var_ names are state variables rather than parameters. They sit among the pn_ and port_
        /// names of their group but are a separate kind of name.
        /// </summary>
        public const string var_Battschonbetrieb = "Battschonbetrieb";
        public const string var_LadestrategieLogger = "LadestrategieLogger";

        public const string pn_ReihenBatterien = "ReihenBatterien";
        public const string pn_ParallelBatterien = "ParallelBatterien";
        public const string pn_Bauart = "BaID";
        public const string pn_LadeWK = "LadeWK";
        public const string pn_EntladeWK = "EntladeWK";
        public const string pn_Selbstentladung = "Selbstentladung";
        public const string pn_C_y = "C_y";
        public const string pn_I_x = "I_x";
        public const string pn_ReihenZellen = "ReihenZellen";
        public const string pn_U0_nenn = "U0_nenn";
        public const string pn_Ri_nenn = "Ri_nenn";
        public const string pn_m = "m";
        public const string pn_Hoehe = "Hoehe";
        public const string pn_Laenge = "Laenge";
        public const string pn_Breite = "Breite";
        public const string pn_Zyklen = "Zyklen";
        /// <summary>
        /// More state variable names. var_T is the single letter T, so it must not be confused with
        /// names that only contain a T.
        /// </summary>
        public const string var_SOC = "SOC";
        public const string var_SOH = "SOH";
        public const string var_Zyklenbelastung = "Zyklenbelastung";
        public const string var_T = "T";
        public const string var_Meldungen = "Meldungen";

        /// <summary>
        /// Same text as pn_VerbrauchVerbraucher except for the capital V. The two are not
        /// interchangeable.
        /// </summary>
        public const string pn_Verbrauch = "Verbrauch";
        public const string pn_Auslastung = "Auslastung";
        public const string port_Brennstoffverbrauch = "Brennstoffverbrauch";

        #endregion
    }
}
