/*
 * Fills the six consumption lists of a VerbrauchModel from XML files at fixed paths read from
 * ConfigInfo. LoadDelphiVerbrauchXml first resets every list to an empty Verbrauchsliste and loads
 * the KeinPrio group. It loads the Prio1 and Prio2 groups only when Lastabwurf is set. Each file
 * that exists is parsed by the XmlDocument overload of LoadSystem, which builds a new list from
 * the values XmlValueReader reads; a missing file leaves that list as it was.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml;
using System.IO;
using QuareTix.PVSOL.Configuration;
using QuareTix.PVexpress.Deklarationen;
using ConsumptionConversion;

namespace QuareTix.PV.SaveAndLoad
{
  /// <summary>
  /// Keeps no fields, so one instance can be reused for any number of models.
  /// </summary>
  public class LoadDelphiVerbrauch
  {
    /// <param name="verbrauchModel"></param>
    public void LoadDelphiVerbrauchXml(ref VerbrauchModel verbrauchModel)
    {
            //defensive programming 
            verbrauchModel.Prio1.Einzelverbraucher = new Verbrauchsliste(true);
            // Resetting all six lists first means a group whose file is absent, or a Prio group
            // skipped below, ends up with an empty list rather than data from an earlier load.
            verbrauchModel.Prio1.Lastprofil = new Verbrauchsliste(true);
            verbrauchModel.Prio2.Einzelverbraucher = new Verbrauchsliste(true);
            verbrauchModel.Prio2.Lastprofil = new Verbrauchsliste(true);
            verbrauchModel.KeinPrio.Einzelverbraucher = new Verbrauchsliste(true);
            verbrauchModel.KeinPrio.Lastprofil = new Verbrauchsliste(true);


            // KeinPrio is read on every call, whatever the Lastabwurf setting.
            LoadKeinPrioGruppe(verbrauchModel);


            // When Lastabwurf is false, Prio1 and Prio2 keep the empty lists assigned above.
            if (verbrauchModel.Lastabwurf.Value)
      {
          LoadLastAbwurfGruppen(verbrauchModel);
      }
    }

            private void LoadKeinPrioGruppe(VerbrauchModel verbrauchModel)
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, the parser does not fetch external DTDs or entities that the
                // file refers to.
                document.XmlResolver = null;
                
                // One document object serves both files; Load replaces its whole content, so the
                // second file does not mix with the first.
                if (File.Exists(ConfigInfo.VerbrauchEinzelKeinLastabwurfPath))
                {
                    document.Load(ConfigInfo.VerbrauchEinzelKeinLastabwurfPath);
                    verbrauchModel.KeinPrio.Einzelverbraucher = LoadSystem(document);
                }

                if (File.Exists(ConfigInfo.VerbrauchLastKeinLastabwurfPath))
                {
                    document.Load(ConfigInfo.VerbrauchLastKeinLastabwurfPath);
                    verbrauchModel.KeinPrio.Lastprofil = LoadSystem(document);
                }
            }

            /// <summary>
            /// Called on its own, without the reset above, a missing file leaves the list the model
            /// already held.
            /// </summary>
            public void LoadLastAbwurfGruppen(VerbrauchModel verbrauchModel)
    {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;

                //Prio1
                if (File.Exists(ConfigInfo.VerbrauchEinzelPrio1Path))
                {
                    document.Load(ConfigInfo.VerbrauchEinzelPrio1Path);
                    verbrauchModel.Prio1.Einzelverbraucher = LoadSystem(document);
                }

                if (File.Exists(ConfigInfo.VerbrauchLastPrio1Path))
                {
                    document.Load(ConfigInfo.VerbrauchLastPrio1Path);
                    verbrauchModel.Prio1.Lastprofil = LoadSystem(document);
                }

                //Prio2

                if (File.Exists(ConfigInfo.VerbrauchEinzelPrio2Path))
                {
                    document.Load(ConfigInfo.VerbrauchEinzelPrio2Path);
                    verbrauchModel.Prio2.Einzelverbraucher = LoadSystem(document);
                }

                if (File.Exists(ConfigInfo.VerbrauchLastPrio2Path))
                {
                    document.Load(ConfigInfo.VerbrauchLastPrio2Path);
                    verbrauchModel.Prio2.Lastprofil = LoadSystem(document);
                }
            }

        public Verbrauchsliste LoadSystem(string plant)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            // Unlike the group loaders, this does not check that the file exists, so Load throws
            // when the path cannot be opened.
            document.Load(plant);
            Verbrauchsliste result = LoadSystem(document);
            return result;
        }

            public Verbrauchsliste LoadSystem(XmlDocument plant)
            {
                // The values from ReadValues are materialized with ToList and appended in a single
                // AddRange, so the returned list holds every value that was read.
                Verbrauchsliste verbrauchsliste = new Verbrauchsliste(false);
                XmlValueReader reader = new XmlValueReader();
                verbrauchsliste.AddRange(reader.ReadValues(plant).ToList());
                return verbrauchsliste;
            }

        
    }



}
