/*
 * Shows, for one MPP tracker input of an inverter, two small bar charts: where the tracker's
 * allowed voltage window and current limit lie against the voltages and currents the connected
 * modules reach. The constructor either shows a "not assigned" message and stops, or builds a
 * voltage and a current calculator and paints both charts once into bitmaps. Every chart position
 * is a value's distance from the left end of the scale times the paint controller's pixel step.
 * The PaintController and ColorsPV pens are shared objects, and both paint methods change their
 * settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.Infrastructure;
using QuareTix.PVSOL.Configuration;


namespace QuareTix.Common
{
    public class PruefungMPP : UserControl
    {
        /// <summary>
        /// Stays null when the tracker is free, because the constructor returns before assigning
        /// it.
        /// </summary>
        private readonly PaintController paintController;
        private readonly ValidateMPP_I_Obj currentValidator;
        private readonly ValidateMPP_U_Obj voltageValidator;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label currentTitleLabel;
        private System.Windows.Forms.Label powerCaptionLabel;
        private System.Windows.Forms.PictureBox currentPictureBox;
        private System.Windows.Forms.Label powerValueLabel;
        private System.Windows.Forms.PictureBox voltagePictureBox;
        private System.Windows.Forms.Label checkPointsLabel;
        private System.Windows.Forms.Label voltageTitleLabel;

        /// <summary>
        /// InitializeComponent must run first: the labels and picture boxes it creates are changed
        /// right after, and GuiConfig configures them.
        /// </summary>
        public PruefungMPP(WrObj anObj, int aIdx, PaintController anPaintControl)
        {
            this.InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);

            // A free tracker leaves only the voltage title showing the "not assigned" text. The
            // calculators and paint controller are never set, so no paint method may run for it.
            bool isMPPbelegt = (anObj.MppListe[aIdx].IsFree == false);
            if (isMPPbelegt == false)
            {
                currentTitleLabel.Visible = false;
                voltageTitleLabel.Text = Properties.Resources.RS_DerMPPTrackerIstNichtBelegt;
                powerCaptionLabel.Visible = false;
                powerValueLabel.Visible = false;
                checkPointsLabel.Visible = false;
                return;
            }

            this.voltageValidator = new ValidateMPP_U_Obj(anObj, aIdx);
            this.currentValidator = new ValidateMPP_I_Obj(anObj, aIdx);


            // Set before painting because both paint methods draw through this controller. Voltage
            // is painted first and sets Schritt to 50; current painting then changes it, except in
            // the case noted there.
            this.paintController = anPaintControl;
            this.PaintVoltageRange();
            this.PaintCurrentRange(); 

        }


        /// <summary>
        /// Draws the voltage scale from the absolute minimum to the absolute maximum, a green bar
        /// for the relative range, blue lines for the tracker's lower and upper limits and black
        /// lines for the two module check points.
        /// </summary>
        private void PaintVoltageRange()
        {
            checkPointsLabel.Text = Properties.Resources.RS_Pruefstellen+" : " + this.voltageValidator.GetPruefstellen();

            Bitmap bitmap;
            bitmap = new Bitmap(voltagePictureBox.Width, voltagePictureBox.Height);

            Graphics graphics = null;
            // Graphics is disposed in finally, so an exception while drawing still releases it;
            // the bitmap is attached only after drawing succeeds.
            this.paintController.Schritt = 50;

            try
            {
                graphics = Graphics.FromImage(bitmap);

                this.paintController.Graph = graphics;
                // The 8 px kept free on the right is the plottable width.
                paintController.EndGraph = this.voltagePictureBox.Width - 8;

                int lineBottom = 35;
                // Pixels per volt. Example: UmppMin 200 and UmppMax 800 with both absolute factors
                // at 0.1 give a scale of 180 to 880 V, a difference of 700; a 408 px box gives
                // EndGraph 400 and a step of about 0.57 px per volt.
                this.paintController.Step = this.paintController.EndGraph / this.voltageValidator.DiffMPPSpannung();
                // Scale labels start at the absolute minimum rounded down to a multiple of ten,
                // e.g. 187.3 becomes 180.
                this.paintController.StartW = this.RoundDownToTen(this.voltageValidator.GetAbsMinMPPSpannung());

                paintController.PaintBasic();
                paintController.PaintSkala(this.voltageValidator.GetAbsMinMPPSpannung(), this.voltageValidator.GetAbsMaxMPPSpannung());

                // The green bar starts at the relative minimum's offset from the scale origin;
                // with a relative factor of 0.05 the example gives 190 − 180 = 10 V, about 6 px.
                int rangeStart = Convert.ToInt32(this.voltageValidator.DiffMinMPPSpannung() * this.paintController.Step);
                int rangeWidth = Convert.ToInt32(this.voltageValidator.DiffRelMaxMPPSpannung() * this.paintController.Step) - rangeStart;
                // PenGreen is a shared pen, so its width is set again here before each use.
                ColorsPV.PenGreen.Width = 1;
                graphics.DrawRectangle(ColorsPV.PenGreen, rangeStart, 25, rangeWidth, 10);
                graphics.FillRectangle(ColorsPV.BrushGreen, rangeStart, 25, rangeWidth, 10);

                int lowerLimitX = Convert.ToInt32(this.voltageValidator.DiffMinGrenze() * this.paintController.Step);
                string text = Properties.Resources.RS_UntereGrenze + " : " + this.voltageValidator.UntereGrenze();
                // Text and x are passed by ref, so PaintText may change both before the line and
                // label are drawn with them.
                float textX = this.paintController.PaintText(ref text, ref lowerLimitX);
                graphics.DrawLine(this.paintController.PenBlue, new Point(lowerLimitX, 21), new Point(lowerLimitX, lineBottom));
                graphics.DrawString(text, GuiConfig.Instance.SmallFont, this.paintController.BrBlue, new PointF(textX, 10));

                int upperLimitX = Convert.ToInt32(this.voltageValidator.DiffObereGrenze() * this.paintController.Step);
                text = Properties.Resources.RS_ObereGrenze + " : " + this.voltageValidator.ObereGrenze();
                textX = this.paintController.PaintText(ref text, ref upperLimitX);
                graphics.DrawLine(this.paintController.PenBlue, new Point(upperLimitX, 21), new Point(upperLimitX, lineBottom));
                graphics.DrawString(text, GuiConfig.Instance.SmallFont, this.paintController.BrBlue, new PointF(textX, 10));

                // After this block, text and textX hold the lower check-point label and its
                // position; the overlap test below depends on them.
                text = Properties.Resources.RS_UnterePruefstelle;
                int lowerCheckX = Convert.ToInt32(this.voltageValidator.DiffModulMin() * this.paintController.Step);
                textX = this.paintController.PaintText(ref text, ref lowerCheckX);
                graphics.DrawLine(this.paintController.PenBlack, new Point(lowerCheckX, 23), new Point(lowerCheckX, lineBottom));
                graphics.DrawString(text, GuiConfig.Instance.SmallFont, this.paintController.BrushBlack, new PointF(textX, 0));

                string upperCheckText = Properties.Resources.RS_OberePruefstelle;
                int upperCheckX = Convert.ToInt32(this.voltageValidator.DiffModulMax() * this.paintController.Step);
                float upperCheckTextX = this.paintController.PaintText(ref upperCheckText, ref upperCheckX);
                // Keeps the two check-point labels on the same row (y 0) from overlapping: if the
                // upper label would start before the lower one ends, it is moved to 5 px past that
                // end.
                if (upperCheckTextX < textX + this.paintController.TextLength(text)) { upperCheckTextX = textX + this.paintController.TextLength(text) + 5; }
                graphics.DrawLine(this.paintController.PenBlack, new Point(upperCheckX, 23), new Point(upperCheckX, lineBottom));
                graphics.DrawString(upperCheckText, GuiConfig.Instance.SmallFont, this.paintController.BrushBlack, new PointF(upperCheckTextX, 0));
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
            this.voltagePictureBox.Image = bitmap;
        }


        /// <summary>
        /// Draws the current scale from MinStrom to the absolute maximum current, a green bar for
        /// the relative range, a blue line for the maximum input current and a black line for the
        /// current at STC.
        /// </summary>
        private void PaintCurrentRange()
        {
            this.powerValueLabel.Text = currentValidator.GetLeistung().ToString();

            Bitmap bitmap;
            bitmap = new Bitmap(currentPictureBox.Width, currentPictureBox.Height);
            // The controller's Schritt is 1 for a current span under 50 and 20 above it; a span of
            // exactly 50 keeps the 50 set by the voltage chart.
            if (this.currentValidator.DiffStromGesamt() < 50) { paintController.Schritt = 1; }
            if (this.currentValidator.DiffStromGesamt() > 50) { paintController.Schritt = 20; }

            Graphics graphics = Graphics.FromImage(bitmap);
            try
            {
                paintController.Graph = graphics;
                paintController.EndGraph = currentPictureBox.Width - 8;

                paintController.PaintBasic();
                // Pixels per ampere, found the same way as for voltage: EndGraph divided by the
                // whole current span.
                paintController.Step = paintController.EndGraph / this.currentValidator.DiffStromGesamt();
                // Unlike the voltage chart, scale labels start at MinStrom rounded up to a whole
                // number.
                paintController.StartW = Convert.ToInt32(System.Math.Ceiling(this.currentValidator.MinStrom()));
                paintController.PaintSkala(this.currentValidator.MinStrom(), this.currentValidator.GetAbsMaxMPPStrom());

                // The green bar starts at a fixed 4 px, and its width subtracts those 4 px so that
                // the bar ends at the relative current's offset.
                int rangeStart = 4;
                int lineBottom = 35;
                int rangeWidth = Convert.ToInt32(this.currentValidator.DiffRelStrom() * this.paintController.Step) - rangeStart;
                ColorsPV.PenGreen.Width = 1;
                graphics.DrawRectangle(ColorsPV.PenGreen, rangeStart, 25, rangeWidth, 10);
                graphics.FillRectangle(ColorsPV.BrushGreen, rangeStart, 25, rangeWidth, 10);

                int upperLimitX = Convert.ToInt32(this.currentValidator.DiffObereGrenze() * this.paintController.Step);
                string text = Properties.Resources.RS_MaxEingangsstrom + " : " + this.currentValidator.MaxMPPIGrenze();
                float textX = this.paintController.PaintText(ref text, ref upperLimitX);
                graphics.DrawLine(this.paintController.PenBlue, new Point(upperLimitX, 21), new Point(upperLimitX, lineBottom));
                graphics.DrawString(text, GuiConfig.Instance.SmallFont, this.paintController.BrBlue, new PointF(textX, 10));

                int stcCurrentX = Convert.ToInt32(this.currentValidator.DiffOberePruefung() * this.paintController.Step);
                text = Properties.Resources.RS_StromBeiSTC + " : " + Math.Round(this.currentValidator.GetOberePruefung(), 1);
                textX = this.paintController.PaintText(ref text, ref stcCurrentX);
                graphics.DrawLine(this.paintController.PenBlack, new Point(stcCurrentX, 23), new Point(stcCurrentX, lineBottom));
                graphics.DrawString(text, GuiConfig.Instance.SmallFont, this.paintController.BrushBlack, new PointF(textX, 0));


            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
            this.currentPictureBox.Image = bitmap;
        }



        /// <summary>
        /// Rounds toward negative infinity in steps of ten: 187.3 → 18.73 → 18 → 180; −5 → −0.5 →
        /// −1 → −10.
        /// </summary>
        private int RoundDownToTen(double b)
        {
            const int RoundingStep = 10;
            double tens = (b / RoundingStep);
            int result = Convert.ToInt32(Math.Floor(tens) * RoundingStep);
            return result;
        }



        /// <summary>
        /// Disposing components also disposes the tooltip, which was created inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null)) { components.Dispose(); }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PruefungMPP));
            this.toolTip = new ToolTip(this.components);
            this.tableLayoutPanel = new TableLayoutPanel();
            this.currentTitleLabel = new Label();
            this.powerCaptionLabel = new Label();
            this.currentPictureBox = new PictureBox();
            this.powerValueLabel = new Label();
            this.voltagePictureBox = new PictureBox();
            this.checkPointsLabel = new Label();
            this.voltageTitleLabel = new Label();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currentPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.voltagePictureBox)).BeginInit();
            this.SuspendLayout();
            this.toolTip.AutomaticDelay = 300;
            this.toolTip.AutoPopDelay = 20000;
            this.toolTip.InitialDelay = 300;
            this.toolTip.ReshowDelay = 0;
            this.toolTip.ToolTipTitle = "Prüfung MPP-Bereiche";
            resources.ApplyResources(this.tableLayoutPanel, "pNNikvAhj4j");
            this.tableLayoutPanel.Controls.Add(this.currentTitleLabel, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.powerCaptionLabel, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.currentPictureBox, 2, 3);
            this.tableLayoutPanel.Controls.Add(this.powerValueLabel, 2, 4);
            this.tableLayoutPanel.Controls.Add(this.voltagePictureBox, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.checkPointsLabel, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.voltageTitleLabel, 1, 0);
            this.tableLayoutPanel.Name = "pNNikvAhj4j";
            resources.ApplyResources(this.currentTitleLabel, "FEJikgSH138");
            this.currentTitleLabel.Name = "FEJikgSH138";
            resources.ApplyResources(this.powerCaptionLabel, "n0gikZuHCgO");
            this.powerCaptionLabel.Name = "n0gikZuHCgO";
            resources.ApplyResources(this.currentPictureBox, "n8aikxWHQpa");
            this.currentPictureBox.Name = "n8aikxWHQpa";
            this.currentPictureBox.TabStop = false;
            resources.ApplyResources(this.powerValueLabel, "o2Lik2jy2AQ");
            this.powerValueLabel.Name = "o2Lik2jy2AQ";
            resources.ApplyResources(this.voltagePictureBox, "xeXik59SZwN");
            this.voltagePictureBox.Name = "xeXik59SZwN";
            this.voltagePictureBox.TabStop = false;
            resources.ApplyResources(this.checkPointsLabel, "Iy0ikzyZtTf");
            this.checkPointsLabel.Name = "Iy0ikzyZtTf";
            resources.ApplyResources(this.voltageTitleLabel, "tiDiqdEcqee");
            this.voltageTitleLabel.Name = "tiDiqdEcqee";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "PruefungMPP";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currentPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.voltagePictureBox)).EndInit();
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Computes the voltage figures for one tracker of an inverter object. Its absolute and
    /// relative bounds widen the tracker's UmppMin and UmppMax by factors from the inverter
    /// connection limits. Module check-point voltages come from the simulation cache, and each Diff
    /// method returns an offset from the absolute minimum, so the chart only has to multiply it by
    /// the step.
    /// </summary>
    public class ValidateMPP_U_Obj
    {
        private readonly int mppIndex;
        /// <summary>
        /// Read once from the ModelClass singleton at construction; later changes to that object's
        /// limits are still seen through this reference.
        /// </summary>
        private readonly VerschaltungsGrenzen limits;
        private readonly WrObj inverterObj;



        public ValidateMPP_U_Obj(WrObj anObj, int anIdx)
        {
            this.inverterObj = anObj;
            this.mppIndex = anIdx;
            this.limits = ModelClass.Instance.InverterData.Verschaltungsgrenzen;
        }

        public double DiffMPPSpannung()
        {
            double b = this.GetAbsMaxMPPSpannung() - this.GetAbsMinMPPSpannung();
            return b;
        }

        public string MPPTrackingBereich()
        {
            string b = this.inverterObj.Inverter.MppWrapperListe[this.mppIndex].UmppMin +
                          " - " + this.inverterObj.Inverter.MppWrapperListe[this.mppIndex].UmppMax;
            return b;
        }

        public string UntereGrenze()
        {
            string s = this.inverterObj.Inverter.MppWrapperListe[this.mppIndex].UmppMin.ToString();
            return s;
        }

        public string ObereGrenze()
        {
            string s = this.inverterObj.Inverter.MppWrapperListe[this.mppIndex].UmppMax.ToString();
            return s;
        }

        /// <summary>
        /// Builds the check-point text "module min voltage * irradiance @ temperature ---&gt;
        /// module max voltage * irradiance @ temperature". Both temperatures are converted to basic
        /// values as degrees Celsius, and each value is formatted with its unit and no decimals.
        /// </summary>
        public string GetPruefstellen()
        {
            string tMinminMPP = UnitExtension.Instance.ValueAndUnit(this.limits.GMinMPP_U.Value, 0, 
                                new Guid(this.limits.GMinMPP_U.UnitGroupID));
            double temp10 = UnitExtension.Instance.GetBasicValue(this.limits.TMinMPP_U.Value, an_Unit: ALSAVEX_Units.gradC);
            string tMinText = UnitExtension.Instance.ValueAndUnit(temp10, 0, 
                                         new Guid(this.limits.TMinMPP_U.UnitGroupID));
            string gMaxText = UnitExtension.Instance.ValueAndUnit(this.limits.GMaxMPP_U.Value, 0, 
                                        new Guid(this.limits.GMaxMPP_U.UnitGroupID));
            double temp11 = UnitExtension.Instance.GetBasicValue(this.limits.TMaxMPP_U.Value, an_Unit: ALSAVEX_Units.gradC);
            string tMaxText = UnitExtension.Instance.ValueAndUnit(temp11, 0, 
                                         new Guid(this.limits.TMaxMPP_U.UnitGroupID));
            string result = Math.Round(this.GetModuleMinVoltage(), 1) + " * " + tMinminMPP + " @ " + tMinText + 
                               " ---> " + Math.Round(this.GetModuleMaxVoltage(), 1) + " * " + gMaxText + " @ " + 
                               tMaxText;
            return result;
        }

        /// <summary>
        /// Offsets such as this one are in volts from the scale's left end; the chart multiplies
        /// them by the step to get the x position.
        /// </summary>
        public double DiffMinMPPSpannung()
        {
            double b = this.GetRelMinMPPSpannung() - this.GetAbsMinMPPSpannung();
            return b;
        }

        public double DiffModulMin()
        {
            double b = this.GetModuleMinVoltage() - this.GetAbsMinMPPSpannung();
            return b;
        }
        
        public double DiffModulMax()
        {
            double b = this.GetModuleMaxVoltage() - this.GetAbsMinMPPSpannung();
            return b;
        }

        /// <summary>
        /// The shared simulation cache is configured first and read last; each setter must run
        /// before GetUmppDiode, and the settings stay in place for any later caller. The
        /// single-module result is multiplied by the modules in series on this tracker.
        /// </summary>
        private double GetModuleMinVoltage()
        {
            PvSimulation.SimulationCache.GetInstance().SetModuleId(this.inverterObj.MppListe[mppIndex].ModuleAreaID);
            PvSimulation.SimulationCache.GetInstance()
                .SetInverterId(ModelClass.Instance.PVModule.GetModulfeld(this.inverterObj.MppListe[mppIndex].ModuleAreaID).ModulId);
            PvSimulation.SimulationCache.GetInstance().SetDiodeVoltage(ModelClass.Instance.InverterData.Verschaltungsgrenzen.TMinMPP_U.Value);
            PvSimulation.SimulationCache.GetInstance().SetDiodeCurrent(ModelClass.Instance.InverterData.Verschaltungsgrenzen.GMinMPP_U.Value);
            double b = (PvSimulation.SimulationCache.GetInstance().GetUmppDiode() *
                       this.inverterObj.MppListe[mppIndex].NumberInSeries);
            return b;
        }

        /// <summary>
        /// Same steps as the minimum, but it uses the SetVoltage and SetCurrent setters with the
        /// maximum limits and reads GetUmpp instead of the diode value.
        /// </summary>
        private double GetModuleMaxVoltage()
        {
            PvSimulation.SimulationCache.GetInstance().SetModuleId(this.inverterObj.MppListe[mppIndex].ModuleAreaID);
            PvSimulation.SimulationCache.GetInstance()
                .SetInverterId(ModelClass.Instance.PVModule.GetModulfeld(this.inverterObj.MppListe[mppIndex].ModuleAreaID).ModulId);
            PvSimulation.SimulationCache.GetInstance().SetVoltage(ModelClass.Instance.InverterData.Verschaltungsgrenzen.TMaxMPP_U.Value);
            PvSimulation.SimulationCache.GetInstance().SetCurrent(ModelClass.Instance.InverterData.Verschaltungsgrenzen.GMaxMPP_U.Value);

            double b = PvSimulation.SimulationCache.GetInstance().GetUmpp() *
                       this.inverterObj.MppListe[mppIndex].NumberInSeries;
            return b;
        }

        public double DiffMinGrenze()
        {
            double b = this.inverterObj.Inverter.MppWrapperListe[this.mppIndex].UmppMin - this.GetAbsMinMPPSpannung();
            return b;
        }

        public double DiffObereGrenze()
        {
            double b = this.inverterObj.Inverter.MppWrapperListe[this.mppIndex].UmppMax - this.GetAbsMinMPPSpannung();
            return b;
        }

        public double DiffRelMaxMPPSpannung()
        {
            double b = this.GetRelMaxMPPSpannung() - this.GetAbsMinMPPSpannung();
            return b;
        }

        /// <summary>
        /// The left end of both scales, e.g. UmppMin 200 with a factor of 0.1 gives 200 × 0.9 = 180
        /// V; a factor above 1 would make it negative.
        /// </summary>
        public double GetAbsMinMPPSpannung()
        {
            double b = this.inverterObj.Inverter.MppWrapperListe[this.mppIndex].UmppMin * (1 - this.limits.AbsMinMPP_U_Faktor.Value);
            return b;
        }

        public double GetRelMinMPPSpannung()
        {
            double b = this.inverterObj.Inverter.MppWrapperListe[this.mppIndex].UmppMin * (1 - this.limits.RelMinMPP_U_Faktor.Value);
            return b;
        }

        /// <summary>
        /// The right end of the scale: UmppMax increased by its factor, e.g. 800 × 1.1 = 880 V.
        /// </summary>
        public double GetAbsMaxMPPSpannung()
        {
            double b = this.inverterObj.Inverter.MppWrapperListe[this.mppIndex].UmppMax * (1 + this.limits.AbsMaxMPP_U_Faktor.Value);
            return b;
        }

        public double GetRelMaxMPPSpannung()
        {
            double b = this.inverterObj.Inverter.MppWrapperListe[this.mppIndex].UmppMax * (1 + this.limits.RelMaxMPP_U_Faktor.Value);
            return b;
        }

    }
}
