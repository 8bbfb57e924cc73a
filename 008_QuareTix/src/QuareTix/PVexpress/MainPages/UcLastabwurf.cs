/*
 * Shows one consumer group's monthly consumption as a line chart, with rounded annual totals for
 * its load profile and its individual consumers. The constructor builds the controls, stores the
 * group, the presenter and a callback, then fills the labels and chart. Each of the two buttons
 * runs EditSystem. It picks an XML path from the group's load-shedding state, opens an external
 * dialog that writes that file, and loads the file. The presenter turns it into data stored back
 * on the group, then the labels and chart are redrawn and the callback is raised.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using QuareTix.Common;
using QuareTix.PVSOL;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.Source.Forms; 
using QuareTix.Source.Deklarationen;
using QuareTix.PVSOL.Configuration;
using Strings = StringTable.StringTable;

namespace QuareTix.PVexpress.MainPages
{
    public class UcLastabwurf : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set once in the constructor and read by every method; EditSystem replaces its Lastprofil
        /// or Einzelverbraucher in place.
        /// </summary>
        private readonly VerbrauchGruppe verbraucherGruppe;
        /// <summary>
        /// Holds the owner's handler from the constructor; it is raised after each edit so the
        /// owner can refresh.
        /// </summary>
        private event EventHandler SetInformation;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.LinkLabel linkChart;
        private Infragistics.Win.UltraWinChart.UltraChart chartVerbrauch;
        private System.Windows.Forms.Button btLastProfil;
        private System.Windows.Forms.Button btEinzel;
        private System.Windows.Forms.Label lblLastProfil;
        private System.Windows.Forms.Label lblEinzel;
        private System.Windows.Forms.Label lblLastProfilGesamt;
        private System.Windows.Forms.Label lblEinzelGesamt;
        private IVerbrauchOffGridPresenter verbrauchOffGridPresenter;
        private IVerbrauchOffGridPresenter Presenter { get { return this.verbrauchOffGridPresenter; }
            set { this.verbrauchOffGridPresenter = value; }
        }

        /// <summary>
        /// On-grid systems get the plain title; off-grid systems get the no-shedding title, or the
        /// shedding title with suffix "1" when IsLastabwurf1 and "2" in every other case.
        /// </summary>
        private string Titel
        {
            get
            {
                if (!ModelClass.Instance.SystemData.OffGrid)
                    return Properties.Resources.RS_Verbrauch;
                if (this.verbraucherGruppe.IsKeinLastabwurf)
                    return Properties.Resources.RS_VerbrauchOhneLastabwurf;
                return this.verbraucherGruppe.IsLastabwurf1
                    ? Properties.Resources.RS_VerbrauchLastabwurf + "1"
                    : Properties.Resources.RS_VerbrauchLastabwurf + "2";
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because ConfigureControls and LoadData touch the
        /// controls; the group must be stored before LoadData reads it.
        /// </summary>
        public UcLastabwurf(IVerbrauchOffGridPresenter presenter, VerbrauchGruppe verbraucherGrup, EventHandler setInformation)
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            this.verbraucherGruppe = verbraucherGrup;
            this.Presenter = presenter;
            this.SetInformation += setInformation;
            this.LoadData(); 
        }

        /// <summary>
        /// The path starts as the no-shedding file; IsLastabwurf1 and then IsLastabwurf2 override
        /// it, so the later check wins if both are true. A true editSpecies selects the
        /// individual-consumer file, and false selects the load-profile file.
        /// </summary>
        private XmlDocument LoadFile(bool editSpecies)
        {
            XmlDocument system = new XmlDocument();

            var filename = editSpecies
                ? ConfigInfo.VerbrauchEinzelKeinLastabwurfPath
                : ConfigInfo.VerbrauchLastKeinLastabwurfPath;
            if (this.verbraucherGruppe.IsLastabwurf1)
                filename = editSpecies
                    ? ConfigInfo.VerbrauchEinzelPrio1Path
                   : ConfigInfo.VerbrauchLastPrio1Path;
            if (this.verbraucherGruppe.IsLastabwurf2)
                filename = editSpecies
                    ? ConfigInfo.VerbrauchEinzelPrio2Path
                   : ConfigInfo.VerbrauchLastPrio2Path;

            var entryMode = new PvsolWrapper(); ;
            // Dialog aufrufen - damit entsteht der file
            entryMode.VerbraucherDialogStarten(filename, editSpecies);

            system.Load(filename);
            return system;
        }

        private void FillLabels()
        {
            // Math.Round uses banker's rounding here, so 1234.5 shows 1234 and 1235.5 shows 1236.
            this.lblLastProfilGesamt.Text = "Gesamt: " + Math.Round(this .verbraucherGruppe.Lastprofil.Jahreswert) + " kWh/a";
            this.lblEinzelGesamt.Text = "Gesamt: " + Math.Round(this.verbraucherGruppe.Einzelverbraucher.Jahreswert) + " kWh/a";
        }

        private void linkChart_Click(object sender, EventArgs e)
        {
            // ShowDialog is modal, so this handler returns only after the chart window closes.
            FormChart chf = new FormChart(this.verbraucherGruppe.Prio, this.verbraucherGruppe.IsLastabwurf1);
            chf.Text = Titel;
            chf.ShowDialog();
        }

        private void LoadData()
        {
            // No extra chart is offered for a group without load shedding.
            this.linkChart.Visible = !this.verbraucherGruppe.IsKeinLastabwurf;
            this.FillLabels(); 
            this.FillChart();
        }

        private void FillChart()
        {
            Verbrauchsliste data = this.verbraucherGruppe.Priolast.Monate;
            this.chartVerbrauch.TitleTop.Text = Titel;
            this.chartVerbrauch.TitleLeft.Text = Strings.GetString2(193240);
            this.chartVerbrauch.TitleBottom.Text = Properties.Resources.RS_Monat;
            this.chartVerbrauch.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
            this.chartVerbrauch.Axis.Y.RangeMin = 0;
            // An all-zero year gets a fixed 0–10 range so the axis is not empty; otherwise a peak
            // month of 500 gives a maximum of 600, which is 20% headroom.
            this.chartVerbrauch.Axis.Y.RangeMax = data.Jahreswert == 0 ? 10 : data.Max().ToFloat() * 1.2;
            this.chartVerbrauch.Data.DataSource = Presenter.SetDataTable(data);
            this.chartVerbrauch.Data.DataBind();
            this.chartVerbrauch.ColorModel.CustomPalette = ColorsPV.CustomChartPalette;
        }
         
        /// <summary>
        /// Only the part chosen by editSpecies is replaced; the other part of the group stays as it
        /// was.
        /// </summary>
        private void EditSystem(bool editSpecies)
        {
            var system = this.LoadFile(editSpecies);

            var priolight = Presenter.LoadSystem(system);
            if  (editSpecies )
                this.verbraucherGruppe.Einzelverbraucher = priolight;
            else
                this.verbraucherGruppe.Lastprofil   = priolight;
            
            this.FillLabels();
            this.FillChart();
            this .SetInformation(this, new EventArgs());

            // This runs last, after the labels, the chart and the owner's callback are updated.
            FehlerController.Instance.SendErrors();
        }

        private void btEinzel_Click(object sender, EventArgs e)
        {
            EditSystem( true );
        }

        private void btLastProfil_Click(object sender, EventArgs e)
        {
            EditSystem( false );
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (this.components != null)) this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons sit in column 3, labels in columns 1–2, and the chart in row 4 spanning four
        /// columns. The Y range set here is replaced by FillChart's custom range, and layout stays
        /// suspended until the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcLastabwurf));
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btLastProfil = new System.Windows.Forms.Button();
            this.chartVerbrauch = new Infragistics.Win.UltraWinChart.UltraChart();
            this.btEinzel = new System.Windows.Forms.Button();
            this.lblLastProfil = new System.Windows.Forms.Label();
            this.lblEinzel = new System.Windows.Forms.Label();
            this.linkChart = new System.Windows.Forms.LinkLabel();
            this.lblLastProfilGesamt = new System.Windows.Forms.Label();
            this.lblEinzelGesamt = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartVerbrauch)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, Strings.GetString2(193250));
            this.tableLayoutPanel.Controls.Add(this.btLastProfil, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.chartVerbrauch, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.btEinzel, 3, 2);
            this.tableLayoutPanel.Controls.Add(this.lblLastProfil, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblEinzel, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.linkChart, 3, 3);
            this.tableLayoutPanel.Controls.Add(this.lblLastProfilGesamt, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.lblEinzelGesamt, 2, 2);
            this.tableLayoutPanel.Name = Strings.GetString2(193280);
            // 
            // btLastProfil
            // 
            resources.ApplyResources(this.btLastProfil, Strings.GetString2(193310));
            this.btLastProfil.Image = Images.chart_line;
            this.btLastProfil.Name = Strings.GetString2(193338);
            this.btLastProfil.UseVisualStyleBackColor = true;
            this.btLastProfil.Click += new System.EventHandler(this.btLastProfil_Click);
            // 
            // chartVerbrauch
            // 
            this.chartVerbrauch.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;
            resources.ApplyResources(this.chartVerbrauch, Strings.GetString2(193366));
            this.chartVerbrauch.Axis.BackColor = System.Drawing.Color.FromArgb(255, 248, 220);
            paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement1.Fill = System.Drawing.Color.FromArgb(255, 248, 220);
            this.chartVerbrauch.Axis.PE = paintElement1;
            this.chartVerbrauch.Axis.X.Extent = 25;
            this.chartVerbrauch.Axis.X.Labels.Flip = true;
            this.chartVerbrauch.Axis.X.Labels.Font = new System.Drawing.Font(Strings.GetString2(193392), 7F);
            this.chartVerbrauch.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chartVerbrauch.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartVerbrauch.Axis.X.Labels.ItemFormatString = Strings.GetString2(193410);
            this.chartVerbrauch.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartVerbrauch.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chartVerbrauch.Axis.X.Labels.OrientationAngle = 180;
            this.chartVerbrauch.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font(Strings.GetString2(193438), 7F);
            this.chartVerbrauch.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chartVerbrauch.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.chartVerbrauch.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartVerbrauch.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartVerbrauch.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chartVerbrauch.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartVerbrauch.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartVerbrauch.Axis.X.LineThickness = 1;
            this.chartVerbrauch.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartVerbrauch.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartVerbrauch.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartVerbrauch.Axis.X.MajorGridLines.Visible = true;
            this.chartVerbrauch.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartVerbrauch.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartVerbrauch.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartVerbrauch.Axis.X.MinorGridLines.Visible = false;
            this.chartVerbrauch.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartVerbrauch.Axis.X.Visible = true;
            this.chartVerbrauch.Axis.X2.Labels.Font = new System.Drawing.Font(Strings.GetString2(193456), 7F);
            this.chartVerbrauch.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartVerbrauch.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chartVerbrauch.Axis.X2.Labels.ItemFormatString = Strings.GetString2(193474);
            this.chartVerbrauch.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartVerbrauch.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chartVerbrauch.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font(Strings.GetString2(193502), 7F);
            this.chartVerbrauch.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartVerbrauch.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.chartVerbrauch.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chartVerbrauch.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartVerbrauch.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chartVerbrauch.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartVerbrauch.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartVerbrauch.Axis.X2.Labels.Visible = false;
            this.chartVerbrauch.Axis.X2.LineThickness = 1;
            this.chartVerbrauch.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartVerbrauch.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartVerbrauch.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartVerbrauch.Axis.X2.MajorGridLines.Visible = true;
            this.chartVerbrauch.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartVerbrauch.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartVerbrauch.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartVerbrauch.Axis.X2.MinorGridLines.Visible = false;
            this.chartVerbrauch.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartVerbrauch.Axis.X2.Visible = false;
            this.chartVerbrauch.Axis.Y.Extent = 23;
            this.chartVerbrauch.Axis.Y.Labels.Font = new System.Drawing.Font(Strings.GetString2(193520), 7F);
            this.chartVerbrauch.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chartVerbrauch.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chartVerbrauch.Axis.Y.Labels.ItemFormatString = Strings.GetString2(193538);
            this.chartVerbrauch.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartVerbrauch.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartVerbrauch.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font(Strings.GetString2(193578), 7F);
            this.chartVerbrauch.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chartVerbrauch.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.chartVerbrauch.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chartVerbrauch.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartVerbrauch.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartVerbrauch.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartVerbrauch.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartVerbrauch.Axis.Y.LineThickness = 1;
            this.chartVerbrauch.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartVerbrauch.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartVerbrauch.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartVerbrauch.Axis.Y.MajorGridLines.Visible = true;
            this.chartVerbrauch.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartVerbrauch.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartVerbrauch.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartVerbrauch.Axis.Y.MinorGridLines.Visible = false;
            this.chartVerbrauch.Axis.Y.TickmarkInterval = 50D;
            this.chartVerbrauch.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartVerbrauch.Axis.Y.Visible = true;
            this.chartVerbrauch.Axis.Y2.Labels.Font = new System.Drawing.Font(Strings.GetString2(193596), 7F);
            this.chartVerbrauch.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartVerbrauch.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartVerbrauch.Axis.Y2.Labels.ItemFormatString = Strings.GetString2(193614);
            this.chartVerbrauch.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartVerbrauch.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartVerbrauch.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font(Strings.GetString2(193654), 7F);
            this.chartVerbrauch.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartVerbrauch.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.chartVerbrauch.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartVerbrauch.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartVerbrauch.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartVerbrauch.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartVerbrauch.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartVerbrauch.Axis.Y2.Labels.Visible = false;
            this.chartVerbrauch.Axis.Y2.LineThickness = 1;
            this.chartVerbrauch.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartVerbrauch.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartVerbrauch.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartVerbrauch.Axis.Y2.MajorGridLines.Visible = true;
            this.chartVerbrauch.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartVerbrauch.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartVerbrauch.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartVerbrauch.Axis.Y2.MinorGridLines.Visible = false;
            this.chartVerbrauch.Axis.Y2.TickmarkInterval = 50D;
            this.chartVerbrauch.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartVerbrauch.Axis.Y2.Visible = false;
            this.chartVerbrauch.Axis.Z.Labels.Font = new System.Drawing.Font(Strings.GetString2(193672), 7F);
            this.chartVerbrauch.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chartVerbrauch.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartVerbrauch.Axis.Z.Labels.ItemFormatString = Strings.GetString2(193690);
            this.chartVerbrauch.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartVerbrauch.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartVerbrauch.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font(Strings.GetString2(193718), 7F);
            this.chartVerbrauch.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chartVerbrauch.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartVerbrauch.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartVerbrauch.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartVerbrauch.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartVerbrauch.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartVerbrauch.Axis.Z.Labels.Visible = false;
            this.chartVerbrauch.Axis.Z.LineThickness = 1;
            this.chartVerbrauch.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartVerbrauch.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartVerbrauch.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartVerbrauch.Axis.Z.MajorGridLines.Visible = true;
            this.chartVerbrauch.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartVerbrauch.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartVerbrauch.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartVerbrauch.Axis.Z.MinorGridLines.Visible = false;
            this.chartVerbrauch.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartVerbrauch.Axis.Z.Visible = false;
            this.chartVerbrauch.Axis.Z2.Labels.Font = new System.Drawing.Font(Strings.GetString2(193736), 7F);
            this.chartVerbrauch.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartVerbrauch.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartVerbrauch.Axis.Z2.Labels.ItemFormatString = Strings.GetString2(193754);
            this.chartVerbrauch.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartVerbrauch.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartVerbrauch.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font(Strings.GetString2(193782), 7F);
            this.chartVerbrauch.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartVerbrauch.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartVerbrauch.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartVerbrauch.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartVerbrauch.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartVerbrauch.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartVerbrauch.Axis.Z2.Labels.Visible = false;
            this.chartVerbrauch.Axis.Z2.LineThickness = 1;
            this.chartVerbrauch.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartVerbrauch.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartVerbrauch.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartVerbrauch.Axis.Z2.MajorGridLines.Visible = true;
            this.chartVerbrauch.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartVerbrauch.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartVerbrauch.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartVerbrauch.Axis.Z2.MinorGridLines.Visible = false;
            this.chartVerbrauch.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartVerbrauch.Axis.Z2.Visible = false;
            this.chartVerbrauch.Border.Color = System.Drawing.Color.Transparent;
            this.chartVerbrauch.ColorModel.AlphaLevel = ((byte)(150));
            this.chartVerbrauch.ColorModel.ColorBegin = System.Drawing.Color.Pink;
            this.chartVerbrauch.ColorModel.ColorEnd = System.Drawing.Color.DarkRed;
            this.chartVerbrauch.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
            this.tableLayoutPanel.SetColumnSpan(this.chartVerbrauch, 4);
            this.chartVerbrauch.Effects.Effects.Add(gradientEffect1);
            this.chartVerbrauch.Name = Strings.GetString2(193800);
            this.chartVerbrauch.TitleBottom.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.chartVerbrauch.TitleBottom.Text = resources.GetString(Strings.GetString2(193826));
            this.chartVerbrauch.TitleLeft.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.chartVerbrauch.TitleLeft.Text = resources.GetString(Strings.GetString2(193856));
            this.chartVerbrauch.TitleLeft.Visible = true;
            this.chartVerbrauch.TitleTop.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.chartVerbrauch.TitleTop.Text = resources.GetString(Strings.GetString2(193888));
            this.chartVerbrauch.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this.chartVerbrauch.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            // 
            // btEinzel
            // 
            resources.ApplyResources(this.btEinzel, Strings.GetString2(193920));
            this.btEinzel.Image = Images.database_add;
            this.btEinzel.Name = Strings.GetString2(193962);
            this.btEinzel.UseVisualStyleBackColor = true;
            this.btEinzel.Click += new System.EventHandler(this.btEinzel_Click);
            // 
            // lblLastProfil
            // 
            resources.ApplyResources(this.lblLastProfil, Strings.GetString2(194004));
            this.lblLastProfil.Name = Strings.GetString2(194048);
            // 
            // lblEinzel
            // 
            resources.ApplyResources(this.lblEinzel, Strings.GetString2(194092));
            this.lblEinzel.Name = Strings.GetString2(194148);
            // 
            // linkChart
            // 
            resources.ApplyResources(this.linkChart, Strings.GetString2(194204));
            this.linkChart.LinkColor = System.Drawing.Color.Blue;
            this.linkChart.Name = Strings.GetString2(194220);
            this.linkChart.TabStop = true;
            this.linkChart.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkChart.Click += new System.EventHandler(this.linkChart_Click);
            // 
            // lblLastProfilGesamt
            // 
            resources.ApplyResources(this.lblLastProfilGesamt, Strings.GetString2(194236));
            this.lblLastProfilGesamt.Name = Strings.GetString2(194274);
            // 
            // lblEinzelGesamt
            // 
            resources.ApplyResources(this.lblEinzelGesamt, Strings.GetString2(194312));
            this.lblEinzelGesamt.Name = Strings.GetString2(194358);
            // 
            // UcLastabwurf
            // 
            resources.ApplyResources(this, Strings.GetString2(194404));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = Strings.GetString2(194418);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartVerbrauch)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
