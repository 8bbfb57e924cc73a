using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.PVexpress.Deklarationen;

namespace QuareTix.Common
{
    public class TeilWR : UserControl
    {
        private PictureBox infoPicture;
        private Label descriptionLabel;
        private ToolTip toolTip;

        public EventHandler ClickEvent
        {
            set
            {
                Click += value;
                descriptionLabel.Click += value;
                infoPicture.Click += value;
            }
        }
        public EventHandler DoubleClickEvent
        {
            set
            {
                DoubleClick += value;
                descriptionLabel.DoubleClick += value;
                infoPicture.DoubleClick += value;
            }
        }

        private WrObj inverter;
        public WrObj Inverter
        {
            get
            {
                WrObj result = inverter;
                return result;
            }
            set
            {
                inverter = value;
            }
        }
        public TeilWR()
        {
            components = null;
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
        }

        public void Load()
        {
            infoPicture.MouseClick += InfoPicture_MouseClick;
            descriptionLabel.Text = Inverter.Inverter.Name;
            toolTip.SetToolTip(descriptionLabel, Inverter.Inverter.Name);
        }

        private void InfoPicture_MouseClick(object b, EventArgs c)
        {
            Inverter.GetDescription();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private IContainer components;

        private void InitializeComponent()
        {
            components = new Container();
            descriptionLabel = new Label();
            toolTip = new ToolTip(components);
            infoPicture = new PictureBox();
            ((ISupportInitialize) (infoPicture)).BeginInit();
            SuspendLayout();
            descriptionLabel.AutoSize = true;
            descriptionLabel.Location = new Point(24, 12);
            descriptionLabel.Name = "WR_Beschreibung";
            descriptionLabel.Size = new Size(30, 13);
            descriptionLabel.TabIndex = 7;
            descriptionLabel.Text = "abc";
            toolTip.AutomaticDelay = 300;
            toolTip.AutoPopDelay = 20000;
            toolTip.InitialDelay = 300;
            toolTip.ReshowDelay = 0;
            infoPicture.Cursor = Cursors.Hand;
            infoPicture.Image =
                ((Image) (Images.meldungen_info));
            infoPicture.Location = new Point(0, 10);
            infoPicture.Name = "iInfo";
            infoPicture.Size = new Size(26, 18);
            infoPicture.SizeMode = PictureBoxSizeMode.CenterImage;
            infoPicture.TabIndex = 9;
            infoPicture.TabStop = false;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(infoPicture);
            Controls.Add(descriptionLabel);
            Location = new Point(10, 0);
            Name = "Grid_Kachel";
            Size = new Size(204, 38);
            ((ISupportInitialize) (infoPicture)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
