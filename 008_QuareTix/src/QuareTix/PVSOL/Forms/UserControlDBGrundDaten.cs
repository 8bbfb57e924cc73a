/*
 * Edits a basic-data view model through controls. Callers set ViewModel and then call Initialize,
 * which fills the certificate lists and company combo, binds the name and description editors, and
 * applies the read-only state. The click handlers hand changes to view-model commands or
 * delegates, then rebind the affected lists and recompute which buttons are enabled.
 */
using Strings = StringTable.StringTable;

namespace QuareTix.PVSOL.Forms
{
	using System;
	using System.Windows.Forms;
	using QuareTix.Common;
	using QuareTix.DB;
	using QuareTix.ViewModels;

	public partial class UserControlDBGrundDaten : UserControl, IDbEditView<DBBasicDataViewModel>
	{
		/// <summary>
		/// Every method below dereferences this, so it must be assigned before Initialize or any
		/// event fires.
		/// </summary>
		private DBBasicDataViewModel viewModel;
		private BindingSource selectedCertificatesSource;

		public UserControlDBGrundDaten()
		{
			this.InitializeComponent();
			GuiConfig.Instance.ConfigureControls(this);
			this.btnNewCompanyData.Height = 23;
		}

		public DBBasicDataViewModel ViewModel
		{
			get { return this.viewModel; }
			set { this.viewModel = value; }
		}

		private BindingSource SelectedCertificatesSource
		{
			get { return this.selectedCertificatesSource; }
			set { this.selectedCertificatesSource = value; }
		}

		/// <summary>
		/// The getter reads the view model, but the setter stores nothing; it only switches
		/// controls on or off.
		/// </summary>
		private bool ReadOnly
		{
			get { return this.ViewModel.ReadOnly; }
			set
			{
				// Label controls are skipped, so labels stay enabled whatever the value.
				foreach (Control control in GuiConfig.GetAllControls(this))
				{
					if (!(control is Label))
					{
						control.Enabled = !value;
					}
				}

				// The update-time field stays disabled in both modes.
				this.editUpdated.Enabled = false;
				if (!value)
				{
					// In edit mode, this narrows the blanket enable: with zero available
					// certificates, Insert is disabled again.
					this.UpdateButtonStates();
				}
			}
		}

		/// <summary>
		/// Each call adds new Binding objects to the two text editors.
		/// </summary>
		public void Initialize()
		{
			this.BindViewModel();
		}

		private void UpdateButtonStates()
		{
			this.btnInsert.Enabled = this.ViewModel.AvailableCertificates.Count > 0;
			this.btnDelete.Enabled = this.ViewModel.SelectedCertificates.Count > 0;
		}

		private void BindViewModel()
		{
			this.lsAvailableCerts.DataSource = new BindingSource(this.ViewModel.AvailableCertificates, null);
			if (this.ViewModel.AvailableCertificates.Count > 0)
			{
				this.lsAvailableCerts.DisplayMember = Strings.GetString2(165384);
				this.lsAvailableCerts.ValueMember = Strings.GetString2(165398);
			}

			this.BindCertificates();
			// The checkbox shows the inverse of Discontinued; chkEnabled_Click writes the inverse
			// back.
			this.chkEnabled.Checked = !this.ViewModel.Discontinued;
			this.editUpdated.Text = AlsavexExtensionMethods.ToInvString(this.ViewModel.UpdatedAt);

			string fieldName = AlsavexExtensionMethods.FieldName<DBBasicDataViewModel, string>(this.ViewModel, vm => vm.Description);
			this.textEditorControlReferenceToEntity.DataBindings.Add(new Binding(Strings.GetString2(165414), this.ViewModel, fieldName));

			fieldName = AlsavexExtensionMethods.FieldName<DBBasicDataViewModel, string>(this.ViewModel, vm => vm.Name);
			this.textEditorControlNameOfProduct.DataBindings.Add(new Binding(Strings.GetString2(165432), this.ViewModel, fieldName));

			this.BindCompanies();
			// Runs last, so the enable state covers the controls bound above.
			this.ReadOnly = this.ViewModel.ReadOnly;
		}

		private void BindCompanies()
		{
			// Clearing the source first drops the old list before the new one is attached. Setting
			// SelectedValue then reselects the view model's company.
			this.cboCompany.DataSource = null;
			this.cboCompany.DataSource = new BindingSource(this.ViewModel.AvailableCompanies, null);
			this.cboCompany.DisplayMember = Strings.GetString2(165444);
			this.cboCompany.ValueMember = Strings.GetString2(165458);
			this.cboCompany.SelectedValue = this.ViewModel.CompanyID;
		}

		private void BindCertificates()
		{
			// Each list is cleared and then rebound only when its collection is non-empty, so an
			// empty collection leaves that box without a data source.
			this.lsDescribedBys.DataSource = null;
			if (this.ViewModel.SelectedCertificates.Count != 0)
			{
				this.lsDescribedBys.DisplayMember = Strings.GetString2(165468);
				this.lsDescribedBys.ValueMember = Strings.GetString2(165482);
				this.SelectedCertificatesSource = new BindingSource(this.ViewModel.SelectedCertificates, null);
				this.lsDescribedBys.DataSource = this.SelectedCertificatesSource;
			}

			this.lsAvailableCerts.DataSource = null;
			if (this.ViewModel.AvailableCertificates.Count != 0)
			{
				this.lsAvailableCerts.DisplayMember = Strings.GetString2(165492);
				this.lsAvailableCerts.ValueMember = Strings.GetString2(165506);
				this.lsAvailableCerts.DataSource = new BindingSource(this.ViewModel.AvailableCertificates, null);
			}
		}

		private void btnNewAdress_Click(object sender, EventArgs e)
		{
			if (this.ViewModel.NewCompanyCommand != null)
			{
				this.ViewModel.NewCompanyCommand.Execute(null);
			}

			// Companies are rebound whether or not the command ran, so a company added by it
			// appears in the combo.
			this.BindCompanies();
		}

		private void chkEnabled_Click(object sender, EventArgs e)
		{
			this.ViewModel.Discontinued = !this.chkEnabled.Checked;
		}

		private void cboCompany_SelectedValueChanged(object sender, EventArgs e)
		{
			// Only a focused, user-driven change writes companyID. The programmatic selection in
			// BindCompanies does not.
			if (this.cboCompany.Focused)
			{
				this.ViewModel.companyID = new Guid(this.cboCompany.SelectedValue.ToString());
			}
		}

		private void btnInsert_Click(object sender, EventArgs e)
		{
			object selectedValue = this.lsAvailableCerts.SelectedValue;
			// Passes the selected ValueMember value with a null sender. Rebinding afterwards
			// refreshes both lists, so taking the last available certificate disables Insert.
			this.ViewModel.AddCertificationDelegate.Invoke(null, selectedValue);
			this.BindCertificates();
			this.UpdateButtonStates();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			object selectedValue = this.lsDescribedBys.SelectedValue;
			this.ViewModel.RemoveCertificationDelegate.Invoke(null, selectedValue);
			this.BindCertificates();
			this.UpdateButtonStates();
		}
	}
}
