/*
 * Provides a WinForms user control base that owns one inverter part (aTeilWR) and three circuit
 * parts, and passes click handlers, double-click handlers and inverter objects on to them. Setting
 * VSClickEvent or DoubleClickEvent subscribes the handler to the control itself, hands it to every
 * part and stores it. SetClickEvent and SetDoubleClickEvent later read that stored handler, so the
 * property must be set before they are called. WRObj1 feeds both aTeilWR and aTeilVS, WRObj2 feeds
 * aTeilVS1 and WRObj3 feeds aTeilVS2. Abstract_MouseEnter opens a modal check window for the
 * inverter that a picture box's Tag selects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;

namespace QuareTix.Common
{
    /// <summary>
    ///     Zusammenfassung für AbstractVerschaltungsbox.
    /// </summary>
    public class AbstractVerschaltungsbox : UserControl
    {
        /// <summary>
        /// First circuit part; it receives WRObj1 and holds the module field colours.
        /// </summary>
        protected TeilVerschaltung aTeilVS;

        // die einzenen Teile der Verschaltung
        protected TeilWR aTeilWR;
        protected TeilVerschaltung aTeilVS1;
        protected TeilVerschaltung aTeilVS2;
        private System.ComponentModel.IContainer components = null;
        private EventHandler doubleClickEvent;

        private FormUeberpruefung form;
        private ToolTip tlpVerschaltung;
        private Panel Panel1;

        private EventHandler clickEvent;
        private WrObj wrObj1;
        private WrObj wrObj2;
        private WrObj wrObj3;

        public AbstractVerschaltungsbox()
        {
            InitializeComponent();
            this.aTeilVS = new TeilVerschaltung();
            this.aTeilWR = new TeilWR();
            //! Für zwei WR
            this.aTeilVS1 = new TeilVerschaltung();
            this.aTeilVS2 = new TeilVerschaltung();
        }

        /// <summary>
        /// Passes straight through to aTeilVS, so the dictionary is the one held by that part.
        /// </summary>
        public Dictionary<Guid, Color> ModulFeldFarbe
        {
            get
            {
                Dictionary<Guid, Color> feldFarbe = this.aTeilVS.ModulFeldFarbe;
                return feldFarbe;
            }
            set
            {
                this.aTeilVS.ModulFeldFarbe = value;
            }
        }

        /// <summary>
        /// Auf die Verschaltungsbox wird geklickt
        /// </summary>
        public EventHandler VSClickEvent
        {
            set
            {
                // Each set adds one more subscription to Click, and earlier subscriptions stay
                // attached.
                this.Click += value;
                this.aTeilWR.ClickEvent = value;
                this.aTeilVS.ClickEvent = value;
                this.aTeilVS1.ClickEvent = value;
                this.aTeilVS2.ClickEvent = value;
                // Kept so that SetClickEvent can read it back through the getter.
                this.clickEvent = value;
            }
            get
            {
                EventHandler clickEvent = this.clickEvent;
                return clickEvent;
            }
        }

        public EventHandler DoubleClickEvent
        {
            set
            {
                this.DoubleClick += value;
                this.aTeilWR.DoubleClickEvent = value;
                this.aTeilVS.DoubleClickEvent = value;
                this.aTeilVS1.DoubleClickEvent = value;
                this.aTeilVS2.DoubleClickEvent = value;
                this.doubleClickEvent = value;
            }
            get
            {
                EventHandler doubleClickEvent = this.doubleClickEvent;
                return doubleClickEvent;
            }
        }

        public WrObj WRObj1
        {
            get
            {
                WrObj wrObj1 = this.wrObj1;
                return wrObj1;
            }
            set
            {
                this.wrObj1 = value;
                // WRObj1 is shared by the inverter part and the first circuit part.
                this.aTeilWR.Inverter = value;
                this.aTeilVS.Inverter = value;
            }
        }

        //Für die zweite Verschaltungbox
        public WrObj WRObj2
        {
            get
            {
                WrObj wrObj2 = this.wrObj2;
                return wrObj2;
            }
            set
            {
                this.wrObj2 = value;
                this.aTeilVS1.Inverter = value;
            }
        }

        //Für die dritte Verschaltungbox
        public WrObj WRObj3
        {
            get
            {
                WrObj wrObj3 = this.wrObj3;
                return wrObj3;
            }
            set
            {
                this.wrObj3 = value;
                this.aTeilVS2.Inverter = value;
            }
        }

        /// <summary>
        /// The base version returns a fresh base instance, and subclasses can override it to
        /// produce their own type.
        /// </summary>
        public virtual AbstractVerschaltungsbox ErzeugeVerschaltungsbox()
        {
            AbstractVerschaltungsbox retv =
                new AbstractVerschaltungsbox();
            return retv;
        }

        public virtual void Adapt()
        {
        }

        /// <summary>
        /// Walks the child tree depth first and subscribes every descendant at any depth, but not
        /// uc itself, to the stored VSClickEvent handler.
        /// </summary>
        protected void SetClickEvent(Control uc)
        {
            Control subuc;
            foreach (Control obj in uc.Controls)
            {
                subuc = obj;
                subuc.Click += this.VSClickEvent;
                // Recurses only into controls that have children.
                if (subuc.Controls.Count > 0) this.SetClickEvent(subuc);
            }
        }

        /// <summary>
        /// Mirrors SetClickEvent, using the stored DoubleClickEvent handler.
        /// </summary>
        protected void SetDoubleClickEvent(Control uc)
        {
            Control subuc;
            foreach (Control obj in uc.Controls)
            {
                subuc = obj;
                subuc.DoubleClick += this.DoubleClickEvent;
                if (subuc.Controls.Count > 0) this.SetDoubleClickEvent(subuc);
            }
        }

        public virtual void Load()
        {
        }

        /// <summary>
        /// Das Überprüfungsfenster (Form) wird für den WR aufgerufen, der im Tag des Bildes steht
        /// </summary>
        protected void Abstract_MouseEnter(Object sender, EventArgs e)

        {
            // The cast throws if the sender is not a PictureBox.
            var pb = (System.Windows.Forms.PictureBox) sender;
            // Convert.ToInt32 accepts a boxed int or a numeric string, so a Tag of "2" gives 2 and
            // selects WRObj2. A Tag other than 1, 2 or 3 builds no new form, and the field keeps
            // the form from an earlier call.
            if (Convert.ToInt32(pb.Tag) == 1)
            {
                this.form = new FormUeberpruefung(this.WRObj1);
            }
            if (Convert.ToInt32(pb.Tag) == 2)

            {
                this.form = new FormUeberpruefung(this.WRObj2);
            }
            if (Convert.ToInt32(pb.Tag) == 3)
            {
                this.form = new FormUeberpruefung(this.WRObj3);
            }

            // ShowDialog blocks until the user closes the window.
            this.form.ShowDialog();
        }
        protected override void Dispose(bool disposing)
        {
            // The container owns the tooltip, so disposing it also releases tlpVerschaltung.
            if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a panel that fills the 789×40 control, plus a tooltip that appears after 300 ms
        /// and stays up for 20 s.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.tlpVerschaltung = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(789, 40);
            this.Panel1.TabIndex = 16;
            this.tlpVerschaltung.AutomaticDelay = 300;
            this.tlpVerschaltung.AutoPopDelay = 20000;
            this.tlpVerschaltung.InitialDelay = 300;
            this.tlpVerschaltung.ReshowDelay = 0;
            this.tlpVerschaltung.ToolTipTitle = 
                "Überprüfungsergebnis des Monitoring-Moduls PV´exp Mess";
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.Panel1);
                this.Name = "Delete";
                this.Size = new System.Drawing.Size(789, 40);
                this.ResumeLayout(false);
        }
    }
}
