/*
 * Writes user default settings into a zip archive at ConfigInfo.DefaultValuesUserPath, which can
 * also be deleted as a whole. Each Export method loads the current PV or off-grid data through
 * ModelLoader, copies one model's settings into one section of it, then hands the whole object to
 * one of two archive helpers. Each helper serializes the object to an XML file on disk, replaces
 * the entry of the same name in the archive and saves the archive. Because every export loads,
 * changes and rewrites the full data object, each call costs one full read and one full write of
 * the archive.
 */
namespace ModelPersistence
{
    using QuareTix.PVSOL.Configuration;
    using QuareTix.Serialization;
    using System.Runtime.CompilerServices;
    using System.IO;
    using System.Xml.Serialization;
    using System;
    using Ionic.Zip;
    using QuareTix.PVexpress.Deklarationen;
    using OffGridMapping;
    internal class ProjectExporter
    {
        //----------------------------------------------------------------------
        /// <summary>
        /// Löscht die Kundendatei.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void DeleteUserDefaultValues()
        {
            // The existence check makes the call do nothing when no archive has been written yet.
            if (File.Exists(ConfigInfo.DefaultValuesUserPath))
            {
                File.Delete(ConfigInfo.DefaultValuesUserPath);
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Das in den Parameter übergebene Objekt wird in der Kundendatei gespeichert.
        /// </summary>
        /// <param name="b">Objekt vom Typ PVData.</param>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void SavePvDataArchive(PVData b)
        {
            // DotNetZip reads the archive if the file exists and otherwise starts a new one, so
            // the first export creates the archive on Save.
            using (ZipFile c = new ZipFile(ConfigInfo.DefaultValuesUserPath))
            {
                string e = ConfigInfo.DefaultProjectPath;
                #region Löschen der Datei in der PVS-Datei und anschliessendes Hinzufügen der neuen
                // AddFile throws if an entry with the same name already exists, so the old entry
                // is removed first; entries are matched by bare file name because AddFile below
                // stores the file at the archive root.
                if (c.ContainsEntry(Path.GetFileName(e)))
                    c.RemoveEntry(Path.GetFileName(e));
                // The writer must be disposed before AddFile and Save so the serialized XML is
                // fully flushed to disk.
                using (TextWriter f = new StreamWriter(e))
                {
                    XmlSerializer g = new XmlSerializer(typeof(PVData));
                    g.Serialize(f, b);
                }
                // An empty directory path stores the entry at the root under its bare file name,
                // which matches the name checked above.
                c.AddFile(e, String.Empty);
                // DotNetZip reads the added file's contents when Save runs, so the XML file must
                // stay in place until this call returns.
                c.Save();
                #endregion
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Das in den Parameter übergebene Objekt wird in der Kundendatei gespeichert.
        /// </summary>
        /// <param name="b">Objekt vom Typ OffGridData.</param>
        [MethodImpl(MethodImplOptions.NoInlining)] private static void SaveOffGridDataArchive(OffGridData b)
        {
            using (ZipFile c = new ZipFile(ConfigInfo.DefaultValuesUserPath))
            {
                // The XML goes to offgrid.xml in the temp directory, so its archive entry is named
                // offgrid.xml, separate from the PV data entry.
                string e = System.IO.Path.Combine(ConfigInfo.DefaultTempDir, @"offgrid.xml");
                #region Löschen der Datei in der PVS-Datei und anschliessendes Hinzufügen der neuen
                if (c.ContainsEntry(Path.GetFileName(e)))
                    c.RemoveEntry(Path.GetFileName(e));
                using (TextWriter f = new StreamWriter(e))
                {
                    XmlSerializer g = new XmlSerializer(typeof(OffGridData));
                    g.Serialize(f, b);
                }
                c.AddFile(e, String.Empty);
                c.Save();
                #endregion
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Speichert die Beladung in der Kundendatei (6.0)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ExportBatteryInverterModel(BatteriewechselrichterModel b)
        {
            OffGridData c = new OffGridData();
            // The full off-grid data is loaded so that only the battery inverter part is changed
            // and the other sections are saved back as loaded.
            PvProjectLoading.ModelLoader.LoadOffGridData(out c);

            OffGridDataMapper mapper = new OffGridDataMapper();
            // The same inverter model is applied to every cluster: with three clusters, all three
            // receive identical data; with no clusters nothing is mapped, but the archive is still
            // rewritten.
            foreach (ClusterType cluster in c.ClustersData.Cluster)
            {
                mapper.FillBatteryInverterData(b, cluster);
            }
            SaveOffGridDataArchive(c);
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Speichert die Batterie in der Kundendatei (6.0)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ExportBatteryModel(BatterieModel b) {
            OffGridData c = new OffGridData();
            PvProjectLoading.ModelLoader.LoadOffGridData(out c);

            OffGridDataMapper mapper = new OffGridDataMapper();
            // Only each cluster's Batterie section is passed, so the battery model is mapped into
            // all clusters' batteries alike.
            foreach (ClusterType cluster in c.ClustersData.Cluster)
            {
                mapper.FillBatteryData(b, cluster.Batterie);
            }
            SaveOffGridDataArchive(c);
        }
        

        //----------------------------------------------------------------------
        /// <summary>
        /// Speichert das Kabel in der Kundendatei (6.0)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ExportCableModel(CableModel b)
        {
            PVData c = new PVData();
            // PV data lives in a different archive entry from the off-grid data, so the cable
            // export loads and saves through the PV helpers.
            PvProjectLoading.ModelLoader.LoadPvData(out c);

            // Only the Kabel section is mapped; the rest of the loaded PV data is saved back as
            // read.
            QuareTix.PV.SaveAndLoad.Save.MapCableSettings(c.Kabel, b);
            SavePvDataArchive(c);
        }

        /// <summary>
        /// Speichert die Priorität 1 in der Kundendatei (6.0)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ExportPriorityOne(Prio b)
        {
            OffGridData c = new OffGridData();
            PvProjectLoading.ModelLoader.LoadOffGridData(out c);

            // Priority one writes into Verbrauch.Prio1; ExportPriorityTwo differs only in
            // targeting Prio2.
            new OffGridDataMapper().FillPrioData(b, c.Verbrauch.Prio1);
            SaveOffGridDataArchive(c);
        }    

        /// <summary>
        /// Speichert die Priorität 2 in der Kundendatei (6.0)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ExportPriorityTwo(Prio b)
        {
            OffGridData c = new OffGridData();
            PvProjectLoading.ModelLoader.LoadOffGridData(out c);

            new OffGridDataMapper().FillPrioData(b, c.Verbrauch.Prio2);
            SaveOffGridDataArchive(c);
        }
          
       
        //----------------------------------------------------------------------
        /// <summary>
        /// Speichert den Report in der Kundendatei (6.0)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ExportReportModel(ReportModel b)
        {
            PVData c = new PVData();
            PvProjectLoading.ModelLoader.LoadPvData(out c);

            // Report settings go into the Ergebnisse section of the PV data.
            QuareTix.PV.SaveAndLoad.Save.MapReportConfig(c.Ergebnisse, b);
            SavePvDataArchive(c);
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Speichert die Verschaltungsgrenzen in der Kundendatei (6.0)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ExportWiringLimits(VerschaltungsGrenzen b)
        {
            PVData c = new PVData();
            PvProjectLoading.ModelLoader.LoadPvData(out c);

            // Wiring limits are stored under the inverter section's Verschaltungsgrenzen.
            QuareTix.PV.SaveAndLoad.Save.MapInverterLimits(c.Wechselrichter.Verschaltungsgrenzen, b);
            SavePvDataArchive(c);
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Speichert die Verschaltungskriterien in der Kundendatei (6.0)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ExportWiringCriteria(VerschaltungsKriterien b)
        {
            PVData c = new PVData();
            PvProjectLoading.ModelLoader.LoadPvData(out c);

            // Wiring criteria go into the inverter section's Verschaltungskriterien, beside the
            // limits written by ExportWiringLimits.
            QuareTix.PV.SaveAndLoad.Save.MapInverterCriteria(c.Wechselrichter.Verschaltungskriterien, b);
            SavePvDataArchive(c);
        }

    }
}
