/*
 * Validates a simulation XmlDocument against a schema loaded from file on first use and cached in
 * a static field for later calls. Schema or document problems become SimulationFrameworkWarning
 * objects, thrown only when ExceptionHandling.Throw says so; otherwise the method returns
 * normally.
 */
using System;
using System.IO;
using QuareTix.Simulation;
using QuareTix.Common.Logger;
using System.Xml.Schema;
using System.Xml;

namespace QuareTix.Simulation.xmlInterface
{
   public class XMLValidator
   {
      private static readonly IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<XMLValidator>();

      private static XmlSchemaSet _schemas = null;

      internal static void Validate(XmlDocument doc)
      {
         String path = "http://include/advancedAlgorithms/xsd/SimulationFramework_v1.1.xsd";

         //read schema file once and for all
         if (_schemas == null)
         {
            try
            {
               using (FileStream fs = new FileStream(path, FileMode.Open))
               {
                  _schemas = new XmlSchemaSet();
                  _schemas.Add("", XmlReader.Create(fs));
               }
            }
            catch (Exception ex)
            {
               SimulationFrameworkWarning warning =
                  new SimulationFrameworkWarning(_logger, "Schema file for Simulation Framework not found:\n"
                  + path + "\n" + ex.Message + "\n Reverting to no schema checking of Simulation Framework XML");
               // When not thrown, the method returns without validating; _schemas is still null if
               // the file could not be opened, so the next call tries to load it again.
               if (ExceptionHandling.Throw(typeof(SimulationFrameworkWarning)))
               {
                  throw warning;
               }
               return;
            }

         }

         doc.Schemas = _schemas;
         //Validate XML, but let's just check the first exception here
         try
         {
            // With a null handler, the first schema violation throws XmlSchemaValidationException
            // instead of all of them being reported.
            doc.Validate(null);
         }
         catch (XmlSchemaValidationException ex)
         {
            // SourceObject holds the node being checked when the error occurred and may be null,
            // hence the check below.
            XmlNode errorNode = (XmlNode)ex.SourceObject;
            String exceptionMessage = ex.Message;



            if (errorNode != null)
            {
               exceptionMessage = exceptionMessage
                  + "\n last checked element is: <" + errorNode.Name + ">"
                  + "\n with innerXML: " + errorNode.InnerXml
                  + "\n </" + errorNode.Name + ">";
            }

            SimulationFrameworkWarning warning =
                new SimulationFrameworkWarning(_logger, "Could not validate Simulation Framework XML at "
                + path + "\n" + exceptionMessage);
            // A warning thrown here is not caught by the catch below, since sibling catch clauses
            // only handle exceptions from the try block; that catch wraps other failures of
            // Validate in SimulationFrameworkException.
            if (ExceptionHandling.Throw(typeof(SimulationFrameworkWarning)))
            {
               throw warning;
            }
         }
         catch (Exception ex)
         {
            throw new SimulationFrameworkException(_logger, ex.Message);
         }
      }
   }
}
