/*
 * Runs an external PhotoPlan program for the currently selected module area and reads its results
 * back into static properties. The program's path comes from a registry value under HKLM, and
 * every per-area file path is the selected area's name joined to a resource suffix inside the
 * PhotoPlan directory. StartPhotoplan sets the required order: ensure the directory exists,
 * compute the cell grid into MinValue/MaxValue, write the ini file that uses those values, run the
 * program and wait for it, then parse the XML result file. RenameFiles and DeleteFiles keep the
 * per-area files in step when an area is renamed or reset.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using QuareTix.Common;
using QuareTix.Contracts.Model;
using QuareTix.PVSOL.Configuration;
using QuareTix.Common;
using QuareTix.Properties;
using Microsoft.Win32;

namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// Implementation for PhotoPlan
    /// </summary>
  
    public class PhotoPlan
    {
        /// <summary>
        /// Flag to indicate a roof with more than one module area 
        /// </summary>
        public static bool HasMehrereModulflaechen
        {
            // Set only by the first parse layout in ParsePhotoPlanXmlFile, true when the result
            // root has more than one child node; the fallback layout leaves it unchanged.
            get;
            private set;
        }

        /// <summary>
        /// Returns the path of the generated results image file
        /// </summary>
        public static string ImgResultPath
        {
            get
            {
                // Evaluated on each access, so the path follows whichever module area is selected
                // at that moment; each area gets its own image file.
                return Path.Combine(ConfigInfo.PhotoplanDir,
                    ModelClass.Instance.PVModule.ModulfeldSelected.ModulflaechenName + SR.PhotoPlanImgName);
            }
        }
        /// <summary>
        /// Returns the path of the generated initialisation file
        /// </summary>
        public static string IniPath
        {
            get
            {
                return Path.Combine(ConfigInfo.PhotoplanDir, SR.PhotoPlanIniName);
            }
        }
        /// <summary>
        /// Checks if PhotoPlan is installed
        /// </summary>
        public static bool IsInstalled
        {
            get
            {
                return (File.Exists(ExePath));
            }
        }

        /// <summary>
        /// Saves the number of modules in south direction of the roof
        /// </summary>
        public static int ModulesTilt { get; set; }

        /// <summary>
        /// Saves the number of modules 
        /// </summary>

        public static int NumberOfModules { get; set; }

        /// <summary>
        /// Saves the coordinates of the roof areas
        /// </summary>

        public static string[] Dachkoordinaten { get; set; }

        /// <summary>
        /// Saves the coordinates of the module areas
        /// </summary>

        public static string[] Modulkoordinaten { get; set; }

        /// <summary>
        /// Checks if the result file exists
        /// </summary>
        public static bool HasValidResultFile
        {
            get
            {
                return (File.Exists(ResultFilePath));
            }
        }

        /// <summary>
        /// Shared prefix of all per-area file names; RenameFiles finds an area's files by matching
        /// this prefix plus a wildcard.
        /// </summary>
        private static string ModulName
        {
            get { return ModelClass.Instance.PVModule.ModulfeldSelected.ModulflaechenName; }
        }

        private static string ModulResultFilePath
        {
            get { return Path.Combine(ConfigInfo.PhotoplanDir, ModulName + SR.PhotoPlanResultName); }
        }

        private static string ModulTempInputFilePath
        {
            get { return Path.Combine(ConfigInfo.PhotoplanDir, ModulName + SR.PhotoPlanTempInputName); }
        }

        /// <summary>
        /// Cell count along the longer module side, filled by CalcWidthAndHeight and written into
        /// the ini as panel height by CreateGeneratedParameters.
        /// </summary>
        private static int MaxValue { get; set; }

        /// <summary>
        /// Cell count along the shorter side, written as panel width; CalcWidthAndHeight keeps it
        /// no larger than MaxValue.
        /// </summary>
        private static int MinValue { get; set; }

        private static string ExePath
        {
            get
            {
                RegistryKey registryKey;

                // A missing key makes OpenSubKey return null and the next call throw, and a
                // missing value throws on ToString; either way the catch returns an empty string,
                // which makes IsInstalled false.
                try
                {
                    registryKey = Registry.LocalMachine.OpenSubKey(SR.PhotoPlanCmdPath);
                    return (registryKey.GetValue(SR.PhotoPlanCmdExeName)).ToString();
                }
                catch (Exception)
                {
                    return String.Empty;
                }
            }
        }

        private static string ResultFilePath
        {
            get
            {
                // This is the file listed as the result file in the ini, the one
                // HasValidResultFile checks and ParsePhotoPlanXmlFile loads.
                return Path.Combine(ConfigInfo.PhotoplanDir, ModulName + SR.PhotoPlanInputName);
            }
        }

        /// <summary>
        /// Deletes all PhotoPlan input and result files 
        /// </summary>
        public static void DeleteFiles()
        {
            // The ini file is shared by all areas, while the other four paths belong only to the
            // selected area.
            DeleteFile(IniPath);
            DeleteFile(ModulTempInputFilePath);
            DeleteFile(ModulResultFilePath);
            DeleteFile(ImgResultPath);
            DeleteFile(ResultFilePath);
        }

        private static void DeleteFile(string path)
        {
            // Absent files are skipped, so DeleteFiles can run when only some files exist.
            if (File.Exists(path)) File.Delete(path);
        }

        /// <summary>
        /// Checks if all PhotoPlan files exist 
        /// </summary>

        public static bool PhotoPlanPictureExists()
        {
            return (File.Exists(ModulTempInputFilePath) && File.Exists(ImgResultPath));
        }
        
        /// <summary>
        /// Renames all PhotoPlan files belonging to a module area
        /// </summary>
        /// <param name="oldName">Module area name before renaming</param>
        /// <param name="newName">Module area name after renaming</param>
        public static void RenameFiles(string oldName, string newName)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(ConfigInfo.PhotoplanDir);
            // Without the directory there are no files to rename, so the method ends without
            // error.
            if (!dirInfo.Exists) return;
            FileInfo[] filesInDir = dirInfo.GetFiles(String.Concat(oldName, SR.PhotoPlanWildcardFile));
            foreach (FileInfo file in filesInDir)
            {
                // Replace changes every occurrence of oldName in the file name, not only the
                // prefix; File.Move throws if a file with the new name already exists.
                File.Move(file.FullName,
                          String.Concat
                              (file.Directory, Path.DirectorySeparatorChar,
                               file.Name.Replace(oldName, newName)));
            }
        }

        /// <summary>
        /// Starts PhotoPlan application as a child process
        /// </summary>
        public static void StartPhotoplan()
        {
            // When the registry gives no existing executable, nothing is written and no result is
            // read.
            if (!IsInstalled) return;
            if (!Directory.Exists(ConfigInfo.PhotoplanDir)) Directory.CreateDirectory(ConfigInfo.PhotoplanDir);
            // Must run before the ini is written, because CreateGeneratedParameters reads the
            // MinValue/MaxValue it sets.
            CalcWidthAndHeight();
            CreatePhotoPlanIniFile();
            ProcessStartInfo startInfo = new ProcessStartInfo(ExePath)
                                             {
                                                 Arguments =
                                                     string.Format(SR.PhotoPlanParameter,
                                                                   IniPath,
                                                                   Resources
                                                                       .
                                                                       RS_PhotoPlanLaenderCode,
                                                                   Units)
                                             };
            using (Process process = Process.Start(startInfo))
            {
                // Blocks the calling thread until PhotoPlan exits, so the result file is complete
                // before it is read.
                process.WaitForExit();
            }
            ReadAndDelReturnFile();
        }

        /// <summary>
        /// Converts the PVSOL unit type to PhotoPlan unit value as a string
        /// </summary>
        private static string Units
        {
            get
            {
                // Any nonzero unit system is passed as metric; only 0 selects imperial.
                if (UnitExtension.Instance.CurrentSystem != 0) return SR.PhotoPlanMetric;
                return SR.PhotoPlanImperial;
            }
        }

        /// <summary>
        /// Reads the PhotoPlan solution file
        /// </summary>
        public static void ReadAndDelReturnFile()
        {
            if (!HasValidResultFile)
                return;
            // A result file that neither layout can parse is deleted, so HasValidResultFile turns
            // false; properties assigned before the parse failed keep their new values.
            if (!ParsePhotoPlanXmlFile()) File.Delete(ResultFilePath);
        }

        private static void CalcWidthAndHeight()
        {
            Products_PVModule pvValueObj = ModelClass.Instance.PVModule.ModulfeldSelected.Modul;
            // The area is taken again after the 72-cell default below is applied, so a module with
            // no cell count runs the grid maths with that default.
            double area = Convert.ToDouble(pvValueObj.CellCount);
            // Reset to 1 so early returns leave a 1×1 grid instead of values from an earlier
            // module.
            MaxValue = 1;
            MinValue = 1;
            double pvDeklarationGridWidth = Convert.ToDouble(pvValueObj.Width);
            double pvDeklarationGridHeight = Convert.ToDouble(pvValueObj.Height);

            // Module types that IsMetric accepts skip the grid maths and keep the 1×1 grid.
            if (IsMetric(GetIdFromModultyp(pvValueObj))) return;
            // Writes the default back into the shared module object, so the model itself keeps 72
            // cells.
            if (pvValueObj.CellCount < 1) pvValueObj.CellCount = 72;
            area = Convert.ToDouble(pvValueObj.CellCount);
            // Zero width or height returns here with the 1×1 grid, but the 72-cell default above
            // has already been stored.
            if ((pvValueObj.Height == 0) || (pvValueObj.Width == 0) || (pvValueObj.CellCount < 1)) return;
            var quote = Math.Max(pvDeklarationGridHeight, pvDeklarationGridWidth) /
                Math.Min(pvDeklarationGridHeight, pvDeklarationGridWidth);
            // For type id 10 the module's CellCount is replaced by the rounded side ratio, for
            // example 2 for a ratio of 1.65; area was read earlier, so this call's grid is
            // unaffected.
            if (GetIdFromModultyp(pvValueObj) == 10) pvValueObj.CellCount = (int)Math.Round(quote, 0);
            // Example: width 1000, height 1650, 60 cells gives quote 1.65 and min = sqrt(60 /
            // 1.65) ≈ 6.03, so MinValue 6 and MaxValue round(60 / 6) = 10.
            var min = Math.Sqrt(area / quote);
            MinValue = (int)Math.Round(min, 0);
            MaxValue = (int)Math.Round(area / MinValue, 0);
            // Rounding can make the second value smaller than the first, so the pair is reordered
            // to keep MinValue ≤ MaxValue.
            MinValue = Math.Min(MaxValue, MinValue);
            MaxValue = Math.Max(MaxValue, MinValue);
        }

        private static string ConvertForCultureInfo(double? toBeConverted)
        {
            // Divides by 1000, e.g. 1650 becomes 1.65, then swaps the PhotoPlanComma string for
            // PhotoPlanDot so the decimal separator does not depend on the current culture; null
            // converts to an empty string.
            return (Convert.ToString(toBeConverted == null ? null : toBeConverted / 1000).Replace(SR.PhotoPlanComma,
                                                                                                  SR.PhotoPlanDot));
        }

        private static bool IsMetric(int moduleTypId)
        {
            // Ids 2, 8, 9 and 11 return true; this skips the grid calculation and selects the
            // in-between skip setting in CreateGeneratedParameters.
            switch (moduleTypId)
            {
                case 2:
                case 8:
                case 9:
                case 11:
                    return true;

            }
            return false;
        }

        private static string CreateGeneratedFrameColor(string frameColor)
        {
            // Maps the eight localized frame color names used in CreatePhotoPlanIniFile to
            // PhotoPlan codes; any other text gives an empty string.
            if (frameColor == Resources.RS_Weiss)
            {
                return SR.PhotoPlanFrameColorWhiteShinny;
            }
            if (frameColor == Resources.RS_Weissmatt)
            {
                return SR.PhotoPlanFrameColorWhiteMatt;
            }
            if (frameColor == Resources.RS_Grau)
            {
                return SR.PhotoPlanFrameColorGreyShinny;
            }
            if (frameColor == Resources.RS_Graumatt)
            {
                return SR.PhotoPlanFrameColorGreyMatt;
            }
            if (frameColor == Resources.RS_Anthrazit)
            {
                return SR.PhotoPlanFrameColorDarkGreyShinny;
            }
            if (frameColor == Resources.RS_Anthrazitmatt)
            {
                return SR.PhotoPlanFrameColorDarkGreyMatt;
            }
            if (frameColor == Resources.RS_Schwarz)
            {
                return SR.PhotoPlanFrameColorBlackShinny;
            }
            return frameColor == Resources.RS_Schwarzmatt ? SR.PhotoPlanFrameColorBlackMatt : String.Empty;
        }

        private static string CreateGeneratedModuleTyp(int moduleTyp)
        {
            // Ids 0 and 3 share one code, and ids outside 0–11 give an empty string.
            if ((moduleTyp == 0)
                || (moduleTyp == 3))
            {
                return SR.PhotoPlanModuleTypIPAW;
            }
            if (moduleTyp == 1)
            {
                return SR.PhotoPlanModuleTypIAPW;
            }
            if (moduleTyp == 2)
            {
                return SR.PhotoPlanModuleTypIOBW;
            }
            if (moduleTyp == 4)
            {
                return SR.PhotoPlanModuleTypIOBF;
            }
            if (moduleTyp == 5)
            {
                return SR.PhotoPlanModuleTypIQBD;
            }
            if (moduleTyp == 6)
            {
                return SR.PhotoPlanModuleTypIQBF;
            }
            if (moduleTyp == 7)
            {
                return SR.PhotoPlanModuleTypIQBW;
            }
            if (moduleTyp == 8)
            {
                return SR.PhotoPlanModuleTypIQBD30;
            }
            if (moduleTyp == 9)
            {
                return SR.PhotoPlanModuleTypIQBF60;
            }
            if (moduleTyp == 10)
            {
                return SR.PhotoPlanModuleTypIQBW36;
            }
            return moduleTyp == 11 ? SR.PhotoPlanModuleTypIQBD60 : String.Empty;
        }

        private static string CreateGeneratedParameters()
        {
            Products_PVModule pvValueObj = ModelClass.Instance.PVModule.ModulfeldSelected.Modul;
            // Each later format call passes the accumulated output as its first argument, so the
            // values are appended in order: width, height, panel depth, MinValue, MaxValue, frame
            // width.
            string output = string.Format(SR.PhotoPlanGridWidth, ConvertForCultureInfo(pvValueObj.Width));
            output = string.Format(SR.PhotoPlanGridHeight, output, ConvertForCultureInfo(pvValueObj.Height));
            output = string.Format(SR.PhotoPlanDepthAffectivePanel, output, ConvertForCultureInfo(pvValueObj.DepthOfPanel));
            output = string.Format(SR.PhotoPlanWidthPanel, output, Convert.ToString(MinValue));
            output = string.Format(SR.PhotoPlanHeightPanel, output, Convert.ToString(MaxValue));
            output = string.Format(SR.PhotoPlanFrameWidth, output, ConvertForCultureInfo(pvValueObj.WidthOfFrame));
            // The same metric test as CalcWidthAndHeight picks which skip setting ends the
            // parameter string.
            if (IsMetric(GetIdFromModultyp(pvValueObj)))
            {
                output = output + SR.PhotoPlanSkipModInBetween;
            }
            else
            {
                output = output + SR.PhotoPlanSkipModBetween;
            }
            return output;
        }

        private static bool ParsePhotoPlanXmlFile()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading does not fetch external resources such as referenced
                // DTDs.
                doc.XmlResolver = null;
                doc.Load(ResultFilePath);
                XmlElement root = doc.DocumentElement;
                HasMehrereModulflaechen = root.ChildNodes.Count > 1;
                var dach1Node = root.SelectSingleNode(SR.PhotoPlanXPath1);
                // The second attribute of the roof node is rounded to whole modules with
                // Math.Round's default to-even rule, so 4.6 gives 5 and 2.5 gives 2.
                var attribute = dach1Node.Attributes.Item(1).Value;
                var doubleValue = attribute.ToDouble();
                ModulesTilt = Math.Round(doubleValue, 0).ToInt();
                // Reset before summing so a repeated read does not add to an earlier count.
                NumberOfModules = 0;
                // Both arrays are index-aligned with the roof node's children, one entry per
                // child.
                Dachkoordinaten = new string[dach1Node.ChildNodes.Count];
                Modulkoordinaten = new string[dach1Node.ChildNodes.Count];

                for (int i = 0; i < dach1Node.ChildNodes.Count; i++)
                {
                    // Attribute positions are fixed: index 4 holds a module count, 5 module
                    // coordinates and 6 roof coordinates; a child with fewer attributes throws and
                    // falls to the second layout.
                    NumberOfModules += Convert.ToInt32(dach1Node.ChildNodes[i].Attributes.Item(4).Value);
                    Dachkoordinaten[i] = dach1Node.ChildNodes[i].Attributes.Item(6).Value;
                    Modulkoordinaten[i] = dach1Node.ChildNodes[i].Attributes.Item(5).Value;
                }
                return true;
            }
            catch (Exception)
            {
                try
                {
                    // Second layout, tried after any exception in the first: only the total module
                    // count is read, from attribute index 3 of the nested node; tilt, coordinates
                    // and the multi-area flag keep their earlier values.
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(ResultFilePath);
                    XmlElement root = doc.DocumentElement;
                    var dachNode = root.SelectSingleNode(SR.PhotoPlanXPath0);
                    dachNode = dachNode.SelectSingleNode(SR.PhotoPlanXPath11);
                    NumberOfModules = Convert.ToInt32(dachNode.Attributes.Item(3).Value);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }


        }

        private static void CreatePhotoPlanIniFile()
        {
            // Create overwrites any existing ini, so each start writes a fresh file.
            FileStream iniFileCreation = new FileInfo(IniPath).Create();
            Products_PVModule pvValueObj = ModelClass.Instance.PVModule.ModulfeldSelected.Modul;
            StreamWriter sw = new StreamWriter(iniFileCreation, Encoding.GetEncoding(SR.PhotoPlanENCODING));
            // Eight frame colors; each becomes its own numbered color section, 0 to 7, in the ini.
            string[] farben =
            {
                Resources.RS_Weiss,
                Resources.RS_Weissmatt,
                Resources.RS_Grau,
                Resources.RS_Graumatt,
                Resources.RS_Anthrazit,
                Resources.RS_Anthrazitmatt,
                Resources.RS_Schwarz,
                Resources.RS_Schwarzmatt,
            };
            var list = new List<string>
                            {
                                SR.PhotoPlanIniSectionGSP,
                                String.Concat(SR.PhotoPLanIniEinfarbig, (File.Exists(ModulTempInputFilePath) ? SR.PhotoPlanYes : SR.PhotoPlanNo)),
                                String.Concat(SR.PhotoPlanIniDach, ModelClass.Instance.PVModule.ModulfeldSelected.ModulflaechenName),
                                String.Concat(SR.PhotoPlanIniModulDatei, ModulTempInputFilePath),
                                String.Concat(SR.PhotoPlanIniExportDatei, ModulResultFilePath),
                                String.Concat(SR.PhotoPlanIniBildDatei, ImgResultPath),
                                String.Concat(SR.PhotoPlanIniResultDatei, ResultFilePath),
                                String.Concat(SR.PhotoPlanIniVideoDatei, ConfigInfo.PhotoplanHelpVideoPath)
                            };
            // Every section uses the same product name, module type and parameters; only the color
            // and section number differ.
            for (int i = 0; i <= (farben.Length - 1); i++)
            {
                list.Add(String.Format(SR.PhotoPlanIniColorSection, Convert.ToString(i)));
                list.Add(String.Format(SR.PhotoPlanIniColorValue, ((Product)pvValueObj).Name, Resources.RS_Rahmenfarbe,farben[i]));
                list.Add(String.Concat(SR.PhotoPlanIniModulTyp, Convert.ToString(i)));
                // The type code and color code come from the mappers above and are empty when an
                // id or color is not recognized.
                list.Add(string.Format(SR.PhotoPlanIniModulValue, CreateGeneratedModuleTyp(GetIdFromModultyp(pvValueObj)), CreateGeneratedFrameColor(farben[i])));
                list.Add(String.Concat(SR.PhotoPlanIniModulDaten, CreateGeneratedParameters()));
            }
            foreach (var line in list)
            {
                sw.WriteLine(line);
            }
            // Closing the writer flushes the buffered lines before the file stream is closed.
            sw.Close();
            iniFileCreation.Close();
        }

        private static int GetIdFromModultyp(Products_PVModule pvModul)
        {
            // This id drives IsMetric, the module type code and the type-10 special case in
            // CalcWidthAndHeight.
            int id = PVCellTypNames.GetIdForCellTypeGuidForPhotoplan(pvModul.PV_CellType.ID);
            return id;
        }
    }
}
