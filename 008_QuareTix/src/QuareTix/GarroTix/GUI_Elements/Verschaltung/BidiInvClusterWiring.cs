/*
 * Shows one Cluster as a row: its AnzahlWR and WRType name, plus, when a BattType is set, the
 * battery count and type. The constructor keeps the cluster, and the info icons' click handlers
 * later use its type IDs to open edit views through PVDBViewLoader. Callers attach click and
 * double-click handlers through two properties that subscribe one delegate to the control and its
 * children.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using QuareTix.Source.Deklarationen.Entities;
using QuareTix.Source.Deklarationen.ViewModels;
using QuareTix.DB.PV;

namespace QuareTix.GarroTix.GUI_Elements.Verschaltung
{
    public partial class BidiInvClusterWiring : System.Windows.Forms.UserControl
    {
        private EventHandler vsClickEvent = null;
        private EventHandler VSDoubleClickEvent = null;
        private Cluster clusterInv = null;
        private Dictionary<Guid, Color> VBFeldFarbe = null;

        public BidiInvClusterWiring(Cluster Bidicluster)
        {
            InitializeComponent();
            this.clusterInv = Bidicluster;

            this.lblAnzahl.Text = Bidicluster.AnzahlWR.ToString();
            this.lblTypName.Text = Bidicluster.WRType.Name;

            // With no BattType the whole battery panel is hidden and its labels keep the designer
            // text, so Batt_Click's icon inside it cannot be clicked.
            if (Bidicluster.BattType == null)
            {
                this.tableLayoutPanel2.Visible = false;
            }
            else
            {
                // Series 4 and parallel 2 give "4x2=8".
                this.lblBattnumber.Text = Bidicluster.Battnumber_Serie + "x" + Bidicluster.Battnumber_Parallel + "=" + (Bidicluster.Battnumber_Serie * Bidicluster.Battnumber_Parallel);
                this.lblBattType.Text = Bidicluster.BattType.Name;
            }
            // Haeufigkeit 3 gives "3x WR".
            this.lblWarn.Text = Bidicluster.Haeufigkeit + "x WR";
        }

        /// <summary>
        /// Dictionary&lt;Guid, Farbe&gt;
        /// wird für die Darstellung der WR ZS benötigt
        /// </summary>
        public Dictionary<Guid, Color> ModulFeldFarbe
        {
            get
            {
                return this.VBFeldFarbe;
            }
            set
            {
                this.VBFeldFarbe = value;
            }
        }

        /// <summary>
        /// Each set subscribes the delegate to the control and thirteen child controls, but not
        /// lblWarn. A second set adds the new delegate without removing the old one, so both fire,
        /// while the getter returns only the latest. On picWarn and picBarRow0 it runs in addition
        /// to their designer handlers.
        /// </summary>
        public EventHandler VSClickEvent
        {
            set
            {
                this.vsClickEvent = value;
                // Control-Events
                this.Click += value;
                this.tableLayoutPanel1.Click += value;
                this.lblAnzahl.Click += value;
                this.lblTypName.Click += value;
                this.picConnectSymbol1.Click += value;
                this.picWarn.Click += value;
                this.picConnectSymbol2.Click += value;
                this.picBatt1.Click += value;
                this.lblBattType.Click += value;
                this.lblBattnumber.Click += value;
                this.picBarRow0.Click += value;
                this.picBarRow1.Click += value;
                this.groupBox1.Click += value;
                this.tableLayoutPanel2.Click += value;
            }
            get
            {
                return this.vsClickEvent;
            }
        }

        /// <summary>
        /// Same subscription pattern as VSClickEvent, for DoubleClick.
        /// </summary>
        public EventHandler DoubleClickEvent
        {
            set
            {
                this.VSDoubleClickEvent = value;
                // Control-Events
                this.DoubleClick += value;
                this.tableLayoutPanel1.DoubleClick += value;
                this.lblAnzahl.DoubleClick += value;
                this.lblTypName.DoubleClick += value;
                this.picConnectSymbol1.DoubleClick += value;
                this.picWarn.DoubleClick += value;
                this.picConnectSymbol2.DoubleClick += value;
                this.picBatt1.DoubleClick += value;
                this.lblBattType.DoubleClick += value;
                this.lblBattnumber.DoubleClick += value;
                this.picBarRow0.DoubleClick += value;
                this.picBarRow1.DoubleClick += value;
                this.groupBox1.DoubleClick += value;
                this.tableLayoutPanel2.DoubleClick += value;
            }
            get
            {
                return this.VSDoubleClickEvent;
            }
        }

        /// <summary>
        /// Wired to picWarn in the designer; looks up the edit view by the cluster's WRType ID.
        /// </summary>
        private void Inverter_Click(Object sender, EventArgs e)
        {
            var realDb = new PVDBViewLoader();
            realDb.LoadBatterieInvEditView(true, this.clusterInv.WRType.ID);
        }

        /// <summary>
        /// Wired to picBarRow0, which sits in the battery panel that is shown only when BattType
        /// was non-null at construction.
        /// </summary>
        private void Batt_Click(Object sender, EventArgs e)
        {
            var realDb = new PVDBViewLoader();
            realDb.LoadBatterieEditView(true, this.clusterInv.BattType.ID);
        }
    }
}
