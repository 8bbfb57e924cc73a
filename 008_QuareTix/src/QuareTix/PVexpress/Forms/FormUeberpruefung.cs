/*
 * Builds a check window for one WrObj: one fixed first tab with three bar charts and power
 * figures, followed by one tab per MppListe entry, each holding a PruefungMPP control. The
 * voltage, current and sizing charts are computed by ValidU, ValidI and ValidDim, then drawn into
 * bitmaps that become the picture boxes' images. All drawing goes through one PaintController
 * whose Schritt, StartGraph, EndGraph, Step, StartW and Graph settings persist between calls, so
 * the order of steps in FillForm matters. For example, StartGraph is assigned only in
 * PaintDimensionierung, which runs last.
 */
namespace QuareTix.PVexpress.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using QuareTix.Common;
    using QuareTix.PVexpress.Deklarationen;
    using QuareTix.PVSOL.Configuration;
    using QuareTix.Properties;

    public partial class FormUeberpruefung : Form
    {
        /// <summary>
        /// Shared by the three paint methods and handed to every PruefungMPP page, so each user
        /// must set the scale values it needs before drawing.
        /// </summary>
        private readonly PaintController paintController;
        private WrObj inputData;

        /// <summary>
        /// InitializeComponent must run first because GuiConfig, the button centring and FillForm
        /// all touch the created controls. InputData and paintController must be assigned before
        /// FillForm, which reads both.
        /// </summary>
        public FormUeberpruefung(WrObj anObj)
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            // Centres the exit button horizontally: with a panel 300 wide and a button 80 wide,
            // Left = 150 - 40 = 110.
            buttonExit.Left = panel2.Width / 2 - buttonExit.Width / 2;
            InputData = anObj;
            paintController = new PaintController();
            FillForm();
        }

        public WrObj InputData
        {
            get { return inputData; }
            set { inputData = value; }
        }

        /// <summary>
        /// F1 and the help button open the same help topic.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            new ConfigController().ShowHelp(HelpIDs.WerteDerVerschaltung);
        }

        /// <summary>
        /// Floors to a multiple of 50 and is used as the scale start: 237.4 gives floor(4.748) * 50
        /// = 200, and -10 gives floor(-0.2) * 50 = -50.
        /// </summary>
        private int RoundDownTo50(double value)
        {
            return Convert.ToInt32(Math.Floor(value / 50d) * 50d);
        }

        private void FillForm()
        {
            // The paint steps run after the tabs are set up and share paintController, so
            // reordering them changes which Schritt and StartGraph each chart inherits.
            InitTabs();
            AddMppPages();
            PaintSpannung();
            PaintStrom();
            PaintDimensionierung();
            SetColors();
            ShowLeistung();
        }

        private void ShowLeistung()
        {
            ValidDim validDim = new ValidDim(InputData);
            // label3's caption carries the Verschiebefaktor. The three value labels show
            // ValidDim's Scheinleistung, Wirkleistung and nominal power as plain ToString output.
            label3.Text = string.Format(Resources.RS_ACWirkleistung, validDim.Verschiebefaktor);
            L_SollP.Text = validDim.Scheinleistung.ToString();
            L_cosPW.Text = validDim.Wirkleistung.ToString();
            L_PNenn.Text = validDim.GetNennleistung().ToString();
        }

        /// <summary>
        /// Tab 0 is the overview, and tabs 1 to Count belong to the MPP entries. With two entries,
        /// tabs 0–2 are shown and the remaining designer tabs (3–6 of the seven) are hidden.
        /// </summary>
        private void InitTabs()
        {
            for (int i = 0; i <= InputData.MppListe.Count; i++)
            {
                ultraTabControl1.Tabs[i].Visible = true;
                if (i != 0)
                {
                    // Tab i shows MppListe[i - 1], because index 0 is taken by the overview tab.
                    ultraTabControl1.Tabs[i].Text = string.Format(global::StringTable.StringTable.GetString2(232400), Resources.RS_MPPTracker, InputData.MppListe[i - 1].BezugsText);
                }
            }

            for (int i = InputData.MppListe.Count + 1; i < ultraTabControl1.Tabs.Count; i++)
            {
                ultraTabControl1.Tabs[i].Visible = false;
            }
        }

        /// <summary>
        /// Draws the sizing chart. The scale runs from GetAbsMin to GetAbsMax, and the green band
        /// starts at GetDiffRelMin * Step with width GetDiffRel * Step minus StartGraph. A black
        /// marker with the value rounded to one decimal sits at GetDiffRealWert * Step. For
        /// instance, with Step 2 and a difference of 30, the marker lands at x = 60.
        /// </summary>
        private void PaintDimensionierung()
        {
            ValidDim validDim = new ValidDim(InputData);
            Bitmap bitmap = new Bitmap(PBaPruefungPV.Width, PBaPruefungPV.Height);
            paintController.Schritt = 5;
            paintController.StartGraph = 4;
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                paintController.Graph = graphics;
                // Pen widths are set to 1 here, so these outlines are one pixel wide whatever
                // width the pen had before.
                ColorsPV.PenGreen.Width = 1f;
                // Leaves a StartGraph-wide margin on each side of the drawing width.
                paintController.EndGraph = PBaPruefungPV.Width - paintController.StartGraph * 2;
                paintController.PaintBasic();
                paintController.Step = paintController.EndGraph / validDim.GetDiffDim();
                paintController.StartW = RoundDownTo50(validDim.GetAbsMin());
                paintController.PaintSkala(validDim.GetAbsMin(), validDim.GetAbsMax());
                int greenWidth = Convert.ToInt32(validDim.GetDiffRel() * paintController.Step) - paintController.StartGraph;
                int greenStart = Convert.ToInt32(validDim.GetDiffRelMin() * paintController.Step);
                graphics.DrawRectangle(ColorsPV.PenGreen, greenStart, 25, greenWidth, 10);
                graphics.FillRectangle(ColorsPV.BrushGreen, greenStart, 25, greenWidth, 10);
                int valueX = Convert.ToInt32(validDim.GetDiffRealWert() * paintController.Step);
                string text = string.Format(global::StringTable.StringTable.GetString2(232418), Resources.RS_Faktor, Math.Round(validDim.GetRealWert(), 1));
                // PaintText receives both the text and the x position by reference and returns the
                // text's left edge. The marker line is drawn after the call, so any change to
                // valueX also moves the line.
                float textX = paintController.PaintText(ref text, ref valueX);
                graphics.DrawLine(paintController.PenBlack, new Point(valueX, 21), new Point(valueX, 35));
                graphics.DrawString(text, GuiConfig.Instance.SmallFont, paintController.BrushBlack, new PointF(textX, 0f));
            }

            PBaPruefungPV.Image = bitmap;
        }

        private void SetColors()
        {
            GoodPar.BackColor = ColorsPV.GreenFillColor;
            BadPar.BackColor = ColorsPV.YellowFillColor;
            panel4.BackColor = ColorsPV.RedFillColor;
            OKpar.BackColor = ColorsPV.StripedTableAndBackgroundStatusPanel;
        }

        private void AddMppPages()
        {
            for (int i = 0; i < InputData.MppListe.Count; i++)
            {
                PruefungMPP pruefung = new PruefungMPP(InputData, i, paintController);
                ultraTabControl1.Tabs[i + 1].TabPage.Controls.Add(pruefung);
            }
        }

        /// <summary>
        /// Draws the voltage chart. The full width is first filled red, then green from StartGraph
        /// over the allowed range, so red remains only outside it. A blue marker with the maximum
        /// text goes in the lower text row, followed by a black tick and label for each ULeerList
        /// value. A blue marker with the min-max text ends the green band. Finally, L_PPruef
        /// receives the check points text.
        /// </summary>
        private void PaintSpannung()
        {
            ValidU validU = new ValidU(InputData);
            Bitmap bitmap = new Bitmap(PBaPruefungSpannung.Width, PBaPruefungSpannung.Height);
            paintController.Schritt = 50;
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                paintController.Graph = graphics;
                ColorsPV.PenRed.Width = 1f;
                ColorsPV.PenGreen.Width = 1f;
                paintController.EndGraph = PBaPruefungSpannung.Width - paintController.StartGraph * 2;
                graphics.Clear(Color.White);
                graphics.DrawRectangle(ColorsPV.PenRed, paintController.StartGraph, 25, paintController.EndGraph - paintController.StartGraph, 10);
                graphics.FillRectangle(ColorsPV.BrushRed, paintController.StartGraph, 25, paintController.EndGraph - paintController.StartGraph, 10);
                // Step converts a voltage difference into pixels; every x position below is (value
                // - scale start) * Step.
                paintController.Step = paintController.EndGraph / validU.DiffSpannung();
                paintController.StartW = RoundDownTo50(validU.GetMin());
                paintController.PaintSkala(validU.GetCalcMin(), validU.GetCalcMinMax());
                int greenEnd = Convert.ToInt32(validU.GetDiffMinMax() * paintController.Step) - paintController.StartGraph;
                graphics.DrawRectangle(ColorsPV.PenGreen, paintController.StartGraph, 25, greenEnd, 10);
                graphics.FillRectangle(ColorsPV.BrushGreen, paintController.StartGraph, 25, greenEnd, 10);
                int maxX = Convert.ToInt32(validU.GetDiffMax() * paintController.Step);
                string text = string.Format(global::StringTable.StringTable.GetString2(232438), validU.GetMaxText(), validU.GetMax());
                float textX = paintController.PaintText(ref text, ref maxX);
                graphics.DrawLine(paintController.PenBlue, new Point(maxX, 21), new Point(maxX, 35));
                graphics.DrawString(text, GuiConfig.Instance.SmallFont, paintController.BrBlue, new PointF(textX, 10f));

                // oddLeft and evenLeft hold the right end of the last label drawn in each of the
                // two text rows.
                int oddLeft = 0;
                int evenLeft = 0;
                int textLeft = 0;
                int textTop = 0;
                // Labels alternate rows (odd at top 0, even at top 10) and are pushed right so
                // they don't overlap. For example, an even label centred at x = 100 with width 40
                // starts at 80, and evenLeft becomes 120. A later even label centred at 130 would
                // start at 110, so it is drawn at 120 instead. A label whose centred start is
                // negative is pinned at -2.
                for (int i = 0; i < validU.ULeerList.Count; i++)
                {
                    int x = Convert.ToInt32((validU.ULeerList[i] - validU.GetCalcMin()) * paintController.Step);
                    graphics.DrawLine(paintController.PenBlack, new Point(x, 23), new Point(x, 35));
                    text = string.Format(global::StringTable.StringTable.GetString2(232458), validU.UTextList[i], Math.Round(validU.ULeerList[i], 1));
                    if (i % 2 != 0)
                    {
                        textTop = 0;
                        int left = x - paintController.TextLength(text) / 2;
                        if (left >= oddLeft)
                        {
                            oddLeft = left;
                        }

                        if (left < 0)
                        {
                            oddLeft = -2;
                        }

                        textLeft = oddLeft;
                    }
                    else
                    {
                        textTop = 10;
                        int left = x - paintController.TextLength(text) / 2;
                        if (left >= evenLeft)
                        {
                            evenLeft = left;
                        }

                        if (left < 0)
                        {
                            evenLeft = -2;
                        }

                        textLeft = evenLeft;
                    }

                    graphics.DrawString(text, GuiConfig.Instance.SmallFont, paintController.BrushBlack, new PointF(textLeft, textTop));
                    if (i % 2 != 0)
                    {
                        oddLeft += paintController.TextLength(text);
                    }
                    else
                    {
                        evenLeft += paintController.TextLength(text);
                    }
                }

                // greenEnd held a width reduced by StartGraph; adding StartGraph back gives the x
                // of the green band's right edge, where the min-max marker goes.
                greenEnd += paintController.StartGraph;
                text = string.Format(global::StringTable.StringTable.GetString2(232478), validU.GetMinMaxText(), validU.GetMinMax());
                textX = paintController.PaintText(ref text, ref greenEnd);
                graphics.DrawLine(paintController.PenBlue, new Point(greenEnd, 21), new Point(greenEnd, 35));
                graphics.DrawString(text, GuiConfig.Instance.SmallFont, paintController.BrBlue, new PointF(textX, 0f));
            }

            PBaPruefungSpannung.Image = bitmap;
            L_PPruef.Text = validU.GetPruefstellen();
        }

        /// <summary>
        /// Draws the current chart. With a current difference below 50 the scale step is 1, and
        /// above 50 it is 20. At exactly 50 neither branch runs, so Schritt keeps the 50 left by
        /// PaintSpannung.
        /// </summary>
        private void PaintStrom()
        {
            ValidI validI = new ValidI(InputData);
            Bitmap bitmap = new Bitmap(PBaPruefungStrom.Width, PBaPruefungStrom.Height);
            if (validI.GetDiffStrom() < 50d)
            {
                paintController.Schritt = 1;
            }

            if (validI.GetDiffStrom() > 50d)
            {
                paintController.Schritt = 20;
            }

            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                paintController.Graph = graphics;
                ColorsPV.PenGreen.Width = 1f;
                paintController.EndGraph = PBaPruefungStrom.Width - paintController.StartGraph * 2;
                paintController.PaintBasic();
                paintController.Step = paintController.EndGraph / validI.GetDiffStrom();
                paintController.StartW = RoundDownTo50(validI.GetMin());
                paintController.PaintSkala(validI.GetMin(), validI.GetAbsMax());
                // The green band runs from StartGraph up to GetDiffRelMax * Step. The blue limit
                // marker uses the lower text row, and the STC current marker uses the top row, so
                // their labels don't collide.
                int greenWidth = Convert.ToInt32(validI.GetDiffRelMax() * paintController.Step) - paintController.StartGraph;
                graphics.DrawRectangle(ColorsPV.PenGreen, paintController.StartGraph, 25, greenWidth, 10);
                graphics.FillRectangle(ColorsPV.BrushGreen, paintController.StartGraph, 25, greenWidth, 10);
                int limitX = Convert.ToInt32(validI.GetDiffGrenze() * paintController.Step);
                string text = string.Format(global::StringTable.StringTable.GetString2(232498), Resources.RS_MaxEingangsstrom, validI.GetGrenze());
                float textX = paintController.PaintText(ref text, ref limitX);
                graphics.DrawLine(paintController.PenBlue, new Point(limitX, 21), new Point(limitX, 35));
                graphics.DrawString(text, GuiConfig.Instance.SmallFont, paintController.BrBlue, new PointF(textX, 10f));
                int currentX = Convert.ToInt32(validI.GetDiffRealWert() * paintController.Step);
                text = string.Format(global::StringTable.StringTable.GetString2(232518), Resources.RS_StromBeiSTC, Math.Round(validI.GetLieferStrom(), 1));
                textX = paintController.PaintText(ref text, ref currentX);
                graphics.DrawLine(paintController.PenBlack, new Point(currentX, 21), new Point(currentX, 35));
                graphics.DrawString(text, GuiConfig.Instance.SmallFont, paintController.BrushBlack, new PointF(textX, 0f));
            }

            PBaPruefungStrom.Image = bitmap;
        }

        /// <summary>
        /// buttonExit also carries DialogResult.OK, so a modal caller gets OK when the form closes.
        /// </summary>
        private void Ok_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Help(object sender, EventArgs e)
        {
            new ConfigController().ShowHelp(HelpIDs.WerteDerVerschaltung);
        }
    }
}
