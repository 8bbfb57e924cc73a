/*
 * Drives the PV field page for the currently selected module area, which is always read fresh from
 * ModelClass.Instance.PVModule.ModulfeldSelected. Area add, copy, delete and selection changes
 * update the area list and also keep InverterWiringController's per-area systems in step. Each of
 * these refreshes the view and then recalculates the current wiring system. The presenter also
 * sizes the module count from consumption, capped by MaxAnzahlModule, and bridges to the roof
 * editor and photo plan files. GeneratePicture renders the roof image, and ModulDialog and the two
 * forms let the user change module and sizing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuareTix.CPR_WebService;
using QuareTix.Common;
using QuareTix.Contracts;
using QuareTix.Contracts.Model;
using QuareTix.DB;
using QuareTix.DB.PV;
using QuareTix.Infrastructure.Exceptions.v03;
using QuareTix.Infrastructure.Exceptions.v03.Log;
using QuareTix.PVSOL;
using QuareTix.PVSOL.Configuration;
using QuareTix.PV.Extensions.Contracts;
using QuareTix.Properties;
using QuareTix.Serialization;
using QuareTix.Source.Forms;
using QuareTix.TelriLor;
using System.Xml.Serialization;
using InverterWiring;
using RoofLayout;

namespace QuareTix.PVexpress.Deklarationen
{
    public class PvFieldPresenter : IPvFieldPresenter
    {
        private readonly IFeaturesManager m_featureManager;
        private IPvFieldView m_view;

        public PvFieldPresenter(IPvFieldView view, IFeaturesManager featureManager)
        {
            m_featureManager = featureManager;
            m_view = view;
        }

        /// <summary>
        /// Not cached: after SelectedIdx changes or an area is deleted, this returns the newly
        /// selected area.
        /// </summary>
        private ModuleArea ModulField
        {
            get { return ModelClass.Instance.PVModule.ModulfeldSelected; }
        }

        /// <summary>
        /// A licence limit from the feature manager takes priority; otherwise the area's own
        /// maximum module count applies.
        /// </summary>
        public int MaxAnzahlModule
        {
            get
            {
				int nMaxModuleNumber = m_featureManager.HasMaxModuleNumber
					? m_featureManager.MaxModuleNumber
					: ModulField.Modulanzahl.Max.ToInt();

                return nMaxModuleNumber;
            }
        }

        private IPvFieldView View
        {
            get { return m_view; }
            set { m_view = value; }
        }

        /// <summary>
        /// Flags a warning when a roof area's reference module differs from the given module.
        /// Example: a roof drawn for module A with module B chosen gives IsWarning = true. If the
        /// roof has no reference module, IsWarning keeps its previous value.
        /// </summary>
        public void ActivateWarning(Guid theModulId)
        {
            if (ModulField.Roof2D.ReferencePVModule == null)
                return;
            if (ModulField.IsRoof && ModulField.Roof2D.ReferencePVModule.ID.ToString() != theModulId.ToString())
                ModulField.IsWarning = true;
            else
                ModulField.IsWarning = false;
        }

        /// <summary>
        /// Produces text such as "(Azimut: 180°)"; the azimuth depends on the hemisphere as well as
        /// the orientation.
        /// </summary>
        public string AzimutHint()
        {
            int azimut = ModulField.AusrichtungToAzimut(ModulField.UsedModulausrichtung,
                ModelClass.Instance.ProjectData.GeometricData.IsNordHalbkugel);

            return "(" + Resources.RS_Azimut + ": " + azimut + "°)";
        }

        /// <summary>
        /// Reselecting the current index does nothing. Otherwise the wiring system for the new area
        /// is selected before the view reloads, so the view shows that area's system.
        /// </summary>
        public void ChangeModulArea(int newSelectionIdx, bool isHauptseite)
        {
            if (ModelClass.Instance.PVModule.SelectedIdx == newSelectionIdx)
                return;

            ModelClass.Instance.PVModule.SelectedIdx = newSelectionIdx;
            InverterWiringController.GetInstance().SelectSystemByArea(ModulField);
            m_view.RefreshData();

            if (isHauptseite == false)
				m_view.CheckIfRoofAndLoad();
        }

        /// <summary>
        /// The copy gets its own wiring system derived from the source area's system, and
        /// recalculation runs after the page update.
        /// </summary>
        public void CopyModulArea()
        {
            Guid NeueID = ModelClass.Instance.PVModule.CopyFlaeche(ModulField);
            InverterWiringController.GetInstance().AddSystemForArea(ModulField.ModulfeldId, NeueID);
			m_view.UpdatePage();

            InverterWiringController.GetInstance().RecalculateCurrentSystem(false);
        }

        /// <summary>
        /// The wiring system is removed first because ModulField still points at the area being
        /// deleted. After the deletion the selection moves on, and ClampSelectedIndex keeps the
        /// wiring selection within range.
        /// </summary>
        public void DeleteModulArea()
        {
            InverterWiringController.GetInstance().RemoveSystemForArea(ModulField.ModulfeldId);
            ModelClass.Instance.PVModule.DeleteFlaeche(ModelClass.Instance.PVModule.SelectedIdx);
            InverterWiringController.GetInstance().ClampSelectedIndex();
            m_view.UpdatePage();

            InverterWiringController.GetInstance().RecalculateCurrentSystem(false);
        }

        /// <summary>
        /// Copies the photo plan's module tilt and its roof and module coordinates into the
        /// selected area's roof layout.
        /// </summary>
        public void ImportPhotoplanToRoof()
        {
            ModulField.Roof2D.ReferencePVModule.Neigung = PhotoPlan.ModulesTilt.ToInvString();

            new RoofDocument(ConfigInfo.RoofTempPath).BuildAllocation(ModulField.Roof2D,
                PhotoPlan.Dachkoordinaten, PhotoPlan.Modulkoordinaten);
        }

        /// <summary>
        /// Renders the roof to a file and copies it into a new Bitmap, so the Image from FromFile,
        /// which holds the file open, can be disposed. Any failure shows the message and returns
        /// null.
        /// </summary>
        public System.Drawing.Bitmap GeneratePicture()
        {
            try
            {
                string rooffilename = ConfigInfo.RoofGraficFileName(ModelClass.Instance.PVModule.SelectedIdx);
                new RoofDocument(ConfigInfo.RoofTempPath).ApplyRoofAndPicture(ModulField.Roof2D, rooffilename);

                using (System.Drawing.Image image = System.Drawing.Image.FromFile(rooffilename))
                {
                    return new System.Drawing.Bitmap(image);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return null;
            }
        }

        public int GeneratorMaximum()
        {
            // Peak generator power in whole kW; e.g. 100 modules × 0.4 kW gives 40.
            // Convert.ToInt32 rounds halves to even.
            int Max = Convert.ToInt32(MaxAnzahlModule * ModulField.Modul.NennleistungInKw());
            return Max;
        }

        /// <summary>
        /// Index 0 is the year, 1 to 12 are the months and 13 is the worst month;
        /// ModulAnzahlAusVerbrauchBerechnen reads its auslegungsfenster with the same numbering.
        /// </summary>
        public List<string> GetZeitRaeume()
        {
            List<string> m_zeitRaeume = new List<string>
            {
                Resources.RS_Jahr,
                Resources.RS_Jan,
                Resources.RS_Feb,
                Resources.RS_Mar,
                Resources.RS_Apr,
                Resources.RS_Mai,
                Resources.RS_Jun,
                Resources.RS_Jul,
                Resources.RS_Aug,
                Resources.RS_Sep,
                Resources.RS_Okt,
                Resources.RS_Nov,
                Resources.RS_Dez,
                Resources.RS_SchlechtesterMonat
            };

            return m_zeitRaeume;
        }

        /// <summary>
        /// Stops if the user cancels the module choice or the demo module dialog declines it. Only
        /// after that is the module assigned, the wiring recalculated and the roof warning
        /// rechecked.
        /// </summary>
        public void ModulDialog()
        {
            bool selected = false;
            IProduct oModul = new PVDBViewLoader().LoadPVModuleView(false, ModulField.ModulId, ref selected, true);
            bool cancel = !selected;
            if (cancel) return;

            bool newModuleSelected = new KsViewLoader(ProgramInfo.DomainPv)
                .ShowDemoPvModuleDlg(oModul._Company.ID, DBQuareTixDefaults.DemoCompanies);
            if (!newModuleSelected)
                return;

            // The as cast leaves Modul null if the loaded product is not a Products_PVModule.
            ModulField.Modul = oModul as Products_PVModule;
            InverterWiringController.GetInstance().RecalculateCurrentSystem(true);
            ActivateWarning(oModul.ID);

            m_view.RefreshData();
        }

        /// <summary>
        /// Adds an area and gives it the default roof by unpacking the default project values into
        /// the temp directory and deserializing the first roof file found there. Only then are its
        /// wiring system created and the page refreshed.
        /// </summary>
        public void NewModulArea()
        {
            Guid NeueID = ModelClass.Instance.PVModule.AddFlaeche();

            ProjectZipper zipper = new ProjectZipper();
            zipper.UnzipFiles(ConfigInfo.ProjectDefaultValuesPath, ConfigInfo.TempDir);

            using (TextReader sr = new StreamReader(ConfigInfo.RoofFileNames().First()))
            {
                XmlSerializer ser = new XmlSerializer(typeof(Roof2D));
                ModelClass.Instance.PVModule.GetModulfeld(NeueID).Roof2D = ser.Deserialize(sr) as Roof2D;
            }

            InverterWiringController.GetInstance().CreateSingleAreaSystem(NeueID);
            m_view.UpdatePage();
            InverterWiringController.GetInstance().RecalculateCurrentSystem(false);
        }

        public string RenameModulArea(String newName)
        {
            // Shortens the name one character at a time until the photo plan graphic path is under
            // 260 characters, the Windows path limit.
            while (Path.Combine(ConfigInfo.PhotoplanDir, newName, Constants.GRAPHIC_DIR).Length >= 260)
            {
                newName = newName.Substring(0, newName.Length - 1);  //removes last character
            }

            // The photo plan files are renamed while the area still carries its old name, which is
            // needed to locate them.
            PhotoPlan.RenameFiles(ModulField.ModulflaechenName, newName);
            ModulField.ModulflaechenName = newName;

            FehlerController.Instance.SendErrors(); //Fehlerliste abarbeiten

            return newName;
        }

        public void ShowDimensionerungsfaktor()
        {
            FormDimensionierungsfaktor form = new FormDimensionierungsfaktor(m_view, this, ModulField);
            form.Text = Resources.RS_GewuenschteGeneratorleistung;
            form.ShowDialog();
        }

        public void ModulAnzahlAusVerbrauchForm()
        {
            ModulAnzahlAusVerbrauchForm form = new ModulAnzahlAusVerbrauchForm(m_view, this, ModulField);
            form.Text = Resources.RS_PVzuVerbrauch;
            form.ShowDialog();
        }

        /// <summary>
        /// Returns the module count for the wanted PV-to-consumption ratio, using one module's
        /// simulated yield. Example: a consumption of 4000 kWh at 100 % with 400 kWh per module
        /// gives 10 modules. If the maximum is 8, the count becomes 8 and the ratio is reset to
        /// 8·400/4000·100 = 80 %.
        /// </summary>
        public int ModulAnzahlAusVerbrauchBerechnen(int auslegungsfenster, out string meldung)
        {
            meldung = null;
            Verbrauchsliste verbrauch = ModelClass.Instance.VerbrauchData.Verbrauch;
            Verbrauchsliste pvLeistung = new Verbrauchsliste(false);
            pvLeistung.AddRange(new SimulationFrameworkController().SimulatePVOnGrid1Modul());
            double bedarf = pvLeistung.Jahreswert;
            double verbrauchWert = ModelClass.Instance.SystemData.HasConsumption
                ? verbrauch.Jahreswert
                : ModulField.OwnConsumtion.Value;

            // A window of 0 uses yearly values and 13 uses the worst month from the consumption
            // profile; any other value n uses month index n − 1. Monthly consumption always comes
            // from the profile, even when the system has no consumption.
            if (auslegungsfenster != 0)
            {
                int monat = auslegungsfenster != 13 ? auslegungsfenster - 1 : verbrauch.Monate.SchlechtesterMonat(pvLeistung.Monate);
                bedarf = pvLeistung.Monate[monat];
                verbrauchWert = verbrauch.Monate[monat];
            }

            var mod = Math.Round(verbrauchWert * (ModulField.RatioPVToConsumption.Value * 0.01) / bedarf);
            // Zero or negative consumption only sets a message; the computed count is still
            // returned. A later limit message replaces it.
            if (verbrauchWert <= 0.0)
            {
				m_view.RefreshData();
                meldung = String.Format(Resources.RS_VerbrauchNicht0);
            }

            if (mod > MaxAnzahlModule)
            {
                mod = MaxAnzahlModule;
                ModulField.RatioPVToConsumption.Value = mod * bedarf / verbrauchWert * 100.0;
				m_view.RefreshData();
                meldung = String.Format(Resources.RS_SolareDeckungsrateModulanzahlBegrenzung, mod);
            }

            int anzahl = Convert.ToInt32(mod);
            return anzahl;
        }

        /// <summary>
        /// The module limit is passed to the roof editor before it opens. LoadRoof returns the
        /// edited roof, which replaces the area's roof, and the warning is then cleared.
        /// </summary>
        public void StartRoof()
        {
            RoofDocument _dachhelper = new RoofDocument(ConfigInfo.RoofTempPath);
            new PvsolWrapper().SetMaxAnzahlModule(MaxAnzahlModule);

            ModulField.Roof2D = _dachhelper.LoadRoof(ModulField.Roof2D);
			m_view.CheckIfRoofAndLoad();
            ModulField.IsWarning = false;
            m_view.SetInformationText();
        }
    }
}
