/*
 * Edits an inverter's interconnection limits in a two-tab dialog. The constructor first builds the
 * runtime bars and two-value panels in Init_Controls, then SetWerte copies a VerschaltungsGrenzen
 * object into them, and SaveWerte copies the controls back into an object. Stored fractions are
 * shown as percentages, multiplied by 100 on load and divided by 100 on save. Temperatures pass
 * through UnitExtension using the shared _unitGroupTemperature and _unitSub fields. OK writes into
 * the model's own limits object, btnAlsStandard fills a fresh object that is exported, and btnInit
 * loads limits into a fresh object and only displays them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.PVSOL.Configuration;

using QuareTix.PVexpress.Deklarationen;

namespace QuareTix.PVexpress.Forms
{
	/// <summary>
	/// Dialog zu den Randbedigungen des Wechselrichters.
	/// </summary>
	public class FormRandbedingungen : Form
	{
        #region Variablen

        /// <summary>
        /// Four-value bar for the dimensioning factor (AbsMin, RelMin, RelMax, AbsMax in percent).
        /// It is created in Init_Controls and placed in column 2, row 0 of
        /// tbLayout_FZulaessigAbergelt, so it is null until then.
        /// </summary>
        private Balken_Vier_Zahlen objGfaktor;
        /// <summary>
        /// Two-value bar for RelMax_I_WR and AbsMax_I_WR in percent, placed in row 8 by
        /// Init_Controls.
        /// </summary>
        private BalkenZweiZahlen objIMax_WRPac;
        /// <summary>
        /// Two-value bar for RelMaxMPP_U_Faktor and AbsMaxMPP_U_Faktor in percent, placed in row 6.
        /// </summary>
        private BalkenZweiZahlen objUMaxPOWER_Point;
        /// <summary>
        /// Two-value bar for RelMinMPP_U_Faktor and AbsMinMPP_U_Faktor in percent, placed in row 4.
        /// </summary>
        private BalkenZweiZahlen objUMinPOWER_Point;
        /// <summary>
        /// True only while SetWerte runs. chkKabelAuslegungLeiterströme_CheckedChanged returns
        /// early while it is set.
        /// </summary>
        private bool _PROCESS_STARTED;

        /// <summary>
        /// Parsed from TMinMPP_U.UnitGroupID in Init_Controls and used for every temperature
        /// conversion on the form.
        /// </summary>
        private Guid _unitGroupTemperature;
        /// <summary>
        /// Passed by ref to each UnitExtension.Value call, read by UnitSign, and read by
        /// GetBasicValue in SaveWerte. This ties the unit used to convert edits back to the one
        /// used when the values were shown.
        /// </summary>
        private Guid _unitSub;
        /// <summary>
        /// Holds designer components such as the tooltip and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel ptlDownButton;
        private System.Windows.Forms.Button btnDialogOK;
        private System.Windows.Forms.Button btnDialogCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tbLayout_FZulaessigAbergelt;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel BackGroundInfo;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.ToolTip toolTip;

        private System.Windows.Forms.CheckBox chkDimensionierungsfaktorAutomatischBerechnen;
        private System.Windows.Forms.Label lblGrüner_Bereich;
        private System.Windows.Forms.Label lblGelber_Bereich;
        private System.Windows.Forms.Label lblRoter_Bereich;
        private System.Windows.Forms.Label lbl;
        private System.Windows.Forms.Button btnAlsStandard;
        private System.Windows.Forms.Button btnInit;
        private System.Windows.Forms.Panel pnl_Info;
        private System.Windows.Forms.Label lbl_Hinweis;
        private System.Windows.Forms.Panel panel_gruen;
        private System.Windows.Forms.Panel panel_rot;
        private System.Windows.Forms.Panel panel_gelb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;

        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraPageBeschraenkungen;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraPageMaxTemperaturen;
        #endregion Variablen

        private System.Windows.Forms.TableLayoutPanel tbLayout_Temperaturen_Spannungen;
        private System.Windows.Forms.Label lblTemperaturen;
        private System.Windows.Forms.CheckBox chkKabelAuslegungLeiterströme;
        private System.Windows.Forms.Label labled;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkKabelAuslegung;
        private System.Windows.Forms.Panel pnlTemperatureMinUMPP;
        /// <summary>
        /// Despite its name, this editor holds Schieflast: SetWerte sets its bounds,
        /// FillDataForPower_UMPP its value, and SaveWerte writes it back to Schieflast.Value.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTemperatureMinUMPP;
        private System.Windows.Forms.Label lblMaxSystemspannung;
        private System.Windows.Forms.Button btnDialogHelp;
        private System.Windows.Forms.CheckBox chkMaxSystemspannung;
        private System.Windows.Forms.Panel pnlMaxSystemspannung;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMaxSystemspannung;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkAktivProzualeAbregelung;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Shows the curtailment in percent. The designer limits it to 50..100, which is stored as
        /// 0.5..1.0.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtProzentualeAbregelung;
        private System.Windows.Forms.Panel pnlVerschiebefaktor;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtVerschiebefaktor;
        private System.Windows.Forms.Panel pnlProzentualeAbregelung;
        /// <summary>
        /// Created in Init_Controls, not by the designer. The other two panels below are made with
        /// Copy() of this one.
        /// </summary>
        private QuareTix.Common.PanelZweiWerte panelZweiWerte_TemperaturMinUMPP;
        private QuareTix.Common.PanelZweiWerte panelZweiWerte_TemperaturMaxUMPP;
        private QuareTix.Common.PanelZweiWerte panelZweiWerte_Spannung_im_Leerlauf;


        #region Methoden

        #region Constructor

        /// <summary>
        /// Konstruktor der Klasse.
        /// </summary>
        public FormRandbedingungen()
        {
            InitializeComponent();

            // Runs before Init_Controls adds the bars and panels, so those controls do not exist
            // yet when it is called.
            GuiConfig.Instance.ConfigureControls(this);
            // Must precede SetWerte, which writes into the bars and panels created here.
            Init_Controls();

            // Loading runs before the off-grid check, so the checkbox is first set from the stored
            // flag and then hidden; the flag in the model and the checkbox are both forced to false
            // after loading.
            SetWerte(ModelClass.Instance.InverterData.Verschaltungsgrenzen);

            // The curtailment controls are hidden exactly when the system is off-grid.
            Boolean bOffGrid = ModelClass.Instance.SystemData.OffGrid;
            if (bOffGrid)
            {
                ModelClass.Instance.InverterData.Verschaltungsgrenzen.IstProzentualeAbregelung = false;
                checkAktivProzualeAbregelung.Checked = false;
                checkAktivProzualeAbregelung.Visible = false;
                txtProzentualeAbregelung.Visible = false;
                label2.Visible = false;
            }
             
        }
        #endregion Constructor

        #region Methods
        #region Gui

        /// <summary>
        /// Setzt die Minima und Maxima in der Gui.
        /// </summary>
        private void SetWerte(VerschaltungsGrenzen verschaltungsgrenzen)
        {
            // Set before any checkbox is assigned, so the NEC checkbox handler ignores the
            // assignment further down.
            _PROCESS_STARTED = true;

            panelZweiWerte_TemperaturMinUMPP.Text1 = verschaltungsgrenzen.GMinMPP_U.Caption;
            panelZweiWerte_TemperaturMinUMPP.Min1 = Math.Round(verschaltungsgrenzen.GMinMPP_U.Min.ToDouble(), 2);
            panelZweiWerte_TemperaturMinUMPP.Max1 = Math.Round(verschaltungsgrenzen.GMinMPP_U.Max.ToDouble(), 2);
            panelZweiWerte_TemperaturMinUMPP.Unit1 = verschaltungsgrenzen.GMinMPP_U.Unit;

            panelZweiWerte_TemperaturMinUMPP.Text2 = verschaltungsgrenzen.TMinMPP_U.Caption;


            // The stored TMinMPP_U range is rounded to two decimals and passed through
            // GetBasicValue with gradC. It is then converted by UnitExtension.Value at two
            // decimals in the temperature group, with _unitSub passed by ref each time.
            var minTemperature = Math.Round(verschaltungsgrenzen.TMinMPP_U.Min.ToDouble(), 2);
            var minTemperatureInC = UnitExtension.Instance.GetBasicValue(minTemperature, ALSAVEX_Units.gradC);

            var maxTemperature = Math.Round(verschaltungsgrenzen.TMinMPP_U.Max.ToDouble(), 2);
            var maxTemperatureInC = UnitExtension.Instance.GetBasicValue(maxTemperature, ALSAVEX_Units.gradC);

            panelZweiWerte_TemperaturMinUMPP.Min2 = UnitExtension.Instance.Value(
                minTemperatureInC,
                2,
                _unitGroupTemperature,
                ref _unitSub
                );

            panelZweiWerte_TemperaturMinUMPP.Max2 = UnitExtension.Instance.Value(
                maxTemperatureInC,
                2,
                _unitGroupTemperature,
                ref _unitSub
                );
            // These three lines fill the Schieflast editor and its unit label; only its minimum is
            // rounded.
            lblTemperaturen.Text = verschaltungsgrenzen.Schieflast.Unit;
            txtTemperatureMinUMPP.MinValue = Math.Round(verschaltungsgrenzen.Schieflast.Min.ToDouble(), 2);
            txtTemperatureMinUMPP.MaxValue = verschaltungsgrenzen.Schieflast.Max;

            txtMaxSystemspannung.MinValue = verschaltungsgrenzen.MaxSystemSpannung.Min;
            txtMaxSystemspannung.MaxValue = verschaltungsgrenzen.MaxSystemSpannung.Max;
            lblMaxSystemspannung.Text = verschaltungsgrenzen.MaxSystemSpannung.Unit;
            // Assigning Checked raises checkAktivProzualeAbregelung_CheckedChanged, which enables
            // the percentage editor to match.
            checkAktivProzualeAbregelung.Checked = verschaltungsgrenzen.IstProzentualeAbregelung;
            // Stored as a fraction and shown as a percent, e.g. 0.7 shows as 70.
            txtProzentualeAbregelung.Value = verschaltungsgrenzen.ProzentualeAbregelung.Value * 100;
            txtVerschiebefaktor.MinValue = verschaltungsgrenzen.Verschiebefaktor.Min.ToDouble();
            txtVerschiebefaktor.MaxValue = verschaltungsgrenzen.Verschiebefaktor.Max;
            // Must come before Set_Controls, which reads this checkbox. If the state changes, its
            // CheckedChanged handler also runs here on a scratch object, and the Set_Controls call
            // below then redraws the bar from the loaded values.
            chkDimensionierungsfaktorAutomatischBerechnen.Checked = verschaltungsgrenzen.IstDimFaktorBerechnen;
            // Assigning Checked raises txtMaxSystemspannung_EnabledChanged, which enables the
            // voltage editor to match.
            chkMaxSystemspannung.Checked = verschaltungsgrenzen.IstMaxSystemSpannung;
            txtMaxSystemspannung.Value = verschaltungsgrenzen.MaxSystemSpannung.Value;

            // The NEC handler returns at once here because _PROCESS_STARTED is true, so stored
            // temperatures are kept.
            chkKabelAuslegungLeiterströme.Checked = verschaltungsgrenzen.NEC_Temperatures;

            txtVerschiebefaktor.Value = verschaltungsgrenzen.Verschiebefaktor.Value;
            Set_Controls(verschaltungsgrenzen);
            // Each bar spans from the rounded Rel minimum to the rounded Abs maximum, in percent:
            // a Min of 0.954 rounds to 0.95 and gives From 95. RelVal and AbsVal are not rounded,
            // and PaintModulanzahl redraws after all four values are set.
            objUMaxPOWER_Point.From = Math.Round(verschaltungsgrenzen.RelMaxMPP_U_Faktor.Min.ToDouble(), 2) * 100;
            objUMaxPOWER_Point.To = Math.Round(verschaltungsgrenzen.AbsMaxMPP_U_Faktor.Max.ToDouble(), 2) * 100;
            objUMaxPOWER_Point.RelVal = (double)verschaltungsgrenzen.RelMaxMPP_U_Faktor.Value * 100;
            objUMaxPOWER_Point.AbsVal = (double)verschaltungsgrenzen.AbsMaxMPP_U_Faktor.Value * 100;
            objUMaxPOWER_Point.PaintModulanzahl();

            objUMinPOWER_Point.From = Math.Round(verschaltungsgrenzen.RelMinMPP_U_Faktor.Min.ToDouble(), 2) * 100;
            objUMinPOWER_Point.To = Math.Round(verschaltungsgrenzen.AbsMinMPP_U_Faktor.Max.ToDouble(), 2) * 100;
            objUMinPOWER_Point.RelVal = (double)verschaltungsgrenzen.RelMinMPP_U_Faktor.Value * 100;
            objUMinPOWER_Point.AbsVal = (double)verschaltungsgrenzen.AbsMinMPP_U_Faktor.Value * 100;
            objUMinPOWER_Point.PaintModulanzahl();

            objIMax_WRPac.From = Math.Round(verschaltungsgrenzen.RelMax_I_WR.Min.ToDouble(), 2) * 100;
            objIMax_WRPac.To = Math.Round(verschaltungsgrenzen.AbsMax_I_WR.Max.ToDouble(), 2) * 100;
            objIMax_WRPac.RelVal = (double)verschaltungsgrenzen.RelMax_I_WR.Value * 100;
            objIMax_WRPac.AbsVal = (double)verschaltungsgrenzen.AbsMax_I_WR.Value * 100;
            objIMax_WRPac.PaintModulanzahl();
            // Comes after the NEC checkbox is assigned, because it reads that checkbox to enable
            // or disable the temperature edits.
            FillDataForPower_UMPP(verschaltungsgrenzen);
            _PROCESS_STARTED = false;
        }
        /// <summary>
        /// Füllung der NUD's und der Balken mit Daten aus dem VerschaltungsGrenzen Objekt.
        /// </summary>
        /// <param name="v">VerschaltungsGrenzen Objekt</param>
        private void Set_Controls(VerschaltungsGrenzen v)
        {
            // The bar spans from the AbsMinDimFaktor minimum to the AbsMaxDimFaktor maximum, both
            // rounded to two decimals.
            var min = Math.Round(v.AbsMinDimFaktor.Min.ToDouble(), 2);
            var max = Math.Round(v.AbsMaxDimFaktor.Max.ToDouble(), 2);
            objGfaktor.From = min * 100;
            objGfaktor.To = max * 100;
            // In manual mode the outer values are clamped into that span and written back into v
            // itself, which in the constructor is the model's object. For example, with min 0.7 an
            // AbsMin of 0.65 becomes 0.7 and the bar shows 70. In automatic mode the stored values
            // are kept as they are.
            if (!chkDimensionierungsfaktorAutomatischBerechnen.Checked)
            {
                if (v.AbsMinDimFaktor.Value < min)
                    v.AbsMinDimFaktor.Value = min;
                if (v.AbsMaxDimFaktor.Value > max)
                    v.AbsMaxDimFaktor.Value = max;
            }
            objGfaktor.AbsMin = v.AbsMinDimFaktor.Value * 100;
            objGfaktor.RelMin = v.RelMinDimFaktor.Value * 100;
            objGfaktor.RelMax = v.RelMaxDimFaktor.Value * 100;
            objGfaktor.AbsMax = v.AbsMaxDimFaktor.Value * 100;
            // The bar accepts input only while automatic calculation is off.
            objGfaktor.IsEnabled = !chkDimensionierungsfaktorAutomatischBerechnen.Checked;

            objGfaktor.PaintModulanzahl();
        }

        /// <summary>
        /// Füllung der Elemente dieser Maske mit Daten aus dem VerschaltungsGrenzen Obejekt.
        /// </summary>
        /// <param name="v">VerschaltungsGrenzen Objekt.</param>
        private void FillDataForPower_UMPP(VerschaltungsGrenzen v)
        {
            
            // Assigning Checked raises checkKabelAuslegung_CheckedChanged, which enables the
            // Schieflast editor to match.
            checkKabelAuslegung.Checked = v.IstSchieflast;
            txtTemperatureMinUMPP.Value = v.Schieflast.Value;
            // Value1 of each panel takes the stored G value directly; Value2 takes the matching
            // temperature, converted as in SetWerte.
            panelZweiWerte_TemperaturMinUMPP.Value1 = v.GMinMPP_U.Value;
            panelZweiWerte_TemperaturMaxUMPP.Value1 = v.GMaxMPP_U.Value;
            panelZweiWerte_Spannung_im_Leerlauf.Value1 = v.GLeerU.Value;

            var valueInC = UnitExtension.Instance.GetBasicValue(v.TMinMPP_U.Value, ALSAVEX_Units.gradC);
            
            panelZweiWerte_TemperaturMinUMPP.Value2 = UnitExtension.Instance.Value(
                valueInC,
                2,
                _unitGroupTemperature,
                ref _unitSub
                );

            var valueMaxInC = UnitExtension.Instance.GetBasicValue(v.TMaxMPP_U.Value, ALSAVEX_Units.gradC);

            panelZweiWerte_TemperaturMaxUMPP.Value2 = UnitExtension.Instance.Value(
                valueMaxInC,
                2,
                _unitGroupTemperature,
                ref _unitSub
                );

            var valueLeerlaufInC = UnitExtension.Instance.GetBasicValue(v.TLeerU.Value, ALSAVEX_Units.gradC);
            panelZweiWerte_Spannung_im_Leerlauf.Value2 = UnitExtension.Instance.Value(valueLeerlaufInC,
                                                                2,
                                                                _unitGroupTemperature,
                                                                ref _unitSub);


            // The temperature inputs are disabled while NEC temperatures are active, the same rule
            // that chkKabelAuslegungLeiterströme_CheckedChanged applies.
            panelZweiWerte_TemperaturMinUMPP.SecondEditIsEnabled = !chkKabelAuslegungLeiterströme.Checked;
            panelZweiWerte_TemperaturMaxUMPP.SecondEditIsEnabled = !chkKabelAuslegungLeiterströme.Checked;
            panelZweiWerte_Spannung_im_Leerlauf.SecondEditIsEnabled = !chkKabelAuslegungLeiterströme.Checked;



        }

       /// <summary>
       /// Dialogkontrolle, den Inhalt der aktuellen Seite.
       /// </summary>
        private void Init_Controls()
        {
            // These read the checkboxes' designer states. The CheckedChanged handlers keep the
            // editors in step once SetWerte assigns the stored values.
            txtMaxSystemspannung.Enabled = chkMaxSystemspannung.Checked;
            txtTemperatureMinUMPP.Enabled = checkKabelAuslegung.Checked;
            txtProzentualeAbregelung.Enabled = checkAktivProzualeAbregelung.Checked;
            Build_Controls();
            // Each bar goes into column 2 beside the designer labels in column 1 (rows 4, 6 and
            // 8). Row 0 holds the dimensioning-factor bar beside BackGroundInfo.
            objGfaktor = new Balken_Vier_Zahlen();
            this.tbLayout_FZulaessigAbergelt.Controls.Add(objGfaktor, 2, 0);
            objUMinPOWER_Point = new BalkenZweiZahlen();
            this.tbLayout_FZulaessigAbergelt.Controls.Add(objUMinPOWER_Point, 2, 4);
            objUMaxPOWER_Point = new BalkenZweiZahlen();
            this.tbLayout_FZulaessigAbergelt.Controls.Add(objUMaxPOWER_Point, 2, 6);
            objIMax_WRPac = new BalkenZweiZahlen();
            this.tbLayout_FZulaessigAbergelt.Controls.Add(objIMax_WRPac, 2, 8);
            var verschaltungsgrenzen = ModelClass.Instance.InverterData.Verschaltungsgrenzen;
            
            
            // new Guid throws FormatException if UnitGroupID is not a valid GUID string, which
            // stops construction of the form.
            _unitGroupTemperature = new Guid(verschaltungsgrenzen.TMinMPP_U.UnitGroupID);
            // The conversion runs here so that _unitSub, passed by ref, is filled before UnitSign
            // reads it for the panels' second unit.
            var result = UnitExtension.Instance.Value(verschaltungsgrenzen.TMinMPP_U.Value, 2, _unitGroupTemperature, ref _unitSub);
            var unitTemperature = UnitExtension.Instance.UnitSign(_unitSub);

            // SetWerte sets the captions and ranges of this panel again.
            this.panelZweiWerte_TemperaturMinUMPP = new PanelZweiWerte
            {
                Text1 = verschaltungsgrenzen.GMinMPP_U.Caption,
                Min1 = Math.Round(verschaltungsgrenzen.GMinMPP_U.Min.ToDouble(), 2),
                Max1 = Math.Round(verschaltungsgrenzen.GMinMPP_U.Max.ToDouble(), 2),
                Unit1 = verschaltungsgrenzen.GMinMPP_U.Unit,
                Text2 = verschaltungsgrenzen.TMinMPP_U.Caption,
                Unit2 = unitTemperature
            };
            
            tbLayout_Temperaturen_Spannungen.Controls.Add(panelZweiWerte_TemperaturMinUMPP, 2, 4);

            // The max and open-circuit panels are Copy() results of the min panel, placed in rows
            // 5 and 6. SetWerte sets captions and ranges only on the min panel.
            panelZweiWerte_TemperaturMaxUMPP = this.panelZweiWerte_TemperaturMinUMPP.Copy();
            this.tbLayout_Temperaturen_Spannungen.Controls.Add(panelZweiWerte_TemperaturMaxUMPP, 2, 5);
            panelZweiWerte_Spannung_im_Leerlauf = this.panelZweiWerte_TemperaturMinUMPP.Copy();
            this.tbLayout_Temperaturen_Spannungen.Controls.Add(panelZweiWerte_Spannung_im_Leerlauf, 2, 6);

            
            // The legend swatches take the shared fill colors, which are not set in the designer.
            panel_gruen.BackColor = ColorsPV.GreenFillColor;
            panel_gelb.BackColor = ColorsPV.YellowFillColor;
            panel_rot.BackColor = ColorsPV.RedFillColor;
            pnl_Info.BackColor = ColorsPV.StripedTableAndBackgroundStatusPanel;
        }

        /// <summary>
        /// Abhängig von der Systemumgebung 
        /// werden die Elemente zur 3-Phasigen Auslegung Aus- und eingeblendet.
        /// </summary>
        private void Build_Controls()
        {
            var mod = ModelClass.Instance;
            // The Schieflast editor panel and its checkbox are shown only for three-phase cabling.
            // SaveWerte still reads their values when they are hidden.
            pnlTemperatureMinUMPP.Visible = mod.KabelData.IsDreiPhasig;
            checkKabelAuslegung.Visible = mod.KabelData.IsDreiPhasig;
        }

        /// <summary>
        /// Übernimmt die NEC-Temperaturen in die Eingabefelder.
        /// </summary>
        private void ReadValues()
        {
            // A scratch object supplies NEC temperatures through GetNewNecTemperatures. Only its
            // three temperature values are used, and the model does not change until SaveWerte.
            var obj = new VerschaltungsGrenzen();
            obj.GetNewNecTemperatures();

            // Any exception during the three conversions lands in the catch, which writes fixed
            // fallback values instead.
            try
            {
                var valueMinInC = UnitExtension.Instance.GetBasicValue(obj.TMinMPP_U.Value, ALSAVEX_Units.gradC);


                panelZweiWerte_TemperaturMinUMPP.Value2 = UnitExtension.Instance.Value(
                    valueMinInC, 
                    2, 
                    _unitGroupTemperature, 
                    ref _unitSub
                    );

                var valueMaxInC = UnitExtension.Instance.GetBasicValue(obj.TMaxMPP_U.Value, ALSAVEX_Units.gradC);

                panelZweiWerte_TemperaturMaxUMPP.Value2 = UnitExtension.Instance.Value(
                    valueMaxInC,
                    2,
                    _unitGroupTemperature,
                    ref _unitSub
                    );

                var valueLeerlaufInC = UnitExtension.Instance.GetBasicValue(obj.TLeerU.Value, ALSAVEX_Units.gradC);
                panelZweiWerte_Spannung_im_Leerlauf.Value2 = UnitExtension.Instance.Value(valueLeerlaufInC, 
                                                                    2, 
                                                                    _unitGroupTemperature, 
                                                                    ref _unitSub);
            }
            catch (Exception)
            {
                // The fallbacks 70, 15 and -10 are passed with gradC and converted to the display
                // unit like the computed values.
                var tmpMinResult = UnitExtension.Instance.GetBasicValue(70, ALSAVEX_Units.gradC);
                panelZweiWerte_TemperaturMinUMPP.Value2 = UnitExtension.Instance.Value(tmpMinResult, 2, _unitGroupTemperature, ref _unitSub);
                var tmpMaxResult = UnitExtension.Instance.GetBasicValue(15, ALSAVEX_Units.gradC);
                panelZweiWerte_TemperaturMaxUMPP.Value2 = UnitExtension.Instance.Value(tmpMaxResult, 2, _unitGroupTemperature, ref _unitSub);
                var tmpLeerResult = UnitExtension.Instance.GetBasicValue(-10, ALSAVEX_Units.gradC);
                panelZweiWerte_Spannung_im_Leerlauf.Value2 = UnitExtension.Instance.Value(tmpLeerResult, 2, _unitGroupTemperature, ref _unitSub);
                // Unchecking raises chkKabelAuslegungLeiterströme_CheckedChanged again from inside
                // that handler. The nested call skips ReadValues because the box is now off and
                // enables the second edits. The outer call then reads Checked as false and does
                // the same.
                chkKabelAuslegungLeiterströme.Checked = false;
            }
        }

        /// <summary>
        /// Festlegung der KalkulationsGrenzen in der VerschaltungsGrenze.
        /// </summary>
        /// <param name="verschaltungsGrenzen">VerschaltungsGrenzen Objekt.</param>
        private void SaveWerte(VerschaltungsGrenzen verschaltungsGrenzen)
        {
            // The dimensioning factor is taken first, from objGfaktor.
            SetWerte_Schieflast(verschaltungsGrenzen);

            // Bar values are percentages and are divided back to fractions: a RelVal of 95 stores
            // 0.95.
            verschaltungsGrenzen.RelMaxMPP_U_Faktor.Value = objUMaxPOWER_Point.RelVal / 100;
            verschaltungsGrenzen.AbsMaxMPP_U_Faktor.Value = objUMaxPOWER_Point.AbsVal / 100;

            verschaltungsGrenzen.RelMinMPP_U_Faktor.Value = objUMinPOWER_Point.RelVal / 100;
            verschaltungsGrenzen.AbsMinMPP_U_Faktor.Value = objUMinPOWER_Point.AbsVal / 100;


            verschaltungsGrenzen.RelMax_I_WR.Value = objIMax_WRPac.RelVal / 100;
            verschaltungsGrenzen.AbsMax_I_WR.Value = objIMax_WRPac.AbsVal / 100;


            verschaltungsGrenzen.GMinMPP_U.Value = panelZweiWerte_TemperaturMinUMPP.Value1;

            // Value2 is in the display unit. GetBasicValue with _unitSub converts it back, and
            // ValueFIX stores it in gradC at five decimals, more than the two shown.
            var tmpInC = panelZweiWerte_TemperaturMinUMPP.Value2;
            tmpInC = UnitExtension.Instance.GetBasicValue(tmpInC, _unitSub);
            verschaltungsGrenzen.TMinMPP_U.Value = UnitExtension.Instance.ValueFIX(
                tmpInC, 
                5, 
                _unitGroupTemperature, 
                ALSAVEX_Units.gradC);

            verschaltungsGrenzen.MaxSystemSpannung.Value = Convert.ToDouble(txtMaxSystemspannung.Value);
            verschaltungsGrenzen.IstMaxSystemSpannung = chkMaxSystemspannung.Checked;



            verschaltungsGrenzen.GMaxMPP_U.Value = panelZweiWerte_TemperaturMaxUMPP.Value1;
            var tmp = panelZweiWerte_TemperaturMaxUMPP.Value2;
            tmp = UnitExtension.Instance.GetBasicValue(tmp, _unitSub);
            verschaltungsGrenzen.TMaxMPP_U.Value = UnitExtension.Instance.ValueFIX(
                tmp, 
                5, 
                _unitGroupTemperature, 
                ALSAVEX_Units.gradC);

            verschaltungsGrenzen.Verschiebefaktor.Value = Convert.ToDouble(txtVerschiebefaktor.Value);
            
            verschaltungsGrenzen.GMaxMPP_U.Value = panelZweiWerte_TemperaturMaxUMPP.Value1;
            tmp = panelZweiWerte_TemperaturMaxUMPP.Value2;
            tmp = UnitExtension.Instance.GetBasicValue(tmp, _unitSub);
            verschaltungsGrenzen.TMaxMPP_U.Value = UnitExtension.Instance.ValueFIX(
                tmp, 
                5, 
                _unitGroupTemperature, 
                ALSAVEX_Units.gradC);

            verschaltungsGrenzen.Verschiebefaktor.Value = Convert.ToDouble(txtVerschiebefaktor.Value);

            verschaltungsGrenzen.GLeerU.Value = panelZweiWerte_Spannung_im_Leerlauf.Value1;
            
            tmp = panelZweiWerte_Spannung_im_Leerlauf.Value2;
            tmp = UnitExtension.Instance.GetBasicValue(tmp, _unitSub);
            verschaltungsGrenzen.TLeerU.Value = UnitExtension.Instance.ValueFIX(
                tmp, 
                5, 
                _unitGroupTemperature, 
                ALSAVEX_Units.gradC);


            // Stored even when the three-phase controls are hidden.
            verschaltungsGrenzen.IstSchieflast = checkKabelAuslegung.Checked;

            verschaltungsGrenzen.Schieflast.Value = Convert.ToDouble(txtTemperatureMinUMPP.Value);

            // Percent back to fraction: 70 stores 0.7.
            verschaltungsGrenzen.ProzentualeAbregelung.Value = Convert.ToDouble(txtProzentualeAbregelung.Value) / 100;
            verschaltungsGrenzen.IstProzentualeAbregelung = checkAktivProzualeAbregelung.Checked;

            verschaltungsGrenzen.NEC_Temperatures = chkKabelAuslegungLeiterströme.Checked;

        }

        /// <summary>
        /// Übernimmt den Dimensionierungsfaktor in die VerschaltungsGrenzen.
        /// </summary>
        /// <param name="verschaltungsGrenzen">VerschaltungsGrenzen Objekt.</param>
        private void SetWerte_Schieflast(VerschaltungsGrenzen verschaltungsGrenzen)
        {
            // Despite its name, this copies only the dimensioning-factor bar and the
            // automatic-calculation flag. The chkDimensionierungsfaktorAutomatischBerechnen
            // handler also uses it to fill a scratch object.
            verschaltungsGrenzen.AbsMinDimFaktor.Value = objGfaktor.AbsMin / 100;
            verschaltungsGrenzen.RelMinDimFaktor.Value = objGfaktor.RelMin / 100;
            verschaltungsGrenzen.RelMaxDimFaktor.Value = objGfaktor.RelMax / 100;
            verschaltungsGrenzen.AbsMaxDimFaktor.Value = objGfaktor.AbsMax / 100;
            verschaltungsGrenzen.IstDimFaktorBerechnen = chkDimensionierungsfaktorAutomatischBerechnen.Checked;
        }
        #endregion BindingAttribute

        #region EventHandler

        /// <summary>
        /// Schließen des Dialogs mittels OK.
        /// </summary>
        private void btnDialogOK_Click(object sender, EventArgs e)
        {
            // Writes straight into the model's limits object; the button's DialogResult is OK.
            // Cancel saves nothing, but the off-grid reset and the clamping in Set_Controls
            // already changed that object while loading.
            SaveWerte(ModelClass.Instance.InverterData.Verschaltungsgrenzen);
        }

        /// <summary>
        /// Speichert die aktuellen Werte als Standard-Verschaltungsgrenzen.
        /// </summary>
        private void btnAlsStandard_Click(object sender, EventArgs e)
        {
            // A fresh object receives the current inputs and is exported, leaving the model's own
            // limits unchanged.
            VerschaltungsGrenzen verschaltungsGrenzen = new VerschaltungsGrenzen();
            SaveWerte(verschaltungsGrenzen);
            ModelPersistence.ProjectExporter.ExportWiringLimits(verschaltungsGrenzen);
        }

        /// <summary>
        /// Startet die Hilfefunktion für dieses Fenster.
        /// </summary>
        private void btnHilfe_Click(object sender, EventArgs e)
        {
            // Brought to the front before the help is shown.
            BringToFront();
            var controller = new QuareTix.PVSOL.Configuration.ConfigController();
            controller.ShowHelp(HelpIDs.Verschaltungsgrenzen);
        }

        private void FormRandbedingungen_HelpButtonClicked(object sender, HelpEventArgs hlpevent)
        {
            // Shows the same help topic as the help button. It is wired to HelpRequested on both
            // the form and the help button.
            var controller = new QuareTix.PVSOL.Configuration.ConfigController();
            controller.ShowHelp(HelpIDs.Verschaltungsgrenzen);
        }

        /// <summary>
        /// Setzt die Verschaltungsgrenze auf den Ausgangszustand zurück.
        /// </summary>
        private void btnInit_Click(object sender, EventArgs e)
        {
            // Loads limits into a fresh object and shows them. Nothing reaches the model until OK
            // runs SaveWerte, though Set_Controls may clamp the fresh object.
            VerschaltungsGrenzen verschaltungsGrenzen = new VerschaltungsGrenzen();
            PvProjectLoading.ModelLoader.LoadInterconnectionLimits(verschaltungsGrenzen);
            SetWerte(verschaltungsGrenzen);
        }
        
        /// <summary>
        /// Aktiviert bzw. deaktiviert die Eingabe der maximalen Systemspannung.
        /// </summary>
        private void txtMaxSystemspannung_EnabledChanged(object sender, EventArgs e)
        {
            // Wired to chkMaxSystemspannung.CheckedChanged, not to the editor's EnabledChanged.
            txtMaxSystemspannung.Enabled = chkMaxSystemspannung.Checked;
        }

        /// <summary>
        /// Berechnung der NEC-Temperatur.
        /// </summary>
        private void chkKabelAuslegungLeiterströme_CheckedChanged(object sender, EventArgs e)
        {
            // Returns while SetWerte loads, so a stored checked flag does not replace stored
            // temperatures with NEC values.
            if (_PROCESS_STARTED)
                return;
            if (chkKabelAuslegungLeiterströme.Checked)
                ReadValues();
            panelZweiWerte_TemperaturMinUMPP.SecondEditIsEnabled = !chkKabelAuslegungLeiterströme.Checked;
            panelZweiWerte_TemperaturMaxUMPP.SecondEditIsEnabled = !chkKabelAuslegungLeiterströme.Checked;
            panelZweiWerte_Spannung_im_Leerlauf.SecondEditIsEnabled  = !chkKabelAuslegungLeiterströme.Checked;
        }


        /// <summary>
        /// Startet eine erneute Berechnung der roten Bereiche durch das ändern des Häkchens.
        /// </summary>
        private void chkDimensionierungsfaktorAutomatischBerechnen_EnabledChanged(object sender, EventArgs e)
        {
            // Wired to CheckedChanged. The current bar values go into a scratch object.
            // Set_Controls then takes the bar span from that object's own AbsMinDimFaktor and
            // AbsMaxDimFaktor limits, clamps in manual mode and sets IsEnabled; the model is not
            // touched.
            Cursor.Current = Cursors.WaitCursor;

            VerschaltungsGrenzen verschaltungsGrenzen = new VerschaltungsGrenzen();

            SetWerte_Schieflast(verschaltungsGrenzen);
            Set_Controls(verschaltungsGrenzen);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Aktiviert bzw. deaktiviert die Eingabe der Schieflast.
        /// </summary>
        private void checkKabelAuslegung_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the Schieflast editor only while the checkbox is checked.
            txtTemperatureMinUMPP.Enabled = checkKabelAuslegung.Checked;
        }

        /// <summary>
        /// Aktiviert bzw. deaktiviert die Eingabe der prozentualen Abregelung.
        /// </summary>
        private void checkAktivProzualeAbregelung_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the curtailment editor only while the checkbox is checked.
            txtProzentualeAbregelung.Enabled = checkAktivProzualeAbregelung.Checked;
        }

        #endregion EventHandler
        #endregion Methods


        #endregion Methoden


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Only designer components are disposed here. The runtime bars and panels are disposed
            // in FormRandbedingungen_FormClosed.
            if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Vom Windows Form Designer generierter Code

        private void FormRandbedingungen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // These seven controls were created in Init_Controls rather than by the designer, so
            // they are not part of components.
            panelZweiWerte_TemperaturMinUMPP.Dispose();
            panelZweiWerte_TemperaturMaxUMPP.Dispose();
            objGfaktor.Dispose();
            objUMaxPOWER_Point.Dispose();
            objIMax_WRPac.Dispose();
            objUMinPOWER_Point.Dispose();
            panelZweiWerte_Spannung_im_Leerlauf.Dispose();
        }

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRandbedingungen));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraPageBeschraenkungen = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tbLayout_FZulaessigAbergelt = new System.Windows.Forms.TableLayoutPanel();
            this.BackGroundInfo = new System.Windows.Forms.Panel();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.lbl_Hinweis = new System.Windows.Forms.Label();
            this.chkDimensionierungsfaktorAutomatischBerechnen = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lbl = new System.Windows.Forms.Label();
            this.pnl_Info = new System.Windows.Forms.Panel();
            this.panel_rot = new System.Windows.Forms.Panel();
            this.lblRoter_Bereich = new System.Windows.Forms.Label();
            this.lblGelber_Bereich = new System.Windows.Forms.Label();
            this.panel_gelb = new System.Windows.Forms.Panel();
            this.lblGrüner_Bereich = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel_gruen = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraPageMaxTemperaturen = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tbLayout_Temperaturen_Spannungen = new System.Windows.Forms.TableLayoutPanel();
            this.pnlMaxSystemspannung = new System.Windows.Forms.Panel();
            this.txtMaxSystemspannung = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblMaxSystemspannung = new System.Windows.Forms.Label();
            this.labled = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.checkKabelAuslegung = new System.Windows.Forms.CheckBox();
            this.pnlTemperatureMinUMPP = new System.Windows.Forms.Panel();
            this.txtTemperatureMinUMPP = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblTemperaturen = new System.Windows.Forms.Label();
            this.chkKabelAuslegungLeiterströme = new System.Windows.Forms.CheckBox();
            this.chkMaxSystemspannung = new System.Windows.Forms.CheckBox();
            this.pnlVerschiebefaktor = new System.Windows.Forms.Panel();
            this.txtVerschiebefaktor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.pnlProzentualeAbregelung = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.checkAktivProzualeAbregelung = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProzentualeAbregelung = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ptlDownButton = new System.Windows.Forms.Panel();
            this.btnDialogHelp = new System.Windows.Forms.Button();
            this.btnAlsStandard = new System.Windows.Forms.Button();
            this.btnInit = new System.Windows.Forms.Button();
            this.btnDialogCancel = new System.Windows.Forms.Button();
            this.btnDialogOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ultraPageBeschraenkungen.SuspendLayout();
            this.tbLayout_FZulaessigAbergelt.SuspendLayout();
            this.BackGroundInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            this.pnl_Info.SuspendLayout();
            this.ultraPageMaxTemperaturen.SuspendLayout();
            this.tbLayout_Temperaturen_Spannungen.SuspendLayout();
            this.pnlMaxSystemspannung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxSystemspannung)).BeginInit();
            this.pnlTemperatureMinUMPP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemperatureMinUMPP)).BeginInit();
            this.pnlVerschiebefaktor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerschiebefaktor)).BeginInit();
            this.pnlProzentualeAbregelung.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProzentualeAbregelung)).BeginInit();
            this.ptlDownButton.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPageBeschraenkungen
            // 
            this.ultraPageBeschraenkungen.Controls.Add(this.tbLayout_FZulaessigAbergelt);
            resources.ApplyResources(this.ultraPageBeschraenkungen, "ultraPageBeschraenkungen");
            this.ultraPageBeschraenkungen.Name = "ultraPageBeschraenkungen";
            // 
            // tbLayout_FZulaessigAbergelt
            // 
            resources.ApplyResources(this.tbLayout_FZulaessigAbergelt, "tbLayout_FZulaessigAbergelt");
            this.tbLayout_FZulaessigAbergelt.Controls.Add(this.BackGroundInfo, 1, 0);
            this.tbLayout_FZulaessigAbergelt.Controls.Add(this.chkDimensionierungsfaktorAutomatischBerechnen, 2, 1);
            this.tbLayout_FZulaessigAbergelt.Controls.Add(this.label8, 1, 8);
            this.tbLayout_FZulaessigAbergelt.Controls.Add(this.lbl, 1, 3);
            this.tbLayout_FZulaessigAbergelt.Controls.Add(this.pnl_Info, 2, 9);
            this.tbLayout_FZulaessigAbergelt.Controls.Add(this.label9, 1, 6);
            this.tbLayout_FZulaessigAbergelt.Controls.Add(this.label1, 1, 4);
            this.tbLayout_FZulaessigAbergelt.Name = "tbLayout_FZulaessigAbergelt";
            // 
            // BackGroundInfo
            // 
            this.BackGroundInfo.Controls.Add(this.picInfo);
            this.BackGroundInfo.Controls.Add(this.lbl_Hinweis);
            resources.ApplyResources(this.BackGroundInfo, "BackGroundInfo");
            this.BackGroundInfo.Name = "BackGroundInfo";
            // 
            // picInfo
            // 
            this.picInfo.Image = Images.meldungen_info;
            resources.ApplyResources(this.picInfo, "picInfo");
            this.picInfo.Name = "picInfo";
            this.picInfo.TabStop = false;
            this.toolTip.SetToolTip(this.picInfo, resources.GetString("picInfo.ToolTip"));
            // 
            // lbl_Hinweis
            // 
            resources.ApplyResources(this.lbl_Hinweis, "lbl_Hinweis");
            this.lbl_Hinweis.Name = "lbl_Hinweis";
            // 
            // chkDimensionierungsfaktorAutomatischBerechnen
            // 
            resources.ApplyResources(this.chkDimensionierungsfaktorAutomatischBerechnen, "chkDimensionierungsfaktorAutomatischBerechnen");
            this.chkDimensionierungsfaktorAutomatischBerechnen.Name = "chkDimensionierungsfaktorAutomatischBerechnen";
            this.chkDimensionierungsfaktorAutomatischBerechnen.UseVisualStyleBackColor = true;
            this.chkDimensionierungsfaktorAutomatischBerechnen.CheckedChanged += new System.EventHandler(this.chkDimensionierungsfaktorAutomatischBerechnen_EnabledChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // lbl
            // 
            resources.ApplyResources(this.lbl, "lbl");
            this.tbLayout_FZulaessigAbergelt.SetColumnSpan(this.lbl, 2);
            this.lbl.Name = "lbl";
            // 
            // pnl_Info
            // 
            resources.ApplyResources(this.pnl_Info, "pnl_Info");
            this.pnl_Info.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Info.Controls.Add(this.panel_rot);
            this.pnl_Info.Controls.Add(this.lblRoter_Bereich);
            this.pnl_Info.Controls.Add(this.lblGelber_Bereich);
            this.pnl_Info.Controls.Add(this.panel_gelb);
            this.pnl_Info.Controls.Add(this.lblGrüner_Bereich);
            this.pnl_Info.Controls.Add(this.label10);
            this.pnl_Info.Controls.Add(this.panel_gruen);
            this.pnl_Info.Name = "pnl_Info";
            // 
            // panel_rot
            // 
            resources.ApplyResources(this.panel_rot, "panel_rot");
            this.panel_rot.Name = "panel_rot";
            // 
            // lblRoter_Bereich
            // 
            resources.ApplyResources(this.lblRoter_Bereich, "lblRoter_Bereich");
            this.lblRoter_Bereich.Name = "lblRoter_Bereich";
            // 
            // lblGelber_Bereich
            // 
            resources.ApplyResources(this.lblGelber_Bereich, "lblGelber_Bereich");
            this.lblGelber_Bereich.Name = "lblGelber_Bereich";
            // 
            // panel_gelb
            // 
            resources.ApplyResources(this.panel_gelb, "panel_gelb");
            this.panel_gelb.Name = "panel_gelb";
            // 
            // lblGrüner_Bereich
            // 
            resources.ApplyResources(this.lblGrüner_Bereich, "lblGrüner_Bereich");
            this.lblGrüner_Bereich.Name = "lblGrüner_Bereich";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // panel_gruen
            // 
            resources.ApplyResources(this.panel_gruen, "panel_gruen");
            this.panel_gruen.Name = "panel_gruen";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ultraPageMaxTemperaturen
            // 
            this.ultraPageMaxTemperaturen.Controls.Add(this.tbLayout_Temperaturen_Spannungen);
            resources.ApplyResources(this.ultraPageMaxTemperaturen, "ultraPageMaxTemperaturen");
            this.ultraPageMaxTemperaturen.Name = "ultraPageMaxTemperaturen";
            // 
            // tbLayout_Temperaturen_Spannungen
            // 
            resources.ApplyResources(this.tbLayout_Temperaturen_Spannungen, "tbLayout_Temperaturen_Spannungen");
            this.tbLayout_Temperaturen_Spannungen.Controls.Add(this.pnlMaxSystemspannung, 2, 9);
            this.tbLayout_Temperaturen_Spannungen.Controls.Add(this.labled, 1, 3);
            this.tbLayout_Temperaturen_Spannungen.Controls.Add(this.label3, 1, 4);
            this.tbLayout_Temperaturen_Spannungen.Controls.Add(this.label6, 1, 5);
            this.tbLayout_Temperaturen_Spannungen.Controls.Add(this.label7, 1, 6);
            this.tbLayout_Temperaturen_Spannungen.Controls.Add(this.checkKabelAuslegung, 1, 1);
            this.tbLayout_Temperaturen_Spannungen.Controls.Add(this.pnlTemperatureMinUMPP, 2, 1);
            this.tbLayout_Temperaturen_Spannungen.Controls.Add(this.chkKabelAuslegungLeiterströme, 1, 7);
            this.tbLayout_Temperaturen_Spannungen.Controls.Add(this.chkMaxSystemspannung, 1, 9);
            this.tbLayout_Temperaturen_Spannungen.Controls.Add(this.pnlVerschiebefaktor, 2, 10);
            this.tbLayout_Temperaturen_Spannungen.Controls.Add(this.pnlProzentualeAbregelung, 1, 10);
            this.tbLayout_Temperaturen_Spannungen.Controls.Add(this.checkAktivProzualeAbregelung, 1, 11);
            this.tbLayout_Temperaturen_Spannungen.Controls.Add(this.panel1, 2, 11);
            this.tbLayout_Temperaturen_Spannungen.Name = "tbLayout_Temperaturen_Spannungen";
            // 
            // pnlMaxSystemspannung
            // 
            this.pnlMaxSystemspannung.Controls.Add(this.txtMaxSystemspannung);
            this.pnlMaxSystemspannung.Controls.Add(this.lblMaxSystemspannung);
            resources.ApplyResources(this.pnlMaxSystemspannung, "pnlMaxSystemspannung");
            this.pnlMaxSystemspannung.Name = "pnlMaxSystemspannung";
            // 
            // txtMaxSystemspannung
            // 
            resources.ApplyResources(this.txtMaxSystemspannung, "txtMaxSystemspannung");
            this.txtMaxSystemspannung.MaskInput = resources.GetString("txtMaxSystemspannung.MaskInput");
            this.txtMaxSystemspannung.Name = "txtMaxSystemspannung";
            this.txtMaxSystemspannung.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMaxSystemspannung.PromptChar = ' ';
            // 
            // lblMaxSystemspannung
            // 
            resources.ApplyResources(this.lblMaxSystemspannung, "lblMaxSystemspannung");
            this.lblMaxSystemspannung.Name = "lblMaxSystemspannung";
            // 
            // labled
            // 
            resources.ApplyResources(this.labled, "labled");
            this.tbLayout_Temperaturen_Spannungen.SetColumnSpan(this.labled, 2);
            this.labled.Name = "labled";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // checkKabelAuslegung
            // 
            resources.ApplyResources(this.checkKabelAuslegung, "checkKabelAuslegung");
            this.checkKabelAuslegung.Name = "checkKabelAuslegung";
            this.checkKabelAuslegung.UseVisualStyleBackColor = true;
            this.checkKabelAuslegung.CheckedChanged += new System.EventHandler(this.checkKabelAuslegung_CheckedChanged);
            // 
            // pnlTemperatureMinUMPP
            // 
            this.pnlTemperatureMinUMPP.Controls.Add(this.txtTemperatureMinUMPP);
            this.pnlTemperatureMinUMPP.Controls.Add(this.lblTemperaturen);
            resources.ApplyResources(this.pnlTemperatureMinUMPP, "pnlTemperatureMinUMPP");
            this.pnlTemperatureMinUMPP.Name = "pnlTemperatureMinUMPP";
            // 
            // txtTemperatureMinUMPP
            // 
            resources.ApplyResources(this.txtTemperatureMinUMPP, "txtTemperatureMinUMPP");
            this.txtTemperatureMinUMPP.Name = "txtTemperatureMinUMPP";
            this.txtTemperatureMinUMPP.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtTemperatureMinUMPP.PromptChar = ' ';
            // 
            // lblTemperaturen
            // 
            resources.ApplyResources(this.lblTemperaturen, "lblTemperaturen");
            this.lblTemperaturen.Name = "lblTemperaturen";
            // 
            // chkKabelAuslegungLeiterströme
            // 
            resources.ApplyResources(this.chkKabelAuslegungLeiterströme, "chkKabelAuslegungLeiterströme");
            this.tbLayout_Temperaturen_Spannungen.SetColumnSpan(this.chkKabelAuslegungLeiterströme, 2);
            this.chkKabelAuslegungLeiterströme.Name = "chkKabelAuslegungLeiterströme";
            this.chkKabelAuslegungLeiterströme.UseVisualStyleBackColor = true;
            this.chkKabelAuslegungLeiterströme.CheckedChanged += new System.EventHandler(this.chkKabelAuslegungLeiterströme_CheckedChanged);
            // 
            // chkMaxSystemspannung
            // 
            resources.ApplyResources(this.chkMaxSystemspannung, "chkMaxSystemspannung");
            this.chkMaxSystemspannung.Name = "chkMaxSystemspannung";
            this.chkMaxSystemspannung.UseCompatibleTextRendering = true;
            this.chkMaxSystemspannung.UseVisualStyleBackColor = true;
            this.chkMaxSystemspannung.CheckedChanged += new System.EventHandler(this.txtMaxSystemspannung_EnabledChanged);
            // 
            // pnlVerschiebefaktor
            // 
            this.pnlVerschiebefaktor.Controls.Add(this.txtVerschiebefaktor);
            resources.ApplyResources(this.pnlVerschiebefaktor, "pnlVerschiebefaktor");
            this.pnlVerschiebefaktor.Name = "pnlVerschiebefaktor";
            // 
            // txtVerschiebefaktor
            // 
            resources.ApplyResources(this.txtVerschiebefaktor, "txtVerschiebefaktor");
            this.txtVerschiebefaktor.Name = "txtVerschiebefaktor";
            this.txtVerschiebefaktor.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtVerschiebefaktor.PromptChar = ' ';
            // 
            // pnlProzentualeAbregelung
            // 
            this.pnlProzentualeAbregelung.Controls.Add(this.label4);
            this.pnlProzentualeAbregelung.Controls.Add(this.label5);
            resources.ApplyResources(this.pnlProzentualeAbregelung, "pnlProzentualeAbregelung");
            this.pnlProzentualeAbregelung.Name = "pnlProzentualeAbregelung";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // checkAktivProzualeAbregelung
            // 
            resources.ApplyResources(this.checkAktivProzualeAbregelung, "checkAktivProzualeAbregelung");
            this.checkAktivProzualeAbregelung.Name = "checkAktivProzualeAbregelung";
            this.checkAktivProzualeAbregelung.UseCompatibleTextRendering = true;
            this.checkAktivProzualeAbregelung.UseVisualStyleBackColor = true;
            this.checkAktivProzualeAbregelung.CheckedChanged += new System.EventHandler(this.checkAktivProzualeAbregelung_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtProzentualeAbregelung);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtProzentualeAbregelung
            // 
            resources.ApplyResources(this.txtProzentualeAbregelung, "txtProzentualeAbregelung");
            this.txtProzentualeAbregelung.MaskInput = resources.GetString("txtProzentualeAbregelung.MaskInput");
            this.txtProzentualeAbregelung.MaxValue = 100D;
            this.txtProzentualeAbregelung.MinValue = 50D;
            this.txtProzentualeAbregelung.Name = "txtProzentualeAbregelung";
            this.txtProzentualeAbregelung.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtProzentualeAbregelung.PromptChar = ' ';
            // 
            // ptlDownButton
            // 
            this.ptlDownButton.Controls.Add(this.btnDialogHelp);
            this.ptlDownButton.Controls.Add(this.btnAlsStandard);
            this.ptlDownButton.Controls.Add(this.btnInit);
            this.ptlDownButton.Controls.Add(this.btnDialogCancel);
            this.ptlDownButton.Controls.Add(this.btnDialogOK);
            resources.ApplyResources(this.ptlDownButton, "ptlDownButton");
            this.ptlDownButton.Name = "ptlDownButton";
            // 
            // btnDialogHelp
            // 
            resources.ApplyResources(this.btnDialogHelp, "btnDialogHelp");
            this.btnDialogHelp.Image = Images.help;
            this.btnDialogHelp.Name = "btnDialogHelp";
            this.btnDialogHelp.UseVisualStyleBackColor = true;
            this.btnDialogHelp.Click += new System.EventHandler(this.btnHilfe_Click);
            this.btnDialogHelp.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormRandbedingungen_HelpButtonClicked);
            // 
            // btnAlsStandard
            // 
            resources.ApplyResources(this.btnAlsStandard, "btnAlsStandard");
            this.btnAlsStandard.Name = "btnAlsStandard";
            this.btnAlsStandard.UseVisualStyleBackColor = true;
            this.btnAlsStandard.Click += new System.EventHandler(this.btnAlsStandard_Click);
            // 
            // btnInit
            // 
            resources.ApplyResources(this.btnInit, "btnInit");
            this.btnInit.Name = "btnInit";
            this.btnInit.UseVisualStyleBackColor = true;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // btnDialogCancel
            // 
            resources.ApplyResources(this.btnDialogCancel, "btnDialogCancel");
            this.btnDialogCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDialogCancel.Name = "btnDialogCancel";
            this.btnDialogCancel.UseVisualStyleBackColor = true;
            // 
            // btnDialogOK
            // 
            resources.ApplyResources(this.btnDialogOK, "btnDialogOK");
            this.btnDialogOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDialogOK.Name = "btnDialogOK";
            this.btnDialogOK.UseVisualStyleBackColor = true;
            this.btnDialogOK.Click += new System.EventHandler(this.btnDialogOK_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ultraTabControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ptlDownButton, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraPageMaxTemperaturen);
            this.ultraTabControl1.Controls.Add(this.ultraPageBeschraenkungen);
            resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            ultraTab1.TabPage = this.ultraPageBeschraenkungen;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.TabPage = this.ultraPageMaxTemperaturen;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 300;
            this.toolTip.AutoPopDelay = 20000;
            this.toolTip.InitialDelay = 300;
            this.toolTip.ReshowDelay = 0;
            this.toolTip.ToolTipTitle = QuareTix.Properties.Resources.RS_Dimensionierungsfaktor;
            // 
            // FormRandbedingungen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRandbedingungen";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormRandbedingungen_FormClosed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormRandbedingungen_HelpButtonClicked);
            this.ultraPageBeschraenkungen.ResumeLayout(false);
            this.tbLayout_FZulaessigAbergelt.ResumeLayout(false);
            this.tbLayout_FZulaessigAbergelt.PerformLayout();
            this.BackGroundInfo.ResumeLayout(false);
            this.BackGroundInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            this.pnl_Info.ResumeLayout(false);
            this.pnl_Info.PerformLayout();
            this.ultraPageMaxTemperaturen.ResumeLayout(false);
            this.tbLayout_Temperaturen_Spannungen.ResumeLayout(false);
            this.tbLayout_Temperaturen_Spannungen.PerformLayout();
            this.pnlMaxSystemspannung.ResumeLayout(false);
            this.pnlMaxSystemspannung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxSystemspannung)).EndInit();
            this.pnlTemperatureMinUMPP.ResumeLayout(false);
            this.pnlTemperatureMinUMPP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemperatureMinUMPP)).EndInit();
            this.pnlVerschiebefaktor.ResumeLayout(false);
            this.pnlVerschiebefaktor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerschiebefaktor)).EndInit();
            this.pnlProzentualeAbregelung.ResumeLayout(false);
            this.pnlProzentualeAbregelung.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProzentualeAbregelung)).EndInit();
            this.ptlDownButton.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
    }
}
