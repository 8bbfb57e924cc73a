/*
 * Shows one summary row for a PV system configuration: a count, a background colour picked from a
 * tolerance value, a drawn bar for a quality fraction, an info icon and an optional percentage
 * label. The constructor builds the child controls, styles them through GuiConfig, stores the
 * configuration and only then colours the row in Init, because Init reads that configuration. The
 * owner then drives the row through setter-only properties that attach handlers or push values.
 * Setting Guete draws into the quality picture box, so it relies on the size that
 * InitializeComponent gave that box.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL.Configuration;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using PvSystemChecks;

#endregion

namespace QuareTix.Common
{
    public class HeaderBox : UserControl
    {
        /// <summary>
        /// Assigned once in the constructor, and passed on as the info icon's Tag each time Guete
        /// is set.
        /// </summary>
        private readonly AutomaticPvSystem _konfiguration;

        private IContainer components = null;
        private UltraGroupBox ultraGroupBox1;
        private Label labelModulnr;
        private ToolTip toolTip1;
        private Label labelSchieflastValue;
        private UltraPictureBox ultraPictureBoxKOPictureBox;
        private PictureBox pictureBoxControl;

        public HeaderBox(AutomaticPvSystem aKonfiguration)
        {
            InitializeComponent();

            GuiConfig.Instance.ConfigureControls(this);
            ultraPictureBoxKOPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            _konfiguration = aKonfiguration;

            Init();
        }

        /// <summary>
        /// Each assignment adds the handler to the group box, the count label and the control
        /// itself, so assigning the same handler twice runs it twice per click.
        /// </summary>
        public EventHandler ClickEvent
        {
            set
            {
                ultraGroupBox1.Click += value;
                labelModulnr.Click += value;
                Click += value;
            }
        }

        public EventHandler DoubleClickEvent
        {
            set
            {
                ultraGroupBox1.DoubleClick += value;
                labelModulnr.DoubleClick += value;
                DoubleClick += value;
            }
        }

        /// <summary>
        /// Expects a fraction from 0 to 1; for example, 0.5 with the 100-pixel box fills
        /// Convert.ToInt32(0.5*94) = 47 pixels and prints "50 %".
        /// </summary>
        public double Guete
        {
            set
            {
                pictureBoxControl.Tag = _konfiguration;
                CalcGuete(value);
            }
        }

        public MouseEventHandler HoverEvent
        {
            set { pictureBoxControl.MouseClick += value; }
        }

        /// <summary>
        /// Only true changes anything, and nothing here restores the colour and font once they are
        /// set.
        /// </summary>
        public bool IsRed
        {
            set
            {
                if (!value) return;

                labelSchieflastValue.ForeColor = ColorsPV.RedFont;
                labelSchieflastValue.Font = GuiConfig.Instance.BoldFont;
            }
        }

        public bool IsSchieflast
        {
            set { labelSchieflastValue.Visible = value; }
        }

        public double Schieflast
        {
            // The value is rounded to two decimals, e.g. 3.14159 shows as "3.14%".
            set { labelSchieflastValue.Text = string.Format("{0}%", Math.Round(value, 2)); }
        }

        private void Init()
        {
            labelModulnr.Text = _konfiguration.GesAnzahlAutomatic.ToString();

            // Only the values 1 and 2 change the colours; any other value keeps the transparent
            // appearance from InitializeComponent.
            int gew = new PvSystemSummary(_konfiguration).MinToleranceValue();
            if (gew == 1)
            {
                ultraGroupBox1.ContentAreaAppearance.BackColor = ColorsPV.YellowFillColor;
                ultraGroupBox1.ContentAreaAppearance.BorderColor = ColorsPV.YellowFillColor;
            }
            if (gew == 2)
            {
                ultraGroupBox1.ContentAreaAppearance.BackColor = ColorsPV.GreenFillColor;
                ultraGroupBox1.ContentAreaAppearance.BorderColor = ColorsPV.GreenFillColor;
            }
        }

        private void CalcGuete(double b)
        {
            // A new bitmap is drawn on each call and replaces the box's Image, so repeated sets
            // redraw from a white background.
            var placeHolder = new Bitmap(ultraPictureBoxKOPictureBox.Width, ultraPictureBoxKOPictureBox.Height);
            using (Graphics graphics = Graphics.FromImage(placeHolder))
            {
                graphics.Clear(Color.White);

                var fillBrush = new SolidBrush(ColorsPV.BorderAndHeaderWiring);
                var redBlackBrush = new SolidBrush(ColorsPV.BordersMainMenuFonts);
                var greenWhiteBrush = new SolidBrush(ColorsPV.HeadersAndDiagram);

                var pen = new Pen(redBlackBrush);
                // The outline starts at x=4, and the fill sits one pixel inside it, so a full bar
                // is Width-6 pixels wide.
                graphics.DrawRectangle(pen, 4, 0, ultraPictureBoxKOPictureBox.Width - 5, ultraPictureBoxKOPictureBox.Height - 1);
                graphics.FillRectangle(fillBrush, 5, 1, Convert.ToInt32(b*(ultraPictureBoxKOPictureBox.Width - 6)), ultraPictureBoxKOPictureBox.Height - 2);
                // The text sits at a fixed point over the bar and shows b*100 unrounded.
                graphics.DrawString(string.Format("{0} %", b*100), GuiConfig.Instance.SmallFont, greenWhiteBrush, new PointF(35, 1));
            }

            ultraPictureBoxKOPictureBox.Image = placeHolder;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            var appearance1 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            ultraGroupBox1 = new UltraGroupBox();
            pictureBoxControl = new PictureBox();
            ultraPictureBoxKOPictureBox = new UltraPictureBox();
            labelSchieflastValue = new Label();
            labelModulnr = new Label();
            toolTip1 = new ToolTip(components);
            ((ISupportInitialize)ultraGroupBox1).BeginInit();
            ultraGroupBox1.SuspendLayout();
            ((ISupportInitialize)pictureBoxControl).BeginInit();
            SuspendLayout();

            appearance1.BackColor = Color.Transparent;
            appearance1.BackColor2 = Color.White;
            appearance1.BorderColor = Color.Transparent;
            appearance1.ForeColor = Color.Transparent;
            ultraGroupBox1.Appearance = appearance1;
            ultraGroupBox1.BorderStyle = GroupBoxBorderStyle.None;
            appearance2.BackColor = Color.Transparent;
            ultraGroupBox1.ContentAreaAppearance = appearance2;
            ultraGroupBox1.Controls.Add(pictureBoxControl);
            ultraGroupBox1.Controls.Add(ultraPictureBoxKOPictureBox);
            ultraGroupBox1.Controls.Add(labelSchieflastValue);
            ultraGroupBox1.Controls.Add(labelModulnr);
            ultraGroupBox1.Dock = DockStyle.Left;
            ultraGroupBox1.ForeColor = SystemColors.ControlText;
            ultraGroupBox1.Location = new Point(0, 0);
            ultraGroupBox1.Name = StringTable.StringTable.GetString2(251906);
            ultraGroupBox1.Size = new Size(403, 20);
            ultraGroupBox1.TabIndex = 3;

            pictureBoxControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureBoxControl.Cursor = Cursors.Hand;
            pictureBoxControl.Image = QuareTix.Images.meldungen_info;
            pictureBoxControl.Location = new Point(158, -3);
            pictureBoxControl.Name = StringTable.StringTable.GetString2(251938);
            pictureBoxControl.Size = new Size(26, 26);
            pictureBoxControl.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxControl.TabIndex = 22;
            pictureBoxControl.TabStop = false;

            ultraPictureBoxKOPictureBox.BorderShadowColor = Color.Empty;
            ultraPictureBoxKOPictureBox.Location = new Point(180, 4);
            ultraPictureBoxKOPictureBox.Name = StringTable.StringTable.GetString2(251964);
            ultraPictureBoxKOPictureBox.Size = new Size(100, 13);
            ultraPictureBoxKOPictureBox.TabIndex = 10;

            labelSchieflastValue.AutoSize = true;
            labelSchieflastValue.Location = new Point(330, 4);
            labelSchieflastValue.Name = StringTable.StringTable.GetString2(251984);
            labelSchieflastValue.Size = new Size(19, 13);
            labelSchieflastValue.TabIndex = 9;
            labelSchieflastValue.Text = StringTable.StringTable.GetString2(252014);

            labelModulnr.AutoSize = true;
            labelModulnr.Location = new Point(6, 4);
            labelModulnr.Name = StringTable.StringTable.GetString2(252022);
            labelModulnr.Size = new Size(19, 13);
            labelModulnr.TabIndex = 0;
            labelModulnr.Text = StringTable.StringTable.GetString2(252044);

            toolTip1.AutomaticDelay = 300;
            toolTip1.AutoPopDelay = 20000;
            toolTip1.InitialDelay = 300;
            toolTip1.ReshowDelay = 0;
            toolTip1.ToolTipTitle = StringTable.StringTable.GetString2(252052);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ultraGroupBox1);
            Name = StringTable.StringTable.GetString2(252100);
            Size = new Size(609, 20);
            ((ISupportInitialize)ultraGroupBox1).EndInit();
            ultraGroupBox1.ResumeLayout(false);
            ultraGroupBox1.PerformLayout();
            ((ISupportInitialize)pictureBoxControl).EndInit();
            ResumeLayout(false);
        }
    }
}
