/*
 * Shows and edits the battery and battery inverter of one cluster in a shared cluster
 * configuration. Cluster and Battery are looked up again through configuration and selectedCluster
 * on every access, so every member works on whichever cluster is currently selected. Load, and
 * both search buttons after a selection, run the same order: recompute the series count, redraw
 * the two bars, then refresh the name labels. The search buttons also raise Elements_changed and
 * send pending errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuareTix.DB.PV;
using QuareTix.Common;
using QuareTix.Deklarationen.Controllers;
using QuareTix.Properties;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;
using QuareTix.ViewModels;

namespace QuareTix.PVexpress.MainPages
{
    public partial class ucBatterie : UserControl
    {
        /// <summary>
        /// Index into configuration.Clusters. It stays 0 until Load sets it, so the constructor's
        /// label refresh reads the first cluster.
        /// </summary>
        private int selectedCluster;
        /// <summary>
        /// Set once in the constructor and handed on to the dialogs. Changes made here or there go
        /// straight into this shared model.
        /// </summary>
        private readonly ClusterkonfigurationModel configuration;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ucBatterie(ClusterkonfigurationModel Data)
        {
            InitializeComponent();
            // Configure the common GUI things
            GuiConfig.Instance.ConfigureControls(this);
            btnBattSuche.Image = Images.SI5048_16;
            advanceBtnLaderegelungsSuche.Image = Images.batterie_16;
            configuration = Data;
            // Only the name labels are filled here. The bars and counts stay empty until Load runs
            // eDatenNachrechnen and setBatterieanzeige.
            ucBatterie_ElementsChanged(null, EventArgs.Empty);
        }

        /// <summary>
        /// Inverter parameter of the current cluster. Because it is read anew each time, a replaced
        /// Parameter or a new selectedCluster shows up at once.
        /// </summary>
        private BatterieInvDb2Calc Battery
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Cluster.BattWechselrichter.Parameter; }
        }

        private ClusterModel Cluster
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return configuration.Clusters[selectedCluster]; }
        }

        public event EventHandler Elements_changed;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void advanceBtnLaderegelungsSuche_Click(object sender, EventArgs e)
        {
            List<Guid> idList = new List<Guid> { Cluster.Batterie.Parameter.ID };
            bool selected = false;

            PVDBViewLoader loader = new PVDBViewLoader();
            // The loader sets selected through ref. The battery list is only used when selected is
            // true, and its first entry replaces the current battery.
            List<BatterieDb2Calc> batterieList = loader.LoadBatterieView(false, idList, ref selected, new ClusterControler().GetBatterieFilter(true, Cluster));
            if (selected)
            {
                // The old parameter's Units are saved and copied onto the newly loaded parameter,
                // so the unit count survives the swap.
                var units = Cluster.Batterie.Parameter.Units;
                Cluster.Batterie.Parameter = batterieList.First();
                Cluster.Batterie.Parameter.Units = units;
            }

            // Must run before setBatterieanzeige, which displays AnzahlBattReihe.
            eDatenNachrechnen();
            setBatterieanzeige();
            ucBatterie_ElementsChanged(sender, e);
            OnElementsChanged();

            // Evtl. Fehlermeldungen senden. 
            FehlerController.Instance.SendErrors();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnBattSuche_Click(object sender, EventArgs e)
        {
            List<Guid> idList = new List<Guid> { Battery.ID };
            bool selected = false;


            PVDBViewLoader loader = new PVDBViewLoader();
            // Same flow as the battery search, but this loads and replaces the cluster's
            // BattWechselrichter parameter.
            List<BatterieInvDb2Calc> batterieList = loader.LoadInvBatterieView(false, idList, ref selected, new ClusterControler().GetFilter(true));
            if (selected)
            {
                var units = Cluster.BattWechselrichter.Parameter.Units;
                Cluster.BattWechselrichter.Parameter = batterieList.First();
                Cluster.BattWechselrichter.Parameter.Units = units;
            }

            eDatenNachrechnen();
            setBatterieanzeige();
            ucBatterie_ElementsChanged(sender, e);
            OnElementsChanged();

            // Evtl. Fehlermeldungen senden. 
            FehlerController.Instance.SendErrors();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnElementsChanged()
        {
            Elements_changed?.Invoke(this, new EventArgs());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lnkLadeRegelung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog edits configuration for the selected cluster. This control does not
            // redraw its labels or bars after the dialog closes; it only sends errors.
            FormLaderegelung formLaderegelung = new FormLaderegelung(configuration, selectedCluster);
            formLaderegelung.ShowDialog();
            FehlerController.Instance.SendErrors();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lnkBatterie_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormBatterieschonbetrieb FormBattSchon = new FormBatterieschonbetrieb(configuration, selectedCluster);
            FormBattSchon.ShowDialog();
            FehlerController.Instance.SendErrors();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnLadeinfo_Click(object sender, EventArgs e)
        {
            PVDBViewLoader viewLoader = new PVDBViewLoader();
            // Opens an info view for the battery parameter; nothing in the model is changed here.
            viewLoader.LoadBatterieEditViewInfo(Cluster.Batterie.Parameter);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnBattschonungInfo_Click(object sender, EventArgs e)
        {
            PVDBViewLoader viewLoader = new PVDBViewLoader();
            viewLoader.LoadBatterieInvEditViewInfo(Cluster.BattWechselrichter.Parameter);
        }

        #region Privates
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ucBatterie_ElementsChanged(object sender, EventArgs e)
        {
            // The inverter name goes to lblBattLaderegelungAnzeige and the battery name to
            // lblBattbeschreibung, despite what the label names suggest.
            lblBattLaderegelungAnzeige.Text = Battery.Name;
            lblBattbeschreibung.Text = Cluster.Batterie.Parameter.Name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setBatterieanzeige()
        {
            // The series count and the string count are written into these two labels as plain
            // numbers.
            lblLadeRegelungTitel.Text = Cluster.AnzahlBattReihe.ToString();
            lblBattschonungAnzeige.Text = Cluster.AnzahlBattStraenge.ToString();

            // Old bars are removed first so repeated calls do not stack new bars on top of them.
            pbxBatteriespannung.Controls.Clear();
            pbxBattenergie.Controls.Clear();

            int wBatteriespannung = TextRenderer.MeasureText(Resources.RS_Batteriespannung + ":", pbxBatteriespannung.Font).Width;
            int wBatterieenergie = TextRenderer.MeasureText(Resources.RS_Batterieenergie + ":", pbxBattenergie.Font).Width;
            // Both bars get the wider caption width, so their bars start at the same x. For
            // captions 110 and 95 pixels wide, w is 110.
            int w = Math.Max(wBatteriespannung, wBatterieenergie);

            // The voltage bar is 7/8 of the panel width. Its scale runs from the inverter's
            // minimum to maximum input voltage, and it shows the cluster's actual total battery
            // voltage.
            pbxBatteriespannung.Controls.Add(new BarControl(Resources.RS_Batteriespannung + ":", w, 15, pbxBatteriespannung.Width * 7 / 8,
                                                                    Battery.Batt_MinInputVoltage, Battery.Batt_MaxInputVoltage, true,
                                                                    Cluster.UBattGesamt_ist, 1, 4));

            // For BattKap_Ah = 200 this builds ":  200Ah bei 20h ".
            string lege_bei_string = ":  " + $"{Cluster.BattKap_Ah}" + "Ah bei 20h ";
            // The energy bar's scale maximum is twice the cluster power, and BattKap_kWh is drawn
            // against it.
            double maxpvleistung = 2 * Cluster.GetClusterleistung;
            pbxBattenergie.Controls.Add(new BarControl(Resources.RS_Batterieenergie + ":", w, 15, pbxBattenergie.Width * 7 / 8, maxpvleistung, false, Cluster.BattKap_kWh, lege_bei_string, 0));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Load(int SelectedCluster)
        {
            // The index has to be stored first, because each following call resolves Cluster
            // through it.
            this.selectedCluster = SelectedCluster;
            eDatenNachrechnen();
            setBatterieanzeige();
            ucBatterie_ElementsChanged(null, EventArgs.Empty);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void eDatenNachrechnen()
        {
            // 1. Anzahl Reihen bestimmen.
            double batt_oc = Cluster.Batterie.RatedVoltage;
            // The series count is chosen so that count times the battery voltage comes closest to
            // this inverter voltage.
            double battv = Battery.Batt_RatedInputVoltage;
            // 1.a suche Reihe
            Cluster.AnzahlBattReihe = 1;
            Dictionary<int, double> temp = new Dictionary<int, double>();
            // For each divisor i of AnzahlBatt, the deviation |i·batt_oc − battv| is stored.
            // Example: 12 batteries of 12 V with a 48 V inverter give divisors 1, 2, 3, 4, 6 and
            // 12, with deviations 36, 24, 12, 0, 24 and 96. If AnzahlBatt is 0 or below, nothing
            // is added and temp.First() throws InvalidOperationException.
            for (int i = 1; i <= Cluster.AnzahlBatt.Value; i++)
            {
                if (Cluster.AnzahlBatt.Value % i == 0)
                {
                    temp.Add(i, Math.Abs(((i * batt_oc) - battv)));
                }
            }
            // Mit dem ersten Wert die Suche anfangen
            KeyValuePair<int, double> minPair = temp.First();
            foreach (var pair in temp)
            {
                // Strict less-than means that on a tie the pair met first in enumeration stays
                // selected.
                if (pair.Value < minPair.Value)
                { minPair = pair; }
            }

            // In the example this sets AnzahlBattReihe to 4. AnzahlBattStraenge is not changed
            // here.
            Cluster.AnzahlBattReihe = minPair.Key;
        }
        #endregion
    }
}
