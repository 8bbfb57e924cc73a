// Stands in for the combit List & Label 16 report engine (ListLabel, its Core API, variables and
// fields). It knows no layout file: it renders what the program hands over as plain text pages.
// The first page opens with the table name and the variables (one "name<TAB>value" line each);
// every record sent with LlPrintFields is one line holding the values of the fields set since
// the record before it.
// A page holds PageRenderer.LinesPerPage lines; a record that does not fit makes LlPrintFields
// answer RepeatData, as the real engine does. LlPrintEnd writes the pages: in preview mode to the
// PreviewFilename option (the preview file ListLabelPreviewControl shows), in export mode as RTF
// to the export parameters RTFDir/RTFFilename. LlDefineLayout (the designer) lists the declared
// variables and fields.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace combit.ListLabel16
{
    public class ListLabel : IDisposable
    {
        public ListLabel()
        {
            Variables = new VariableCollection();
            Fields = new FieldCollection();
            Core = new LlCore(this);
        }

        public string LicensingInfo { get; set; }

        public bool IncrementalPreview { get; set; }

        public LlCore Core { get; }

        public VariableCollection Variables { get; }

        public FieldCollection Fields { get; }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Named values in the order they were first added; adding a name again replaces its value.
    /// The names set since the last TakeChanged make up the next record.
    /// </summary>
    public class DataCollection
    {
        private readonly List<string> names = new List<string>();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly List<string> changed = new List<string>();

        public void Add(string name, object value)
        {
            if (!values.ContainsKey(name))
                names.Add(name);
            values[name] = value;
            if (!changed.Contains(name))
                changed.Add(name);
        }

        internal IEnumerable<KeyValuePair<string, object>> All =>
            names.Select(n => new KeyValuePair<string, object>(n, values[n]));

        internal List<object> TakeChanged()
        {
            var record = changed.Select(n => values[n]).ToList();
            changed.Clear();
            return record;
        }
    }

    public class VariableCollection : DataCollection
    {
    }

    public class FieldCollection : DataCollection
    {
    }

    public class LlCore
    {
        /// <summary>The answer of LlPrintFields when the page is full (LL_WRN_REPEAT_DATA).</summary>
        public const int RepeatData = -998;

        private readonly ListLabel owner;
        private readonly Dictionary<string, string> exportParameters = new Dictionary<string, string>();
        private readonly List<string> tables = new List<string>();
        private List<List<string>> pages;
        private List<object> pendingRecord;
        private LlPrintMode mode;
        private string previewFilename;

        internal LlCore(ListLabel owner)
        {
            this.owner = owner;
        }

        public void LlDbAddTable(string tableName)
        {
            tables.Add(tableName);
        }

        public void LlXSetParameter(LlExtensionType extensionType, string extensionName, string key, string value)
        {
            exportParameters[key] = value;
        }

        public void LlPrintStart(LlProject project, string projectFile, LlPrintMode printMode)
        {
            mode = printMode;
            pages = new List<List<string>>();
            pendingRecord = null;
            // The fields declared before the job started are no record.
            owner.Fields.TakeChanged();
        }

        /// <summary>The progress box is not shown; the job starts as with LlPrintStart.</summary>
        public void LlPrintWithBoxStart(LlProject project, string projectFile, LlPrintMode printMode, LlBoxType boxType, IntPtr parentHandle, string title)
        {
            LlPrintStart(project, projectFile, printMode);
        }

        /// <summary>The export target; the stand-in exports RTF, the only export the program sets up.</summary>
        public void LlPrintSetOptionString(LlPrintOptionString option, string value)
        {
        }

        public void LlSetOptionString(LlOptionString option, string value)
        {
            previewFilename = value;
        }

        /// <summary>Project parameters belong to the layout, which the stand-in does not have.</summary>
        public void LlPrintSetProjectParameter(string name, string value, LlProjectParameterFlag flags)
        {
        }

        /// <summary>The progress box is not shown.</summary>
        public void LlPrintSetBoxText(string text, int percent)
        {
        }

        /// <summary>Starts a new page; the first page opens with the variables.</summary>
        public int LlPrint()
        {
            var page = new List<string>();
            if (pages.Count == 0)
            {
                page.AddRange(tables);
                page.AddRange(owner.Variables.All.Select(v => PageRenderer.Line(new object[] { v.Key, v.Value })));
                page.Add(string.Empty);
            }
            pages.Add(page);
            return 0;
        }

        public int LlPrintFields()
        {
            if (pendingRecord == null)
                pendingRecord = owner.Fields.TakeChanged();
            var page = pages[pages.Count - 1];
            if (page.Count >= PageRenderer.LinesPerPage)
                return RepeatData;
            page.Add(PageRenderer.Line(pendingRecord));
            pendingRecord = null;
            return 0;
        }

        /// <summary>The stand-in has no footers, so nothing is left to print.</summary>
        public int LlPrintFieldsEnd()
        {
            return 0;
        }

        public int LlPrintEnd()
        {
            if (mode == LlPrintMode.Export)
                PageRenderer.WriteRtf(Path.Combine(exportParameters["RTFDir"], exportParameters["RTFFilename"]), pages);
            else
                PageRenderer.WritePreviewFile(previewFilename, pages);
            return 0;
        }

        /// <summary>The designer: shows the table, variables and fields declared for the layout.</summary>
        public void LlDefineLayout(IntPtr parentHandle, string title, LlProject project, string projectFile)
        {
            var lines = new List<string> { projectFile, string.Empty };
            lines.AddRange(tables);
            lines.AddRange(owner.Variables.All.Concat(owner.Fields.All).Select(v => v.Key + " = " + v.Value));
            using (var form = new Form { Text = title, Width = 800, Height = 600 })
            {
                form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Lines = lines.ToArray() });
                form.ShowDialog(Control.FromHandle(parentHandle));
            }
        }
    }

    public enum LlProject
    {
        List,
    }

    public enum LlPrintMode
    {
        Export,
        Preview,
    }

    public enum LlExtensionType
    {
        Export,
    }

    public enum LlPrintOptionString
    {
        Export,
    }

    public enum LlOptionString
    {
        PreviewFilename,
    }

    public enum LlBoxType
    {
        NormalWait,
    }

    public enum LlProjectParameterFlag
    {
        Local,
    }

    /// <summary>Thrown by the real engine when no printer is there for the preview; the stand-in needs none.</summary>
    public class LL_No_Printer_Exception : Exception
    {
    }
}
