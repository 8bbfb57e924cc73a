/*
 * Dialog for editing a loan contract held in a LoanModel that the caller passes in. The
 * constructor clamps the loan's lifetime, fills the loan-type list, and copies the model's values
 * into the controls. Event handlers then show or hide and enable or disable controls as the user
 * changes the loan type or the payment radio buttons. Only the OK click writes the control values
 * back into that same model object, so the caller reads the result from its own reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using QuareTix.CPR_WebService;
using QuareTix.Properties;

namespace QuareTix.PVexpress.Forms
{
    /// <summary>
    ///     Eingabeformular für einen Kreditvertrag.
    /// </summary>
    public class FormLoan : Form
    {
        /// <summary>
        /// The caller's model object, not a copy. LoadValues reads from it and ButtonOk_Click
        /// writes into it.
        /// </summary>
        private readonly LoanModel _data;

        #region Windows-Designer

        /// <summary>
        /// Designer container holding the binding sources. Dispose releases it.
        /// </summary>
        private IContainer components;

        #endregion

        /// <summary>
        ///     Initialisierung.
        /// </summary>
        /// <param name="data">Kreditvertrag.</param>
        /// <param name="systemLife">Systemlebensdauer.</param>
        /// <param name="residential">Wohngebäude als Flag (true) / nicht-wohngebäude (false).</param>
        public FormLoan(LoanModel data, int systemLife, bool residential)
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();
            QuareTix.Common.GuiConfig.Instance.ConfigureControls(this);

            _data = data;
            // Clamps before the editor limit is set, so the value written in LoadValues fits it.
            // For example, Life 30 with systemLife 25 becomes 25. The caller's model is changed
            // here even if the dialog is later cancelled.
            if (_data.Life > systemLife) _data.Life = systemLife;
            numericUpDownLifeTime.MaxValue = systemLife;

            LoadValues(residential);
        }

        #region Methoden

        /// <summary>
        ///     Aktualisiert die Sichtbarkeit der kredit-spezifischen Steuerelemente.
        /// </summary>
        /// <param name="loan">Kreditvertrag.</param>
        private void SetLoanTypeView(LoanType loan)
        {
            // NewHomeLoan shows only the new-credit editor, while Refinance shows that editor and
            // the existing-rate editor. Any other type hides both.
            if ((loan.TypeEnum == LoanTypeEnum.Refinance) ||
                (loan.TypeEnum == LoanTypeEnum.NewHomeLoan))
            {
                ultraCurrencyEditorLoanCredit.Enabled = true;
                ultraCurrencyEditorLoanCredit.Visible = true;
                labelLoanCredit.Visible = true;
                labelLoanCredit.Text = Resources.RS_NeuerKredit;
            }
            else
            {
                ultraCurrencyEditorLoanCredit.Enabled = false;
                ultraCurrencyEditorLoanCredit.Visible = false;
                labelLoanCredit.Visible = false;
            }
            // Runs after the first block, so for Refinance the label text set to RS_NeuerKredit is
            // replaced by RS_ExistierenderKredit.
            if (loan.TypeEnum == LoanTypeEnum.Refinance)
            {
                ultraNumericEditorExistingLoanRate.Enabled = true;
                ultraNumericEditorExistingLoanRate.Visible = true;
                labelExistingLoanRate.Visible = true;
                labelYears.Visible = true;
                labelLoanCredit.Text = Resources.RS_ExistierenderKredit;
            }
            else
            {
                ultraNumericEditorExistingLoanRate.Enabled = false;
                ultraNumericEditorExistingLoanRate.Visible = false;
                labelExistingLoanRate.Visible = false;
                labelYears.Visible = false;
            }
        }

        /// <summary>
        ///     Aktualisiert die Sichtbarkeit der Prozentangabe/Preisangabe in Abhängigkeit der
        ///     Checkbox-Werte "radioButtonPercentageLoan" und "radioButtonLoanAmount".
        /// </summary>
        /// <param name="loanAmount">Checkbox-Wert "radioButtonLoanAmount".</param>
        private void UpdateLoanAmountUi(bool loanAmount)
        {
            // True enables the percent editor and its label and disables the amount editor; false
            // does the opposite. Exactly one of the two inputs is editable at a time.
            ultraNumericEditorPercentFinanced.Enabled = loanAmount;
            labelLoanRate.Enabled = loanAmount;
            ultraCurrencyEditorLoanAmount.Enabled = !loanAmount;
        }

        /// <summary>
        ///     Aktualisiert das Steuerelement "comboBoxLoanType".
        /// </summary>
        /// <param name="residential">Wohngebäude als Flag (true) / nicht-wohngebäude (false).</param>
        private void LoadLoanTypes(bool residential)
        {
            // Residential buildings get the full LoanDict. Other buildings get a one-item list
            // holding only the SecuredLoan entry.
            if (residential)
            {
                comboBoxLoanType.DataSource = LoanModel.LoanDict;
            }
            else
            {
                var loanTypes = new List<LoanType>();
                // First throws InvalidOperationException if LoanDict has no SecuredLoan entry.
                loanTypes.Add(LoanModel.LoanDict.Where(item => (item.TypeEnum == LoanTypeEnum.SecuredLoan)).First());
                comboBoxLoanType.DataSource = loanTypes;
            }
        }

        /// <summary>
        ///     Aktualisiert die ui-Steuerelemente in Abhängigkeit des Zustands des Kreditvertrages.
        /// </summary>
        /// <param name="residential">Wohngebäude als Flag (true) / nicht-wohngebäude (false).</param>
        private void LoadValues(bool residential)
        {
            // Must come before setting SelectedIndex below, since the index refers to this list.
            LoadLoanTypes(residential);
            ultraCurrencyEditorLoanCredit.Value = Convert.ToDecimal(_data.Amount);
            // Setting Checked on a radio button raises its CheckedChanged handler, which calls
            // UpdateLoanAmountUi as well. The explicit Enabled lines give the same result as that
            // call.
            if (_data.PaymentAmountNotPercentFinanced)
            {
                radioButtonPercentageLoan.Checked = true;
                ultraNumericEditorPercentFinanced.Enabled = false;
                labelLoanRate.Enabled = false;
            }
            else
            {
                radioButtonLoanAmount.Checked = true;
                ultraCurrencyEditorLoanAmount.Enabled = false;
            }
            // The list position is taken from the enum's numeric value. Changing the index raises
            // comboBoxLoanType_SelectedIndexChanged, which sets the credit controls' visibility.
            comboBoxLoanType.SelectedIndex = (int)_data.LoanType.TypeEnum;
            ultraCurrencyEditorLoanAmount.Value = Convert.ToDecimal(_data.PaymentAmount);
            ultraNumericEditorPercentFinanced.Value = _data.PercentFinanced;
            ultraNumericEditorLoanRate.Value = _data.LoanRate;
            ultraNumericEditorExistingLoanRate.Value = _data.ExistingLoanRate;
            // Safe against the editor maximum because the constructor clamped Life to systemLife.
            numericUpDownLifeTime.Value = _data.Life;
        }

        #endregion

        #region Events

        /// <summary>
        ///     Event-Handler zum Speichern der Eigenschaften des Kredites.
        /// </summary>
        /// <param name="sender">Das Sender-Objekt vom auslösenden Ereignis.</param>
        /// <param name="e">Die Ereignisparameter.</param>
        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // Runs before the dialog closes with DialogResult.OK. All values are copied back
            // without further checks beyond the editors' own Min/Max limits.
            _data.LoanType = (LoanType)comboBoxLoanType.SelectedItem;
            _data.Amount = Convert.ToDouble(ultraCurrencyEditorLoanCredit.Value);
            // Stores the percentage radio button's state, which is the same flag LoadValues read
            // to choose the radio button.
            _data.PaymentAmountNotPercentFinanced = radioButtonPercentageLoan.Checked;
            _data.PaymentAmount = Convert.ToDouble(ultraCurrencyEditorLoanAmount.Value);
            _data.PercentFinanced = Convert.ToDouble(ultraNumericEditorPercentFinanced.Value);
            _data.LoanRate = Convert.ToDouble(ultraNumericEditorLoanRate.Value);
            _data.ExistingLoanRate = Convert.ToDouble(ultraNumericEditorExistingLoanRate.Value);
            _data.Life = Convert.ToInt32(numericUpDownLifeTime.Value);
        }

        /// <summary>
        ///     Event-Handler zum Aktualisieren des Kredittyps.
        /// </summary>
        /// <param name="sender">Das Sender-Objekt vom auslösenden Ereignis.</param>
        /// <param name="e">Die Ereignisparameter.</param>
        private void comboBoxLoanType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reached both from LoadValues and from user selection, so the view always matches the
            // current item.
            var loanType = (LoanType)comboBoxLoanType.SelectedItem;
            SetLoanTypeView(loanType);
        }

        /// <summary>
        ///     Event-Handler zum Aktualisieren "radioButtonPercentageLoanCheckedChanged".
        /// </summary>
        /// <param name="sender">Das Sender-Objekt vom auslösenden Ereignis.</param>
        /// <param name="e">Die Ereignisparameter.</param>
        private void radioButtonPercentageLoanCheckedChanged(object sender, EventArgs e)
        {
            // Passes the amount button's state, not this button's own, so both handlers feed
            // UpdateLoanAmountUi the same flag.
            UpdateLoanAmountUi(radioButtonLoanAmount.Checked);
        }

        /// <summary>
        ///     Event-Handler zum Aktualisieren "radioButtonLoanAmountCheckedChanged".
        /// </summary>
        /// <param name="sender">Das Sender-Objekt vom auslösenden Ereignis.</param>
        /// <param name="e">Die Ereignisparameter.</param>
        private void radioButtonLoanAmountCheckedChanged(object sender, EventArgs e)
        {
            // Keeps the two buttons opposite. Setting the percentage button raises its handler, so
            // UpdateLoanAmountUi may run twice with the same argument.
            radioButtonPercentageLoan.Checked = !radioButtonLoanAmount.Checked;
            UpdateLoanAmountUi(radioButtonLoanAmount.Checked);
        }

        /// <summary>
        ///     Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null if InitializeComponent never ran, hence the check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows-Designer generated code

        /// <summary>
        ///     Erforderliche Methode für die Designerunterstützung.
        ///     Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (FormLoan));
            tableLayoutPanelFormMain = new System.Windows.Forms.TableLayoutPanel();
            panelOKCancel = new System.Windows.Forms.Panel();
            buttonCancel = new System.Windows.Forms.Button();
            buttonOk = new System.Windows.Forms.Button();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            labelPercentFinanced = new System.Windows.Forms.Label();
            labelLifeTime = new System.Windows.Forms.Label();
            comboBoxLoanType = new System.Windows.Forms.ComboBox();
            loanTypeBindingSource = new BindingSource(components);
            labelLoanType = new System.Windows.Forms.Label();
            radioButtonPercentageLoan = new System.Windows.Forms.RadioButton();
            radioButtonLoanAmount = new System.Windows.Forms.RadioButton();
            ultraNumericEditorPercentFinanced = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraNumericEditorLoanRate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            labelLoanRate = new System.Windows.Forms.Label();
            labelKlammerPromille = new System.Windows.Forms.Label();
            ultraCurrencyEditorLoanAmount = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            labelLoanAmount = new System.Windows.Forms.Label();
            labelLoanCredit = new System.Windows.Forms.Label();
            labelExistingLoanRate = new System.Windows.Forms.Label();
            ultraNumericEditorExistingLoanRate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraCurrencyEditorLoanCredit = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            labelYears = new System.Windows.Forms.Label();
            numericUpDownLifeTime = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            loanBindingSource = new BindingSource(components);
            tableLayoutPanelFormMain.SuspendLayout();
            panelOKCancel.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(loanTypeBindingSource)).BeginInit();
            ((ISupportInitialize)(ultraNumericEditorPercentFinanced)).BeginInit();
            ((ISupportInitialize)(ultraNumericEditorLoanRate)).BeginInit();
            ((ISupportInitialize)(ultraCurrencyEditorLoanAmount)).BeginInit();
            ((ISupportInitialize)(ultraNumericEditorExistingLoanRate)).BeginInit();
            ((ISupportInitialize)(ultraCurrencyEditorLoanCredit)).BeginInit();
            ((ISupportInitialize)(numericUpDownLifeTime)).BeginInit();
            ((ISupportInitialize)(loanBindingSource)).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanelFormMain
            // 
            resources.ApplyResources(tableLayoutPanelFormMain, "tableLayoutPanelFormMain");
            tableLayoutPanelFormMain.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanelFormMain.Controls.Add(panelOKCancel, 0, 1);
            tableLayoutPanelFormMain.Controls.Add(tableLayoutPanel1, 0, 0);
            tableLayoutPanelFormMain.Name = "tableLayoutPanelFormMain";
            // 
            // panelOKCancel
            // 
            panelOKCancel.Controls.Add(buttonCancel);
            panelOKCancel.Controls.Add(buttonOk);
            resources.ApplyResources(panelOKCancel, "panelOKCancel");
            panelOKCancel.Name = "panelOKCancel";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            resources.ApplyResources(buttonOk, "buttonOk");
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Name = "buttonOk";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += ButtonOk_Click;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(labelPercentFinanced, 1, 4);
            tableLayoutPanel1.Controls.Add(labelLifeTime, 1, 5);
            tableLayoutPanel1.Controls.Add(comboBoxLoanType, 1, 1);
            tableLayoutPanel1.Controls.Add(labelLoanType, 1, 0);
            tableLayoutPanel1.Controls.Add(radioButtonPercentageLoan, 1, 2);
            tableLayoutPanel1.Controls.Add(radioButtonLoanAmount, 1, 3);
            tableLayoutPanel1.Controls.Add(ultraNumericEditorPercentFinanced, 2, 3);
            tableLayoutPanel1.Controls.Add(ultraNumericEditorLoanRate, 2, 5);
            tableLayoutPanel1.Controls.Add(labelLoanRate, 3, 3);
            tableLayoutPanel1.Controls.Add(labelKlammerPromille, 3, 5);
            tableLayoutPanel1.Controls.Add(ultraCurrencyEditorLoanAmount, 2, 2);
            tableLayoutPanel1.Controls.Add(labelLoanAmount, 3, 4);
            tableLayoutPanel1.Controls.Add(labelLoanCredit, 1, 7);
            tableLayoutPanel1.Controls.Add(labelExistingLoanRate, 1, 8);
            tableLayoutPanel1.Controls.Add(ultraNumericEditorExistingLoanRate, 2, 8);
            tableLayoutPanel1.Controls.Add(ultraCurrencyEditorLoanCredit, 2, 7);
            tableLayoutPanel1.Controls.Add(labelYears, 3, 8);
            tableLayoutPanel1.Controls.Add(numericUpDownLifeTime, 2, 4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelPercentFinanced
            // 
            resources.ApplyResources(labelPercentFinanced, "labelPercentFinanced");
            labelPercentFinanced.Name = "labelPercentFinanced";
            // 
            // labelLifeTime
            // 
            resources.ApplyResources(labelLifeTime, "labelLifeTime");
            labelLifeTime.Name = "labelLifeTime";
            // 
            // comboBoxLoanType
            // 
            resources.ApplyResources(comboBoxLoanType, "comboBoxLoanType");
            tableLayoutPanel1.SetColumnSpan(comboBoxLoanType, 2);
            comboBoxLoanType.DataSource = loanTypeBindingSource;
            comboBoxLoanType.DisplayMember = "Name";
            comboBoxLoanType.FormattingEnabled = true;
            comboBoxLoanType.Name = "comboBoxLoanType";
            comboBoxLoanType.SelectedIndexChanged += comboBoxLoanType_SelectedIndexChanged;
            // 
            // loanTypeBindingSource
            // 
            loanTypeBindingSource.DataSource = typeof (LoanType);
            // 
            // labelLoanType
            // 
            resources.ApplyResources(labelLoanType, "labelLoanType");
            labelLoanType.Name = "labelLoanType";
            // 
            // radioButtonPercentageLoan
            // 
            resources.ApplyResources(radioButtonPercentageLoan, "radioButtonPercentageLoan");
            radioButtonPercentageLoan.Name = "radioButtonPercentageLoan";
            radioButtonPercentageLoan.TabStop = true;
            radioButtonPercentageLoan.UseVisualStyleBackColor = true;
            radioButtonPercentageLoan.CheckedChanged += radioButtonPercentageLoanCheckedChanged;
            // 
            // radioButtonLoanAmount
            // 
            resources.ApplyResources(radioButtonLoanAmount, "radioButtonLoanAmount");
            radioButtonLoanAmount.Name = "radioButtonLoanAmount";
            radioButtonLoanAmount.TabStop = true;
            radioButtonLoanAmount.UseVisualStyleBackColor = true;
            radioButtonLoanAmount.CheckedChanged += radioButtonLoanAmountCheckedChanged;
            // 
            // ultraNumericEditorPercentFinanced
            // 
            resources.ApplyResources(ultraNumericEditorPercentFinanced, "ultraNumericEditorPercentFinanced");
            ultraNumericEditorPercentFinanced.MaxValue = 100;
            ultraNumericEditorPercentFinanced.MinValue = 0;
            ultraNumericEditorPercentFinanced.Name = "ultraNumericEditorPercentFinanced";
            ultraNumericEditorPercentFinanced.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // ultraNumericEditorLoanRate
            // 
            resources.ApplyResources(ultraNumericEditorLoanRate, "ultraNumericEditorLoanRate");
            ultraNumericEditorLoanRate.MaxValue = 100;
            ultraNumericEditorLoanRate.MinValue = 0;
            ultraNumericEditorLoanRate.Name = "ultraNumericEditorLoanRate";
            ultraNumericEditorLoanRate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // labelLoanRate
            // 
            resources.ApplyResources(labelLoanRate, "labelLoanRate");
            labelLoanRate.Name = "labelLoanRate";
            labelLoanRate.Tag = "";
            // 
            // labelKlammerPromille
            // 
            resources.ApplyResources(labelKlammerPromille, "labelKlammerPromille");
            labelKlammerPromille.Name = "labelKlammerPromille";
            labelKlammerPromille.Tag = "";
            // 
            // ultraCurrencyEditorLoanAmount
            // 
            resources.ApplyResources(ultraCurrencyEditorLoanAmount, "ultraCurrencyEditorLoanAmount");
            ultraCurrencyEditorLoanAmount.MaxValue = new decimal(new int[] {
            1874919424,
            2328306,
            0,
            0});
            ultraCurrencyEditorLoanAmount.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            ultraCurrencyEditorLoanAmount.Name = "ultraCurrencyEditorLoanAmount";
            ultraCurrencyEditorLoanAmount.PromptChar = ' ';
            // 
            // labelLoanAmount
            // 
            resources.ApplyResources(labelLoanAmount, "labelLoanAmount");
            labelLoanAmount.Name = "labelLoanAmount";
            // 
            // labelLoanCredit
            // 
            resources.ApplyResources(labelLoanCredit, "labelLoanCredit");
            labelLoanCredit.Name = "labelLoanCredit";
            // 
            // labelExistingLoanRate
            // 
            resources.ApplyResources(labelExistingLoanRate, "labelExistingLoanRate");
            labelExistingLoanRate.Name = "labelExistingLoanRate";
            // 
            // ultraNumericEditorExistingLoanRate
            // 
            resources.ApplyResources(ultraNumericEditorExistingLoanRate, "ultraNumericEditorExistingLoanRate");
            ultraNumericEditorExistingLoanRate.MaxValue = 100;
            ultraNumericEditorExistingLoanRate.MinValue = 0;
            ultraNumericEditorExistingLoanRate.Name = "ultraNumericEditorExistingLoanRate";
            ultraNumericEditorExistingLoanRate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            ultraNumericEditorExistingLoanRate.PromptChar = ' ';
            // 
            // ultraCurrencyEditorLoanCredit
            // 
            resources.ApplyResources(ultraCurrencyEditorLoanCredit, "ultraCurrencyEditorLoanCredit");
            ultraCurrencyEditorLoanCredit.MaxValue = new decimal(new int[] {
            1874919424,
            2328306,
            0,
            0});
            ultraCurrencyEditorLoanCredit.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            ultraCurrencyEditorLoanCredit.Name = "ultraCurrencyEditorLoanCredit";
            ultraCurrencyEditorLoanCredit.PromptChar = ' ';
            // 
            // labelYears
            // 
            resources.ApplyResources(labelYears, "labelYears");
            labelYears.Name = "labelYears";
            labelYears.Tag = "";
            // 
            // numericUpDownLifeTime
            // 
            resources.ApplyResources(numericUpDownLifeTime, "numericUpDownLifeTime");
            numericUpDownLifeTime.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            numericUpDownLifeTime.MaxValue = 100;
            numericUpDownLifeTime.MinValue = 1;
            numericUpDownLifeTime.Name = "numericUpDownLifeTime";
            numericUpDownLifeTime.PromptChar = ' ';
            numericUpDownLifeTime.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            // 
            // FormLoan
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(tableLayoutPanelFormMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "FormLoan";
            ShowIcon = false;
            ShowInTaskbar = false;
            tableLayoutPanelFormMain.ResumeLayout(false);
            panelOKCancel.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(loanTypeBindingSource)).EndInit();
            ((ISupportInitialize)(ultraNumericEditorPercentFinanced)).EndInit();
            ((ISupportInitialize)(ultraNumericEditorLoanRate)).EndInit();
            ((ISupportInitialize)(ultraCurrencyEditorLoanAmount)).EndInit();
            ((ISupportInitialize)(ultraNumericEditorExistingLoanRate)).EndInit();
            ((ISupportInitialize)(ultraCurrencyEditorLoanCredit)).EndInit();
            ((ISupportInitialize)(numericUpDownLifeTime)).EndInit();
            ((ISupportInitialize)(loanBindingSource)).EndInit();
            ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanelFormMain;
        private Panel panelOKCancel;
        private Button buttonCancel;
        private Button buttonOk;
        private TableLayoutPanel tableLayoutPanel1;
        private Label labelPercentFinanced;
        private Label labelLifeTime;
        private ComboBox comboBoxLoanType;
        private Label labelLoanType;
        private RadioButton radioButtonPercentageLoan;
        private RadioButton radioButtonLoanAmount;
        /// <summary>
        /// Accepts doubles from 0 to 100. Enabled only while the amount radio button is checked.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorPercentFinanced;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorLoanRate;
        private Label labelLoanRate;
        private Label labelKlammerPromille;
        /// <summary>
        /// Enabled only while the percentage radio button is checked. Its value is stored as
        /// PaymentAmount.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor ultraCurrencyEditorLoanAmount;
        private Label labelLoanAmount;
        private Label labelLoanCredit;
        private Label labelExistingLoanRate;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorExistingLoanRate;
        /// <summary>
        /// Shown only for Refinance and NewHomeLoan, yet its value is always written to Amount on
        /// OK.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor ultraCurrencyEditorLoanCredit;
        private Label labelYears;
        /// <summary>
        /// Designer limits are 1 to 100. The constructor replaces the maximum with systemLife.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericUpDownLifeTime;
        /// <summary>
        /// Designer-time data source for the combo box. LoadLoanTypes overwrites the combo's
        /// DataSource at runtime.
        /// </summary>
        private BindingSource loanTypeBindingSource;
        private BindingSource loanBindingSource;

        #endregion
    }
}
