/*
 * Holds which sections a generated report should contain, as a two-level tree of checkable entries
 * shown in a form's list. ReportModel is itself the list of top-level ReportConfigItems; each
 * entry carries a Childs list and is found by a fixed Guid through GetItem. The constructor builds
 * the tree with every entry checked and visible. ConfigureReport then sets visibility from
 * ModelClass.Instance.SystemData and PhotoPlan, and the boolean properties combine an entry's
 * Checked and Visible flags with its parent's state to decide whether that section is printed.
 * ResultModel pairs a ReportModel with SimulationResults, and VerschaltungsKriterien holds default
 * criteria for the wiring plan.
 */
using QuareTix.ViewModels;
using System;
using QuareTix.Common;
using System.Collections.Generic;
using QuareTix.Contracts;
using System.Linq;
using QuareTix.Infrastructure.BusinessObjects;
using System.Data;
using System.Data.SqlServerCe;
using QuareTix.DB.PV;
using QuareTix.Properties;
using static QuareTix.Constants;
using cpr.Helper;

namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// Detail der Liste im untere Bereich des Forms
    /// </summary>
    public class ReportModel : List<ReportConfigItems>
    {
        /// <summary>
        /// Each Guid is the lookup key for exactly one entry. GetItem returns the first match it
        /// meets, so a repeated Guid would hide the later entry from every property and from
        /// Retranslate.
        /// </summary>
        private static readonly Guid GUEDatenblattBatterie = new Guid("6F623131-7A68-4205-B760-1240182A17E2");
        private static readonly Guid GUEDatenblattBatterieWR = new Guid("16B477BC-FEF9-4180-B473-6B1B390879AD");
        private static readonly Guid GUEDatenblattInv = new Guid("3AE3BC39-F485-43cf-A773-61A386B6F577");
        private static readonly Guid DatenblattPV = new Guid("449E2A62-7289-4772-89A5-59E6E9DFB1FF");
        private static readonly Guid GUEDatenblattZusatz = new Guid("48719053-60B2-414B-A7EE-08340D93C0AD");
        private static readonly Guid Datenblätter = new Guid("4D9DB11B-2388-4005-ADBF-981765D7FE98");
        private static readonly Guid GUEErgebnisse = new Guid("7BBCFB76-5012-47f6-8D0F-11B1324AAAD4");
        private static readonly Guid GUDachplan = new Guid("4E680CE6-B940-411c-87EB-32BF2F2580E3");
        private static readonly Guid GUEAnlagenAufbau = new Guid("E64C4253-743E-40F7-A2D3-505C39F8F4C3");
        private static readonly Guid GUEPhotoplan = new Guid("51D8510A-892F-43da-9BE9-F98AFC90EDFC");
        private static readonly Guid GUETitelblatt = new Guid("14231C24-E411-43c8-B7E4-5606C737FFBB");
        private static readonly Guid GUEUebersicht = new Guid("E0DC54C5-AE53-41a8-B0C9-6D27DAEC73EE");
        private static readonly Guid GUEVerschaltungsplan = new Guid("7AC366A3-713A-45ab-BAD0-0C9F47D57FA8");
        private static readonly Guid GUEWirtschaftlichkeit = new Guid("BC0BA083-B9F1-4e07-9D34-A3942304536C");
        private static readonly Guid GUEWirtschaftlichkeitÜbers = new Guid("6773D680-F2FA-4941-852A-A932B9E408F1");

        /// <summary>
        /// Set to true at the end of the constructor. Nothing else in this file changes it.
        /// </summary>
        private bool mReportAvailable = false;

        /// <summary>
        /// Builds 7 top-level entries with 8 children in total, one entry per Guid above. Every
        /// property and Retranslate depend on each Guid being present, because GetItem returns null
        /// for an unknown Guid and the callers dereference the result.
        /// </summary>
        public ReportModel()
        {
            Add(new ReportConfigItems(Resources.RS_TitelblattAnzeigen, GUETitelblatt));

            // tItem is reused for each parent. Children added after Add(tItem) still appear in the
            // tree, because the list holds the same object reference.
            ReportConfigItems tItem = new ReportConfigItems(Resources.RS_UebersichtAnzeigen, GUEUebersicht);
            Add(tItem);

            tItem.Childs.Add(new ReportConfigItems(Resources.RS_PhotoplanPBAnzeigen, GUEPhotoplan));
            tItem.Childs.Add(new ReportConfigItems(Resources.RS_Wirtschaftlichkeit, GUEWirtschaftlichkeitÜbers));

            tItem = new ReportConfigItems(Resources.RS_AufbauDerAnlage, GUEAnlagenAufbau);
            Add(tItem);

            tItem.Childs.Add(new ReportConfigItems(Resources.RS_Dachplan, GUDachplan));

            Add(new ReportConfigItems(Resources.RS_Ergebnisse, GUEErgebnisse));
            Add(new ReportConfigItems(Resources.RS_Wirtschaftlichkeit, GUEWirtschaftlichkeit));

            tItem = new ReportConfigItems(Resources.RS_VerschaltungsplanAnzeigen, GUEVerschaltungsplan);
            // The wiring-plan entry starts hidden. ConfigureReport never changes its visibility.
            tItem.Visible = false;
            Add(tItem);

            // Datenblaetter
            tItem = new ReportConfigItems(Resources.RS_DatenblätterAnzeigen, Datenblätter);
            Add(tItem);

            tItem.Childs.Add(new ReportConfigItems(Resources.RS_DatenblattPVModulAnzeigen, DatenblattPV));
            tItem.Childs.Add(new ReportConfigItems(Resources.RS_DatenblattWechselrichterAnzeigen, GUEDatenblattInv));

            tItem.Childs.Add(new ReportConfigItems(Resources.RS_DatenblattZusatzgen, GUEDatenblattZusatz));
            tItem.Childs.Add(new ReportConfigItems(Resources.RS_DatenblattBatterieWR, GUEDatenblattBatterieWR));
            tItem.Childs.Add(new ReportConfigItems(Resources.RS_DatenblattBatterie, GUEDatenblattBatterie));

            ReportAvailable = true;
        }

        /// <summary>
        /// Checks Checked only. This entry's visibility is never changed, so there is no Visible
        /// test.
        /// </summary>
        public bool AnlagenAufbau
        {
            get
            {
                bool tResult = GetItem(GUEAnlagenAufbau).Checked;
                return tResult;
            }
        }

        public bool Dachplan
        {
            get
            {
                // A child section also needs its parent. If the user unticks "Aufbau der Anlage",
                // the Dachplan stays off even when its own box is ticked.
                bool tResult = GetItem(GUDachplan).Checked && AnlagenAufbau;
                return tResult;
            }
        }


        public bool DatenblattBatterie
        {
            get
            {
                // True only when three things hold: the entry is ticked, ConfigureReport made it
                // visible (which happens only for off-grid systems), and the parent Datenblätter
                // entry is ticked. For example, on a grid-tied system Visible is false, so the
                // result is false whatever the user ticked.
                bool tResult = GetItem(GUEDatenblattBatterie).Checked && GetItem(GUEDatenblattBatterie).Visible && GetItem(Datenblätter).Checked;
                return tResult;
            }
        }

        public bool DatenblattBatterieWR
        {
            get
            {
                bool tResult = GetItem(GUEDatenblattBatterieWR).Checked && GetItem(GUEDatenblattBatterieWR).Visible && GetItem(Datenblätter).Checked;
                return tResult;
            }
        }

        public bool DatenblattInv
        {
            get
            {
                // The inverter and PV module datasheets have no Visible test, because
                // ConfigureReport never hides them. Only the entry's own box and the parent box
                // decide.
                bool tResult = GetItem(GUEDatenblattInv).Checked && GetItem(Datenblätter).Checked;
                return tResult;
            }
        }

        public bool DatenblattPv
        {
            get
            {
                bool tResult = GetItem(DatenblattPV).Checked && GetItem(Datenblätter).Checked;
                return tResult;
            }
        }

        public bool DatenblattZusatz
        {
            get
            {
                bool tResult = GetItem(GUEDatenblattZusatz).Checked && GetItem(GUEDatenblattZusatz).Visible && GetItem(Datenblätter).Checked;
                return tResult;
            }
        }

        public bool Ergebnisse
        {
            get
            {
                bool tResult = GetItem(GUEErgebnisse).Checked && GetItem(GUEErgebnisse).Visible;
                return tResult;
            }
        }

        public bool Photoplan
        {
            get
            {
                // Depends on Uebersicht, which itself requires Visible. An off-grid system hides
                // Uebersicht, so the photo plan is dropped even if PhotoPlan.HasValidResultFile
                // made it visible.
                bool tResult = GetItem(GUEPhotoplan).Checked  && GetItem(GUEPhotoplan).Visible && Uebersicht;
                return tResult;
            }
        }

        public bool ReportAvailable
        {
            get { return mReportAvailable; }
            set { mReportAvailable = value; }
        }

        public bool Titelblatt
        {
            get
            {
                bool tResult = GetItem(GUETitelblatt).Checked;
                return tResult;
            }
        }

        public bool Uebersicht
        {
            get
            {
                bool tResult = GetItem(GUEUebersicht).Checked && GetItem(GUEUebersicht).Visible;
                return tResult;
            }
        }

        public bool Wirtschaftlichkeit
        {
            get
            {
                bool tResult = GetItem(GUEWirtschaftlichkeit).Checked && GetItem(GUEWirtschaftlichkeit).Visible;
                return tResult;
            }
        }

        public bool WirtschaftlichkeitUebersicht
        {
            get
            {
                // Same parent rule as Photoplan. The economic-summary child needs its own Checked
                // and Visible flags plus an included Uebersicht.
                bool tResult = GetItem(GUEWirtschaftlichkeitÜbers).Checked && GetItem(GUEWirtschaftlichkeitÜbers).Visible && Uebersicht;
                return tResult;
            }
        }

        /// <summary>
        /// Call this after the system data is set and before the properties are read. Until then
        /// every Visible flag keeps its constructor value of true. It changes only Visible and
        /// never Checked, so a user's choice survives if an entry is hidden and later shown again.
        /// Note that the overview depends on OffGrid in the opposite way from the battery and
        /// accessory datasheets.
        /// </summary>
        public void ConfigureReport()
        {

            // Reads the shared singleton on each call. Later changes to the system data only take
            // effect after ConfigureReport is called again.
            SystemTypeInfo tModelInfo = ModelClass.Instance.SystemData;
            GetItem(GUEWirtschaftlichkeit).Visible =  tModelInfo.WithFinancialAnalysis;
            GetItem(GUEWirtschaftlichkeitÜbers).Visible = tModelInfo.WithFinancialAnalysis;
            GetItem(GUEPhotoplan).Visible = PhotoPlan.HasValidResultFile  ;
            GetItem(GUEUebersicht).Visible = !tModelInfo.OffGrid;

            // Zubehör nur aktiv ,wenn Batteriesystem aktiv
            GetItem(GUEDatenblattBatterie).Visible =  tModelInfo.OffGrid;
            GetItem(GUEDatenblattBatterieWR).Visible = tModelInfo.OffGrid;
            GetItem(GUEDatenblattZusatz).Visible =tModelInfo.OffGrid ;

        }

        /// <summary>
        /// Searches each top-level entry and then that entry's direct children, before moving on to
        /// the next top-level entry. Grandchildren are never searched. Returns null when no entry
        /// matches.
        /// </summary>
        public ReportConfigItems GetItem(Guid anId)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Id == anId)
                {
                    return this[i];
                }

                // The loop body returns on the first matching child, so the foreach works only as
                // a "first match" lookup.
                foreach (ReportConfigItems tChild in this[i].Childs.Where( t => t.Id == anId))
                {
                    return tChild;
                }
            }
            return null;
        }

        /// <summary>
        /// Reassigns the display text of all 15 entries from the current resources, for example
        /// after the UI language changes. Both economic entries deliberately share
        /// RS_Wirtschaftlichkeit.
        /// </summary>
        public void Retranslate()
        {
            GetItem(GUETitelblatt).Text = Resources.RS_TitelblattAnzeigen;
            GetItem(GUEPhotoplan).Text = Resources.RS_PhotoplanPBAnzeigen;
            GetItem(GUEAnlagenAufbau).Text = Resources.RS_AufbauDerAnlage;
            GetItem(GUEWirtschaftlichkeit).Text = Resources.RS_Wirtschaftlichkeit;
            GetItem(GUDachplan).Text = Resources.RS_Dachplan;
            GetItem(GUEVerschaltungsplan).Text = Resources.RS_VerschaltungsplanAnzeigen;
            GetItem(GUEDatenblattInv).Text = Resources.RS_DatenblattWechselrichterAnzeigen;
            GetItem(DatenblattPV).Text = Resources.RS_DatenblattPVModulAnzeigen;
            GetItem(GUEUebersicht).Text = Resources.RS_UebersichtAnzeigen;
            GetItem(GUEWirtschaftlichkeitÜbers).Text = Resources.RS_Wirtschaftlichkeit;
            GetItem(GUEErgebnisse).Text = Resources.RS_Ergebnisse;
            GetItem(Datenblätter).Text = Resources.RS_DatenblätterAnzeigen;
            GetItem(GUEDatenblattZusatz).Text = Resources.RS_DatenblattZusatzgen;
            GetItem(GUEDatenblattBatterie).Text = Resources.RS_DatenblattBatterie;
            GetItem(GUEDatenblattBatterieWR).Text = Resources.RS_DatenblattBatterieWR;
        }

        /// <summary>
        /// Counts the top-level entries plus their direct children, including hidden and unticked
        /// ones. For the constructor's tree this is 7 + 8 = 15.
        /// </summary>
        public int GetAnzahlItems
        {
            get
            {
                int tResult = 0;
                for (int i = 0; i < this.Count; i++)
                {
                    tResult++;
                    tResult += this[i].Childs.Count();
                }
                return tResult;
            }
        }
    }
    /// <summary>
    /// Item der top-level in der Liste; erlaubt hierarchische Strukturierung
    /// </summary>
    public class ReportConfigItems
    {
        /// <summary>
        /// Backing fields for the properties below. Each value is set in the constructor.
        /// </summary>
        bool mChecked;
        List<ReportConfigItems> mChilds;
        Guid mId;
        string mText;
        bool mVisible;
        /// <summary>
        /// Initialisierung ohne Kinder
        /// </summary>
        /// <param name="aText">Displaytext</param>
        /// <param name="aId">Guid, um zu erkennen, welchen Eintrag User ausgewählt hat</param>
        public ReportConfigItems(string aText, Guid aId)
        {
            // New entries start ticked and visible. Every section is therefore included until the
            // user unticks it or ConfigureReport hides it.
            Text = aText;
            Checked = true;
            Visible = true;
            Id = aId;
            // Starting with an empty list lets GetItem and GetAnzahlItems iterate without null
            // checks. The public setter can still replace the list.
            Childs = new List<ReportConfigItems>(); ;
        }

        public bool Checked
        {
            get { return mChecked; }
            set { mChecked = value; }
        }

        public List<ReportConfigItems> Childs
        {
            get { return mChilds; }
            set { mChilds = value; }
        }

        public Guid Id
        {
            get { return mId; }
            set { mId = value; }
        }

        public string Text
        {
            get { return mText; }
            set { mText = value; }
        }

        public bool Visible
        {
            get { return mVisible; }
            set { mVisible = value; }
        }
    }

    /// <summary>
    /// RessourceModel für alle Informationen, die in der Resource-View fließen
    /// </summary>
    public class ResultModel
    {
        private SimulationResults simulationResults;
        private ReportModel reportConfig;

        /// <summary>
        /// Each ResultModel gets its own fresh ReportModel, so report choices are not shared
        /// between instances.
        /// </summary>
        public ResultModel()
        {
            ReportConfig = new ReportModel();
            SimulationResults = new SimulationResults(1);
        }

        public SimulationResults SimulationResults
        {
            get
            {
                return simulationResults;
            }
            set
            {
                simulationResults = value;
            }
        }

        public ReportModel ReportConfig
        {
            get { return reportConfig; }
            set { reportConfig = value; }
        }
    }
    /// <summary>
    /// Konfigurationsklasse für die Auslegungskriterien des Verschaltungsplans.
    /// </summary>
    public class VerschaltungsKriterien
    {
        /// <summary>
        /// Backing fields for the criteria properties. The constructor sets all three.
        /// </summary>
        private ValueClass<int> anzahlWrTypen;
        private bool isFreeMPP;
        private bool isMaxBelegen;
        /// <summary>
        /// Standard-C'Tor. Setzt Anzahl WR auf 2, IsMaxBelegen auf false, IsFreeMPP auf true.
        /// </summary>
        public VerschaltungsKriterien()
        {
            AnzahlWRTypen = new ValueClass<int>(2, Resources.CNT_AnzahlWR); // sinnvoller Standardwert
            IsMaxBelegen = false;
            IsFreeMPP = true;
        }

        public ValueClass<int> AnzahlWRTypen
        {
            get { return anzahlWrTypen; }
            set { anzahlWrTypen = value; }
        }

        public bool IsFreeMPP
        {
            get { return isFreeMPP; }
            set { isFreeMPP = value; }
        }

        public bool IsMaxBelegen
        {
            get { return isMaxBelegen; }
            set { isMaxBelegen = value; }
        }
    }
}
