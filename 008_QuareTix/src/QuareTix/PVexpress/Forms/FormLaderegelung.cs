using QuareTix.Common;
using QuareTix.PVSOL.Configuration;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Windows.Forms;
using QuareTix.PVexpress.Deklarationen;

namespace QuareTix.PVexpress.Forms
{
    public partial class FormLaderegelung : Form
    {
        #region members
        /// <summary>
        /// This is the index into ModelClass.Instance.Clusterkonfiguration.Clusters that is used by
        /// OK and by the P3 and capacity handlers. It must match the index the dialog was opened
        /// with.
        /// </summary>
        int _selectedCluster = 0;
        bool _isLoading = false;
        double _AnzBKap_cal = 0.0;
        #endregion

        #region constructors
        /// <summary>
        /// the constructor
        /// </summary>
        public FormLaderegelung(ClusterkonfigurationModel data, int selectedCluster)
        {
            InitializeComponent();

            // set GUI language
            GuiConfig.Instance.ConfigureControls(this);

            // set backcolors
            this.tableLayoutPanel2.BackColor = QuareTix.PVSOL.Configuration.ColorsPV.BackGround;
            this.tableLayoutPanel3.BackColor = QuareTix.PVSOL.Configuration.ColorsPV.BackGround;

            // set the data to GUI with databinding
            _selectedCluster = selectedCluster;
            // Data bindings are attached before the values are written to the controls.
            SetDataBindingData(data.Clusters[selectedCluster]);
            SetLadeRegelungDataToGui(data.Clusters[selectedCluster]);

            UpdateLabelText(data.Clusters[selectedCluster]);
        }
        #endregion

        private void UpdateLabelText(ClusterModel b)
        {
            // update the P3 checkbox
            this.P3.Text = string.Format("{0} (I_max = {1:0.0} A)", this.P3.Text, b.BattWechselrichter.Parameter.Batt_MaxCurrent * b.AnzahlWR.Value);

            // update the P22 label for BattTyp
            this.P22.Text = string.Format("{0} {1}, {2}", QuareTix.Properties.Resources.RS_Batterietypen, b.Batterie.Parameter.Batterietyp, b.Batterie.Parameter.Construction);
        }

        /// <summary>
        /// enable or disable the charge value inputs
        /// </summary>
        private void SetLoadValuesEnabled(bool b)
        {
            // These are the editors for charge voltages, times and cycles. They are disabled while
            // standard load values are used.
            U_Lade.Enabled = b;
            U_Lade_1.Enabled = b;
            U_Lade_2.Enabled = b;
            U_Lade_3.Enabled = b;
            T_Lade_1.Enabled = b;
            T_Lade_2.Enabled = b;
            T_Lade_3.Enabled = b;
            Zyklus_2.Enabled = b;
            Zyklus_3.Enabled = b;

            label5.Enabled = b;
            label20.Enabled = b;
            label22.Enabled = b;
            label26.Enabled = b;
            label27.Enabled = b;
            label28.Enabled = b;
            label29.Enabled = b;
            label30.Enabled = b;
            label36.Enabled = b;
            label37.Enabled = b;
            label38.Enabled = b;
            label42.Enabled = b;
            label53.Enabled = b;
            label54.Enabled = b;
            label55.Enabled = b;
            label56.Enabled = b;
        }

        /// <summary>
        /// enable or disable the input of the maximum charge current
        /// </summary>
        private void SetILadeMaxEnabled(bool b)
        {
            // P33 shows the capacity derived from I_Lade_max, so it is enabled and disabled
            // together with the input.
            I_Lade_max.Enabled = b;
            label7.Enabled = b;
            P33.Enabled = b;
        }

        /// <summary>
        /// the help event callback
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs e)
        {
            // F1 and the help button open the same help topic.
            ConfigController controller = new ConfigController();
            controller.ShowHelp(HelpIDs.BatterieLaderegelung);
        }

        /// <summary>
        /// set data from model to GUI
        /// </summary>
        private void SetLadeRegelungDataToGui(ClusterModel data)
        {
            // Suppresses CalculateMaxValueCheckedChangedHandler while P3 is set below, so loading
            // does not overwrite I_Lade_max with the selected cluster's stored value. The
            // SetLoadValuesEnabled handler for P2 has no such guard.
            _isLoading = true;

            // load the simulation params values from the model and set them to the GUI
            I_Lade_max.Value = data.Batterie.ILadeMaxProzent.Value;
            // The max charge input is editable only when automatic calculation is off.
            P3.Checked = data.Batterie.CalculateLadeMax.Value;
            SetILadeMaxEnabled(!data.Batterie.CalculateLadeMax.Value);

            // Setting P2.Checked raises its CheckedChanged handler, which may fill the editors
            // with standard values. UpdateGui runs afterwards, so the values of the given model
            // end up in the editors.
            P2.Checked = data.Batterie.UseStandardLoadValues.Value;
            SetLoadValuesEnabled(!data.Batterie.UseStandardLoadValues.Value);

            // This must stay after the P2 assignment so the model values overwrite whatever the P2
            // handler put into the editors.
            UpdateGui(data);
            _isLoading = false;
        }

        /// <summary>
        /// set the data from model to GUI
        /// </summary>
        private void SetDataBindingData(ClusterModel data)
        {
            // standard values 
			U_Lade.DataBindings.Add(new Binding("Value", data.Batterie.ULadeFloat, "Value"));
			U_Lade_1.DataBindings.Add(new Binding("Value", data.Batterie.ULade1, "Value"));
			U_Lade_2.DataBindings.Add(new Binding("Value", data.Batterie.ULade2, "Value"));
			U_Lade_3.DataBindings.Add(new Binding("Value", data.Batterie.ULade3, "Value"));
			Zyklus_2.DataBindings.Add(new Binding("Value", data.Batterie.Cycle2, "Value"));
			Zyklus_3.DataBindings.Add(new Binding("Value", data.Batterie.Cycle3, "Value"));
        }

        /// <summary>
        /// update the GUI controls with the values from the model
        /// </summary>
        private void UpdateGui(ClusterModel data)
        {
            // set prefences values to GUI - from model stored data
			U_Lade.Value = data.Batterie.ULadeFloat.Value;
			U_Lade_1.Value = data.Batterie.ULade1.Value;
			U_Lade_2.Value = data.Batterie.ULade2.Value;
			U_Lade_3.Value = data.Batterie.ULade3.Value;
			// The GUI shows the charge times in units 60 times larger than the model's: a model
			// value of 120 shows as 2.0. UpdateData multiplies by 60 to convert back.
			T_Lade_1.Value = data.Batterie.TLade1.Value / 60.0;
			T_Lade_2.Value = data.Batterie.TLade2.Value / 60.0;
			T_Lade_3.Value = data.Batterie.TLade3.Value / 60.0;
			Zyklus_2.Value = data.Batterie.Cycle2.Value;
			Zyklus_3.Value = data.Batterie.Cycle3.Value;
        }

        /// <summary>
        /// update the cluster model with the values from the GUI
        /// </summary>
        private void UpdateData(ClusterModel data)
        {
            // store the GUI values to the clusterlocal preferences model
            data.Batterie.CalculateLadeMax.Value = P3.Checked;
            // The editor allows 0 to 1000. The value is stored as a double percentage.
            data.Batterie.ILadeMaxProzent.Value = Convert.ToDouble(I_Lade_max.Value);

            data.Batterie.UseStandardLoadValues.Value = P2.Checked;       

            // simulation mode values
			data.Batterie.ULadeFloat.Value = Convert.ToDouble(U_Lade.Value);
			data.Batterie.ULade1.Value = Convert.ToDouble(U_Lade_1.Value);
			data.Batterie.ULade2.Value = Convert.ToDouble(U_Lade_2.Value);
			data.Batterie.ULade3.Value = Convert.ToDouble(U_Lade_3.Value);
            // This is the inverse of the division by 60 in UpdateGui: an entry of 2.0 is stored as
            // 120.
            data.Batterie.TLade1.Value = Convert.ToDouble(T_Lade_1.Value) * 60;
            data.Batterie.TLade2.Value = Convert.ToDouble(T_Lade_2.Value) * 60;
            data.Batterie.TLade3.Value = Convert.ToDouble(T_Lade_3.Value) * 60;
			data.Batterie.Cycle2.Value = Convert.ToDouble(Zyklus_2.Value);
			data.Batterie.Cycle3.Value = Convert.ToDouble(Zyklus_3.Value);
        }

        /// <summary>
        /// OK button click event callback
        /// </summary>
        void OnOKButtonClick(object sender, EventArgs e)
        {
            // update the cluster model
            UpdateData(ModelClass.Instance.Clusterkonfiguration.Clusters[_selectedCluster]);

            this.Close();
        }

        /// <summary>
        /// standard button click event callback
        /// </summary>
        void OnStandardButtonClick(object sender, EventArgs e)
        {
            // A fresh model receives the GUI values, so exporting never changes the selected
            // cluster.
            ClusterModel localClusterModel = new ClusterModel();

            // update the local data model
            UpdateData(localClusterModel);

            // export the battery values of the local data model
            ModelPersistence.ProjectExporter.ExportBatteryModel(localClusterModel.Batterie);
        }

        /// <summary>
        /// cancel button click event callback
        /// </summary>
        void OnCancelButtonClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// help button click event callback
        /// </summary>
        private void OnHelpButtonClick(object sender, EventArgs e)
        {
            // the currently open dialogs would be hidden behind the main form if we didn't do this
            this.BringToFront();

            ConfigController controller = new ConfigController();
            controller.ShowHelp(HelpIDs.BatterieLaderegelung);
        }

        /// <summary>
        /// update the GUI fields from the model
        /// </summary>
        private void OnUpdateValuesButtonClick(object sender, EventArgs e)
        {
            // The battery values are loaded into a fresh model, so only the GUI changes. The
            // selected cluster keeps its values until OK is pressed.
            ClusterModel localClusterModel = new ClusterModel();

            // update the local data model
            PvProjectLoading.ModelLoader.LoadBattery(localClusterModel.Batterie);

            SetLadeRegelungDataToGui(localClusterModel);
        }

        /// <summary>
        /// dependend GUI interaction
        /// </summary>
        /// <param name="sender">the checkbox raising the change event</param>
        private void CalculateMaxValueCheckedChangedHandler(object sender, EventArgs e)
        {
            if (_isLoading) return;

            if (P3.Checked)
            {
                // disable the input field
                SetILadeMaxEnabled(false);

                // revert the Prozent value from Model
                I_Lade_max.Value = ModelClass.Instance.Clusterkonfiguration.Clusters[_selectedCluster].Batterie.ILadeMaxProzent.Value;
            }
            else
            {
                // enable the input field
                SetILadeMaxEnabled(true);
            }
        }

        /// <summary>
        /// dependend GUI interaction
        /// </summary>
        /// <param name="sender">the checkbox raising the change event</param>
        private void SetLoadValuesEnabled(object sender, EventArgs e)
        {
            if (P2.Checked)
            {
                // restore default values
                ClusterModel localClusterModel = new ClusterModel();

                // force the standard...
                localClusterModel.Batterie.UseStandardLoadValues.Value = true;

                // update the local data model
                Deklarationen.BatterieModel.SetStandardValues(localClusterModel.Batterie);

                // The editors are disabled first and then filled, so the standard values are shown
                // but cannot be edited while P2 is checked.
                SetLoadValuesEnabled(false);
                UpdateGui(localClusterModel);
            }
            else
            {
                SetLoadValuesEnabled(true);
            }
        }

        /// <summary>
        /// Charging Regulation dialog specific event handler
        /// </summary>
        private void OnBatteryCapacityChanged(object sender, EventArgs e)
        {
            ClusterModel m = ModelClass.Instance.Clusterkonfiguration.Clusters[_selectedCluster];
            // The displayed value is BattKap_Ah scaled by the percentage in I_Lade_max, for
            // example 200 Ah at 50 gives 100.0. It always reads the stored cluster's capacity,
            // even after the Update Values button loaded other data.
            _AnzBKap_cal = m.BattKap_Ah * Convert.ToDouble(I_Lade_max.Value) / 100.0;
            this.P33.Text = string.Format("{0} {1}", QuareTix.Properties.Resources.RS_Batteriekapazitaet, Math.Round(_AnzBKap_cal, 1).ToString());
        }
    }
}
