/*
 * A WinForms user control edits a Prio record: two time points, four state-of-charge percentages
 * and peak-shaving start and stop thresholds. The constructor binds the editors to the record's
 * fields and caches both times as minutes since midnight in t1START and t2END. On Load, and after
 * each SOC validation or time-editor Leave, the times are read back from the editors and
 * makePanelVO rebuilds the chart panel, then copies the times into the record. The handlers keep
 * paired SOC values at least TIMESTEP apart, snap times to a TIMEUNIT grid with at least TIMEUNIT
 * between them, and keep the minimum threshold below the maximum.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;
using QuareTix.Properties;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;

namespace QuareTix.Source.MainPages.UserControls
{
   /// <summary>
   /// User-Control zur Abfrage der prioritären Eigenverbrauchfunktion.
   /// </summary>
   public class ucPrioritaet : UserControl
   {
      #region Konstanten

      const double SPINBUTTONSTEPWIDTH = 0.1;//Anzahl der Prozenteinheiten, um den der Wert beim Spinnen erhöht oder verringert wird.
      /// <summary>
      /// Used only by the four SOC Validating handlers, as the smallest allowed gap in percent
      /// between NumericSOC1 and NumericSOC3 and between NumericSOC2 and NumericSOC4.
      /// </summary>
      const int TIMESTEP = 5; // Kleinstmöglicher Abstand zwischen den Ladezuständen
      /// <summary>
      /// Serves as both the rounding grid and the minimum gap in the time Leave handlers; it
      /// matches the 15-minute spin increment set on both time editors.
      /// </summary>
      const int TIMEUNIT = 15; // Zeitabstand zwischen Einschaltzeitpunkt 1 und Abschaltzeitpunkt 1 bzw. zwischen Einschaltzeitpunkt 2 und Abschaltzeitpunkt 2

      #endregion

      #region Privates Datenfeld
      /// <summary>
      /// The record passed to the constructor: bindings and writeTimesToData write into it
      /// directly, and grBox_LastSpitze sets its LastStart flag.
      /// </summary>
      Prio	data; // Zwischenspeicher-PrioData
      
      /// <summary>
      /// Both hold minutes since midnight, e.g. 06:30 is 390; makePanelVO reads them and
      /// toCoupleNumericMaskedEdit rewrites them from the editors.
      /// </summary>
      private int  t1START, t2END; // Zwischenspeicherung der Eingabe im Zeitformat HH:MM. Die Zeiten dienen zur Definition des rechteckigen Bereiches, in dem die Umrandung liegen kann. 

      #endregion

      #region Controls

      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Panel panel_prio;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      private UltraNumericEditor NumericSOC1;
      private UltraNumericEditor NumericSOC2;
      private UltraNumericEditor NumericSOC3;
      private UltraNumericEditor NumericSOC4;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Label label5;
      private UltraMaskedEdit maskedEditTime1;
      private UltraMaskedEdit maskedEditTime2;
      private System.Windows.Forms.Label lbTime;
      private System.Windows.Forms.Label lb2Time;
      private System.Windows.Forms.Label lb1Time;
      private System.Windows.Forms.Label label1;
      private UltraCheckEditor checkbox_LastSpitze;
      private System.Windows.Forms.Label lbl_MaExLoad_Unit;
      private System.Windows.Forms.Label lbl_MaExLoad;
      private UltraNumericEditor numeric_minW;
      private UltraNumericEditor numeric_maxW;
      private System.Windows.Forms.Label lbl_MinExLoad_Unit;
      private System.Windows.Forms.Label lbl_MinExLoad;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.Label label10;
      private System.Windows.Forms.Label label11;
      private System.Windows.Forms.GroupBox grpTime2;
      private System.Windows.Forms.GroupBox grpTime1;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.GroupBox grpLastSpitze;

      #endregion

      #region Lifetime

      /// <summary>
      /// Constructor.
      /// </summary>
      public ucPrioritaet(Prio Data, string titel, bool showLoadPanel)
      {
         // Standard Designer Initializer
         InitializeComponent();

         QuareTix.Common.GuiConfig.Instance.ConfigureControls(this);

         // Titel setzen
         label1.Text = titel;

         // Zwischenspeicherung der Input-Daten
         this.data = Data;

	      // Zeitpunkt Beschriftung (HH:MM)
         lb1Time.Text = Resources.RS_Zeit + " HH:MM";
         lb2Time.Text = Resources.RS_Zeit + " HH:MM";
         lbTime.Text = Resources.RS_Zeit + " HH:MM";

	      // Eingabe-Format
         fillBinding_MaskedInputNdots();

	      // Zwischenspeicherung der Eingabe im Zeitformat HH:MM
         DateTime d1 = Convert.ToDateTime(Data.Time1.Value);
         // Both stored times must convert to DateTime; only hour and minute are kept, so any date
         // part is dropped.
         DateTime d2 = Convert.ToDateTime(Data.Time2.Value);
         t1START = d1.Hour * 60 + d1.Minute;
         t2END = d2.Hour * 60 + d2.Minute;
	  
	      // Fill Control: Peak-Shaving
         checkbox_LastSpitze.Checked = Data.LastStart.Value;
         // Runs the same enable/disable path as the checkbox event, so the threshold editors start
         // in the state matching the stored flag, and LastStart is written back.
         grBox_LastSpitze(checkbox_LastSpitze.Checked);

         // Without the load panel the whole peak-shaving group is hidden and disabled, and the
         // flag is forced off so the record never carries an active peak-shaving setting that
         // cannot be edited.
         if (!showLoadPanel)
         {
            foreach (Control c in grpLastSpitze.Controls)
            {
               c.Enabled = false;
               c.Visible = false;
            }

            grpLastSpitze.Visible = false;
            Data.LastStart.Value = false;
         }
      }

      /// <summary>
      /// Verwendete Ressourcen freigeben.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion

      #region Datenbindung

      /// <summary>
      /// Zeiteingaben in die Daten übernehmen.
      /// </summary>
      void writeTimesToData()
      {
         // Called only from makePanelVO after its consistency check passes, so the record receives
         // the editor times only when they form a valid layout.
         data.Time1.Value = maskedEditTime1.Value.ToInvariantTime();
         data.Time2.Value = maskedEditTime2.Value.ToInvariantTime();
      }

      /// <summary>
      /// Daten für die Anzeige einfüllen.
      /// </summary>
      void fillBinding_MaskedInputNdots()
      {
         // Zeiteingabe
         maskedEditTime1.Value = data.Time1.Value;
         maskedEditTime2.Value = data.Time2.Value;

         //Numeric Edits
         NumericSOC3.DataBindings.Add(new Binding("Value", data.SOC1, "Value"));
         // The editor-to-field pairing is crossed: NumericSOC3 binds SOC1, NumericSOC1 binds SOC2,
         // NumericSOC4 binds SOC3 and NumericSOC2 binds SOC4.
         NumericSOC1.DataBindings.Add(new Binding("Value", data.SOC2, "Value"));
         NumericSOC4.DataBindings.Add(new Binding("Value", data.SOC3, "Value"));
         NumericSOC2.DataBindings.Add(new Binding("Value", data.SOC4, "Value"));

         // Further bindings whose property names come from the string table; each editor is paired
         // with the same record field as in its Value binding above.
         NumericSOC3.DataBindings.Add(StringTable.StringTable.GetString2(194588), data.SOC1, StringTable.StringTable.GetString2(194608));
         NumericSOC3.DataBindings.Add(StringTable.StringTable.GetString2(194618), data.SOC1, StringTable.StringTable.GetString2(194638));
         NumericSOC1.DataBindings.Add(StringTable.StringTable.GetString2(194648), data.SOC2, StringTable.StringTable.GetString2(194668));
         NumericSOC1.DataBindings.Add(StringTable.StringTable.GetString2(194678), data.SOC2, StringTable.StringTable.GetString2(194698));
         NumericSOC4.DataBindings.Add(StringTable.StringTable.GetString2(194708), data.SOC3, StringTable.StringTable.GetString2(194728));
         NumericSOC4.DataBindings.Add(StringTable.StringTable.GetString2(194738), data.SOC3, StringTable.StringTable.GetString2(194758));
         NumericSOC2.DataBindings.Add(StringTable.StringTable.GetString2(194768), data.SOC4, StringTable.StringTable.GetString2(194788));
         NumericSOC2.DataBindings.Add(StringTable.StringTable.GetString2(194798), data.SOC4, StringTable.StringTable.GetString2(194818));


	         //Fill Control: Peak-Shaving
         //Numeric Edits
         numeric_maxW.DataBindings.Add(new Binding("Value", data.StartLastschwelle, "Value"));
         // These Value bindings are added before the string-table bindings, so they sit at index
         // 0, which the threshold Leave handlers rely on when calling WriteValue.
         numeric_minW.DataBindings.Add(new Binding("Value", data.StoppLastschwelle, "Value"));
         // Check Boxes
         checkbox_LastSpitze.DataBindings.Add(new Binding("Checked", data.LastStart, "Value"));

         //Numeric Edits
         numeric_maxW.DataBindings.Add(new Binding(StringTable.StringTable.GetString2(194916), data.StartLastschwelle, StringTable.StringTable.GetString2(194936)));
         numeric_minW.DataBindings.Add(new Binding(StringTable.StringTable.GetString2(194946), data.StoppLastschwelle, StringTable.StringTable.GetString2(194966)));

         numeric_maxW.DataBindings.Add(new Binding(StringTable.StringTable.GetString2(194976), data.StartLastschwelle, StringTable.StringTable.GetString2(194996)));
         numeric_minW.DataBindings.Add(new Binding(StringTable.StringTable.GetString2(195006), data.StoppLastschwelle, StringTable.StringTable.GetString2(195026)));
      }

      #endregion

      #region Initialisierungsfirsche

      //Schnittstelle zu GUI vervollständigen......
      void makePanelVO()
      {
         int soc1, soc2, soc3, soc4;

         soc1 = System.Convert.ToInt32(NumericSOC1.Value);
         soc2 = System.Convert.ToInt32(NumericSOC2.Value);
         soc3 = System.Convert.ToInt32(NumericSOC3.Value);
         soc4 = System.Convert.ToInt32(NumericSOC4.Value);

         // The chart is rebuilt only when each lower SOC does not exceed its upper SOC and the end
         // time lies after the start time; otherwise the previous chart stays visible.
         if( (soc1 > soc3) || (soc2 > soc4) || (t2END <= t1START) )
         {
            // do nothing
         }
         else
         {
            // Ladefunktion
            panel_prio.Controls.Clear();
            panel_prio.Controls.Add(lb1Time);
            panel_prio.Controls.Add(lb2Time);
            panel_prio.Controls.Add(lbTime);

            panel_prio.Controls.Add(new ucChart(t1START, t2END, soc1, soc2, soc3, soc4, panel_prio.Width, panel_prio.Height));
            panel_prio.Controls[3].Dock = DockStyle.Fill;

            // The x values scale minutes by 467/1440 and halve; the y values subtract SOC times
            // 63/100 from 88. Example: start 360 and end 1080 give x = ((1440*467/1440)+6)/2 =
            // 236; soc3 = 75 gives y = 88 - 47 = 41.
            lb1Time.Location = new Point(((t2END + t1START) * 467 / 1440 + 6) / 2, 88 - soc3 * 63 / 100);
            lb2Time.Location = new Point(t1START * 467 / 1440 / 2, 88 - soc4 * 63 / 100);
            lbTime.Location = new Point((t2END + 1440) * 467 / 1440 / 2, 88 - soc4 * 63 / 100);

            writeTimesToData();
         }
      }

      //Schnittstelle zu Controls vervollständigen......
      void toCoupleNumericMaskedEdit()
      {
         //Beg Time1 (HH:MM)
         if (maskedEditTime1.Value == System.DBNull.Value)
         {
            int hr1, min1;
            hr1 = t1START / 60;
            min1 = t1START % 60;
            // An empty editor is refilled from the cached minutes without zero padding, e.g. 390
            // becomes "6:30".
            maskedEditTime1.Value = hr1.ToString() + ":" + min1.ToString();
         }

         //End Time2 (HH:MM)
         if (maskedEditTime2.Value == System.DBNull.Value)
         {
            int hr2, min2;
            hr2 = t2END / 60;
            min2 = t2END % 60;
            maskedEditTime2.Value = hr2.ToString() + ":" + min2.ToString();
         }

         // Both editors are parsed back to minutes, so the cached values always follow the current
         // editor contents.
         DateTime d1 = System.Convert.ToDateTime(maskedEditTime1.Value);
         DateTime d2 = System.Convert.ToDateTime(maskedEditTime2.Value);

         t1START = d1.Hour * 60 + d1.Minute;
	   t2END = d2.Hour * 60 + d2.Minute;
      }

      // Zeiten übernehmen und Anzeige aktualisieren
      void updatePanel()
      {
         // The times are refreshed first; otherwise makePanelVO would draw with stale minutes.
         toCoupleNumericMaskedEdit();
         makePanelVO();
      }

      #endregion

      #region Eventhandler

      void numericSOC1_Validating(object sender, CancelEventArgs e)
      {
         int	soc1, soc3;
         
         soc1 = System.Convert.ToInt32(NumericSOC1.Value);
         soc3 = System.Convert.ToInt32(NumericSOC3.Value);

         // Example: with NumericSOC3 at 75, an entry of 73 in NumericSOC1 exceeds 70 and is
         // lowered to 70.
         if( soc1 > soc3 - TIMESTEP )
         {
            NumericSOC1.Value = (NumericSOC3.Value.ToInt() - TIMESTEP);
         }

         updatePanel();
      }

      void numericSOC2_Validating(object sender, CancelEventArgs e)
      {
         int	soc2, soc4;
         
         soc2 = System.Convert.ToInt32(NumericSOC2.Value);
         soc4 = System.Convert.ToInt32(NumericSOC4.Value);

         if( soc2 > (soc4 - TIMESTEP) )
         {
            NumericSOC2.Value = (NumericSOC4.Value.ToInt() - TIMESTEP);
         }

         updatePanel();
      }

      void numericSOC3_Validating(object sender, CancelEventArgs e)
      {
         int	soc3, soc1;
      
         soc3 = System.Convert.ToInt32(NumericSOC3.Value);
         soc1 = System.Convert.ToInt32(NumericSOC1.Value);

         // This handler moves NumericSOC3 up rather than moving NumericSOC1 down: NumericSOC1 at
         // 72 pushes NumericSOC3 to 77.
         if( soc1 > (soc3 - TIMESTEP) )
         {
            NumericSOC3.Value = (NumericSOC1.Value.ToInt() + TIMESTEP);
         }

         updatePanel();
      }

      void numericSOC4_Validating(object sender, CancelEventArgs e)
      {
         int	soc2, soc4;
      
         soc4 = System.Convert.ToInt32(NumericSOC4.Value);
         soc2 = System.Convert.ToInt32(NumericSOC2.Value);

         if( soc2 > soc4 - TIMESTEP )
         {
            NumericSOC4.Value = (NumericSOC2.Value.ToInt() + TIMESTEP);
         }

         updatePanel();
      }

      void maskedEditTime1_Leave(object sender, EventArgs e)
      {
         toCoupleNumericMaskedEdit();
         bool shift = false;
         // Rounds up to the next quarter hour, e.g. 07:07 (427) becomes 07:15 (435).
         while (t1START % TIMEUNIT != 0)
         {
            t1START = t1START + 1;
            shift = true;
         }

         // The start time is pulled back to exactly TIMEUNIT before the end when the two times are
         // not more than TIMEUNIT apart.
         if (t2END <= t1START + TIMEUNIT)
         {
            t1START = t2END - TIMEUNIT;
            shift = true;
         }

         if (shift)
         {
            int hr, min;
            hr = t1START / 60;
            min = t1START % 60;
            maskedEditTime1.Value = hr.ToString() + ":" + min.ToString();
         }
         makePanelVO();
      }

      void maskedEditTime2_Leave(object sender, EventArgs e)
      {
         toCoupleNumericMaskedEdit();

         bool shift = false;
         // Rounding is skipped above 1425 minutes (23:45), so an end time such as 23:50 stays
         // unrounded instead of reaching 1440.
         if (t2END <= 24 * 60 - TIMEUNIT)
         {
            while (t2END % TIMEUNIT != 0)
            {
               t2END = t2END + 1;
               shift = true;
            }
         }

         // The end time is pushed to exactly TIMEUNIT after the start when the two times are not
         // more than TIMEUNIT apart; example: a start of 600 and an end of 610 give an end of 615.
         if (t2END <= t1START + TIMEUNIT)
         {
            t2END = t1START + TIMEUNIT;
            shift = true;
         }

         if (shift)
         {
            int hr, min;
            hr = t2END / 60;
            min = t2END % 60;
            maskedEditTime2.Value = hr.ToString() + ":" + min.ToString();
         }
         makePanelVO();
      }

      void maskedInputNdots_Load(object sender, EventArgs e)
      {
         updatePanel();
      }

      // Handling Control: Peak-Shaving
      //Eventhandler
      void checkbox_lastSpitze_CheckedChanged(object sender, EventArgs e)
      {
         grBox_LastSpitze(checkbox_LastSpitze.Checked);
      }

      // Anpassung der GUI, wenn die Lastspitzenfunktionalität aktiviert bzw. deaktiviert wird.
      private void grBox_LastSpitze(bool enabled)
      {
         // Writes the flag into the record directly, besides the checkbox binding.
         data.LastStart.Value = enabled;

         numeric_minW.Enabled = enabled;
         numeric_maxW.Enabled = enabled;

         lbl_MaExLoad.Enabled = enabled;
         lbl_MaExLoad_Unit.Enabled = enabled;
         lbl_MinExLoad.Enabled = enabled;
         lbl_MinExLoad_Unit.Enabled = enabled;
      }

      void numeric_minWLeave(object sender, EventArgs e)
      {
         // Example: with a maximum of 5.0, entering 5.0 as the minimum sets it to 4.9.
         if ((double)numeric_minW.Value >= (double)numeric_maxW.Value)
         {
            numeric_minW.Value = (double)numeric_maxW.Value - SPINBUTTONSTEPWIDTH;
            var uned = sender as UltraNumericEditor;
            if (uned.DataBindings.Count > 0)
            {
               // The value was set in code after validation, so it is pushed into the bound record
               // field explicitly through the first binding, the Value binding.
               uned.DataBindings[0].WriteValue();
            }

         }
      }

      void numeric_maxWLeave(object sender, EventArgs e)
      {
         if ((double)numeric_minW.Value >= (double)numeric_maxW.Value)
         {
            // The mirror case raises the maximum instead: a minimum of 5.0 makes the maximum 5.1.
            numeric_maxW.Value = (double)numeric_minW.Value + SPINBUTTONSTEPWIDTH;
            var uned = sender as UltraNumericEditor;
            if (uned.DataBindings.Count > 0)
            {
               uned.DataBindings[0].WriteValue();
            }

         }
      }

      // Handling Control: Zeiteingabe
      //Eventhandler: ungültige Eingaben werden verworfen
      void maskedEditTime1_MaskValidationError(object sender, MaskValidationErrorEventArgs e)
      {
         // Shared by both time editors: an entry that fails the mask reverts to the previous value
         // instead of staying in the editor.
         e.Revert = true;
      }

      #endregion

      #region Designer

      /// <summary>
      /// Designer setup: the SOC default values 45, 20, 50 and 75 are replaced by the data
      /// bindings; the threshold handlers are wired to Validated, not Leave; and Load triggers the
      /// first updatePanel.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrioritaet));
         Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
         Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
         this.panel_prio = new System.Windows.Forms.Panel();
         this.lbTime = new System.Windows.Forms.Label();
         this.lb2Time = new System.Windows.Forms.Label();
         this.lb1Time = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.NumericSOC1 = new UltraNumericEditor();
         this.NumericSOC2 = new UltraNumericEditor();
         this.NumericSOC4 = new UltraNumericEditor();
         this.NumericSOC3 = new UltraNumericEditor();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.grpTime2 = new System.Windows.Forms.GroupBox();
         this.label6 = new System.Windows.Forms.Label();
         this.maskedEditTime2 = new UltraMaskedEdit();
         this.label7 = new System.Windows.Forms.Label();
         this.label8 = new System.Windows.Forms.Label();
         this.grpTime1 = new System.Windows.Forms.GroupBox();
         this.label9 = new System.Windows.Forms.Label();
         this.label10 = new System.Windows.Forms.Label();
         this.maskedEditTime1 = new UltraMaskedEdit();
         this.label11 = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this.checkbox_LastSpitze = new UltraCheckEditor();
         this.lbl_MaExLoad_Unit = new System.Windows.Forms.Label();
         this.lbl_MaExLoad = new System.Windows.Forms.Label();
         this.numeric_minW = new UltraNumericEditor();
         this.numeric_maxW = new UltraNumericEditor();
         this.lbl_MinExLoad_Unit = new System.Windows.Forms.Label();
         this.lbl_MinExLoad = new System.Windows.Forms.Label();
         this.grpLastSpitze = new System.Windows.Forms.GroupBox();
         ((System.ComponentModel.ISupportInitialize)(this.NumericSOC1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.NumericSOC2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.NumericSOC4)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.NumericSOC3)).BeginInit();
         this.tableLayoutPanel1.SuspendLayout();
         this.grpTime2.SuspendLayout();
         this.grpTime1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.checkbox_LastSpitze)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.numeric_minW)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.numeric_maxW)).BeginInit();
         this.grpLastSpitze.SuspendLayout();
         this.SuspendLayout();
         // 
         // panel_prio
         // 
         resources.ApplyResources(this.panel_prio, StringTable.StringTable.GetString2(195060));
         this.tableLayoutPanel1.SetColumnSpan(this.panel_prio, 2);
         this.panel_prio.Name = StringTable.StringTable.GetString2(195086);
         // 
         // lbTime
         // 
         resources.ApplyResources(this.lbTime, StringTable.StringTable.GetString2(195112));
         this.lbTime.BackColor = System.Drawing.Color.Transparent;
         this.lbTime.Name = StringTable.StringTable.GetString2(195128);
         // 
         // lb2Time
         // 
         resources.ApplyResources(this.lb2Time, StringTable.StringTable.GetString2(195144));
         this.lb2Time.BackColor = System.Drawing.Color.Transparent;
         this.lb2Time.Name = StringTable.StringTable.GetString2(195160);
         // 
         // lb1Time
         // 
         resources.ApplyResources(this.lb1Time, StringTable.StringTable.GetString2(195176));
         this.lb1Time.BackColor = System.Drawing.Color.Transparent;
         this.lb1Time.Name = StringTable.StringTable.GetString2(195192);
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, StringTable.StringTable.GetString2(195208));
         this.label2.BackColor = System.Drawing.Color.White;
         this.label2.Name = StringTable.StringTable.GetString2(195226);
         // 
         // label3
         // 
         resources.ApplyResources(this.label3, StringTable.StringTable.GetString2(195244));
         this.label3.BackColor = System.Drawing.Color.White;
         this.label3.Name = StringTable.StringTable.GetString2(195262);
         // 
         // label4
         // 
         resources.ApplyResources(this.label4, StringTable.StringTable.GetString2(195280));
         this.label4.BackColor = System.Drawing.Color.White;
         this.label4.Name = StringTable.StringTable.GetString2(195298);
         // 
         // label5
         // 
         resources.ApplyResources(this.label5, StringTable.StringTable.GetString2(195316));
         this.label5.BackColor = System.Drawing.Color.White;
         this.label5.Name = StringTable.StringTable.GetString2(195334);
         // 
         // NumericSOC1
         // 
         resources.ApplyResources(this.NumericSOC1, StringTable.StringTable.GetString2(195352));
         this.NumericSOC1.AlwaysInEditMode = true;
         this.NumericSOC1.MaxValue = 100;
         this.NumericSOC1.MinValue = 0;
         this.NumericSOC1.Name = StringTable.StringTable.GetString2(195376);
         this.NumericSOC1.PromptChar = ' ';
         this.NumericSOC1.Value = 45;
         this.NumericSOC1.Validating += new System.ComponentModel.CancelEventHandler(this.numericSOC1_Validating);
         // 
         // NumericSOC2
         // 
         resources.ApplyResources(this.NumericSOC2, StringTable.StringTable.GetString2(195400));
         this.NumericSOC2.AlwaysInEditMode = true;
         this.NumericSOC2.MaxValue = 100;
         this.NumericSOC2.MinValue = 0;
         this.NumericSOC2.Name = StringTable.StringTable.GetString2(195424);
         this.NumericSOC2.PromptChar = ' ';
         this.NumericSOC2.Value = 20;
         this.NumericSOC2.Validating += new System.ComponentModel.CancelEventHandler(this.numericSOC2_Validating);
         // 
         // NumericSOC4
         // 
         resources.ApplyResources(this.NumericSOC4, StringTable.StringTable.GetString2(195448));
         this.NumericSOC4.AlwaysInEditMode = true;
         this.NumericSOC4.MaxValue = 100;
         this.NumericSOC4.MinValue = 0;
         this.NumericSOC4.Name = StringTable.StringTable.GetString2(195474);
         this.NumericSOC4.PromptChar = ' ';
         this.NumericSOC4.Value = 50;
         this.NumericSOC4.Validating += new System.ComponentModel.CancelEventHandler(this.numericSOC4_Validating);
         // 
         // NumericSOC3
         // 
         resources.ApplyResources(this.NumericSOC3, StringTable.StringTable.GetString2(195500));
         this.NumericSOC3.AlwaysInEditMode = true;
         this.NumericSOC3.MaxValue = 100;
         this.NumericSOC3.MinValue = 0;
         this.NumericSOC3.Name = StringTable.StringTable.GetString2(195526);
         this.NumericSOC3.PromptChar = ' ';
         this.NumericSOC3.Value = 75;
         this.NumericSOC3.Validating += new System.ComponentModel.CancelEventHandler(this.numericSOC3_Validating);
         // 
         // tableLayoutPanel1
         // 
         resources.ApplyResources(this.tableLayoutPanel1, StringTable.StringTable.GetString2(195552));
         this.tableLayoutPanel1.AllowDrop = true;
         this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
         this.tableLayoutPanel1.Controls.Add(this.grpTime2, 1, 1);
         this.tableLayoutPanel1.Controls.Add(this.panel_prio, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this.grpTime1, 0, 1);
         this.tableLayoutPanel1.Name = StringTable.StringTable.GetString2(195590);
         // 
         // grpTime2
         // 
         resources.ApplyResources(this.grpTime2, StringTable.StringTable.GetString2(195628));
         this.grpTime2.Controls.Add(this.label6);
         this.grpTime2.Controls.Add(this.maskedEditTime2);
         this.grpTime2.Controls.Add(this.label7);
         this.grpTime2.Controls.Add(this.label2);
         this.grpTime2.Controls.Add(this.label8);
         this.grpTime2.Controls.Add(this.NumericSOC4);
         this.grpTime2.Controls.Add(this.label5);
         this.grpTime2.Controls.Add(this.NumericSOC2);
         this.grpTime2.Name = StringTable.StringTable.GetString2(195652);
         this.grpTime2.TabStop = false;
         // 
         // label6
         // 
         resources.ApplyResources(this.label6, StringTable.StringTable.GetString2(195676));
         this.label6.Name = StringTable.StringTable.GetString2(195706);
         // 
         // maskedEditTime2
         // 
         resources.ApplyResources(this.maskedEditTime2, StringTable.StringTable.GetString2(195736));
         this.maskedEditTime2.EditAs = EditAsType.UseSpecifiedMask;
         this.maskedEditTime2.InputMask = StringTable.StringTable.GetString2(195758);
         this.maskedEditTime2.Name = StringTable.StringTable.GetString2(195782);
         this.maskedEditTime2.PromptChar = ' ';
         this.maskedEditTime2.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
         this.maskedEditTime2.SpinButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007ScrollbarButton;
         dateTimeIncrement1.Minutes = 15;
         this.maskedEditTime2.SpinIncrement = dateTimeIncrement1;
         this.maskedEditTime2.MaskValidationError += this.maskedEditTime1_MaskValidationError;
         this.maskedEditTime2.Leave += new System.EventHandler(this.maskedEditTime2_Leave);
         // 
         // label7
         // 
         resources.ApplyResources(this.label7, StringTable.StringTable.GetString2(195804));
         this.label7.BackColor = System.Drawing.Color.White;
         this.label7.Name = StringTable.StringTable.GetString2(195820);
         // 
         // label8
         // 
         resources.ApplyResources(this.label8, StringTable.StringTable.GetString2(195836));
         this.label8.BackColor = System.Drawing.Color.White;
         this.label8.Name = StringTable.StringTable.GetString2(195862);
         // 
         // grpTime1
         // 
         resources.ApplyResources(this.grpTime1, StringTable.StringTable.GetString2(195888));
         this.grpTime1.Controls.Add(this.label9);
         this.grpTime1.Controls.Add(this.label10);
         this.grpTime1.Controls.Add(this.maskedEditTime1);
         this.grpTime1.Controls.Add(this.label3);
         this.grpTime1.Controls.Add(this.label11);
         this.grpTime1.Controls.Add(this.label4);
         this.grpTime1.Controls.Add(this.NumericSOC1);
         this.grpTime1.Controls.Add(this.NumericSOC3);
         this.grpTime1.Name = StringTable.StringTable.GetString2(195912);
         this.grpTime1.TabStop = false;
         // 
         // label9
         // 
         resources.ApplyResources(this.label9, StringTable.StringTable.GetString2(195936));
         this.label9.Name = StringTable.StringTable.GetString2(195966);
         // 
         // label10
         // 
         resources.ApplyResources(this.label10, StringTable.StringTable.GetString2(195996));
         this.label10.BackColor = System.Drawing.Color.White;
         this.label10.Name = StringTable.StringTable.GetString2(196022);
         // 
         // maskedEditTime1
         // 
         resources.ApplyResources(this.maskedEditTime1, StringTable.StringTable.GetString2(196048));
         this.maskedEditTime1.EditAs = EditAsType.UseSpecifiedMask;
         this.maskedEditTime1.InputMask = StringTable.StringTable.GetString2(196070);
         this.maskedEditTime1.Name = StringTable.StringTable.GetString2(196094);
         this.maskedEditTime1.PromptChar = ' ';
         this.maskedEditTime1.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
         this.maskedEditTime1.SpinButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007ScrollbarButton;
         dateTimeIncrement2.Minutes = 15;
         this.maskedEditTime1.SpinIncrement = dateTimeIncrement2;
         this.maskedEditTime1.MaskValidationError += this.maskedEditTime1_MaskValidationError;
         this.maskedEditTime1.Leave += new System.EventHandler(this.maskedEditTime1_Leave);
         // 
         // label11
         // 
         resources.ApplyResources(this.label11, StringTable.StringTable.GetString2(196116));
         this.label11.BackColor = System.Drawing.Color.White;
         this.label11.Name = StringTable.StringTable.GetString2(196140);
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, StringTable.StringTable.GetString2(196164));
         this.label1.Name = StringTable.StringTable.GetString2(196186);
         // 
         // checkbox_LastSpitze
         // 
         resources.ApplyResources(this.checkbox_LastSpitze, StringTable.StringTable.GetString2(196208));
         this.checkbox_LastSpitze.Name = StringTable.StringTable.GetString2(196242);
         this.checkbox_LastSpitze.CheckedChanged += new System.EventHandler(this.checkbox_lastSpitze_CheckedChanged);
         // 
         // lbl_MaExLoad_Unit
         // 
         resources.ApplyResources(this.lbl_MaExLoad_Unit, StringTable.StringTable.GetString2(196276));
         this.lbl_MaExLoad_Unit.Name = StringTable.StringTable.GetString2(196296);
         // 
         // lbl_MaExLoad
         // 
         resources.ApplyResources(this.lbl_MaExLoad, StringTable.StringTable.GetString2(196316));
         this.lbl_MaExLoad.Name = StringTable.StringTable.GetString2(196336);
         // 
         // numeric_minW
         // 
         resources.ApplyResources(this.numeric_minW, StringTable.StringTable.GetString2(196356));
         this.numeric_minW.MaskInput = StringTable.StringTable.GetString2(196392);
         this.numeric_minW.Name = StringTable.StringTable.GetString2(196422);
         this.numeric_minW.NumericType = NumericType.Double;
         this.numeric_minW.PromptChar = ' ';
         this.numeric_minW.Validated += new System.EventHandler(this.numeric_minWLeave);
         // 
         // numeric_maxW
         // 
         resources.ApplyResources(this.numeric_maxW, StringTable.StringTable.GetString2(196458));
         this.numeric_maxW.MaskInput = StringTable.StringTable.GetString2(196494);
         this.numeric_maxW.Name = StringTable.StringTable.GetString2(196524);
         this.numeric_maxW.NumericType = NumericType.Double;
         this.numeric_maxW.PromptChar = ' ';
         this.numeric_maxW.Validated += new System.EventHandler(this.numeric_maxWLeave);
         // 
         // lbl_MinExLoad_Unit
         // 
         resources.ApplyResources(this.lbl_MinExLoad_Unit, StringTable.StringTable.GetString2(196560));
         this.lbl_MinExLoad_Unit.Name = StringTable.StringTable.GetString2(196582);
         // 
         // lbl_MinExLoad
         // 
         resources.ApplyResources(this.lbl_MinExLoad, StringTable.StringTable.GetString2(196604));
         this.lbl_MinExLoad.Name = StringTable.StringTable.GetString2(196628);
         // 
         // grpLastSpitze
         // 
         resources.ApplyResources(this.grpLastSpitze, StringTable.StringTable.GetString2(196652));
         this.grpLastSpitze.Controls.Add(this.lbl_MinExLoad);
         this.grpLastSpitze.Controls.Add(this.checkbox_LastSpitze);
         this.grpLastSpitze.Controls.Add(this.lbl_MaExLoad_Unit);
         this.grpLastSpitze.Controls.Add(this.lbl_MinExLoad_Unit);
         this.grpLastSpitze.Controls.Add(this.lbl_MaExLoad);
         this.grpLastSpitze.Controls.Add(this.numeric_maxW);
         this.grpLastSpitze.Controls.Add(this.numeric_minW);
         this.grpLastSpitze.Name = StringTable.StringTable.GetString2(196696);
         this.grpLastSpitze.TabStop = false;
         // 
         // ucPrioritaet
         // 
         resources.ApplyResources(this, StringTable.StringTable.GetString2(196740));
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.grpLastSpitze);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.tableLayoutPanel1);
         this.Name = StringTable.StringTable.GetString2(196754);
         this.Load += new System.EventHandler(this.maskedInputNdots_Load);
         ((System.ComponentModel.ISupportInitialize)(this.NumericSOC1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.NumericSOC2)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.NumericSOC4)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.NumericSOC3)).EndInit();
         this.tableLayoutPanel1.ResumeLayout(false);
         this.grpTime2.ResumeLayout(false);
         this.grpTime2.PerformLayout();
         this.grpTime1.ResumeLayout(false);
         this.grpTime1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.checkbox_LastSpitze)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.numeric_minW)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.numeric_maxW)).EndInit();
         this.grpLastSpitze.ResumeLayout(false);
         this.grpLastSpitze.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion
   }
}
