/*
 * A modal dialog for editing a customer's contact fields and postal address. LoadData binds each
 * label and editor to a Value property of the customer data or the presenter's address data, then
 * turns off automatic write-back for the editors. Because of that, edits reach the data only when
 * OkButtonClick writes each editor binding explicitly; closing with Cancel leaves the data
 * untouched. The country combo is matched to the data by ISO code. The copy, recompose and
 * postal-code lookup handlers change only editor text, so their results are also stored only on
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.DB;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.Common.Forms;

namespace QuareTix.PVexpress.Forms
{
    public class FormCustomerDetails : Form
    {
        /// <summary>
        /// Holds the Value properties that the customer-number, contact, company, phone, fax and
        /// mail editors are bound to.
        /// </summary>
        private readonly CustomerData _customerData;
        /// <summary>
        /// The location address used by the copy button. It is only read, never written here.
        /// </summary>
        private readonly Adresse _standort;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblContactPerson;
        private System.Windows.Forms.Label lblFirm;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.Label lblMail;
        private System.Windows.Forms.Label lblNumCustomer;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumCustomer;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtContactPerson;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFirm;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhone;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFax;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMail;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.ComboBox cmbCountries;
        private System.Windows.Forms.Label lblAddress;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddress;
        private System.Windows.Forms.Label lblZIPCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtZIPCode;
        private System.Windows.Forms.Button btnSuchePLZ;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblState;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCity;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtState;
        private System.Windows.Forms.Button btnCopyLocation;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblAddressTitle;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor txtCustomAddress;
        private System.Windows.Forms.Panel panelCopyLocation;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCopyLocation;

        public FormCustomerDetails(CustomerData customerData, IAnschriftPresenter presenter, Adresse standort)
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);

            _customerData = customerData;
            _standort = standort;
            // Must be assigned before LoadData, which reads the country list and address data from
            // the presenter.
            Presenter = presenter;
            LoadData();
        }

        /// <summary>
        /// Supplies the translated country list, the bound address data (Data), address-text
        /// composition and the postal-code lookup.
        /// </summary>
        public IAnschriftPresenter Presenter { get; set; }

        public void LoadData()
        {
            cmbCountries.DataSource = Presenter.GetTranslatedCountries();
            // Fills the autocomplete list from each combo item's ToString, one entry per country
            // in Presenter.Countries. This relies on the combo holding at least that many items
            // once DataSource is set.
            var ns = new string[Presenter.Countries.Count];
            for (int i = 0; i < Presenter.Countries.Count; i++)
            {
                ns[i] = cmbCountries.Items[i].ToString();
            }
            cmbCountries.AutoCompleteCustomSource = new AutoCompleteStringCollection();
            cmbCountries.AutoCompleteCustomSource.AddRange(ns);

            var standort = Presenter.Data;
            lblCountry.DataBindings.Add(new Binding("Text", standort.Country, "Value"));
            // Runs after the DataSource assignment, since it searches the combo items that the
            // assignment created.
            SelectCountry();
            lblAddress.DataBindings.Add(new Binding("Text", standort.RoadAndNumber, "Value"));
            txtAddress.DataBindings.Add(new Binding("Text", standort.RoadAndNumber, "Value"));
            lblZIPCode.DataBindings.Add(new Binding("Text", standort.ZIPCode, "Value"));
            txtZIPCode.DataBindings.Add(new Binding("Text", standort.ZIPCode, "Value"));
            lblCity.DataBindings.Add(new Binding("Text", standort.City, "Value"));
            txtCity.DataBindings.Add(new Binding("Text", standort.City, "Value"));
            lblState.DataBindings.Add(new Binding("Text", standort.State, "Value"));
            txtState.DataBindings.Add(new Binding("Text", standort.State, "Value"));

            lblNumCustomer.DataBindings.Add(new Binding("Text", _customerData.Kundennummer, "Value"));
            txtNumCustomer.DataBindings.Add(new Binding("Text", _customerData.Kundennummer, "Value"));
            lblContactPerson.DataBindings.Add(new Binding("Text", _customerData.Ansprechpartner, "Value"));
            txtContactPerson.DataBindings.Add(new Binding("Text", _customerData.Ansprechpartner, "Value"));
            lblFirm.DataBindings.Add(new Binding("Text", _customerData.Unternehmen, "Value"));
            txtFirm.DataBindings.Add(new Binding("Text", _customerData.Unternehmen, "Value"));
            lblPhone.DataBindings.Add(new Binding("Text", _customerData.Telefon, "Value"));
            txtPhone.DataBindings.Add(new Binding("Text", _customerData.Telefon, "Value"));
            lblFax.DataBindings.Add(new Binding("Text", _customerData.Telefax, "Value"));
            txtFax.DataBindings.Add(new Binding("Text", _customerData.Telefax, "Value"));
            lblMail.DataBindings.Add(new Binding("Text", _customerData.Mail, "Value"));
            txtMail.DataBindings.Add(new Binding("Text", _customerData.Mail, "Value"));

            // This editor is an UltraFormattedTextEditor, so the loop below does not change its
            // update mode; it is set to Never here instead.
            txtCustomAddress.DataBindings.Add(new Binding("Text", standort.Anschrift, "Value", false, DataSourceUpdateMode.Never));
            // Each UltraTextEditor here has exactly one binding, added above, so DataBindings[0]
            // is that binding. With update mode Never, typing no longer changes the data until
            // WriteValue is called. Label bindings keep their default mode.
            foreach (var b in GuiConfig.GetAllControls(this).OfType<Infragistics.Win.UltraWinEditors.UltraTextEditor>().Select(c => c))
            {
                b.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.Never;
            }
        }

        /// <summary>
        /// Selects the first combo item whose IsoCode equals the stored country value and stops
        /// there. If no item matches, the selection is left as it is.
        /// </summary>
        private void SelectCountry()
        {
            foreach (ICountry country in cmbCountries.Items.Cast<ICountry>().Where(country => country.IsoCode == Presenter.Data.Country.Value))
            {
                cmbCountries.SelectedItem = country;
                return;
            }
        }

        /// <summary>
        /// Builds a new Adresse from the current editor text rather than from the bound data, which
        /// still holds the old values until OK. The presenter then turns it into address text using
        /// the combo's display text and the selected country's IsoCode.
        /// </summary>
        private string GetAddressText()
        {
            var addrCustomer = new Adresse();
            addrCustomer.RoadAndNumber.Value = txtAddress.Text;
            addrCustomer.ZIPCode.Value = txtZIPCode.Text;
            addrCustomer.City.Value = txtCity.Text;
            addrCustomer.State.Value = txtState.Text;
            return Presenter.WriteAddressText(addrCustomer, cmbCountries.Text, ((ICountry)cmbCountries.SelectedItem).IsoCode);
        }

        /// <summary>
        /// Runs before the form closes with DialogResult.OK. WriteValue pushes each editor's text
        /// into its data source even though update mode is Never; this includes the custom address
        /// editor. The country is stored as an ISO code only when an ICountry is selected. If the
        /// custom address is empty, the composed text replaces the empty value, e.g. an empty
        /// txtCustomAddress stores GetAddressText() in Anschrift.
        /// </summary>
        private void OkButtonClick(object sender, EventArgs e)
        {
            IEnumerable<Control> controls = GuiConfig.GetAllControls(this);
            foreach (Control c in controls.Where(c => (c is Infragistics.Win.UltraWinEditors.UltraTextEditor || c is Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor)))
            {
                c.DataBindings[0].WriteValue();
            }
            var selectedCountry = cmbCountries.SelectedItem as ICountry;
            if (selectedCountry != null)
            {
                Presenter.Data.Country.Value = selectedCountry.IsoCode;
            }
            if (string.IsNullOrEmpty(txtCustomAddress.Text))
            {
                Presenter.Data.Anschrift.Value = GetAddressText();
            }
        }

        /// <summary>
        /// Replaces the custom address editor's text with text composed from the current fields. It
        /// is stored only if OK is clicked later.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            txtCustomAddress.Text = GetAddressText();
        }

        /// <summary>
        /// Copies the location into the editors and selects its country by IsoCode. If no country
        /// matches, the previous selection stays. The bound data is not changed until OK.
        /// </summary>
        private void btnCopyLocation_Click(object sender, EventArgs e)
        {
            foreach (ICountry country in cmbCountries.Items.Cast<ICountry>().Where(country => country.IsoCode == _standort.Country.Value))
            {
                cmbCountries.SelectedItem = country;
                break;
            }
            txtAddress.Text = _standort.RoadAndNumber.Value;
            txtZIPCode.Text = _standort.ZIPCode.Value;
            txtCity.Text = _standort.City.Value;
            txtState.Text = _standort.State.Value;
            txtCustomAddress.Text = _standort.Anschrift.Value;
        }

        private void btnSuchePLZ_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string state, city;
            // Sends the typed postal code together with both code forms of the selected country,
            // and receives state and city through out parameters.
            Presenter.Zipcodesearch(txtZIPCode.Text, ((ICountry)cmbCountries.SelectedItem).IsoCode2, ((ICountry)cmbCountries.SelectedItem).IsoCode, out state, out city);

            // An empty result leaves the typed value in place, so a lookup that finds nothing does
            // not clear the city or state fields.
            if (!string.IsNullOrEmpty(city))
            {
                txtCity.Text = city;
            }
            if (!string.IsNullOrEmpty(state))
            {
                txtState.Text = state;
            }
            Cursor.Current = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: customer fields in rows 1–6, the copy-location panel in row 9, and
        /// address fields in rows 10–15. The DialogResult values on OK and Cancel make either
        /// button close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCustomerDetails));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCountry = new System.Windows.Forms.Label();
            this.cmbCountries = new System.Windows.Forms.ComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblZIPCode = new System.Windows.Forms.Label();
            this.txtZIPCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnSuchePLZ = new System.Windows.Forms.Button();
            this.lblCity = new System.Windows.Forms.Label();
            this.txtCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblState = new System.Windows.Forms.Label();
            this.txtState = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtCustomAddress = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.lblNumCustomer = new System.Windows.Forms.Label();
            this.txtNumCustomer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblContactPerson = new System.Windows.Forms.Label();
            this.txtContactPerson = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblFirm = new System.Windows.Forms.Label();
            this.txtFirm = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panelCopyLocation = new System.Windows.Forms.Panel();
            this.btnCopyLocation = new System.Windows.Forms.Button();
            this.ultraLabelCopyLocation = new Infragistics.Win.Misc.UltraLabel();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtFax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblMail = new System.Windows.Forms.Label();
            this.lblAddressTitle = new System.Windows.Forms.Label();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZIPCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirm)).BeginInit();
            this.panelCopyLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panelButtons, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnOk);
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Name = "panelButtons";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.OkButtonClick);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lblCountry, 1, 10);
            this.tableLayoutPanel2.Controls.Add(this.cmbCountries, 2, 10);
            this.tableLayoutPanel2.Controls.Add(this.lblAddress, 1, 11);
            this.tableLayoutPanel2.Controls.Add(this.txtAddress, 2, 11);
            this.tableLayoutPanel2.Controls.Add(this.lblZIPCode, 1, 12);
            this.tableLayoutPanel2.Controls.Add(this.txtZIPCode, 2, 12);
            this.tableLayoutPanel2.Controls.Add(this.btnSuchePLZ, 3, 12);
            this.tableLayoutPanel2.Controls.Add(this.lblCity, 1, 13);
            this.tableLayoutPanel2.Controls.Add(this.txtCity, 2, 13);
            this.tableLayoutPanel2.Controls.Add(this.lblState, 1, 14);
            this.tableLayoutPanel2.Controls.Add(this.txtState, 2, 14);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox1, 1, 15);
            this.tableLayoutPanel2.Controls.Add(this.txtCustomAddress, 2, 15);
            this.tableLayoutPanel2.Controls.Add(this.lblNumCustomer, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtNumCustomer, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblContactPerson, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtContactPerson, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblFirm, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtFirm, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.panelCopyLocation, 2, 9);
            this.tableLayoutPanel2.Controls.Add(this.lblPhone, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.txtPhone, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblFax, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.txtFax, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.txtMail, 2, 6);
            this.tableLayoutPanel2.Controls.Add(this.lblMail, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.lblAddressTitle, 1, 8);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lblCountry
            // 
            resources.ApplyResources(this.lblCountry, "lblCountry");
            this.lblCountry.Name = "lblCountry";
            // 
            // cmbCountries
            // 
            resources.ApplyResources(this.cmbCountries, "cmbCountries");
            this.tableLayoutPanel2.SetColumnSpan(this.cmbCountries, 2);
            this.cmbCountries.DisplayMember = "Name";
            this.cmbCountries.FormattingEnabled = true;
            this.cmbCountries.Name = "cmbCountries";
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.Name = "lblAddress";
            // 
            // txtAddress
            // 
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.tableLayoutPanel2.SetColumnSpan(this.txtAddress, 2);
            this.txtAddress.Name = "txtAddress";
            // 
            // lblZIPCode
            // 
            resources.ApplyResources(this.lblZIPCode, "lblZIPCode");
            this.lblZIPCode.Name = "lblZIPCode";
            // 
            // txtZIPCode
            // 
            resources.ApplyResources(this.txtZIPCode, "txtZIPCode");
            this.txtZIPCode.Name = "txtZIPCode";
            // 
            // btnSuchePLZ
            // 
            resources.ApplyResources(this.btnSuchePLZ, "btnSuchePLZ");
            this.btnSuchePLZ.Image = Images.suche;
            this.btnSuchePLZ.Name = "btnSuchePLZ";
            this.btnSuchePLZ.Text = QuareTix.Properties.Resources.RS_PlzSuche;
            this.btnSuchePLZ.UseVisualStyleBackColor = true;
            this.btnSuchePLZ.Click += new System.EventHandler(this.btnSuchePLZ_Click);
            // 
            // lblCity
            // 
            resources.ApplyResources(this.lblCity, "lblCity");
            this.lblCity.Name = "lblCity";
            // 
            // txtCity
            // 
            resources.ApplyResources(this.txtCity, "txtCity");
            this.tableLayoutPanel2.SetColumnSpan(this.txtCity, 2);
            this.txtCity.Name = "txtCity";
            // 
            // lblState
            // 
            resources.ApplyResources(this.lblState, "lblState");
            this.lblState.Name = "lblState";
            // 
            // txtState
            // 
            resources.ApplyResources(this.txtState, "txtState");
            this.tableLayoutPanel2.SetColumnSpan(this.txtState, 2);
            this.txtState.Name = "txtState";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = Images.datenabgleich;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // txtCustomAddress
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txtCustomAddress, 2);
            resources.ApplyResources(this.txtCustomAddress, "txtCustomAddress");
            this.txtCustomAddress.Name = "txtCustomAddress";
            // 
            // lblNumCustomer
            // 
            resources.ApplyResources(this.lblNumCustomer, "lblNumCustomer");
            this.lblNumCustomer.Name = "lblNumCustomer";
            // 
            // txtNumCustomer
            // 
            resources.ApplyResources(this.txtNumCustomer, "txtNumCustomer");
            this.tableLayoutPanel2.SetColumnSpan(this.txtNumCustomer, 2);
            this.txtNumCustomer.Name = "txtNumCustomer";
            // 
            // lblContactPerson
            // 
            resources.ApplyResources(this.lblContactPerson, "lblContactPerson");
            this.lblContactPerson.Name = "lblContactPerson";
            // 
            // txtContactPerson
            // 
            resources.ApplyResources(this.txtContactPerson, "txtContactPerson");
            this.tableLayoutPanel2.SetColumnSpan(this.txtContactPerson, 2);
            this.txtContactPerson.Name = "txtContactPerson";
            // 
            // lblFirm
            // 
            resources.ApplyResources(this.lblFirm, "lblFirm");
            this.lblFirm.Name = "lblFirm";
            // 
            // txtFirm
            // 
            resources.ApplyResources(this.txtFirm, "txtFirm");
            this.tableLayoutPanel2.SetColumnSpan(this.txtFirm, 2);
            this.txtFirm.Name = "txtFirm";
            // 
            // panelCopyLocation
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panelCopyLocation, 2);
            this.panelCopyLocation.Controls.Add(this.btnCopyLocation);
            this.panelCopyLocation.Controls.Add(this.ultraLabelCopyLocation);
            resources.ApplyResources(this.panelCopyLocation, "panelCopyLocation");
            this.panelCopyLocation.Name = "panelCopyLocation";
            // 
            // btnCopyLocation
            // 
            resources.ApplyResources(this.btnCopyLocation, "btnCopyLocation");
            this.btnCopyLocation.Image = Images.kopieren;
            this.btnCopyLocation.Name = "btnCopyLocation";
            this.btnCopyLocation.UseVisualStyleBackColor = true;
            this.btnCopyLocation.Click += new System.EventHandler(this.btnCopyLocation_Click);
            // 
            // ultraLabelCopyLocation
            // 
            resources.ApplyResources(this.ultraLabelCopyLocation, "ultraLabelCopyLocation");
            this.ultraLabelCopyLocation.Name = "ultraLabelCopyLocation";
            this.ultraLabelCopyLocation.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // lblPhone
            // 
            resources.ApplyResources(this.lblPhone, "lblPhone");
            this.lblPhone.Name = "lblPhone";
            // 
            // txtPhone
            // 
            resources.ApplyResources(this.txtPhone, "txtPhone");
            this.tableLayoutPanel2.SetColumnSpan(this.txtPhone, 2);
            this.txtPhone.Name = "txtPhone";
            // 
            // lblFax
            // 
            resources.ApplyResources(this.lblFax, "lblFax");
            this.lblFax.Name = "lblFax";
            // 
            // txtFax
            // 
            resources.ApplyResources(this.txtFax, "txtFax");
            this.tableLayoutPanel2.SetColumnSpan(this.txtFax, 2);
            this.txtFax.Name = "txtFax";
            // 
            // txtMail
            // 
            resources.ApplyResources(this.txtMail, "txtMail");
            this.tableLayoutPanel2.SetColumnSpan(this.txtMail, 2);
            this.txtMail.Name = "txtMail";
            // 
            // lblMail
            // 
            resources.ApplyResources(this.lblMail, "lblMail");
            this.lblMail.Name = "lblMail";
            // 
            // lblAddressTitle
            // 
            resources.ApplyResources(this.lblAddressTitle, "lblAddressTitle");
            this.tableLayoutPanel2.SetColumnSpan(this.lblAddressTitle, 3);
            this.lblAddressTitle.Name = "lblAddressTitle";
            // 
            // FormCustomerDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormCustomerDetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZIPCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirm)).EndInit();
            this.panelCopyLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
