using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using QuareTix.Serialization;
using QuareTix.Common;
using QuareTix.Contracts.Model;
using QuareTix.PVexpress.Deklarationen;
using Properties = QuareTix.Properties;
namespace RoofLayout
{
    /// <summary>
    /// This class is a boundery class for the Pvsol Project
    /// It should be only used to interact with the Pvsol Userinterface.
    /// </summary>
    internal class RoofDocument
    {
        /// <summary>
        /// The Constructor
        /// </summary>
        /// <param name="path"></param>
        public RoofDocument(string path)
        {
            // The path must be set before anything else, because SaveRoof and LoadRoof write to
            // and read from this file.
            XmlFile = path;
            // The unit system is pushed to the roof editor on every construction, before any
            // dialog or picture call uses it.
            SetPvsolUnitSystem();
        }
        #region Properties
        /// <summary>
        /// Gets or sets the cumulated x distance to be added to the distance from the module field rectangle.
        /// </summary>
        /// <value>The cumx.</value>
        private double Cumx { get; set; }

        /// <summary>
        /// Gets or sets the cumulated y distance to be added to the distance from the module field rectangle. 
        /// </summary>
        /// <value>The cumy.</value>
        private double Cumy { get; set; }

        /// <summary>
        /// Gets or sets the path to the temporal Roof2dSerializable.
        /// </summary>
        /// <value>The XML file.</value>
        private string XmlFile { get; set; }

        /// <summary>
        /// Gets or sets the offset added to x coordinates so that no coordinate is negative.
        /// </summary>
        private double OffsetX { get; set; }

        /// <summary>
        /// Gets or sets the offset added to y coordinates so that no coordinate is negative.
        /// </summary>
        private double OffsetY { get; set; }
        #endregion
        #region Public methods
        /// <summary>
        /// Generates the picture for viewing the roof data selected by the user via calling the pvsol Dll.
        /// </summary>
        /// <param name="sRoofDefinition">The roof definition <see cref="Roof2D"/> obj.</param>
        /// <param name="picturePath">The path to store the generated roof picture to.</param>
        public void ApplyRoofAndPicture(Roof2D sRoofDefinition, string picturePath)
        {
            // The roof editor reads its input from the file, so the roof has to be written first
            // or the picture shows stale data.
            SaveRoof(sRoofDefinition);
            new PvsolWrapper().RoofPicture(picturePath);
        }

        /// <summary>
        /// Opens a dialog and Calls the Pvsol dll to get the roofdefinition.
        /// </summary>
        /// <param name="sRoofDefinition">The roof definition <see cref="Roof2D"/> obj.</param>
        /// <returns>Roof definition <see cref="Roof2D"/> obj.</returns>
        public Roof2D LoadRoof(Roof2D sRoofDefinition)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Saving first hands the current roof and the refreshed module data to the editor
            // through the file.
            SaveRoof(sRoofDefinition);
            // If the dialog is cancelled, the caller gets back the same object it passed in.
            Roof2D ret = sRoofDefinition;
            try
            {
                PvsolWrapper pvsolWrapper = new PvsolWrapper();
                bool modalResult = pvsolWrapper.ShowRoofDialog();
                if (modalResult)
                {
                    using (TextReader reader = new StreamReader(XmlFile))
                    using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Roof2D));
                        // The "as" cast yields null when the file holds something other than a
                        // Roof2D, so callers can receive null even after a confirmed dialog.
                        ret = serializer.Deserialize(xmlReader) as Roof2D;
                    }
                }
            }
            finally
            {
                // Resetting the cursor in finally keeps it from staying a wait cursor when the
                // dialog or deserialization throws.
                Cursor.Current = Cursors.Default;
            }


            return ret;
        }

        /// <summary>
        /// Adds the user selected data to the roof definition.
        /// </summary>
        /// <param name="sRoofDefinition">The roof definition <see cref="Roof2D"/> obj.</param>
        /// <remarks>
        /// not user defined properties and properties with bogus defaults will be filled here.
        /// </remarks>
        public void SaveRoof(Roof2D sRoofDefinition)
        {
            ModuleArea mfSelected = ModelClass.Instance.PVModule.ModulfeldSelected;
            GeometricDataFromMeteo geoData = ModelClass.Instance.ProjectData.GeometricData;
            Products_PVModule pv = mfSelected.Modul;

            // Defaults are applied only on the first save; after that the orientation and spacing
            // values already in the roof are kept.
            if (sRoofDefinition.ReferencePVModule == null)
            {
                sRoofDefinition.ReferencePVModule = new Roof2DReferencePVModule();
                sRoofDefinition.ReferencePVModule.ID = pv.ID;
                sRoofDefinition.ReferencePVModule.AbstandModuleX = Properties.Resources.RS_ReferenceModuleDistanceX;
                sRoofDefinition.ReferencePVModule.AbstandModuleY = Properties.Resources.RS_ReferenceModuleDistanceY;
                // The mounting angle is the module tilt minus the roof tilt; for example, 30
                // degrees of module tilt on a 20 degree roof gives 10.
                sRoofDefinition.ReferencePVModule.Aufstaenderungswinkel = (mfSelected.Modulneigung.Value.ToFloat() - mfSelected.Roof2D.Projektdaten.DachNeigung.ToFloat()).ToInvString();
                sRoofDefinition.ReferencePVModule.Azimut = mfSelected.Modulausrichtung.Value.ToInvString();
                sRoofDefinition.ReferencePVModule.Neigung = mfSelected.Modulneigung.Value.ToInvString();
                sRoofDefinition.ReferencePVModule.OrientierungZumDach = Properties.Resources.RS_ReferenceModuleOrientationToRoof;
                sRoofDefinition.Projektdaten.AnlagenArt = mfSelected.Einbausituation.Value.ToInvString(); ;

                // For racked modules the roof azimuth is converted with the hemisphere taken into
                // account; otherwise the roof simply takes the module azimuth.
                if (mfSelected.IsAufgestaendert)
                {
                    // The azimuth is rounded to a whole number first; for example, 182.6 becomes
                    // 183.
                    int ausr = Convert.ToInt32(Math.Round(sRoofDefinition.Projektdaten.Azimut_Dach.ToDouble(), 0));
                    sRoofDefinition.Projektdaten.Azimut_Dach = mfSelected.AzimutToAusrichtung(ausr, geoData.IsNordHalbkugel).ToInvString();

                }
                else
                {
                    sRoofDefinition.Projektdaten.Azimut_Dach = mfSelected.Modulausrichtung.Value.ToInvString();
                }
            }

            Roof2DReferencePVModule refObj = sRoofDefinition.ReferencePVModule;
            Roof2DProjektdaten proJData = sRoofDefinition.Projektdaten;

            // This is compared against the stored ID before that ID is overwritten with the
            // current module's ID, so the two lines must stay in this order.
            refObj.IstNeuesPVModul = (new Guid(refObj.ID.ToString()) != pv.ID).ToInvString();
            refObj.Height = pv.HoeheInMetern().ToInvString();
            refObj.Width = pv.BreiteInMetern().ToInvString();
            refObj.ID = pv.ID;
            refObj.PV_Power = pv.NennleistungInKw().ToInvString();
            refObj.PVModuleDescription = pv.Name;
            refObj.Laengengrad = geoData.Laengengrad.ToInvString();
            refObj.Breitengrad = geoData.Breitengrad.ToInvString();
            proJData.HoehenWinkel = geoData.Hoehenwinkel.ToInvString();
            proJData.Datum = geoData.DatumHoehenwinkel.ToInvString();
            proJData.ModulflaechenName = mfSelected.ModulflaechenName;

            using (TextWriter writer = new StreamWriter(XmlFile))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Roof2D));
                serializer.Serialize(writer, sRoofDefinition);
            }
        }

        /// <summary>
        /// Computes the gaps between modules.
        /// </summary>
        /// <param name="sRoofDefinition">The roof definition <see cref="Roof2D"/> obj.</param>
        /// <param name="restrictedAreas">The restricted areas.</param>
        /// <param name="allocationArea">The allocation area.</param>
        public void BuildAllocation(Roof2D sRoofDefinition, string[] restrictedAreas, string[] allocationArea)
        {
            // The offsets must be known before the min/max pass, because X() and Y() add them to
            // every coordinate.
            ComputeOffsets(restrictedAreas);
            // This call recreates the AllocationField array, so the loop below relies on it having
            // one entry per restricted area.
            ComputeMaxAndMinAllocationFieldValues(sRoofDefinition, restrictedAreas);
            sRoofDefinition.Roof.RoofItem.Randabstand = new RoofItemTypeRandabstand[0];
            sRoofDefinition.RestrictedArea = new RoofItemType[0];

            // AllocationField was sized from restrictedAreas, so allocationArea must not have more
            // entries than restrictedAreas.
            for (int i = 0; i < allocationArea.Length; i++)
            {
                var allocationAreaPoints = allocationArea[i].Split(';');

                Products_PVModule pv = ModelClass.Instance.PVModule.ModulfeldSelected.Modul;

                // Length - 1 assumes the point string ends with a trailing ';', which leaves one
                // empty last element.
                sRoofDefinition.AllocationField[i].AllocationFieldItems = new RoofItemType[allocationAreaPoints.Length - 1];


                ComputeAllocationFieldPointValues(sRoofDefinition.AllocationField[i], allocationAreaPoints);

                var modHeigth = sRoofDefinition.AllocationField[i].IsHorizontal.ToBool() ? pv.Height.ToDouble() : pv.Width.ToDouble();
                // Module dimensions are given in millimetres and converted to metres here; for
                // example, 1650 becomes 1.65.
                var x = modHeigth / 1000;

                var modWidth = sRoofDefinition.AllocationField[i].IsHorizontal.ToBool() ? pv.Width.ToDouble() : pv.Height.ToDouble();
                var y = modWidth / 1000;

                // The gap is the spacing between point positions minus the module size; for
                // example, a pitch of 1.70 with a 1.65 module gives a 0.05 gap.
                sRoofDefinition.AllocationField[i].AbstandModuleX = (Cumx - x).ToInvString();
                sRoofDefinition.AllocationField[i].AbstandModuleY = (Cumy - y).ToInvString();

                //parse allocation field points
                for (int point = 0; point < allocationAreaPoints.Length - 1; point++)
                {
                    // Empty entries leave a null slot in AllocationFieldItems.
                    if (!allocationAreaPoints[point].IsEmpty())
                    {
                        sRoofDefinition.AllocationField[i].AllocationFieldItems[point] = new RoofItemType();
                        sRoofDefinition.AllocationField[i].AllocationFieldItems[point].Point = new PointType[4];
                        var p0 = allocationAreaPoints[point].Split(',');

                        var p0X = X(p0[0]);
                        var p0Y = Y(p0[1]);

                        // p0X and p0Y already contain the offset via X() and Y(), so the opposite
                        // corner adds the offset itself, together with the module extent.
                        var p1X = (p0[0].ToDouble() + x + OffsetX).ToInvString();
                        var p1Y = (p0[1].ToDouble() + y + OffsetY).ToInvString();


                        sRoofDefinition.AllocationField[i].AllocationFieldItems[point].Point[0] =
                            new PointType { X = p0X, Y = p0Y };

                        sRoofDefinition.AllocationField[i].AllocationFieldItems[point].Point[1] =
                            new PointType { X = p0X, Y = p1Y };

                        sRoofDefinition.AllocationField[i].AllocationFieldItems[point].Point[2] =
                            new PointType { X = p1X, Y = p1Y};

                        sRoofDefinition.AllocationField[i].AllocationFieldItems[point].Point[3] =
                            new PointType { X = p1X, Y = p0Y };
                    }
                }
            }
        }
        #endregion Public methods

        #region Helper methods
        /// <summary>
        /// Sets the pvsol unit system.
        /// </summary>
        private void SetPvsolUnitSystem()
        {
            // Any non-default unit system is sent to the editor as 1, and the default one as 2.
            int unitSystem = (
                UnitExtension.Instance.CurrentSystem != default(UnitEnum)
                ? 1
                : 2
              );
            new PvsolWrapper().SetUnitSystem(unitSystem);
        }

        /// <summary>
        /// Computes the offsets that shift all coordinates of the areas into the positive range.
        /// </summary>
        /// <param name="areas">The areas.</param>
        private void ComputeOffsets(string[] areas)
        {
            OffsetY = 0;
            OffsetX = 0;
            foreach (string area in areas)
            {
                // Empty segments, such as the one after a trailing ';', are skipped.
                foreach (string[] coordinates in area.Split(';').Where(p => !p.IsEmpty()).Select(p => p.Split(',')))
                {
                    OffsetY = Math.Min(OffsetY, coordinates[1].ToDouble());
                    OffsetX = Math.Min(OffsetX, coordinates[0].ToDouble());
                }
            }
            // Starting from 0 means only negative minimums matter; for example, a minimum x of
            // -2.5 gives OffsetX = 2.5, and all-positive input gives 0.
            OffsetY = Math.Abs(OffsetY);
            OffsetX = Math.Abs(OffsetX);
        }

        /// <summary>
        /// Computes the max and min values of the allocation field.
        /// </summary>
        /// <param name="sRoofDefinition">The roof definition <see cref="Roof2D"/> obj.</param>
        /// <param name="areas">The areas.</param>
        private void ComputeMaxAndMinAllocationFieldValues(Roof2D sRoofDefinition, string[] areas)
        {
            // Because the search starts at 100 and 0, the bounding box always reaches at least to
            // 100 for min and 0 for max when the coordinates stay inside those limits.
            double minX = 100;
            double minY = 100;
            double maxX = 0;
            double maxY = 0;

            sRoofDefinition.AllocationField = new Roof2DAllocationField[areas.Length];
            for (int area = 0; area < areas.Length; area++)
            {
                var allocationAreaPoints = areas[area].Split(';');

                //Initialize structure
                sRoofDefinition.AllocationField[area] = new Roof2DAllocationField();
                sRoofDefinition.AllocationField[area].RoofItem = new RoofItemType();
                // This has Length - 1 slots while the loop below runs to Length, so a non-empty
                // last segment (no trailing ';') would index past the array.
                sRoofDefinition.AllocationField[area].RoofItem.Point = new PointType[allocationAreaPoints.Length - 1];
                sRoofDefinition.AllocationField[area].RoofItem.Name = Properties.Resources.RS_Belegungsfeld;
                //set points
                for (int i = 0; i < allocationAreaPoints.Length; i++)
                {
                    if (!allocationAreaPoints[i].IsEmpty())
                    {

                        var temp = allocationAreaPoints[i].Split(',');

                        minX = Math.Min(minX, X(temp[0]).ToDouble());
                        maxX = Math.Max(maxX, X(temp[0]).ToDouble());

                        minY = Math.Min(minY, Y(temp[1]).ToDouble());
                        maxY = Math.Max(maxY, Y(temp[1]).ToDouble());

                        sRoofDefinition.AllocationField[area].RoofItem.Point[i] = new PointType { X = X(temp[0]), Y = Y(temp[1]) };
                    }
                }
            }
            // The roof outline becomes the axis-aligned bounding box of all shifted area points,
            // listed counter-clockwise starting at (minX, minY).
            sRoofDefinition.Roof.RoofItem.Point[0].X = minX.ToInvString();
            sRoofDefinition.Roof.RoofItem.Point[0].Y = minY.ToInvString();
            sRoofDefinition.Roof.RoofItem.Point[1].X = maxX.ToInvString();
            sRoofDefinition.Roof.RoofItem.Point[1].Y = minY.ToInvString();
            sRoofDefinition.Roof.RoofItem.Point[2].X = maxX.ToInvString();
            sRoofDefinition.Roof.RoofItem.Point[2].Y = maxY.ToInvString();
            sRoofDefinition.Roof.RoofItem.Point[3].X = minX.ToInvString();
            sRoofDefinition.Roof.RoofItem.Point[3].Y = maxY.ToInvString();
        }

        /// <summary>
        /// Compute Allocation Field Point Values
        /// </summary>
        private void ComputeAllocationFieldPointValues(Roof2DAllocationField roofAllocationfField, 
                                                       string[] allocationPoints)
        {
            if (allocationPoints.Length < 2)
            {
                return;
            }
            // Cumx and Cumy accumulate the first point-to-point steps of at least 0.1 in each
            // axis; BuildAllocation reads them as the module pitch.
            Cumx = 0;
            Cumy = 0;
            for (int i = 0; i < allocationPoints.Length - 1; i++)
            {
                var p0 = allocationPoints[i].Split(',');

                // The loop stops at the last real point or once both pitches have been found.
                if (((i + 1) >= (allocationPoints.Length - 1)) || ((Cumx >= 0.1) && (Cumy >= 0.1)))
                {
                    break;
                }

                var p = allocationPoints[i + 1].Split(',');

                if (Cumx < 0.1)
                {
                    Cumx = (p[0]).ToDouble() - (p0[0]).ToDouble();
                }

                if (Cumy < 0.1)
                {
                    Cumy = (p[1]).ToDouble() - (p0[1]).ToDouble();
                }

            }

            Products_PVModule pv = ModelClass.Instance.PVModule.ModulfeldSelected.Modul;

            if (Cumy < 0.1)
            {
                roofAllocationfField.IsHorizontal = Math.Abs(Cumx - pv.Height.ToDouble() / 1000) < 0.2;
            }

            if (Cumx < 0.1)
            {
                roofAllocationfField.IsHorizontal = Math.Abs(Cumy - pv.Width.ToDouble() / 1000) < 0.2;
            }
            // When both pitches were found, IsHorizontal depends only on whether Cumx exceeds Cumy.
            if (Cumx >= 0.1 && Cumy >= 0.1)
            {
                roofAllocationfField.IsHorizontal = Cumx > Cumy;
            }
        }
        /// <summary>
        /// Getter method for the X value of the allocation field coordinate
        /// </summary>
        /// <param name="x">The x.</param>
        /// <returns></returns>
        private string X(string x)
        {
            return (x.ToDouble() + OffsetX).ToInvString();
        }

        /// <summary>
        /// Getter method for the Y value of the allocation field coordinate
        /// </summary>
        /// <param name="y">The y.</param>
        /// <returns></returns>
        private string Y(string y)
        {
            return (y.ToDouble() + OffsetY).ToInvString();
        }
        #endregion Helper methods
    }
}
