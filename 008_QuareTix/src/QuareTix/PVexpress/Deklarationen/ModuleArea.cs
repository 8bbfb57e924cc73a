/*
 * Holds the settings for one PV module field, which come either from direct input (module count,
 * tilt, orientation and mounting situation) or from a graphical roof layout in Roof2D. IsRoof,
 * which is driven by IdxEingabeDirektGrafisch, decides which source the Used* properties read.
 * Those properties feed the generator power, area, orientation and mounting texts. The degradation
 * settings are validated by CheckData and copied between fields by CopyVerluste and Assign. Assign
 * also deep-copies the roof through an XML round-trip in a temp file. Modul must be set before any
 * power, area or ModulId member is read, because they dereference it directly.
 */
#pragma warning disable 1591

namespace QuareTix.PVexpress.Deklarationen
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using QuareTix.Common;
    using QuareTix.Contracts.Model;
    using QuareTix.DB.PV;
    using QuareTix.PVSOL.Configuration;
    using QuareTix.Properties;
    using QuareTix.Serialization;
    using System.Xml.Serialization;
    using System.IO;

    public class ModuleArea
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleArea"/> class.
        /// </summary>
        public ModuleArea(Guid anId, string name)
        {
            // The constructor does not set Modul, so it stays unset until assigned, while Roof2D
            // starts as an empty layout. The int literals below rely on an implicit conversion to
            // ValueClass.
            this.ModulfeldId = anId;
            this.Modulneigung = 30;
            this.Modulausrichtung = 180;
            this.Einbausituation = 0;
            this.Modulanzahl = 18;
            this.IsWarning = false;
            // New fields start in direct-entry mode, so the Used* properties return the values
            // typed in here until the mode is switched to Dachbelegung.
            this.IdxEingabeDirektGrafisch = Generatorauslegung.Modulanzahl;
            this.RatioPVToConsumption = 65;
            this.OwnConsumtion = 5000;
            this.GewuenschteGeneratorleistung = 500;
            this.Verschattung = 0;
            // The defaults use linear degradation, so CheckData accepts them as they are. With
            // logarithmic degradation they also pass: the losses are 20 and 4, and 4 / 1 * 20 =
            // 80, which is at least 20.
            this.IdxModuldegradation = Moduldegradation.Linear;
            this.Jahr1 = 20;
            this.Jahr2 = 1;
            this.Verlust1 = 80;
            this.Verlust2 = 96;
            this.Roof2D = new Roof2D();
            this.ModulflaechenName = name;
        }      

        /// <summary>
        /// Aufstaenderungswinkel
        /// </summary>
        public ValueClass<int> Aufstaenderungswinkel
        {
            get
            {
                // Rounds the reference module's mounting angle to whole degrees and gives 0 when
                // the layout has no reference module.
                var winkel = Roof2D.ReferencePVModule != null ? Math.Round(Roof2D.ReferencePVModule.Aufstaenderungswinkel.ToDouble(), 0).ToInt() : 0;
                var neigung = new ValueClass<int>(winkel);
                return neigung;
            }
        }

        public ValueClass<double> RatioPVToConsumption { get; set; }

        /// <summary>
        /// This is a key into EinbausituationsMapping, and UsedEinbausituation reads it only when
        /// the field is not in roof mode.
        /// </summary>
        public ValueClass<int> Einbausituation { get; set; }

        /// <summary>
        /// Gets the generatorleistung.
        /// </summary>
        public double Generatorleistung
        {
            // Uses UsedModulAnzahl, so in roof mode the power follows the number of modules
            // actually placed on the roof.
            get { return this.Modul.CalcGeneratorleistung(this.UsedModulAnzahl); }
        }

        /// <summary>
        /// Gets the generatorleistung text.
        /// </summary>
        public string GeneratorleistungText
        {
            // Rounds to one decimal with midpoint away from zero, so 4.25 becomes "4.3" followed
            // by the unit. The number is formatted in the current culture.
            get { return Math.Round(this.Generatorleistung, 1, MidpointRounding.AwayFromZero) + " " + Resources.RS_kWp; }
        }

        public ValueClass<double> GewuenschteGeneratorleistung { get; set; }

        /// <summary>
        /// Gets or sets the direct eingabe grafisch.
        /// </summary>
        /// <value>The direct eingabe grafisch.</value>
        public Generatorauslegung IdxEingabeDirektGrafisch { get; set; }

        /// <summary>
        /// Gets or sets the Moduldegradation.
        /// </summary>
        /// <value>The Moduldegradation.</value>
        public Moduldegradation IdxModuldegradation { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is dach.
        /// </summary>
        /// <value><c>true</c> if this instance is dach; otherwise, <c>false</c>.</value>
        public bool IsRoof
        {
            // True only for Dachbelegung; any other value counts as direct entry.
            get { return this.IdxEingabeDirektGrafisch == Generatorauslegung.Dachbelegung; }
        }

        public bool IsWarning { get; set; }

        /// <summary>
        /// Jahr1 and Jahr2 pair with Verlust1 and Verlust2 in CheckData, and they are copied
        /// together by CopyVerluste and Assign.
        /// </summary>
        public ValueClass<int> Jahr1 { get; set; }

        public ValueClass<int> Jahr2 { get; set; }

        public Products_PVModule Modul { get; set; }
        public Guid ModulId
        {
            // Throws if Modul has not been assigned yet.
            get { return Modul.ID; }
        }

        /// <summary>
        /// Gets or sets the modulanzahl.
        /// </summary>
        /// <value>The modulanzahl.</value>
        public ValueClass<int> Modulanzahl { get; set; }

        /// <summary>
        /// Gets or sets the modulausrichtung.
        /// </summary>
        /// <value>The modulausrichtung.</value>
        public ValueClass<int> Modulausrichtung { get; set; }

        /// <summary>
        /// Gets or sets the field.
        /// </summary>
        /// <value>The field.</value>
        public Guid ModulfeldId { get; set; }

        /// <summary>
        /// Gets or sets the modulflaechen name.
        /// </summary>
        /// <value>The modulflaechen name.</value>
        public string ModulflaechenName { get; set; }

        /// <summary>
        /// Gets or sets the modulneigung.
        /// </summary>
        /// <value>The modulneigung.</value>
        public ValueClass<int> Modulneigung { get; set; }

        /// <summary>
        /// Gets the orintierung zum dach.
        /// </summary>
        /// <value>The orintierung zum dach.</value>
        public ValueClass<int> OrientierungZumDach
        {
            get
            {
                // Uses the same rounding as Aufstaenderungswinkel, giving 0 when there is no
                // reference module.
                var winkel = Roof2D.ReferencePVModule != null ? Math.Round(Roof2D.ReferencePVModule.OrientierungZumDach.ToDouble(), 0).ToInt() : 0;
                var ausrichtung = new ValueClass<int>(winkel);
                return ausrichtung;
            }
        }

        /// <summary>
        /// Gets or sets the own konsumption.
        /// </summary>
        /// <value>The own konsumption.</value>
        public ValueClass<double> OwnConsumtion { get; set; }

        /// <summary>
        /// Read only in roof mode by the Used* properties. The constructor creates it, and Assign
        /// replaces it with a deserialized copy.
        /// </summary>
        public Roof2D Roof2D { get; set; }

        public Guid UnitGroupIdGeneratorleistung
        {
            // Builds the same fixed unit group identifier on every call.
            get { return new Guid("{B92DF574-F0E9-4c52-83BC-CF62D12FCB17}"); }
        }

        /// <summary>
        /// Gets the values.
        /// </summary>
        /// <value>The values.</value>
        public ValueClass<double> Verlust1 { get; set; }

        /// <summary>
        /// Gets the values.
        /// </summary>
        /// <value>The values.</value>
        public ValueClass<double> Verlust2 { get; set; }

        /// <summary>
        /// Gets the verschattung.
        /// </summary>
        /// <value>The verschattung.</value>
        public ValueClass<double> Verschattung { get; set; }

        /// <summary>
        /// Gets the esinbausituations mapping.
        /// </summary>
        public Dictionary<int, string> EinbausituationsMapping
        {
            // A new dictionary is built on each access, so the texts follow the current resource
            // culture. Keys 0–4 are the values UsedEinbausituation can map, and keys 3 and 4 count
            // as IsAufgestaendert.
            get { return new Dictionary<int, string>
                             {
                                 { 0, Resources.RS_Dachparallel },
                                 { 1, Resources.RS_DachintegriertHinterlueftet },
                                 { 2, Resources.RS_DachintegriertNichtHinterlueftet },
                                 { 3, Resources.RS_AufgestaendertDach },
                                 { 4, Resources.RS_AufgestaendertFreiflaeche },
            };}
        }

        /// <summary>
        /// Ausrichtungs to azimut.
        /// </summary>
        /// <param name="ausrichtung">The ausrichtung.</param>
        /// <param name="isNordhalbkugel">if set to <c>true</c> [is nordhalbkugel].</param>
        public int AusrichtungToAzimut(int ausrichtung, bool isNordhalbkugel)
        {

            // Northern hemisphere: subtracting 180 turns 180 into 0, 270 into 90 and 90 into -90.
            // An input of 0 would give -180 and is changed to 180, which keeps the result in
            // -179..180.
            if (isNordhalbkugel)
            {
                var azimut = ausrichtung - 180;
                if (azimut == -180)
                {
                    azimut = 180;
                }
                return azimut;
            }
            else
            {
                // Southern hemisphere: values up to 180 are kept and larger ones wrap negative, so
                // 270 becomes -90.
                return ausrichtung <= 180 ? ausrichtung : ausrichtung - 360;
            }
        }

        /// <summary>
        /// Azimut to ausrichtung.
        /// </summary>
        /// <param name="azimut">The azimut.</param>
        /// <param name="isNordhalbkugel">if set to <c>true</c> [is nordhalbkugel].</param>
        public int AzimutToAusrichtung(int azimut, bool isNordhalbkugel)
        {
            if (isNordhalbkugel)
            {
                // This is the inverse of AusrichtungToAzimut. An azimuth of 0 gives 180, -90 gives
                // 90, and 180 gives 360, which is folded back to 0.
                var ausrichtung = 180 + azimut;
                if (ausrichtung == 360)
                {
                    ausrichtung = 0;
                }
                return ausrichtung;
            }
            else
            {
                // In the southern hemisphere, negative azimuths wrap into 180..359, so -90 becomes
                // 270.
                return azimut >= 0 ? azimut : 360 + azimut;
            }
        }

        /// <summary>
        /// Calculates the generatorleistung text.
        /// </summary>
        /// <param name="anzahl">The anzahl.</param>
        public string CalculateGeneratorleistungText(int anzahl)
        {
            // Unlike GeneratorleistungText, this uses the passed count instead of UsedModulAnzahl
            // and does not round the power.
            string generatorleistungText = this.Modul.CalcGeneratorleistung(anzahl) + QuareTix.PVSOL.Configuration.ConfigInfo.Blank + Resources.RS_kWp;
            return generatorleistungText;
        }

        /// <summary>
        /// Checks the data.
        /// </summary>
        public bool CheckData()
        {
            // Only logarithmic degradation is checked; every other mode passes.
            if (this.IdxModuldegradation != Moduldegradation.Logarithmisch)
            {
                return true;
            }
            // The stored values are turned into losses as 100 minus the value, so 80 becomes a
            // loss of 20.
            var verlust1 = 100d - this.Verlust1.Value;
            var verlust2 = 100d - this.Verlust2.Value;
            // Scales the loss at Jahr2 linearly up to Jahr1 and requires the result to be at least
            // the loss at Jahr1. The division is done in double. If Jahr2 is 0, a positive loss
            // gives infinity and passes, while a zero loss gives NaN and fails.
            return (double)verlust2 / this.Jahr2.Value * this.Jahr1.Value >= verlust1;
        }

        /// <summary>
        /// Copies the verluste.
        /// </summary>
        /// <param name="anModuleArea">The anModuleArea.</param>
        public void CopyVerluste(ModuleArea anModuleArea)
        {
            // Copies only the shading and degradation values; module, count, orientation and roof
            // data are left as they are.
            this.Verschattung.Value = anModuleArea.Verschattung.Value;
            this.IdxModuldegradation = anModuleArea.IdxModuldegradation;
            this.Jahr1.Value = anModuleArea.Jahr1.Value;
            this.Jahr2.Value = anModuleArea.Jahr2.Value;
            this.Verlust1.Value = anModuleArea.Verlust1.Value;
            this.Verlust2.Value = anModuleArea.Verlust2.Value;
        }

        /// <summary>
        /// Generatorflaeches the text.
        /// </summary>
        public string GeneratorflaecheText()
        {
            return this.GetFlaecheText(this.GetGeneratorfläche());
        }

        public string GetEinbausituation()
        {
            // A UsedEinbausituation outside 0–4 makes the dictionary indexer throw
            // KeyNotFoundException.
            return this.EinbausituationsMapping[this.UsedEinbausituation];
        }

        public List<string> GetEinbausituationen()
        {
            return this.EinbausituationsMapping.Select(aMapping => aMapping.Value).ToList();
        }

        public double GetGeneratorfläche()
        {
            // The area is module count times the area of one module, so 18 modules of 1.7 give
            // 30.6. In roof mode the count comes from the placed items.
            return this.UsedModulAnzahl * this.Modul.Flaeche();
        }

        /// <summary>
        /// Gets the text ausrichtung.
        /// </summary>
        public string GetTextAusrichtung()
        {
            // Maps the orientation to eight 45° compass sectors centred on 0 (north), 90 (east),
            // 180 (south) and 270 (west). For example, 200 is below 202.5 and returns south.
            // Values below 0 also give north.
            if (this.UsedModulausrichtung < 22.5)
            {
                return Resources.RS_Norden;
            }

            if (this.UsedModulausrichtung < 67.5)
            {
                return Resources.RS_Nordosten;
            }

            if (this.UsedModulausrichtung < 112.5)
            {
                return Resources.RS_Osten;
            }

            if (this.UsedModulausrichtung < 157.5)
            {
                return Resources.RS_Suddosten;
            }

            if (this.UsedModulausrichtung < 202.5)
            {
                return Resources.RS_Sueden;
            }

            if (this.UsedModulausrichtung < 247.5)
            {
                return Resources.RS_Suedwesten;
            }

            if (this.UsedModulausrichtung < 292.5)
            {
                return Resources.RS_Westen;
            }

            if (this.UsedModulausrichtung < 337.5)
            {
                return Resources.RS_Nordwesten;
            }

            // Values of 337.5 and above wrap back to north.
            return Resources.RS_Norden;
        }

        public int UsedEinbausituation
        {
            // In roof mode the project's AnlagenArt is used only when a reference module exists;
            // otherwise the result is 0, the roof-parallel key.
            get { return this.IsRoof == false ? this.Einbausituation.Value : Roof2D.ReferencePVModule != null ? Roof2D.Projektdaten.AnlagenArt.ToInt() : 0; }
        }

        public bool IsAufgestaendert
        {
            // True for the two mounted keys, 3 and 4, of EinbausituationsMapping.
            get { return this.UsedEinbausituation == 3 || this.UsedEinbausituation == 4; }
        }

        public int UsedModulAnzahl
        {
            // In roof mode the count is the sum of items over all allocation fields. A missing
            // Roof2D gives 0, and a field whose item list is null adds 0.
            get { return this.IsRoof == false ? this.Modulanzahl.Value : this.Roof2D == null ? 0 : this.Roof2D.AllocationField.Sum(b => b.AllocationFieldItems == null ? 0 : b.AllocationFieldItems.Count()); }
        }

        public int UsedModulausrichtung
        {
            // In roof mode the azimuth of the reference module is rounded to whole degrees. It is
            // compared against the same 0–360 sectors in GetTextAusrichtung.
            get { return this.IsRoof == false ? this.Modulausrichtung.Value : Roof2D.ReferencePVModule != null ? Math.Round(Roof2D.ReferencePVModule.Azimut.ToDouble(), 0).ToInt() : 0; }
        }

        public int UsedModulneigung
        {
            // In roof mode the tilt comes from the reference module, rounded, and is 0 when there
            // is none.
            get { return this.IsRoof == false ? this.Modulneigung.Value : Roof2D.ReferencePVModule != null ? Math.Round(Roof2D.ReferencePVModule.Neigung.ToDouble(), 0).ToInt() : 0; }
        }

        /// <summary>
        /// Loads the default.
        /// </summary>
        public void LoadDefault()
        {
            // Fills this instance through the shared model loader rather than through the
            // constructor defaults.
            PvProjectLoading.ModelLoader.LoadModuleArea(this);
        }

        /// <summary>
        /// Moduls the mouse enter.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public void ModulMouseEnter(object sender, EventArgs e)
        {
            // Opens the module edit view for this field's module, so Modul must be set.
            PVDBViewLoader lLoader = new PVDBViewLoader();
            lLoader.LoadPVModuleEditView(true, this.ModulId);
        }

        /// <summary>
        /// Roofs the retranslate.
        /// </summary>
        public void RoofRetranslate()
        {
            // Rewrites the display names of roof elements from the current resource strings; both
            // roof collections are null-checked.
            if (Roof2D.RestrictedArea != null)
            {
                foreach (var item in this.Roof2D.RestrictedArea)
                {
                    item.Name = Resources.RS_Schornstein;
                }
            }

            if (Roof2D.AllocationField != null)
            {
                // Allocation fields with a null item list are skipped, like the null
                // check in UsedModulAnzahl.
                foreach (var item in this.Roof2D.AllocationField.Where(a => a.AllocationFieldItems != null).SelectMany(a => a.AllocationFieldItems))
                {
                    item.Name = Resources.RS_Belegungsfeld;
                }

                // Labels the roof item of each allocation field itself, in addition to the items
                // placed in it.
                foreach (var item in Roof2D.AllocationField)
                {
                    item.RoofItem.Name = Resources.RS_Belegungsfeld;
                }
            }

            // Sets the four side labels and the roof view label. Projektdaten and Roof must be set
            // on Roof2D.
            this.Roof2D.Projektdaten.s_links = Resources.RS_GiebelseiteWest;
            this.Roof2D.Projektdaten.s_oben = Resources.RS_First;
            this.Roof2D.Projektdaten.s_rechts = Resources.RS_GiebelSeiteOst;
            this.Roof2D.Projektdaten.s_unten = Resources.RS_Traufe;
            this.Roof2D.Roof.RoofItem.Name = Resources.RS_Dachansicht;
        }

        /// <summary>
        /// Assigns the specified an feld.
        /// </summary>
        /// <param name="anFeld">An feld.</param>
        public void Assign(ModuleArea anFeld)
        {
            // Copies the settings value by value. ModulfeldId is not copied, so the copy keeps its
            // own id.
            this.Einbausituation.Value = anFeld.Einbausituation.Value;
            this.IdxEingabeDirektGrafisch = anFeld.IdxEingabeDirektGrafisch;
            this.IsWarning = anFeld.IsWarning;
            this.Modulanzahl.Value = anFeld.Modulanzahl.Value;
            this.Modulausrichtung.Value = anFeld.Modulausrichtung.Value;
            // For example, a source named "Ost" becomes "Ost-" plus the copy text plus "-".
            this.ModulflaechenName = anFeld.ModulflaechenName + "-" + Resources.RS_Kopie + "-";
            // The module is assigned, not copied, so both fields refer to the same Modul.
            this.Modul = anFeld.Modul;
            this.Modulneigung.Value = anFeld.Modulneigung.Value;
            this.OwnConsumtion.Value = anFeld.OwnConsumtion.Value;
            this.RatioPVToConsumption.Value = anFeld.RatioPVToConsumption.Value;
            this.Verschattung.Value = anFeld.Verschattung.Value;
            this.IdxModuldegradation = anFeld.IdxModuldegradation;
            this.Jahr1.Value = anFeld.Jahr1.Value;
            this.Jahr2.Value = anFeld.Jahr2.Value;
            this.Verlust1.Value = anFeld.Verlust1.Value;
            this.Verlust2.Value = anFeld.Verlust2.Value;

            // Serializing and then deserializing through the temp file gives this field its own
            // Roof2D instead of sharing the source's. The writer block must close first so the
            // file is flushed before it is read back. Only data that XmlSerializer handles
            // survives the copy, and the file is overwritten on each call.
            using (TextWriter writer = new StreamWriter(ConfigInfo.RoofTempPath))
            {
                var serializer = new XmlSerializer(typeof(Roof2D));
                serializer.Serialize(writer, anFeld.Roof2D);
            }
            using (TextReader reader = new StreamReader(ConfigInfo.RoofTempPath))
            {
                var serializer = new XmlSerializer(typeof(Roof2D));
                // The "as" cast gives null if the file does not deserialize to a Roof2D.
                this.Roof2D = serializer.Deserialize(reader) as Roof2D;
            }

        }

        private string GetFlaecheText(double b)
        {
            // The area is turned into text with the current culture and formatted with the area
            // unit group.
            string flaecheText = QuareTix.Common.UnitExtension.Instance.ValueAndUnit(b.ToString(), 0, ALSAVEX_UnitGroups.Flaeche);
            return flaecheText;
        }

        #region Nested Types

        /// <summary>
        /// Generatorauslegungen
        /// </summary>
        public enum Generatorauslegung
        {
            /// <summary>
            /// Dachbelegung
            /// </summary>
            Dachbelegung = 0,

            /// <summary>
            /// Modulanzahl
            /// </summary>
            Modulanzahl = 1
        }

        /// <summary>
        /// Moduldegradations
        /// </summary>
        public enum Moduldegradation
        {
            /// <summary>
            /// Linear
            /// </summary>
            Linear = 0,

            /// <summary>
            /// Logarithmisch
            /// </summary>
            Logarithmisch = 1
        }

        #endregion Nested Types
    }
}

#pragma warning restore 1591
