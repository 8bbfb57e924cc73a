namespace QuareTix.Properties
{
    public partial class Resources
    {
        public static string RS_PVExpressFuerNetzgekoppeltePVAnlagen
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(114226), resourceCulture);
                return text;
            }
        }

        public static string RS_PVExpressVorlagenPvtmpPvtmp
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(114308), resourceCulture);
                return text;
            }
        }

        public static string RS_PVGeneratorEnergie
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(114372), resourceCulture);
                return text;
            }
        }

        public static string RS_PVGeneratorleistung
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(114418), resourceCulture);
                return text;
            }
        }

        public static string RS_PVModul
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(114466), resourceCulture);
                return text;
            }
        }

        public static string RS_PVModule
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(114490), resourceCulture);
                return text;
            }
        }

        public static string RS_PVModuleDemoInfo
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(114516), resourceCulture);
                return text;
            }
        }

        public static string RS_PVSOL_OnGrid_System
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(114558), resourceCulture);
                return text;
            }
        }

        public static string RS_PVSOL_OnGrid_WithElecticityUsage_System
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(114606), resourceCulture);
                return text;
            }
        }

        public static string RS_PVSOLbasicDateiEndung
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(114694), resourceCulture);
                return text;
            }
        }

        public static string RS_PVSOLbasicProjektDateiEngung
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(114746), resourceCulture);
                return text;
            }
        }

        public static string RS_PVSOLProjekteGridcon
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(114812), resourceCulture);
                return text;
            }
        }

        public static string RS_PVzuVerbrauch
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(114862), resourceCulture);
                return text;
            }
        }

        public static string RS_Rahmenfarbe
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(114898), resourceCulture);
                return text;
            }
        }

        public static string RS_RegionalHintFor
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(114930), resourceCulture);
                return text;
            }
        }

        public static string RS_RegionalHintGeneral
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(114970), resourceCulture);
                return text;
            }
        }

        public static string RS_RegionalTextDeutschland
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115018), resourceCulture);
                return text;
            }
        }

        public static string RS_RegionalTextGeneral
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115074), resourceCulture);
                return text;
            }
        }

        public static string RS_RegionalTextItaly
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115122), resourceCulture);
                return text;
            }
        }

        public static string RS_RegionalTextÖsterreich
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115166), resourceCulture);
                return text;
            }
        }

        public static string RS_RegionalTextUK
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115220), resourceCulture);
                return text;
            }
        }

        public static string RS_RegionalTextUSA
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115258), resourceCulture);
                return text;
            }
        }

        public static string RS_RelativesMaximumDesDimensionierungsfaktors
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115298), resourceCulture);
                return text;
            }
        }

        public static string RS_RelativesMinimumDesDimensionierungsfaktors
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115392), resourceCulture);
                return text;
            }
        }

        public static string RS_Rendite
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115486), resourceCulture);
                return text;
            }
        }

        public static string RS_ResetDB
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115510), resourceCulture);
                return text;
            }
        }

        public static string RS_ResetOptionsPlease
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115534), resourceCulture);
                return text;
            }
        }

        public static string RS_ResetOptionsText
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115580), resourceCulture);
                return text;
            }
        }

        public static string RS_ResultierendeNennspannung
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115622), resourceCulture);
                return text;
            }
        }

        public static string RS_RTFSchließen
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115682), resourceCulture);
                return text;
            }
        }

        public static string RS_Schieflast
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115716), resourceCulture);
                return text;
            }
        }

        public static string RS_Schieflastwert
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115746), resourceCulture);
                return text;
            }
        }

        public static string RS_SchlechtesterMonat
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115784), resourceCulture);
                return text;
            }
        }

        public static string RS_Schliessen
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115830), resourceCulture);
                return text;
            }
        }

        public static string RS_Schornstein
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115860), resourceCulture);
                return text;
            }
        }

        public static string RS_Schwarz
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115892), resourceCulture);
                return text;
            }
        }

        public static string RS_Schwarzmatt
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115916), resourceCulture);
                return text;
            }
        }

        public static string RS_Seite
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115948), resourceCulture);
                return text;
            }
        }

        public static string RS_SeitenwechselNichtErlaubt
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(115968), resourceCulture);
                return text;
            }
        }

        public static string RS_Selbstentladung
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116028), resourceCulture);
                return text;
            }
        }

        public static string RS_Sep
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116068), resourceCulture);
                return text;
            }
        }

        public static string RS_SieHabenDiePVModulparameterVeraendertBittePruefenSieNochmalDieBelegungDerDachflaeche
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116084), resourceCulture);
                return text;
            }
        }

        public static string RS_SieHabenMehrereModulflaEchenInPhotoPlan
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116262), resourceCulture);
                return text;
            }
        }

        public static string RS_Simulation
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116350), resourceCulture);
                return text;
            }
        }

        public static string RS_Simulation_Abgebrochen
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116380), resourceCulture);
                return text;
            }
        }

        public static string RS_SimulationNichtErlaubt
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116434), resourceCulture);
                return text;
            }
        }

        public static string RS_Simulationsergebnisse
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116488), resourceCulture);
                return text;
            }
        }

        public static string RS_SimulationsFehler
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116540), resourceCulture);
                return text;
            }
        }

        public static string RS_SMA_OffGridPv
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116584), resourceCulture);
                return text;
            }
        }

        public static string RS_SMA_OffGridSystem
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116620), resourceCulture);
                return text;
            }
        }

        public static string RS_SOC
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116664), resourceCulture);
                return text;
            }
        }

        public static string RS_SOH
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116680), resourceCulture);
                return text;
            }
        }

        public static string RS_SolareDeckungsrate
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116696), resourceCulture);
                return text;
            }
        }

        public static string RS_SolareDeckungsrateModulanzahlBegrenzung
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116742), resourceCulture);
                return text;
            }
        }

        public static string RS_SolarErtrag
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116830), resourceCulture);
                return text;
            }
        }

        public static string RS_Solargenerator
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116862), resourceCulture);
                return text;
            }
        }

        public static string RS_Solarmodule
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116900), resourceCulture);
                return text;
            }
        }

        public static string RS_SpannungMPPTracker
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116932), resourceCulture);
                return text;
            }
        }

        public static string RS_SpeichernAlsRTF
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(116978), resourceCulture);
                return text;
            }
        }

        public static string RS_SpeichernUndSchliesen
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117018), resourceCulture);
                return text;
            }
        }

        public static string RS_SpeichernUnter
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117070), resourceCulture);
                return text;
            }
        }

        public static string RS_Sperrbereich
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117108), resourceCulture);
                return text;
            }
        }

        public static string RS_SpezifischeKosten
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117142), resourceCulture);
                return text;
            }
        }

        public static string RS_SpezJahresertrag
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117186), resourceCulture);
                return text;
            }
        }

        public static string RS_Spitzenverbrauch
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117228), resourceCulture);
                return text;
            }
        }

        public static string RS_SplitPhase
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117270), resourceCulture);
                return text;
            }
        }

        public static string RS_SpracheAuswaehlen
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117300), resourceCulture);
                return text;
            }
        }

        public static string RS_Sromgestehungskosten
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117344), resourceCulture);
                return text;
            }
        }

        public static string RS_SSPVModule
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117394), resourceCulture);
                return text;
            }
        }

        public static string RS_StadtStandort
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117424), resourceCulture);
                return text;
            }
        }

        public static string RS_Stand_By_Verbrauch
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117460), resourceCulture);
                return text;
            }
        }

        public static string RS_Standardwerte_nicht_geladen
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117506), resourceCulture);
                return text;
            }
        }

        public static string RS_Standardwerte_werden_überschrieben
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117570), resourceCulture);
                return text;
            }
        }

        public static string RS_StandortDerAnlage
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117648), resourceCulture);
                return text;
            }
        }

        public static string RS_Straenge
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117692), resourceCulture);
                return text;
            }
        }

        public static string RS_Strang
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117718), resourceCulture);
                return text;
            }
        }

        public static string RS_Strangleitung
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117740), resourceCulture);
                return text;
            }
        }

        public static string RS_Strasse
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117776), resourceCulture);
                return text;
            }
        }

        public static string RS_String
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117800), resourceCulture);
                return text;
            }
        }

        public static string RS_Strings
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string text = ResourceManager.GetString(StringTable.StringTable.GetString2(117822), resourceCulture);
                return text;
            }
        }
    }
}
