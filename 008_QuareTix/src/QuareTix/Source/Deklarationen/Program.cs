/*
 * Validates an XmlDocument against the consumer definition schema, whose path comes from
 * ConfigInfo. The schema set is loaded on first use and cached in a static field, so later calls
 * do not reopen the file. A schema violation is rethrown as a new XmlSchemaValidationException
 * whose message names the offending element and its inner XML. Any other exception during
 * validation is only shown in a message box, and the method then returns normally.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

using QuareTix.PVSOL.Configuration;

namespace QuareTix.Source.Deklarationen
{
    namespace Boundaries
    {
        public class XmlValidator
        {
            static XmlSchemaSet schema = null;

            internal static void ValidateAgainstSchema(XmlDocument document)
            {
                string schemaFile = ConfigInfo.VerbraucherDefinitionXsdPath;
                if (schema == null)
                {
                    try
                    {
                        using (FileStream fs = new FileStream(schemaFile, FileMode.Open))
                        {
                            schema = new XmlSchemaSet();
                            schema.Add(string.Empty, XmlReader.Create(fs));
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }

                // Every validated document is given the same cached schema set.
                document.Schemas = schema;

                try
                {
                    // With no handler, the first validation error is thrown instead of being
                    // collected.
                    document.Validate(null);
                }
                catch (XmlSchemaValidationException ex)
                {
                    XmlNode sourceNode = (XmlNode)ex.SourceObject;
                    string message = ex.Message;
                    if (sourceNode != null)
                    {
                        // Example: a failing element "verbrauch" with content "1;2" appends ".
                        // XML-Element: verbrauch, 1;2!" to the message.
                        message += ". XML-Element: " + sourceNode.Name + ", " + sourceNode.InnerXml + "!";
                    }
                    throw new XmlSchemaValidationException(message, ex);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
