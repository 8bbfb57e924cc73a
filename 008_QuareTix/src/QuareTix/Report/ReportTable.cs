/*
 * Builds the row list for a report. Each layout method starts a new ReportLine through
 * addReihenFolgeToTableTemplate, whose first pair, such as "Name" → "Name1", marks the row kind.
 * The method then adds the cell texts to that row under column keys. The private helpers depend on
 * this order, because AddTeilLebenslaufToTable writes to currentLine and only
 * addReihenFolgeToTableTemplate sets it. Variable is the exception: it appends a separate
 * ReportLine created with true and leaves currentLine unchanged.
 */
using System.Collections.Generic;

namespace QuareTix.Report
{
    /// <summary>
    /// Liste der an combit List &amp; Label übergebenen Zeilen, die je aus Paaren von Bezeichnung und Wert bestehen.
    /// </summary>
    public class ReportTable : List<ReportLine>
    {
        private const string EINSZEILETYP = "Typ";
        private const string EINZEILEDATA = "Nummer";

        private const string ZWEISPALTENBEZEICHNUNG = "Name";

        private const string ZWEISPALTENUMBRUCH = "Name1";

        private const string DREISPALTENSPALTE1 = "Name2";

        private const string VIERSPALTENSPALTE1 = "Name3";

        private const string FUENFSPALTENSPALTE1 = "Name4";

        private const string SECHSSPALTENSPALTE1 = "Name5";

        /// <summary>
        /// Row that receives the next AddValue calls; it stays null until the first layout method
        /// runs.
        /// </summary>
        private ReportLine currentLine;

        /// <summary>
        /// Adds a row holding only the marker pair "Typ" → "Nummer".
        /// </summary>
        public void Umbruch()
        {
            addReihenFolgeToTableTemplate(EINSZEILETYP, EINZEILEDATA);
        }

        /// <summary>
        /// The text goes under the same key "Name" as the marker pair, so the row gets that key
        /// twice, the first time with "Name1" as its value.
        /// </summary>
        public void ZweiSpalten(string text, string value)
        {
            addReihenFolgeToTableTemplate(ZWEISPALTENBEZEICHNUNG, ZWEISPALTENUMBRUCH);
            AddTeilLebenslaufToTable(ZWEISPALTENBEZEICHNUNG, text);
            AddTeilLebenslaufToTable(ZWEISPALTENUMBRUCH, value);
        }

        public void ZweiSpaltenRechtsAusgerichtet(string text, string value)
        {
            addReihenFolgeToTableTemplate(VIERSPALTENSPALTE1, FUENFSPALTENSPALTE1);
            AddTeilLebenslaufToTable(VIERSPALTENSPALTE1, text);
            AddTeilLebenslaufToTable(FUENFSPALTENSPALTE1, value);
        }

        public void Zwischentitel(string text)
        {            
            addReihenFolgeToTableTemplate(EINSZEILETYP, EINZEILEDATA);
            AddTeilLebenslaufToTable(EINSZEILETYP, text);
        }

        /// <summary>
        /// Produces the same row as Zwischentitel.
        /// </summary>
        public void TitelblattZwischentitel(string text)
        {
            addReihenFolgeToTableTemplate(EINSZEILETYP, EINZEILEDATA);
            AddTeilLebenslaufToTable(EINSZEILETYP, text);
        }

        /// <summary>
        /// The row is built with true instead of false and is not stored in currentLine, so it
        /// never receives later cells.
        /// </summary>
        public void Variable(string name, object wert)
        {
            ReportLine row = new ReportLine(true);
            row.AddValue(name, wert);
            Add(row);
        }

        public void ZweiSpaltenEingerueckt(string text, string value)
        {
            addReihenFolgeToTableTemplate(DREISPALTENSPALTE1, VIERSPALTENSPALTE1);
            AddTeilLebenslaufToTable(DREISPALTENSPALTE1, text);
            AddTeilLebenslaufToTable(VIERSPALTENSPALTE1, value);
        }

        public void SechsSpalten(string text, string text1, string text2, string text3, string text4, string text5)
        {
            // Column keys come from string concatenation: "Name5" plus 1 gives "Name51", plus 2
            // gives "Name52", plus "_4" gives "Name5_4", plus "_5" gives "Name5_5" and plus 5
            // gives "Name55". The marker is "Name5" → "Name51".
            addReihenFolgeToTableTemplate(SECHSSPALTENSPALTE1, SECHSSPALTENSPALTE1 + 1);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1, text);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1 + 1, text1);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1 + 2, text2);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1 + "_4", text3);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1 + "_5", text4);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1 + 5, text5);
        }

        public void SechsSummenZeile(string text, string text1, string text2, string text3, string text4, string text5)
        {
            // Uses the same keys and marker as SechsSpalten, so the row differs only in its texts.
            addReihenFolgeToTableTemplate(SECHSSPALTENSPALTE1, SECHSSPALTENSPALTE1 + 1);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1, text);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1 + 1, text1);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1 + 2, text2);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1 + "_4", text3);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1 + "_5", text4);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1 + 5, text5);
        }

        public void SechsTitel(string text, string text1, string text2, string text3, string text4, string text5)
        {
            addReihenFolgeToTableTemplate(SECHSSPALTENSPALTE1, SECHSSPALTENSPALTE1 + 1);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1, text);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1 + 1, text1);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1 + 2, text2);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1 + "_4", text3);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1 + "_5", text4);
            AddTeilLebenslaufToTable(SECHSSPALTENSPALTE1 + 5, text5);
        }

        public void Linie()
        {
            // The marker is "Typ1" → "Nummer1", and the only cell is "Name1" holding the literal
            // "Nummer1" rather than a passed text.
            addReihenFolgeToTableTemplate(EINSZEILETYP + 1, EINZEILEDATA + 1);
            AddTeilLebenslaufToTable(ZWEISPALTENBEZEICHNUNG + 1, EINZEILEDATA + 1);
        }

        public void Fusszeile(string text)
        {
            addReihenFolgeToTableTemplate(EINSZEILETYP + 1, EINZEILEDATA + 1);
            AddTeilLebenslaufToTable(EINSZEILETYP + 1, text);
        }

        private void AddTeilLebenslaufToTable(string b, object c)
        {
            currentLine.AddValue(b, c);
        }

        private void addReihenFolgeToTableTemplate(string b, object c)
        {
            currentLine = new ReportLine(false);            
            Add(currentLine);
            AddTeilLebenslaufToTable(b, c);
        }

        public void FettText(string text)
        {
            // The marker pair is reversed against the other rows, with key "Nummer1" and value
            // "Typ1", and the text also goes under "Nummer1".
            addReihenFolgeToTableTemplate(EINZEILEDATA + 1, EINSZEILETYP + 1);
            AddTeilLebenslaufToTable(EINZEILEDATA + 1, text);
        }

        public void TitelblattFettText(string text)
        {
            addReihenFolgeToTableTemplate(EINSZEILETYP + 1, EINZEILEDATA + 1);
            // The marker uses "Typ1", but the text goes under "Typ" without the suffix.
            AddTeilLebenslaufToTable(EINSZEILETYP, text);
        }

        public void TitelblattText(string text)
        {
            addReihenFolgeToTableTemplate(EINSZEILETYP + 2, EINZEILEDATA + 2);
            AddTeilLebenslaufToTable(EINSZEILETYP + 2, text);
        }

        public void FettZweiSpalten(string text, string value)
        {
            addReihenFolgeToTableTemplate(ZWEISPALTENBEZEICHNUNG, ZWEISPALTENUMBRUCH);
            // Uses the same marker as ZweiSpalten, but the text goes under "Name1" and the value
            // under "Name11".
            AddTeilLebenslaufToTable(ZWEISPALTENBEZEICHNUNG + 1, text);
            AddTeilLebenslaufToTable(ZWEISPALTENUMBRUCH + 1, value);
        }

        public void DreiSpalten(string text, string value, string value2)   
        {
            // Shares the marker "Name2" → "Name3" with ZweiSpaltenEingerueckt and adds a third
            // cell under "Name4".
            addReihenFolgeToTableTemplate(DREISPALTENSPALTE1, VIERSPALTENSPALTE1);
            AddTeilLebenslaufToTable(DREISPALTENSPALTE1, text);
            AddTeilLebenslaufToTable(VIERSPALTENSPALTE1, value);
            AddTeilLebenslaufToTable(FUENFSPALTENSPALTE1, value2);
        }
        public void Abbildung(string pfad)
        {
            // Numeric suffixes give the keys "Typ8" and "Nummer8" here, and "Typ9" and "Nummer9"
            // in Abbildungstext; the path is stored as plain text.
            addReihenFolgeToTableTemplate(EINSZEILETYP + 8, EINZEILEDATA + 8);
            AddTeilLebenslaufToTable(EINSZEILETYP + 8, pfad);
        }

        public void Abbildungstext(string text)
        {
            addReihenFolgeToTableTemplate(EINSZEILETYP + 9, EINZEILEDATA + 9);
            AddTeilLebenslaufToTable(EINSZEILETYP + 9, text);
        }
    }
}
