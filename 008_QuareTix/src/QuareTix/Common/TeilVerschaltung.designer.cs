using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.PVexpress.Deklarationen;
using Infragistics.Win;
using QuareTix.Common.Extensions;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace QuareTix.Common
{
    public class TeilVerschaltung : UserControl
    {
        private IContainer components;
        private Panel fillPanel;
        private Label dimensioningFactorLabel;
        private PictureBox arrowPicture;
        private Label productionLabel;
        private PictureBox mppPicture;
        private ToolTip toolTip;
        private UltraLabel moduleFieldLabel;
        private UltraPictureBox rotatePicture;

        private WrObj inverter;
        public WrObj Inverter
        {
            get
            {
                WrObj result = inverter;
                return result;
            }
            set {
                inverter = value;
            }
        }
        private Dictionary<Guid, Color> moduleFieldColors;
        public Dictionary<Guid, Color> ModulFeldFarbe
        {
            get
            {
                Dictionary<Guid, Color> result = moduleFieldColors;
                return result;
            }
            set
            {
                moduleFieldColors = value;
            }
        }
        private EventHandler clickEvent;
        public EventHandler ClickEvent
        {
            set
            {
                fillPanel.Click += value;
                dimensioningFactorLabel.Click += value;
                arrowPicture.Click += value;
                productionLabel.Click += value;
                rotatePicture.Click += value;
                mppPicture.Click += value;
                moduleFieldLabel.Click += value;
                clickEvent = value;
            }
            get
            {
                EventHandler result = clickEvent;
                return result;
            }
        }
        private EventHandler doubleClickEvent;
        public EventHandler DoubleClickEvent
        {
            set
            {
                fillPanel.DoubleClick += value;
                dimensioningFactorLabel.DoubleClick += value;
                arrowPicture.DoubleClick += value;
                productionLabel.DoubleClick += value;
                rotatePicture.DoubleClick += value;
                mppPicture.DoubleClick += value;
                moduleFieldLabel.DoubleClick += value;
                doubleClickEvent = value;
            }
            get
            {
                EventHandler result = doubleClickEvent;
                return result;
            }
        }
        public TeilVerschaltung()
        {
            components = null;
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            rotatePicture.BorderStyle = UIElementBorderStyle.None;
        }

        public void Load()
        {
            dimensioningFactorLabel.Text = string.Format("{0} %", Inverter.Dimensionierungsfaktor);
            BuildMppList();
        }

        private void BuildMppList()
        {
            var iconBild = new Font("Arial", 7f);
            mppPicture.Visible = false;
            moduleFieldLabel.Visible = false;
            int mppIndex = 0;
            int totalProduction = 0;
            foreach (var current in Inverter.MppListe)
            {
                totalProduction += current.GetProd();
                var pictureBox = new PictureBox
                {
                    Image = mppPicture.Image,
                    Width = mppPicture.Width,
                    Height = mppPicture.Height,
                    Left = mppPicture.Left,
                    Top = mppPicture.Top + mppIndex*(mppPicture.Height + 1)
                };
                toolTip.SetToolTip(pictureBox, current.GetHint());
                pictureBox.Click += ClickEvent;
                pictureBox.DoubleClick += DoubleClickEvent;
                fillPanel.Controls.Add(pictureBox);
                var ultraLabel = new UltraLabel();
                ultraLabel.Text = current.GetMPPText();
                ultraLabel.Appearance.ForeColor = ModulFeldFarbe[current.ModuleAreaID];
                ultraLabel.AutoSize = true;
                ultraLabel.Font = iconBild;
                ultraLabel.Click += ClickEvent;
                ultraLabel.DoubleClick += DoubleClickEvent;
                ultraLabel.Left = moduleFieldLabel.Left;
                ultraLabel.Top = moduleFieldLabel.Top + mppIndex*(mppPicture.Height + 1);
                fillPanel.Controls.Add(ultraLabel);
                mppIndex++;
                if (Inverter.MppListe.Count == 1)
                {
                    pictureBox.Top = 10;
                    ultraLabel.Top = 12;
                }
                if (ultraLabel.Top + ultraLabel.Height > Height)
                {
                    Height = ultraLabel.Top + 14;
                    rotatePicture.Height = Height - 4;
                    productionLabel.Top = (rotatePicture.Height)/2 - 2;
                    arrowPicture.Top = productionLabel.Top;
                    dimensioningFactorLabel.Top = productionLabel.Top;
                }
            }
            productionLabel.Text = totalProduction.ToString();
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
            ComponentResourceManager componentResourceManager =
                new ComponentResourceManager(typeof (TeilVerschaltung));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            fillPanel = new Panel();
            rotatePicture = new UltraPictureBox();
            moduleFieldLabel = new UltraLabel();
            dimensioningFactorLabel = new Label();
            arrowPicture = new PictureBox();
            productionLabel = new Label();
            mppPicture = new PictureBox();
            toolTip = new ToolTip(components);
            fillPanel.SuspendLayout();
            ((ISupportInitialize) (arrowPicture)).BeginInit();
            ((ISupportInitialize) (mppPicture)).BeginInit();
            SuspendLayout();
            fillPanel.Controls.Add(rotatePicture);
            fillPanel.Controls.Add(moduleFieldLabel);
            fillPanel.Controls.Add(dimensioningFactorLabel);
            fillPanel.Controls.Add(arrowPicture);
            fillPanel.Controls.Add(productionLabel);
            fillPanel.Controls.Add(mppPicture);
            fillPanel.Dock = DockStyle.Fill;
            fillPanel.Location = new Point(0, 0);
            fillPanel.Margin = new Padding(4);
            fillPanel.Name = "GridScreenView_Fill_Panel";
            fillPanel.Size = new Size(600, 41);
            fillPanel.TabIndex = 17;
            appearance.BorderColor = Color.FromArgb(224, 224, 224);
            rotatePicture.Appearance = appearance;
            rotatePicture.BorderShadowColor = Color.Empty;
            rotatePicture.BorderStyle = UIElementBorderStyle.None;
            rotatePicture.Image =
                ((Image) (componentResourceManager.GetObject("uBildDrehen.Image")));
            rotatePicture.ImeMode = ImeMode.NoControl;
            rotatePicture.Location = new Point(156, 4);
            rotatePicture.Margin = new Padding(4);
            rotatePicture.Name = "uBildDrehen";
            rotatePicture.Size = new Size(21, 34);
            rotatePicture.TabIndex = 29;
            appearance2.TextVAlignAsString = "Top";
            moduleFieldLabel.Appearance = appearance2;
            moduleFieldLabel.ImeMode = ImeMode.NoControl;
            moduleFieldLabel.Location = new Point(26, 2);
            moduleFieldLabel.Margin = new Padding(3, 2, 3, 2);
            moduleFieldLabel.Name = "uModulfeldBeschreibung";
            moduleFieldLabel.Size = new Size(64, 17);
            moduleFieldLabel.TabIndex = 28;
            moduleFieldLabel.Text = "uModulfeldBeschreibung";
            dimensioningFactorLabel.Location = new Point(375, 15);
            dimensioningFactorLabel.Margin = new Padding(4, 0, 4, 0);
            dimensioningFactorLabel.Name = "Dimensionierungsfaktor";
            dimensioningFactorLabel.Size = new Size(70, 17);
            dimensioningFactorLabel.TabIndex = 25;
            dimensioningFactorLabel.Text = ".... %";
            arrowPicture.Image =
                ((Image) (componentResourceManager.GetObject("Bild1.Image")));
            arrowPicture.Location = new Point(241, 15);
            arrowPicture.Margin = new Padding(4);
            arrowPicture.Name = "Bild1";
            arrowPicture.Size = new Size(21, 20);
            arrowPicture.TabIndex = 23;
            arrowPicture.TabStop = false;
            productionLabel.AutoSize = true;
            productionLabel.Location = new Point(200, 15);
            productionLabel.Margin = new Padding(4, 0, 4, 0);
            productionLabel.Name = "ProduktionAnzeige";
            productionLabel.Size = new Size(32, 17);
            productionLabel.TabIndex = 22;
            productionLabel.Text = "abc";
            mppPicture.Image =
                ((Image) (componentResourceManager.GetObject("uBild.Image")));
            mppPicture.Location = new Point(3, 0);
            mppPicture.Margin = new Padding(4);
            mppPicture.Name = "uBild";
            mppPicture.Size = new Size(21, 20);
            mppPicture.TabIndex = 21;
            mppPicture.TabStop = false;
            toolTip.AutomaticDelay = 300;
            toolTip.AutoPopDelay = 20000;
            toolTip.InitialDelay = 300;
            toolTip.ReshowDelay = 0;
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(fillPanel);
            Margin = new Padding(4);
            Name = "TeilVerschaltung";
            Size = new Size(600, 41);
            fillPanel.ResumeLayout(false);
            fillPanel.PerformLayout();
            ((ISupportInitialize) (arrowPicture)).EndInit();
            ((ISupportInitialize) (mppPicture)).EndInit();
            ResumeLayout(false);
        }
    }
}
