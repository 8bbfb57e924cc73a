/*
 * A modal dialog that edits the AC grid settings of a CableModel: phase count, grid voltage and
 * total loss. The constructor hides the loss controls when the system has a cable, then fills
 * every control from the shared ModelClass.Instance.KabelData. voltageOptions links the two paths:
 * LoadCableData builds it, UpdateVoltageItems turns it into combo items, and WriteCableData maps
 * the chosen index back to volts. OK writes into the shared model. Save-as-default and
 * load-default work on a fresh CableModel, so they never change the shared model directly.
 */
namespace QuareTix.PVexpress.Deklarationen
{
    using QuareTix.Common;
    using Infragistics.Win.UltraWinEditors;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using PvProjectLoading;

    public class FormACNetz : Form
    {
        /// <summary>
        /// Maps the voltage combo index to volts: 0 → 120, 1 → 230, and an optional 2 → the model's
        /// own voltage when it is neither of these.
        /// </summary>
        private Dictionary<int, double> voltageOptions;
        private IContainer components = null;
        private Button buttonCancel;
        private Panel contentPanel;
        private Button buttonHelp;
        private ComboBox comboBoxPhases;
        private Label label2;
        private Label label6;
        private Label label5;
        private Button buttonOk;
        private ComboBox comboBoxVoltage;
        private Label label3;
        private Label label4;
        private UltraNumericEditor numericTotalLoss;
        private TableLayoutPanel tableLayoutPanel;
        private Button buttonLoadDefault;
        private Panel buttonPanel;
        private Button buttonSaveAsDefault;

        public FormACNetz()
        {
            this.InitializeComponent();
            QuareTix.Common.GuiConfig.Instance.ConfigureControls(this);
            if (ModelClass.Instance.SystemData.HasCable)
            {
                this.SetLossControlsVisible(false);
            }
            else
            {
                this.SetLossControlsVisible(true);
            }
            this.LoadCableData(ModelClass.Instance.KabelData);
        }

        private void LoadCableData(CableModel cable)
        {
            this.voltageOptions = new Dictionary<int, double>();
            this.voltageOptions.Add(0, 120.0);
            this.voltageOptions.Add(1, 230.0);
            double num = cable.NetzSpannung.Value;
            // For example, 208 V adds entry 2 → 208, while 230 V adds nothing. The dictionary is
            // rebuilt on each load, so a custom value from an earlier load is dropped.
            if ((num != 230.0) && (num != 120.0))
            {
                this.voltageOptions.Add(2, num);
            }
            // Overrides the designer maximum of 100. The model stores the loss as a fraction and
            // the editor shows percent, so 0.03 appears as 3.
            this.numericTotalLoss.MaxValue = 0x63;
            this.numericTotalLoss.Value = cable.Gesamtverlust.Value * 100.0;
            this.comboBoxPhases.Items.Clear();
            this.comboBoxPhases.Items.Add(string.Format(Properties.Resources.RS_Phasig, 1));
            this.comboBoxPhases.Items.Add(Properties.Resources.RS_SplitPhase);
            this.comboBoxPhases.Items.Add(string.Format(Properties.Resources.RS_Phasig, 3));
            // Phase counts 1, 2 and 3 map to indexes 0, 1 and 2, so split-phase is stored as 2
            // phases.
            this.comboBoxPhases.SelectedIndex = cable.AnzahlPhasen.Value - 1;
            this.UpdateVoltageItems();
            foreach (KeyValuePair<int, double> pair in this.voltageOptions)
            {
                if (pair.Value == cable.NetzSpannung.Value)
                {
                    this.comboBoxVoltage.SelectedIndex = pair.Key;
                }
            }
        }

        private void ButtonLoadDefault_Click(object sender, EventArgs e)
        {
            CableModel cable = new CableModel();
            ModelLoader.LoadCable(cable);
            this.LoadCableData(cable);
        }

        private void ButtonSaveAsDefault_Click(object sender, EventArgs e)
        {
            CableModel cable = new CableModel();
            this.WriteCableData(cable);
            ModelPersistence.ProjectExporter.ExportCableModel(cable);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormACNetz));
            this.tableLayoutPanel = new TableLayoutPanel();
            this.buttonPanel = new Panel();
            this.buttonHelp = new Button();
            this.buttonSaveAsDefault = new Button();
            this.buttonLoadDefault = new Button();
            this.buttonCancel = new Button();
            this.buttonOk = new Button();
            this.contentPanel = new Panel();
            this.label6 = new Label();
            this.comboBoxPhases = new ComboBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.comboBoxVoltage = new ComboBox();
            this.label2 = new Label();
            this.numericTotalLoss = new UltraNumericEditor();
            this.label5 = new Label();
            this.tableLayoutPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.numericTotalLoss.BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel1");
            this.tableLayoutPanel.Controls.Add(this.buttonPanel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.contentPanel, 0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel1";
            this.tableLayoutPanel.SetColumnSpan(this.buttonPanel, 3);
            this.buttonPanel.Controls.Add(this.buttonHelp);
            this.buttonPanel.Controls.Add(this.buttonSaveAsDefault);
            this.buttonPanel.Controls.Add(this.buttonLoadDefault);
            this.buttonPanel.Controls.Add(this.buttonCancel);
            this.buttonPanel.Controls.Add(this.buttonOk);
            resources.ApplyResources(this.buttonPanel, "panel4");
            this.buttonPanel.Name = "panel4";
            resources.ApplyResources(this.buttonHelp, "Button_Help");
            this.buttonHelp.Image = Images.help;
            this.buttonHelp.Name = "Button_Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new EventHandler(this.ButtonHelp_Click);
            resources.ApplyResources(this.buttonSaveAsDefault, "gyZsX02jGP");
            this.buttonSaveAsDefault.Name = "gyZsX02jGP";
            this.buttonSaveAsDefault.UseVisualStyleBackColor = true;
            this.buttonSaveAsDefault.Click += new EventHandler(this.ButtonSaveAsDefault_Click);
            resources.ApplyResources(this.buttonLoadDefault, "FormularSpeichernUnter");
            this.buttonLoadDefault.Name = "FormularSpeichernUnter";
            this.buttonLoadDefault.UseVisualStyleBackColor = true;
            this.buttonLoadDefault.Click += new EventHandler(this.ButtonLoadDefault_Click);
            resources.ApplyResources(this.buttonCancel, "Button_Cancel");
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "Button_Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.buttonOk, "Button_Ok");
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Name = "Button_Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.ButtonOk_Click);
            this.contentPanel.BackColor = Color.FromArgb(240, 0xf6, 0xfe);
            this.tableLayoutPanel.SetColumnSpan(this.contentPanel, 3);
            this.contentPanel.Controls.Add(this.label5);
            this.contentPanel.Controls.Add(this.label6);
            this.contentPanel.Controls.Add(this.comboBoxPhases);
            this.contentPanel.Controls.Add(this.label4);
            this.contentPanel.Controls.Add(this.label3);
            this.contentPanel.Controls.Add(this.comboBoxVoltage);
            this.contentPanel.Controls.Add(this.label2);
            this.contentPanel.Controls.Add(this.numericTotalLoss);
            resources.ApplyResources(this.contentPanel, "panel3");
            this.contentPanel.Name = "panel3";
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.comboBoxPhases.Items.AddRange(new object[] { resources.GetString("comboBox1.Items"), resources.GetString("comboBox1.Items1") });
            resources.ApplyResources(this.comboBoxPhases, "comboBox1");
            this.comboBoxPhases.Name = "comboBox1";
            this.comboBoxPhases.SelectedIndexChanged += new EventHandler(this.ComboBoxPhases_SelectedIndexChanged);
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.comboBoxVoltage.Items.AddRange(new object[] { resources.GetString("comboBox2.Items"), resources.GetString("comboBox2.Items1") });
            resources.ApplyResources(this.comboBoxVoltage, "comboBox2");
            this.comboBoxVoltage.Name = "comboBox2";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.numericTotalLoss, "opgFdwwDk8");
            this.numericTotalLoss.MaskInput = "{Double:2:1.d}";
            this.numericTotalLoss.MaxValue = 100.0;
            this.numericTotalLoss.MinValue = 0;
            this.numericTotalLoss.Name = "opgFdwwDk8";
            this.numericTotalLoss.NumericType = NumericType.Double;
            this.numericTotalLoss.PromptChar = ' ';
            this.numericTotalLoss.Value = 5.0;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.tableLayoutPanel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "FormACNetz";
            base.ShowIcon = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            this.HelpRequested += new HelpEventHandler(this.FormACNetz_HelpRequested);
            this.tableLayoutPanel.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.numericTotalLoss.EndInit();
            base.ResumeLayout(false);
        }

        private void UpdateVoltageItems()
        {
            // Read before Clear, because clearing the items drops the selection.
            int key = this.comboBoxVoltage.SelectedIndex;
            this.comboBoxVoltage.Items.Clear();
            double voltage;
            // Split-phase offers only the key-0 voltage (120 V) and forces it as the selection.
            if (this.comboBoxPhases.SelectedIndex == 1)
            {
                this.voltageOptions.TryGetValue(0, out voltage);
                this.comboBoxVoltage.Items.Add(voltage.ToString() + " V");
                this.comboBoxVoltage.SelectedIndex = 0;
            }
            else
            {
                foreach (KeyValuePair<int, double> pair in this.voltageOptions)
                {
                    this.comboBoxVoltage.Items.Add(pair.Value.ToString() + " V");
                }
                // Restores the old index only if it still exists. For example, old index 2 with
                // two options gives -1, meaning no selection.
                this.comboBoxVoltage.SelectedIndex = (key < this.comboBoxVoltage.Items.Count) ? key : -1;
            }
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // The button's DialogResult closes the form after this write. Cancel writes nothing.
            this.WriteCableData(ModelClass.Instance.KabelData);
        }

        private void ComboBoxPhases_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateVoltageItems();
        }

        private void SetLossControlsVisible(bool visible)
        {
            this.numericTotalLoss.Visible = visible;
            this.label3.Visible = visible;
            this.label5.Visible = visible;
        }

        private void WriteCableData(CableModel cable)
        {
            cable.AnzahlPhasen.Value = this.comboBoxPhases.SelectedIndex + 1;
            double voltage;
            // An index with no entry, such as -1 for no selection, leaves voltage at 0.
            this.voltageOptions.TryGetValue(this.comboBoxVoltage.SelectedIndex, out voltage);
            cable.NetzSpannung.Value = voltage;
            // Converts percent back to a fraction rounded to 5 decimals, for example 3.5 → 0.035.
            // This is written even while the loss controls are hidden.
            cable.Gesamtverlust.Value = Math.Round(this.numericTotalLoss.Value.ToFloat() / 100.0, 5);
        }

        private void ButtonHelp_Click(object sender, EventArgs e)
        {
            this.ShowHelp();
        }

        private void FormACNetz_HelpRequested(object sender, HelpEventArgs e)
        {
            this.ShowHelp();
        }

        private void ShowHelp()
        {
            new PVSOL.Configuration.ConfigController().ShowHelp(HelpIDs.KabelRandbedingung);
        }
    }
}
