using System.Collections.Generic;

namespace QuareTix.Report
{
    /// <summary>
    /// One row or variable block of the report; keys are stored with the table name as prefix.
    /// </summary>
    public class ReportLine
    {
        public string TabellenName;

        public ReportLine(bool isVariable)
        {
            TabellenName = StringTable.StringTable.GetString2(258078);
            IsVariable = isVariable;
            NameWert = new Dictionary<string, object>();
        }

        public bool IsVariable { get; set; }

        public IDictionary<string, object> NameWert { get; private set; }

        public void AddValue(string name, object value)
        {
            // A name added twice to one line keeps the later value (the text replaces the line's
            // field-name entry).
            NameWert[TabellenName + StringTable.StringTable.GetString2(258106) + name] = value;
        }
    }
}
