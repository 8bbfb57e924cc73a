/*
 * Validates a consumption XML document against the configured schema. It then takes the first
 * ablesung element under the PVSOLverbraucher root and turns the semicolon-separated text of its
 * first verbrauch child into an array of doubles.
 */
using QuareTix.Common;
using System;
using System.Xml;

namespace ConsumptionConversion
{
    internal class XmlValueReader
    {
        public double[] ReadValues(XmlDocument document)
        {
            QuareTix.Source.Deklarationen.Boundaries.XmlValidator.ValidateAgainstSchema(document);
            // Only the first ablesung element is read; any further ones are ignored.
            XmlNode ersterKnoten = document.DocumentElement.SelectNodes("/PVSOLverbraucher/ablesung")[0];

            XmlNodeList ablesungen = ersterKnoten.SelectNodes("verbrauch");
            double[] zaehlerstaende = ParseValues(ablesungen);

            return zaehlerstaende;
        }

        private double[] ParseValues(XmlNodeList nodes)
        {
            foreach (XmlNode pair in nodes)
            {
                string[] parts = pair.InnerText.Split(';');

                double[] ergDoubles = new double[parts.Length];
                for (int i = 0; i < parts.Length; ++i)
                    ergDoubles[i] = parts[i].ToDouble();

                return ergDoubles;
            }
            return null;
        }
    }
}
