/*
 * Renders the ReportTable in Zeilen through the report engine, either as an RTF export into Dir or
 * as a preview file at Dir/run.pdf, and can also open the layout designer. Print builds a fresh
 * engine instance and declares every name/value pair (AddTableAndFields), starts the job
 * (StartPrint), sets the variable lines, and prints. PrintFields then sends each field line as a
 * table row before the job ends. ShowPreview runs the PDF path and shows the result in
 * FormProjectReport. Zeilen must hold at least one line, because its first line supplies the table
 * name, and DesignTemplate and Dir must be set before printing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using combit.ListLabel16;
using QuareTix.Properties;

namespace QuareTix.Report
{
    public class PrintModule
    {
        /// <summary>
        /// Engine return value the field loops test for; while it is returned, they call LlPrint
        /// and repeat the same call.
        /// </summary>
        private const int RepeatData = -998;

        /// <summary>
        /// Lines flagged IsVariable feed report variables; all other lines become rows of the
        /// table.
        /// </summary>
        public ReportTable Zeilen;

        private ListLabel listLabel;
		
		public string DesignTemplate {get; set;}
		
		public string Dir {get; set;}
		
		public IntPtr Handle {get; set;}
		
		public string HelpFile {get; set;}
		
		public string HelpKeyWord {get; set;}
		
		public string Language {get; set;}
		
		public string Projektname {get; set;}
		
		public string RtfFilename {get; set;}

		/// <summary>
		/// Fixed file name inside Dir, so every preview writes to the same path.
		/// </summary>
		private string PdfFileName => Path.Combine(Dir, "run.pdf");


		public PrintModule(IntPtr handle, string SaveAsDir)
		{
			Handle = handle;
			Dir = SaveAsDir;
		}
		
        /// <summary>
        /// Disposes any earlier engine instance, so definitions from a previous run do not carry
        /// over into this one. The table name comes from Zeilen[0], which throws if Zeilen is
        /// empty.
        /// </summary>
        private void AddTableAndFields()
        {
	        if (listLabel != null)
	        {
	        	listLabel.Dispose();
	        }
	        listLabel = new ListLabel();
            listLabel.LicensingInfo = "d6Zd5aSiKp6odigoV8K.oRYJohSI2I4AnC0ngM4.EjhiDpDUskg(257486)";
            listLabel.Core.LlDbAddTable(Zeilen[0].TabellenName);
            
            int i;
            foreach (ReportLine v in Zeilen)
            {
                for (i = 0; i < v.NameWert.Count; i++)
                {
                    if (v.IsVariable)
                    {
                        listLabel.Variables.Add(v.NameWert.ElementAt(i).Key, v.NameWert.ElementAt(i).Value);
                    }
                    else
                    {
                        listLabel.Fields.Add(v.NameWert.ElementAt(i).Key, v.NameWert.ElementAt(i).Value);
                    }
                }
            }
        }

        
        /// <summary>
        /// Returns false when StartPrint fails or when any step throws; returns true only after
        /// LlPrintEnd has run.
        /// </summary>
        public bool Print(bool IsRTF)
        {
            try
            {
                AddTableAndFields();

                if (StartPrint(IsRTF) == false)
                {
                    return false;
                }

                // Only the first name/value pair of each variable line is set again after the job
                // starts; the other pairs keep the values declared in AddTableAndFields.
                foreach (ReportLine v in Zeilen.Where(line => line.IsVariable))
                {
                    listLabel.Variables.Add(v.NameWert.ElementAt(0).Key, v.NameWert.ElementAt(0).Value);
                }

                listLabel.Core.LlPrint();
                PrintFields();
                listLabel.Core.LlPrintEnd();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The RTF branch exports to Dir and RtfFilename. The other branch runs a preview with a
        /// wait box owned by Handle. Only a missing-printer error returns false here; any other
        /// error reaches Print's catch.
        /// </summary>
        private bool StartPrint(bool IsRTF)
        {
            listLabel.IncrementalPreview = false;

            if (IsRTF == true)
            {
		    	#region Zusätzliche Parameter
                // The export parameters are all set before LlPrintStart starts the job that uses
                // them.
                listLabel.Core.LlXSetParameter(LlExtensionType.Export, "RTFDir", "RTFDir", Dir);
                listLabel.Core.LlXSetParameter(LlExtensionType.Export, "RTFFilename", "RTFFilename", RtfFilename);
                listLabel.Core.LlXSetParameter(LlExtensionType.Export, "RTFNoPagination", "RTFNoPagination", "0");
                listLabel.Core.LlXSetParameter(LlExtensionType.Export, "RTFShort", "RTFShort", "0");
                listLabel.Core.LlXSetParameter(LlExtensionType.Export, "RTFUnit", "RTFUnit", "0");
                listLabel.Core.LlXSetParameter(LlExtensionType.Export, "RTFBorder", "RTFBorder", "0");
                listLabel.Core.LlXSetParameter(LlExtensionType.Export, "RTFPicture", "RTFPicture", "1");
                listLabel.Core.LlPrintStart(LlProject.List, DesignTemplate, LlPrintMode.Export);
                listLabel.Core.LlPrintSetOptionString(LlPrintOptionString.Export, StringTable.StringTable.GetString2(258068));
			    #endregion
            }
            else
            {
		        #region Direct output of pdf
                try
                {
                    listLabel.Core.LlPrintWithBoxStart(LlProject.List, DesignTemplate, LlPrintMode.Preview, 
		        	     LlBoxType.NormalWait, Handle, string.Empty);
                    listLabel.Core.LlSetOptionString(LlOptionString.PreviewFilename, PdfFileName);
                    listLabel.Core.LlPrintSetProjectParameter("Open PDF file in viewer", "Open PDF file in viewer", LlProjectParameterFlag.Local);
                }
                catch (LL_No_Printer_Exception)
                {
                    MessageBox.Show(Resources.RS_NoPrinter);
                    return false;
                }
		        #endregion
            }

            return true;
        }

        /// <summary>
        /// Progress is the share of field lines sent so far: with 4 lines the box shows 25, 50, 75
        /// and 100. With no field lines the loop does not run, so there is no division by zero.
        /// </summary>
        private void PrintFields()
        {
            string boxText = string.Format(StringTable.StringTable.GetString2(257534), Resources.RS_ZusammenstellenDerUnterlagen, StringTable.StringTable.GetString2(257560));
            // This is a deferred query, so Count and the foreach each enumerate Zeilen.
            IEnumerable<ReportLine> fieldLines = Zeilen.Where(line => !line.IsVariable);
            int count = fieldLines.Count();
            int current = 0;

            foreach (ReportLine v in fieldLines)
            {
                current++;
                listLabel.Core.LlPrintSetBoxText(boxText, (int)(100d * current / count));
                for (int i = 0; i < v.NameWert.Count; i++)
                {
                    listLabel.Fields.Add(v.NameWert.ElementAt(i).Key, v.NameWert.ElementAt(i).Value);
                }
                // On the repeat code, LlPrint runs and the same row is offered again, until the
                // engine accepts it.
                while (listLabel.Core.LlPrintFields() == RepeatData)
                {
                    listLabel.Core.LlPrint();
                }
            }

            int result;
            // Ending the table can also return the repeat code, so the call is retried until it
            // does not.
            do
            {
                result = listLabel.Core.LlPrintFieldsEnd();
            }
            while (result == RepeatData);
        }
        
        /// <summary>
        /// Deletes the old run.pdf first, so a file left by an earlier run is never shown as this
        /// result. The dialog opens only if printing produced the file, and FreeInstance runs in
        /// either case.
        /// </summary>
        public void ShowPreview(bool demoversion)
        {
            if (File.Exists(PdfFileName))
                File.Delete(PdfFileName);

            if (Print(false)==false)
            {
                var message = Resources.RS_DiePraesentationKannNichtErzeugtWerden;
                MessageBox.Show(message);
            }
            else
            {
		    	#region Vorschau im Ausgabe-Extentions-Viewer;
                var preview = new FormProjectReport(demoversion, this);
                preview.Filename = PdfFileName;
                preview.Language = Language;
                preview.HelpFile = HelpFile;
                preview.HelpKeyWord = HelpKeyWord;
                if (File.Exists(PdfFileName))
                    preview.ShowDialog();
                preview.FreeInstance();
                #endregion
            }
        }

        ///<summary>
        /// Designer anzeigen
        ///</summary>
        public void StartDesigner()
        {
            // Rebuilds the engine instance so the designer lists the current table's variables and
            // fields before the layout for DesignTemplate opens with Handle as its parent.
            AddTableAndFields();
            listLabel.Core.LlDefineLayout(Handle, "d6Zd5aSiKp6odigoV8K.oRYJohSI2I4AnC0ngM4.EjhiDpDUskg(257502)",
                                                            LlProject.List, DesignTemplate);
        }
    }
}
