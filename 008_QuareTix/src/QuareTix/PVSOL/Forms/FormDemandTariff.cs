/*
 * A Windows Forms dialog for editing a demand tariff: it copies a DbDemandTarifEditViewModel into
 * editor controls and writes the edited values back when Apply is clicked. The country and state
 * lists come from BasicTarifEditViewModel, and the utility company list comes from ViewModel, so
 * both view models must be set before Initialize is called. Initialize hides the state row, loads
 * the values, then locks the editors if the view model is read-only. F1 help requests and the help
 * button are both passed to the OnShowHelp delegate, if one is set.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.DB;
using QuareTix.TelriLor;
using Infragistics.Win.UltraWinEditors;
using QuareTix.ViewModels;


namespace QuareTix.PVSOL.Forms
{
    /// <summary>
    /// Implements IDbTarifEditView for the demand tariff view model. Callers set ViewModel and
    /// BasicTarifEditViewModel, then call Initialize.
    /// </summary>
    public class FormDemandTariff : Form,

        IDbTarifEditView<DbDemandTarifEditViewModel>
    {
        #region Controls
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Button button1;
        private Panel panelLegend;
        private TableLayoutPanel tableLayoutPanelLegend;
        private PictureBox pictureBoxLegend1;
        private PictureBox pictureBoxLegend2;
        private PictureBox pictureBoxLegend3;
        private PictureBox pictureBoxLegend4;
        private PictureBox pictureBoxLegend5;
        private PictureBox pictureBoxLegend6;
        private Label labelLegend1;
        private Label labelLegend2;
        private Label labelLegend3;
        private Label labelLegend4;
        private Label labelLegend5;
        private Label labelLegend6;
        private Label labelLegend7;
        private TableLayoutPanel tableLayoutPanelOuter;
        private Panel panelButtons;
        private Button btCancel;
        private Button btApply;
        private TableLayoutPanel tableLayoutPanelMain;
        private Infragistics.Win.Misc.UltraLabel lblCountry;
        private Infragistics.Win.Misc.UltraLabel lblLocationText;
        private UltraNumericEditor udBaseRate;
        private UltraTextEditor tbCity;
        private Panel panelTypeOfCustomer;
        private RadioButton rbCommercial;
        private RadioButton rbResidential;
        private ComboBox cbCountry;
        private ComboBox cbState;
        private Infragistics.Win.Misc.UltraLabel lblCity;
        private Infragistics.Win.Misc.UltraLabel lblUtilityCompany;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.Misc.UltraLabel lblTypeOfCustomer;
        private UltraTextEditor tbName;
        private ComboBox cbUtilityCompany;
        private Infragistics.Win.Misc.UltraLabel lblBaseRate;
        private Infragistics.Win.Misc.UltraLabel lblEnergyRate;
        private Infragistics.Win.Misc.UltraLabel lblDemandRate;
        private UltraNumericEditor udEnergyRate;
        private UltraNumericEditor udDemandRate;
        private Panel panelBaseRate;
        private Infragistics.Win.Misc.UltraLabel lblBaseUnit;
        private Panel panelEnergyRate;
        private Infragistics.Win.Misc.UltraLabel lblEnergyRateUnit;
        private Panel panelDemandRate;
        private Infragistics.Win.Misc.UltraLabel lblDemandRateUnit;
        private Button btnHelp;
        private Button btEditState;
        private Button btEditUtilityCompany;
        private Infragistics.Win.Misc.UltraLabel lblHint;
        private CheckBox chbAvailable;
        private Label lblLastUpdateDate;
        private UltraTextEditor tbLastUpdateDate;
        #endregion

        #region Properties
        /// <summary>
        /// Help callback, invoked with this form as its argument. While it is null, help requests
        /// do nothing.
        /// </summary>
        private Alsavex_ShowHelp _onShowHelp;
        public Alsavex_ShowHelp OnShowHelp
        {
            get => _onShowHelp;
            set => _onShowHelp = value;
        }

        /// <summary>
        /// Set from the current culture in the constructor and used as the prefix of the three unit
        /// labels. For example, a symbol "$" and a unit "kWh" give "$/kWh".
        /// </summary>
        public string Currency;

        private DbDemandTarifEditViewModel _viewModel;
        public DbDemandTarifEditViewModel ViewModel
        {
            get => _viewModel;
            set => _viewModel = value;
        }
        /// <summary>
        /// Supplies CountryDict and StateDict. LoadViewModel and OnLoadState use it without a null
        /// check, so it must be set whenever ViewModel is set.
        /// </summary>
        private DbBasicTarifEditViewModel _basicTarifEditViewModel;
        public DbBasicTarifEditViewModel BasicTarifEditViewModel
        {
            get => _basicTarifEditViewModel;
            set => _basicTarifEditViewModel = value;
        }

        #endregion

        #region Constructor
        public FormDemandTariff()
        {
            // Currency is read once, so a culture change after construction does not update the
            // unit labels.
            Currency = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
        }
        #endregion

        #region public Methods

        /// <summary>
        /// Returns without touching any control while ViewModel is null. Countries and utility
        /// companies are bound before the fields are filled, and states are bound last.
        /// </summary>
        public void LoadViewModel()
        {
            if (ViewModel == null)
            {
                return;
            }
            
            // Country
            cbCountry.DataSource = new System.Windows.Forms.BindingSource(BasicTarifEditViewModel.CountryDict, null);
            cbCountry.DisplayMember = "Value";
            cbCountry.ValueMember = "Key";
            // OnCbCountry_SelectedIndexChanged returns unless the combo is focused, so this
            // assignment does not normally write back to the view model.
            cbCountry.SelectedValue = ViewModel.CountryId;

            OnLoadCountry();

            // TarifName
            tbName.Text = ViewModel.Name;
            // City
            tbCity.Text = ViewModel.City_1;
            //TypeOfCostumer
            rbResidential.Checked = ViewModel.TypeOfCostumer == TypeOfCostumer.Residential;
            // The complement of Residential, so any TypeOfCostumer other than Residential is shown
            // as Commercial.
            rbCommercial.Checked = !rbResidential.Checked;

            // BaseTariff
            udBaseRate.Value = ViewModel.BaseTariff;
            // The interpolated "/" inserts a literal slash between the currency symbol and the
            // unit.
            lblBaseUnit.Text = $"{Currency}{"/"}{ViewModel.BaseTariffUnit}";
            // EnergyTariff
            udEnergyRate.Value = ViewModel.EnergyTariff;
            lblEnergyRateUnit.Text = $"{Currency}{"/"}{ViewModel.EnergyTariffUnit}";
            // DemandTariff
            udDemandRate.Value = ViewModel.DemandTariff;
            lblDemandRateUnit.Text = $"{Currency}{"/"}{ViewModel.DemandTariffUnit}";

            // Available
            chbAvailable.Checked = ViewModel.IsAvailable;
            // UpdatedAt
            tbLastUpdateDate.Text = ViewModel.UpdatedAt.ToString();

            OnLoadState();
        }

        /// <summary>
        /// The unboxing casts for country and state need a selected item. A null SelectedValue
        /// throws, and OnLoadState keeps a state selected whenever its list is non-empty. The
        /// utility company is written only when a Guid is selected, so an empty list keeps the
        /// previous id.
        /// </summary>
        public void SaveViewModel()
        {
            // Country
            ViewModel.CountryId = (Guid)cbCountry.SelectedValue;
            // State
            ViewModel.StateId = (Guid)cbState.SelectedValue;
            // UtilityCompany
            if (cbUtilityCompany.SelectedValue is Guid utilityCompanyId)
            {
                ViewModel.UtilityCompanyId = utilityCompanyId;
            }
            // City
            ViewModel.City_1 = tbCity.Text;
            // TariffName
            ViewModel.Name = tbName.Text;
            // Available
            ViewModel.IsAvailable = chbAvailable.Checked;
            //TypeOfCostumer
            if (rbResidential.Checked && !rbCommercial.Checked)
            {
               ViewModel.TypeOfCostumer = TypeOfCostumer.Residential;
            }
            else if (!rbResidential.Checked && rbCommercial.Checked)
            {
                ViewModel.TypeOfCostumer = TypeOfCostumer.Commercial;
            }
            // BaseTariff
            ViewModel.BaseTariff = (double)udBaseRate.Value;
            // EnergyTariff
            ViewModel.EnergyTariff = (double)udEnergyRate.Value;
            // DemandTariff
            ViewModel.DemandTariff = (double)udDemandRate.Value;
        }

        /// <summary>
        /// User Interface wird vorbereitet
        /// </summary>
        public void Initialize()
        {
            // Hides the whole state row: its label, combo box and edit button all sit in row 2 of
            // tableLayoutPanelMain.
            lblLocationText.Visible = false;
            cbState.Visible = false;
            btEditState.Visible = false;

            LoadViewModel();
            // Runs after LoadViewModel, so the read-only layout is applied to a form that already
            // holds its values.
            OnEnableUserInterface();
        }
        #endregion

        #region private Methods

        private void OnLoadState()
        {
            cbState.DataSource = new BindingSource(BasicTarifEditViewModel.StateDict, null);
            cbState.DisplayMember = "Value";
            cbState.ValueMember = "Key";

            // When StateId is not a key in StateDict, SelectedIndex stays at -1, and the next line
            // handles that case.
            cbState.SelectedValue = ViewModel.StateId;
            // The state row is hidden: a new tariff keeps the bound list's first state.
            if (cbState.SelectedIndex < 0 && cbState.Items.Count > 0) cbState.SelectedIndex = 0;
        }
        private void OnLoadCountry()
        {
            // The data source is cleared first, so a null or empty dictionary leaves the combo box
            // empty instead of showing a stale list.
            cbUtilityCompany.DataSource = null;
            if (ViewModel.UtilityCompanyDict != null && ViewModel.UtilityCompanyDict.Count > 0)
            {
                cbUtilityCompany.DataSource = new BindingSource(ViewModel.UtilityCompanyDict, null);
                cbUtilityCompany.DisplayMember = "Value";
                cbUtilityCompany.ValueMember = "Key";

                // Sets the selection from the view model's UtilityCompanyId. Refresh then redraws
                // the combo box.
                cbUtilityCompany.SelectedValue = ViewModel.UtilityCompanyId;
                cbUtilityCompany.Refresh();
            }
        }

        private void OnEnableUserInterface()
        {
            // Disabling the main panel disables every field editor inside it. The buttons live in
            // panelButtons and stay usable.
            tableLayoutPanelMain.Enabled = !ViewModel.IsReadOnly;

            // In read-only mode, Cancel becomes a Close button at x = 222, Help moves to x = 500
            // and Apply is hidden. Each button keeps its vertical position.
            if (ViewModel.IsReadOnly)
            {
                btCancel.Text = QuareTix.Properties.Resources.RS_Schliessen;
                btCancel.Location = new System.Drawing.Point(222, btCancel.Location.Y);
                btCancel.Enabled = true;
                btnHelp.Location = new System.Drawing.Point(500, btnHelp.Location.Y);
                btApply.Visible = false;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Anzeigen Help
        /// </summary>

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            OnShowHelpTopic();
        }

        /// <summary>
        /// Anzeigen Help
        /// </summary>
        private void OnShowHelpTopic()
        {
            if (OnShowHelp != null)
            {
                // Passes this form to the delegate.
                OnShowHelp(this);
            }
        }

        /// <summary>
        /// Anzeigen Help
        /// </summary>
        private void OnShowHelp_Click(object sender, EventArgs e)
        {
            OnShowHelpTopic();
        }

        private void OnEditUtilityCompany_Click(object sender, EventArgs e)
        {
            // Executes the command with a null parameter. OnLoadCountry then rebinds the list from
            // ViewModel.UtilityCompanyDict and reselects UtilityCompanyId, so changes made by the
            // command become visible.
            ViewModel.OnEditUtilityCompany.Execute(null);

            OnLoadCountry();
        }
        private void OnApply_Click(object sender, EventArgs e)
        {
            // btApply has DialogResult.OK, so a modal dialog closes with OK after this handler has
            // saved the values.
            SaveViewModel();
        }
        private void OnCbCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores programmatic selection changes such as those made by LoadViewModel. Only a
            // change made while the combo is focused updates CountryId and CountryName, and it
            // does not rebind the states or utility companies.
            if ((sender as Control).Focused == false)
            {
                return;
            }
            ViewModel.CountryId = (Guid)cbCountry.SelectedValue;
            ViewModel.CountryName = cbCountry.Text;
        }

        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer component container before the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. Field labels go in column 1 of tableLayoutPanelMain,
        /// editors in column 2 and edit buttons in column 3, across rows 1 to 12. Layout and
        /// initialization are suspended while properties are applied from the form's resources, and
        /// resumed at the end. The same method wires the help, apply, edit, country-selection and
        /// HelpRequested handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormDemandTariff));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            tableLayoutPanel1 = new TableLayoutPanel();
            label1 = new Label();
            button1 = new Button();
            panelLegend = new Panel();
            tableLayoutPanelLegend = new TableLayoutPanel();
            pictureBoxLegend1 = new PictureBox();
            pictureBoxLegend2 = new PictureBox();
            pictureBoxLegend3 = new PictureBox();
            pictureBoxLegend4 = new PictureBox();
            pictureBoxLegend5 = new PictureBox();
            pictureBoxLegend6 = new PictureBox();
            labelLegend1 = new Label();
            labelLegend2 = new Label();
            labelLegend3 = new Label();
            labelLegend4 = new Label();
            labelLegend5 = new Label();
            labelLegend6 = new Label();
            labelLegend7 = new Label();
            tableLayoutPanelOuter = new TableLayoutPanel();
            panelButtons = new Panel();
            lblHint = new Infragistics.Win.Misc.UltraLabel();
            btnHelp = new Button();
            btCancel = new Button();
            btApply = new Button();
            tableLayoutPanelMain = new TableLayoutPanel();
            tbLastUpdateDate = new UltraTextEditor();
            chbAvailable = new CheckBox();
            lblCountry = new Infragistics.Win.Misc.UltraLabel();
            lblLocationText = new Infragistics.Win.Misc.UltraLabel();
            tbCity = new UltraTextEditor();
            cbCountry = new ComboBox();
            cbState = new ComboBox();
            lblCity = new Infragistics.Win.Misc.UltraLabel();
            lblUtilityCompany = new Infragistics.Win.Misc.UltraLabel();
            lblName = new Infragistics.Win.Misc.UltraLabel();
            lblTypeOfCustomer = new Infragistics.Win.Misc.UltraLabel();
            panelTypeOfCustomer = new Panel();
            rbCommercial = new RadioButton();
            rbResidential = new RadioButton();
            tbName = new UltraTextEditor();
            cbUtilityCompany = new ComboBox();
            lblBaseRate = new Infragistics.Win.Misc.UltraLabel();
            lblEnergyRate = new Infragistics.Win.Misc.UltraLabel();
            panelBaseRate = new Panel();
            lblBaseUnit = new Infragistics.Win.Misc.UltraLabel();
            udBaseRate = new UltraNumericEditor();
            panelEnergyRate = new Panel();
            lblEnergyRateUnit = new Infragistics.Win.Misc.UltraLabel();
            udEnergyRate = new UltraNumericEditor();
            panelDemandRate = new Panel();
            lblDemandRateUnit = new Infragistics.Win.Misc.UltraLabel();
            udDemandRate = new UltraNumericEditor();
            btEditState = new Button();
            btEditUtilityCompany = new Button();
            lblDemandRate = new Infragistics.Win.Misc.UltraLabel();
            lblLastUpdateDate = new Label();
            panelLegend.SuspendLayout();
            tableLayoutPanelLegend.SuspendLayout();
            ((ISupportInitialize)pictureBoxLegend1).BeginInit();
            ((ISupportInitialize)pictureBoxLegend2).BeginInit();
            ((ISupportInitialize)pictureBoxLegend3).BeginInit();
            ((ISupportInitialize)pictureBoxLegend4).BeginInit();
            ((ISupportInitialize)pictureBoxLegend5).BeginInit();
            ((ISupportInitialize)pictureBoxLegend6).BeginInit();
            tableLayoutPanelOuter.SuspendLayout();
            panelButtons.SuspendLayout();
            tableLayoutPanelMain.SuspendLayout();
            ((ISupportInitialize)tbLastUpdateDate).BeginInit();
            ((ISupportInitialize)tbCity).BeginInit();
            panelTypeOfCustomer.SuspendLayout();
            ((ISupportInitialize)tbName).BeginInit();
            panelBaseRate.SuspendLayout();
            ((ISupportInitialize)udBaseRate).BeginInit();
            panelEnergyRate.SuspendLayout();
            ((ISupportInitialize)udEnergyRate).BeginInit();
            panelDemandRate.SuspendLayout();
            ((ISupportInitialize)udDemandRate).BeginInit();
            SuspendLayout();
            // tableLayoutPanel1
            tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(tableLayoutPanel1, StringTable.StringTable.GetString2(61562));
            tableLayoutPanel1.Name = StringTable.StringTable.GetString2(61600);
            // label1
            resources.ApplyResources(label1, StringTable.StringTable.GetString2(61638));
            label1.Name = StringTable.StringTable.GetString2(61654);
            // button1
            resources.ApplyResources(button1, StringTable.StringTable.GetString2(61670));
            button1.DialogResult = DialogResult.OK;
            button1.Name = StringTable.StringTable.GetString2(61684);
            button1.UseVisualStyleBackColor = true;
            // panelLegend
            panelLegend.Controls.Add(tableLayoutPanelLegend);
            resources.ApplyResources(panelLegend, StringTable.StringTable.GetString2(61698));
            panelLegend.Name = StringTable.StringTable.GetString2(61714);
            // tableLayoutPanelLegend
            resources.ApplyResources(tableLayoutPanelLegend, StringTable.StringTable.GetString2(61730));
            tableLayoutPanelLegend.Controls.Add(pictureBoxLegend1, 2, 4);
            tableLayoutPanelLegend.Controls.Add(pictureBoxLegend2, 2, 5);
            tableLayoutPanelLegend.Controls.Add(pictureBoxLegend3, 2, 6);
            tableLayoutPanelLegend.Controls.Add(pictureBoxLegend4, 2, 7);
            tableLayoutPanelLegend.Controls.Add(pictureBoxLegend5, 2, 2);
            tableLayoutPanelLegend.Controls.Add(pictureBoxLegend6, 2, 3);
            tableLayoutPanelLegend.Controls.Add(labelLegend1, 1, 1);
            tableLayoutPanelLegend.Controls.Add(labelLegend2, 1, 2);
            tableLayoutPanelLegend.Controls.Add(labelLegend3, 1, 3);
            tableLayoutPanelLegend.Controls.Add(labelLegend4, 1, 4);
            tableLayoutPanelLegend.Controls.Add(labelLegend5, 1, 5);
            tableLayoutPanelLegend.Controls.Add(labelLegend6, 1, 6);
            tableLayoutPanelLegend.Controls.Add(labelLegend7, 1, 7);
            tableLayoutPanelLegend.Name = StringTable.StringTable.GetString2(61768);
            // pictureBoxLegend1
            resources.ApplyResources(pictureBoxLegend1, StringTable.StringTable.GetString2(61806));
            pictureBoxLegend1.Name = StringTable.StringTable.GetString2(61850);
            pictureBoxLegend1.TabStop = false;
            // pictureBoxLegend2
            resources.ApplyResources(pictureBoxLegend2, StringTable.StringTable.GetString2(61894));
            pictureBoxLegend2.Name = StringTable.StringTable.GetString2(61932);
            pictureBoxLegend2.TabStop = false;
            // pictureBoxLegend3
            resources.ApplyResources(pictureBoxLegend3, StringTable.StringTable.GetString2(61970));
            pictureBoxLegend3.Name = StringTable.StringTable.GetString2(61998);
            pictureBoxLegend3.TabStop = false;
            // pictureBoxLegend4
            resources.ApplyResources(pictureBoxLegend4, StringTable.StringTable.GetString2(62026));
            pictureBoxLegend4.Name = StringTable.StringTable.GetString2(62064);
            pictureBoxLegend4.TabStop = false;
            // pictureBoxLegend5
            resources.ApplyResources(pictureBoxLegend5, StringTable.StringTable.GetString2(62102));
            pictureBoxLegend5.Name = StringTable.StringTable.GetString2(62126);
            pictureBoxLegend5.TabStop = false;
            // pictureBoxLegend6
            resources.ApplyResources(pictureBoxLegend6, StringTable.StringTable.GetString2(62150));
            pictureBoxLegend6.Name = StringTable.StringTable.GetString2(62180);
            pictureBoxLegend6.TabStop = false;
            // labelLegend1
            resources.ApplyResources(labelLegend1, StringTable.StringTable.GetString2(62210));
            tableLayoutPanelLegend.SetColumnSpan(labelLegend1, 2);
            labelLegend1.Name = StringTable.StringTable.GetString2(62226);
            // labelLegend2
            resources.ApplyResources(labelLegend2, StringTable.StringTable.GetString2(62242));
            labelLegend2.Name = StringTable.StringTable.GetString2(62258);
            // labelLegend3
            resources.ApplyResources(labelLegend3, StringTable.StringTable.GetString2(62274));
            labelLegend3.Name = StringTable.StringTable.GetString2(62290);
            // labelLegend4
            resources.ApplyResources(labelLegend4, StringTable.StringTable.GetString2(62306));
            labelLegend4.Name = StringTable.StringTable.GetString2(62322);
            // labelLegend5
            resources.ApplyResources(labelLegend5, StringTable.StringTable.GetString2(62338));
            labelLegend5.Name = StringTable.StringTable.GetString2(62354);
            // labelLegend6
            resources.ApplyResources(labelLegend6, StringTable.StringTable.GetString2(62370));
            labelLegend6.Name = StringTable.StringTable.GetString2(62386);
            // labelLegend7
            resources.ApplyResources(labelLegend7, StringTable.StringTable.GetString2(62402));
            labelLegend7.Name = StringTable.StringTable.GetString2(62418);
            // tableLayoutPanelOuter
            tableLayoutPanelOuter.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(tableLayoutPanelOuter, StringTable.StringTable.GetString2(62434));
            tableLayoutPanelOuter.Controls.Add(panelButtons, 0, 1);
            tableLayoutPanelOuter.Controls.Add(tableLayoutPanelMain, 0, 0);
            tableLayoutPanelOuter.Name = StringTable.StringTable.GetString2(62472);
            // panelButtons
            panelButtons.Controls.Add(lblHint);
            panelButtons.Controls.Add(btnHelp);
            panelButtons.Controls.Add(btCancel);
            panelButtons.Controls.Add(btApply);
            resources.ApplyResources(panelButtons, StringTable.StringTable.GetString2(62510));
            panelButtons.Name = StringTable.StringTable.GetString2(62536);
            // lblHint
            resources.ApplyResources(lblHint, StringTable.StringTable.GetString2(62562));
            lblHint.Name = StringTable.StringTable.GetString2(62600);
            // btnHelp
            resources.ApplyResources(btnHelp, StringTable.StringTable.GetString2(62638));
            btnHelp.Image = QuareTix.Images.help;
            btnHelp.Name = StringTable.StringTable.GetString2(62656);
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += new EventHandler(OnShowHelp_Click);
            // btCancel
            resources.ApplyResources(btCancel, StringTable.StringTable.GetString2(62674));
            btCancel.DialogResult = DialogResult.Cancel;
            btCancel.Name = StringTable.StringTable.GetString2(62702);
            btCancel.UseVisualStyleBackColor = true;
            // btApply
            resources.ApplyResources(btApply, StringTable.StringTable.GetString2(62730));
            btApply.DialogResult = DialogResult.OK;
            btApply.Name = StringTable.StringTable.GetString2(62750);
            btApply.UseVisualStyleBackColor = true;
            btApply.Click += new EventHandler(OnApply_Click);
            // tableLayoutPanelMain
            resources.ApplyResources(tableLayoutPanelMain, StringTable.StringTable.GetString2(62770));
            tableLayoutPanelMain.Controls.Add(tbLastUpdateDate, 2, 12);
            tableLayoutPanelMain.Controls.Add(chbAvailable, 2, 11);
            tableLayoutPanelMain.Controls.Add(lblCountry, 1, 1);
            tableLayoutPanelMain.Controls.Add(lblLocationText, 1, 2);
            tableLayoutPanelMain.Controls.Add(tbCity, 2, 3);
            tableLayoutPanelMain.Controls.Add(cbCountry, 2, 1);
            tableLayoutPanelMain.Controls.Add(cbState, 2, 2);
            tableLayoutPanelMain.Controls.Add(lblCity, 1, 3);
            tableLayoutPanelMain.Controls.Add(lblUtilityCompany, 1, 4);
            tableLayoutPanelMain.Controls.Add(lblName, 1, 5);
            tableLayoutPanelMain.Controls.Add(lblTypeOfCustomer, 1, 6);
            tableLayoutPanelMain.Controls.Add(panelTypeOfCustomer, 2, 6);
            tableLayoutPanelMain.Controls.Add(tbName, 2, 5);
            tableLayoutPanelMain.Controls.Add(cbUtilityCompany, 2, 4);
            tableLayoutPanelMain.Controls.Add(lblBaseRate, 1, 7);
            tableLayoutPanelMain.Controls.Add(lblEnergyRate, 1, 8);
            tableLayoutPanelMain.Controls.Add(panelBaseRate, 2, 7);
            tableLayoutPanelMain.Controls.Add(panelEnergyRate, 2, 8);
            tableLayoutPanelMain.Controls.Add(panelDemandRate, 2, 9);
            tableLayoutPanelMain.Controls.Add(btEditState, 3, 2);
            tableLayoutPanelMain.Controls.Add(btEditUtilityCompany, 3, 4);
            tableLayoutPanelMain.Controls.Add(lblDemandRate, 1, 9);
            tableLayoutPanelMain.Controls.Add(lblLastUpdateDate, 1, 12);
            tableLayoutPanelMain.Name = StringTable.StringTable.GetString2(62820);
            // tbLastUpdateDate
            resources.ApplyResources(tbLastUpdateDate, StringTable.StringTable.GetString2(62870));
            tbLastUpdateDate.MaxLength = 255;
            tbLastUpdateDate.Name = StringTable.StringTable.GetString2(62906);
            tbLastUpdateDate.ReadOnly = true;
            // chbAvailable
            resources.ApplyResources(chbAvailable, StringTable.StringTable.GetString2(62942));
            chbAvailable.Name = StringTable.StringTable.GetString2(62982);
            chbAvailable.UseVisualStyleBackColor = true;
            // lblCountry
            resources.ApplyResources(appearance1, StringTable.StringTable.GetString2(63022));
            resources.ApplyResources(appearance1.FontData, StringTable.StringTable.GetString2(63048));
            appearance1.ForceApplyResources = StringTable.StringTable.GetString2(63092);
            lblCountry.Appearance = appearance1;
            resources.ApplyResources(lblCountry, StringTable.StringTable.GetString2(63114));
            lblCountry.Name = StringTable.StringTable.GetString2(63138);
            // lblLocationText
            resources.ApplyResources(appearance2, StringTable.StringTable.GetString2(63162));
            resources.ApplyResources(appearance2.FontData, StringTable.StringTable.GetString2(63188));
            appearance2.ForceApplyResources = StringTable.StringTable.GetString2(63232);
            lblLocationText.Appearance = appearance2;
            resources.ApplyResources(lblLocationText, StringTable.StringTable.GetString2(63254));
            lblLocationText.Name = StringTable.StringTable.GetString2(63274);
            // tbCity
            resources.ApplyResources(tbCity, StringTable.StringTable.GetString2(63294));
            tbCity.MaxLength = 255;
            tbCity.Name = StringTable.StringTable.GetString2(63312);
            // cbCountry
            resources.ApplyResources(cbCountry, StringTable.StringTable.GetString2(63330));
            cbCountry.FormattingEnabled = true;
            cbCountry.Name = StringTable.StringTable.GetString2(63364);
            cbCountry.SelectedIndexChanged += new EventHandler(OnCbCountry_SelectedIndexChanged);
            // cbState
            resources.ApplyResources(cbState, StringTable.StringTable.GetString2(63398));
            cbState.FormattingEnabled = true;
            cbState.Name = StringTable.StringTable.GetString2(63428);
            // lblCity
            resources.ApplyResources(appearance3, StringTable.StringTable.GetString2(63458));
            resources.ApplyResources(appearance3.FontData, StringTable.StringTable.GetString2(63484));
            appearance3.ForceApplyResources = StringTable.StringTable.GetString2(63528);
            lblCity.Appearance = appearance3;
            resources.ApplyResources(lblCity, StringTable.StringTable.GetString2(63550));
            lblCity.Name = StringTable.StringTable.GetString2(63568);
            // lblUtilityCompany
            resources.ApplyResources(appearance4, StringTable.StringTable.GetString2(63586));
            resources.ApplyResources(appearance4.FontData, StringTable.StringTable.GetString2(63612));
            appearance4.ForceApplyResources = StringTable.StringTable.GetString2(63656);
            lblUtilityCompany.Appearance = appearance4;
            resources.ApplyResources(lblUtilityCompany, StringTable.StringTable.GetString2(63678));
            lblUtilityCompany.Name = StringTable.StringTable.GetString2(63702);
            // lblName
            resources.ApplyResources(appearance5, StringTable.StringTable.GetString2(63726));
            resources.ApplyResources(appearance5.FontData, StringTable.StringTable.GetString2(63752));
            appearance5.ForceApplyResources = StringTable.StringTable.GetString2(63796);
            lblName.Appearance = appearance5;
            resources.ApplyResources(lblName, StringTable.StringTable.GetString2(63818));
            lblName.Name = StringTable.StringTable.GetString2(63854);
            // lblTypeOfCustomer
            resources.ApplyResources(appearance6, StringTable.StringTable.GetString2(63890));
            resources.ApplyResources(appearance6.FontData, StringTable.StringTable.GetString2(63916));
            appearance6.ForceApplyResources = StringTable.StringTable.GetString2(63960);
            lblTypeOfCustomer.Appearance = appearance6;
            resources.ApplyResources(lblTypeOfCustomer, StringTable.StringTable.GetString2(63982));
            lblTypeOfCustomer.Name = StringTable.StringTable.GetString2(64020);
            // panelTypeOfCustomer
            panelTypeOfCustomer.Controls.Add(rbCommercial);
            panelTypeOfCustomer.Controls.Add(rbResidential);
            resources.ApplyResources(panelTypeOfCustomer, StringTable.StringTable.GetString2(64058));
            panelTypeOfCustomer.Name = StringTable.StringTable.GetString2(64114);
            // rbCommercial
            resources.ApplyResources(rbCommercial, StringTable.StringTable.GetString2(64170));
            rbCommercial.Name = StringTable.StringTable.GetString2(64218);
            rbCommercial.TabStop = true;
            rbCommercial.UseVisualStyleBackColor = true;
            // rbResidential
            resources.ApplyResources(rbResidential, StringTable.StringTable.GetString2(64266));
            rbResidential.Name = StringTable.StringTable.GetString2(64312);
            rbResidential.TabStop = true;
            rbResidential.UseVisualStyleBackColor = true;
            // tbName
            resources.ApplyResources(tbName, StringTable.StringTable.GetString2(64358));
            tbName.MaxLength = 255;
            tbName.Name = StringTable.StringTable.GetString2(64394);
            // cbUtilityCompany
            resources.ApplyResources(cbUtilityCompany, StringTable.StringTable.GetString2(64430));
            cbUtilityCompany.FormattingEnabled = true;
            cbUtilityCompany.Name = StringTable.StringTable.GetString2(64464);
            // lblBaseRate
            resources.ApplyResources(appearance7, StringTable.StringTable.GetString2(64498));
            resources.ApplyResources(appearance7.FontData, StringTable.StringTable.GetString2(64524));
            appearance7.ForceApplyResources = StringTable.StringTable.GetString2(64568);
            lblBaseRate.Appearance = appearance7;
            resources.ApplyResources(lblBaseRate, StringTable.StringTable.GetString2(64590));
            lblBaseRate.Name = StringTable.StringTable.GetString2(64620);
            // lblEnergyRate
            resources.ApplyResources(appearance8, StringTable.StringTable.GetString2(64650));
            resources.ApplyResources(appearance8.FontData, StringTable.StringTable.GetString2(64676));
            appearance8.ForceApplyResources = StringTable.StringTable.GetString2(64720);
            lblEnergyRate.Appearance = appearance8;
            resources.ApplyResources(lblEnergyRate, StringTable.StringTable.GetString2(64742));
            lblEnergyRate.Name = StringTable.StringTable.GetString2(64776);
            // panelBaseRate
            panelBaseRate.Controls.Add(lblBaseUnit);
            panelBaseRate.Controls.Add(udBaseRate);
            resources.ApplyResources(panelBaseRate, StringTable.StringTable.GetString2(64810));
            panelBaseRate.Name = StringTable.StringTable.GetString2(64858);
            // lblBaseUnit
            resources.ApplyResources(appearance9, StringTable.StringTable.GetString2(64906));
            resources.ApplyResources(appearance9.FontData, StringTable.StringTable.GetString2(64934));
            appearance9.ForceApplyResources = StringTable.StringTable.GetString2(64980);
            lblBaseUnit.Appearance = appearance9;
            resources.ApplyResources(lblBaseUnit, StringTable.StringTable.GetString2(65002));
            lblBaseUnit.Name = StringTable.StringTable.GetString2(65040);
            // udBaseRate
            resources.ApplyResources(udBaseRate, StringTable.StringTable.GetString2(65078));
            udBaseRate.MaskInput = StringTable.StringTable.GetString2(65118);
            udBaseRate.MinValue = 0;
            udBaseRate.Name = StringTable.StringTable.GetString2(65146);
            udBaseRate.NumericType = NumericType.Double;
            // panelEnergyRate
            panelEnergyRate.Controls.Add(lblEnergyRateUnit);
            panelEnergyRate.Controls.Add(udEnergyRate);
            resources.ApplyResources(panelEnergyRate, StringTable.StringTable.GetString2(65186));
            panelEnergyRate.Name = StringTable.StringTable.GetString2(65234);
            // lblEnergyRateUnit
            resources.ApplyResources(appearance10, StringTable.StringTable.GetString2(65282));
            resources.ApplyResources(appearance10.FontData, StringTable.StringTable.GetString2(65310));
            appearance10.ForceApplyResources = StringTable.StringTable.GetString2(65356);
            lblEnergyRateUnit.Appearance = appearance10;
            resources.ApplyResources(lblEnergyRateUnit, StringTable.StringTable.GetString2(65378));
            lblEnergyRateUnit.Name = StringTable.StringTable.GetString2(65416);
            // udEnergyRate
            resources.ApplyResources(udEnergyRate, StringTable.StringTable.GetString2(65454));
            udEnergyRate.MaskInput = StringTable.StringTable.GetString2(65498);
            udEnergyRate.MinValue = 0;
            udEnergyRate.Name = StringTable.StringTable.GetString2(65526);
            udEnergyRate.NumericType = NumericType.Double;
            // panelDemandRate
            resources.ApplyResources(panelDemandRate, StringTable.StringTable.GetString2(65570));
            panelDemandRate.Controls.Add(lblDemandRateUnit);
            panelDemandRate.Controls.Add(udDemandRate);
            panelDemandRate.Name = StringTable.StringTable.GetString2(65622);
            // lblDemandRateUnit
            resources.ApplyResources(appearance11, StringTable.StringTable.GetString2(65674));
            resources.ApplyResources(appearance11.FontData, StringTable.StringTable.GetString2(65702));
            appearance11.ForceApplyResources = StringTable.StringTable.GetString2(65748);
            lblDemandRateUnit.Appearance = appearance11;
            resources.ApplyResources(lblDemandRateUnit, StringTable.StringTable.GetString2(65770));
            lblDemandRateUnit.Name = StringTable.StringTable.GetString2(65812);
            // udDemandRate
            resources.ApplyResources(udDemandRate, StringTable.StringTable.GetString2(65854));
            udDemandRate.MaskInput = StringTable.StringTable.GetString2(65898);
            udDemandRate.MinValue = 0;
            udDemandRate.Name = StringTable.StringTable.GetString2(65926);
            udDemandRate.NumericType = NumericType.Double;
            // btEditState
            resources.ApplyResources(btEditState, StringTable.StringTable.GetString2(65970));
            btEditState.Image = QuareTix.Images.bearbeiten;
            btEditState.Name = StringTable.StringTable.GetString2(66004);
            btEditState.UseVisualStyleBackColor = true;
            // btEditUtilityCompany
            resources.ApplyResources(btEditUtilityCompany, StringTable.StringTable.GetString2(66038));
            btEditUtilityCompany.Image = QuareTix.Images.bearbeiten;
            btEditUtilityCompany.Name = StringTable.StringTable.GetString2(66076);
            btEditUtilityCompany.UseVisualStyleBackColor = true;
            btEditUtilityCompany.Click += new EventHandler(OnEditUtilityCompany_Click);
            // lblDemandRate
            resources.ApplyResources(appearance12, StringTable.StringTable.GetString2(66114));
            resources.ApplyResources(appearance12.FontData, StringTable.StringTable.GetString2(66140));
            appearance12.ForceApplyResources = StringTable.StringTable.GetString2(66184);
            lblDemandRate.Appearance = appearance12;
            resources.ApplyResources(lblDemandRate, StringTable.StringTable.GetString2(66206));
            lblDemandRate.Name = StringTable.StringTable.GetString2(66240);
            // lblLastUpdateDate
            resources.ApplyResources(lblLastUpdateDate, StringTable.StringTable.GetString2(66274));
            lblLastUpdateDate.Name = StringTable.StringTable.GetString2(66302);
            // FormDemandTariff
            resources.ApplyResources(this, StringTable.StringTable.GetString2(66330));
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanelOuter);
            Name = StringTable.StringTable.GetString2(66344);
            HelpRequested += new HelpEventHandler(OnHelpRequested);
            panelLegend.ResumeLayout(false);
            tableLayoutPanelLegend.ResumeLayout(false);
            tableLayoutPanelLegend.PerformLayout();
            ((ISupportInitialize)pictureBoxLegend1).EndInit();
            ((ISupportInitialize)pictureBoxLegend2).EndInit();
            ((ISupportInitialize)pictureBoxLegend3).EndInit();
            ((ISupportInitialize)pictureBoxLegend4).EndInit();
            ((ISupportInitialize)pictureBoxLegend5).EndInit();
            ((ISupportInitialize)pictureBoxLegend6).EndInit();
            tableLayoutPanelOuter.ResumeLayout(false);
            panelButtons.ResumeLayout(false);
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            ((ISupportInitialize)tbLastUpdateDate).EndInit();
            ((ISupportInitialize)tbCity).EndInit();
            panelTypeOfCustomer.ResumeLayout(false);
            panelTypeOfCustomer.PerformLayout();
            ((ISupportInitialize)tbName).EndInit();
            panelBaseRate.ResumeLayout(false);
            panelBaseRate.PerformLayout();
            ((ISupportInitialize)udBaseRate).EndInit();
            panelEnergyRate.ResumeLayout(false);
            panelEnergyRate.PerformLayout();
            ((ISupportInitialize)udEnergyRate).EndInit();
            panelDemandRate.ResumeLayout(false);
            panelDemandRate.PerformLayout();
            ((ISupportInitialize)udDemandRate).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
