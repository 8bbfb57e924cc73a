/*
 * Dialog for entering a desired generator power for a module area, from which the module count is
 * derived. The constructor sets up the controls, and LoadValues then bounds the editor by the
 * area's stored minimum and the presenter's maximum. OK writes the power back, turns it into a
 * module count using the module's rated power, and then asks the view to refresh its data and
 * information text. Cancel closes without touching the area.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL.Configuration;
using Infragistics.Win.UltraWinEditors;

namespace QuareTix.Source.Forms
{
    public class FormDimensionierungsfaktor : Form
    {
        private readonly ModuleArea _data;
        private readonly IPvFieldPresenter _presenter;
        private readonly IPvFieldView _pvFieldView;
        /// <summary>
        /// Holds the unclamped rounded count until it is clamped into Modulanzahl.
        /// </summary>
        private int _moduleCount;
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanelMain;
        private Panel panelButtons;
        private Button buttonCancel;
        private Button buttonOk;
        private TableLayoutPanel tableLayoutPanelInput;
        private UltraNumericEditor numericEditorGeneratorPower;
        private Label labelGeneratorPower;
        private Label labelUnit;
        private Button buttonHelp;

        #region Init
        public FormDimensionierungsfaktor(IPvFieldView view, IPvFieldPresenter presenter, ModuleArea data)
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            tableLayoutPanelMain.BackColor = ColorsPV.BackGround;
            _presenter = presenter;
            _pvFieldView = view;
            _data = data;
            LoadValues();
        }

        private void Form_HelpRequested(object b, HelpEventArgs c)
        {
            new ConfigController().ShowHelp(HelpIDs.GewuenschteGeneratorleistung);
        }

        private void LoadValues()
        {
            numericEditorGeneratorPower.MinValue = QuareTix.Common.AlsavexExtensionMethods.ToFloat(_data.GewuenschteGeneratorleistung.Min);
            // MaxValue is set before Value so that the clamp below uses the presenter's maximum
            // and not the designer default of 100.
            numericEditorGeneratorPower.MaxValue = _presenter.GeneratorMaximum();
            // A stored power above the maximum is shown capped, for example a stored 12 with a
            // maximum of 10 shows 10.
            numericEditorGeneratorPower.Value = Math.Min(_data.GewuenschteGeneratorleistung.Value, QuareTix.Common.AlsavexExtensionMethods.ToDouble(numericEditorGeneratorPower.MaxValue));
        }

        private void ButtonHelp_Click(object b, EventArgs c)
        {
            new ConfigController().ShowHelp(HelpIDs.GewuenschteGeneratorleistung);
        }

        private void ButtonCancel_Click(object b, EventArgs c)
        {
            // Leaves _data unchanged.
            Close();
        }

        private void ButtonOk_Click(object b, EventArgs c)
        {
            _data.GewuenschteGeneratorleistung.Value = (double) numericEditorGeneratorPower.Value;
            // Count is the power divided by module kW, rounded to a whole number, for example 10.1
            // / 0.3 = 33.67 gives 34. Math.Round uses banker's rounding, so an exact 2.5 gives 2.
            _moduleCount = Convert.ToInt32(Math.Round(_data.GewuenschteGeneratorleistung.Value / _data.Modul.NennleistungInKw(), 0));
            // At least one module is kept, for example 0.1 / 0.3 = 0.33 rounds to 0 and is then
            // raised to 1.
            _data.Modulanzahl.Value = Math.Max(_moduleCount, 1);
            // The view is refreshed only after both values have been written.
            _pvFieldView.RefreshData();
            _pvFieldView.SetInformationText();
            Close();
        }

        #endregion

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormDimensionierungsfaktor));
            tableLayoutPanelMain = new TableLayoutPanel();
            panelButtons = new Panel();
            buttonHelp = new Button();
            buttonCancel = new Button();
            buttonOk = new Button();
            tableLayoutPanelInput = new TableLayoutPanel();
            numericEditorGeneratorPower = new UltraNumericEditor();
            labelGeneratorPower = new Label();
            labelUnit = new Label();
            tableLayoutPanelMain.SuspendLayout();
            panelButtons.SuspendLayout();
            tableLayoutPanelInput.SuspendLayout();
            ((ISupportInitialize)numericEditorGeneratorPower).BeginInit();
            SuspendLayout();
            //
            // tableLayoutPanelMain
            //
            tableLayoutPanelMain.BackColor = Color.Transparent;
            resources.ApplyResources(tableLayoutPanelMain, StringTable.StringTable.GetString2(19574));
            tableLayoutPanelMain.Controls.Add(panelButtons, 0, 1);
            tableLayoutPanelMain.Controls.Add(tableLayoutPanelInput, 0, 0);
            tableLayoutPanelMain.Name = StringTable.StringTable.GetString2(19612);
            //
            // panelButtons
            //
            panelButtons.Controls.Add(buttonHelp);
            panelButtons.Controls.Add(buttonCancel);
            panelButtons.Controls.Add(buttonOk);
            resources.ApplyResources(panelButtons, StringTable.StringTable.GetString2(19650));
            panelButtons.Name = StringTable.StringTable.GetString2(19676);
            //
            // buttonHelp
            //
            resources.ApplyResources(buttonHelp, StringTable.StringTable.GetString2(19702));
            buttonHelp.Image = Images.help;
            buttonHelp.Name = StringTable.StringTable.GetString2(19726);
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += new EventHandler(ButtonHelp_Click);
            //
            // buttonCancel
            //
            resources.ApplyResources(buttonCancel, StringTable.StringTable.GetString2(19750));
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = StringTable.StringTable.GetString2(19778);
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(ButtonCancel_Click);
            //
            // buttonOk
            //
            resources.ApplyResources(buttonOk, StringTable.StringTable.GetString2(19806));
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Name = StringTable.StringTable.GetString2(19824);
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += new EventHandler(ButtonOk_Click);
            //
            // tableLayoutPanelInput
            //
            resources.ApplyResources(tableLayoutPanelInput, StringTable.StringTable.GetString2(19842));
            tableLayoutPanelInput.Controls.Add(numericEditorGeneratorPower, 2, 1);
            tableLayoutPanelInput.Controls.Add(labelGeneratorPower, 1, 1);
            tableLayoutPanelInput.Controls.Add(labelUnit, 3, 1);
            tableLayoutPanelInput.Name = StringTable.StringTable.GetString2(19880);
            //
            // numericEditorGeneratorPower
            //
            resources.ApplyResources(numericEditorGeneratorPower, StringTable.StringTable.GetString2(19918));
            numericEditorGeneratorPower.MaskInput = StringTable.StringTable.GetString2(19962);
            numericEditorGeneratorPower.MaxValue = 100;
            numericEditorGeneratorPower.MinValue = 0;
            numericEditorGeneratorPower.Name = StringTable.StringTable.GetString2(19992);
            numericEditorGeneratorPower.NumericType = NumericType.Double;
            numericEditorGeneratorPower.PromptChar = ' ';
            //
            // labelGeneratorPower
            //
            resources.ApplyResources(labelGeneratorPower, StringTable.StringTable.GetString2(20036));
            labelGeneratorPower.Name = StringTable.StringTable.GetString2(20078);
            //
            // labelUnit
            //
            resources.ApplyResources(labelUnit, StringTable.StringTable.GetString2(20120));
            labelUnit.Name = StringTable.StringTable.GetString2(20134);
            //
            // FormDimensionierungsfaktor
            //
            resources.ApplyResources(this, StringTable.StringTable.GetString2(20148));
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanelMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.StringTable.GetString2(20162);
            HelpRequested += new HelpEventHandler(Form_HelpRequested);
            tableLayoutPanelMain.ResumeLayout(false);
            panelButtons.ResumeLayout(false);
            tableLayoutPanelInput.ResumeLayout(false);
            tableLayoutPanelInput.PerformLayout();
            ((ISupportInitialize)numericEditorGeneratorPower).EndInit();
            ResumeLayout(false);
        }
    }
}
