/*
 * Shows and edits a project's data: title, editor, project number, start-up date, description, an
 * image and the site address. LoadPage takes the project data from the model, keeps one address
 * presenter per site-address object, and then binds every control to the model's value objects
 * before filling the country list. Text edits reach the model when the validating handlers call
 * WriteValue on the binding. The country, date and image handlers set model values directly and
 * then call SendErrors and/or UpdateStatus. The loading flag keeps the country handler quiet while
 * the page fills the combo box.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuareTix.DB;
using QuareTix.Properties;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.Source.Deklarationen;
using QuareTix.WorkflowManager;

#endregion

namespace QuareTix.PVexpress.MainPages
{
	public class ucProject : Page
	{
		#region Instance Data

		/// <summary>
		/// Built in LoadPage, so it is null until the first load; FillCountryList and the ZIP-code
		/// search both depend on it.
		/// </summary>
		IAnschriftPresenter anschriftPresenter;
		/// <summary>
		/// Last file name taken from the image dialog; it is offered again as the dialog's initial
		/// name and is cleared when the image is deleted.
		/// </summary>
		private string projectImagePath;
		private string tempPath;


		/// <summary>
		/// True while LoadPage runs, so selection changes caused by filling the country list are
		/// not written back into the model.
		/// </summary>
		private bool loading;

		private IContainer components;
		private Label lblProjectDescription;
		private Panel pnlContent;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbxBearbeiterIn;
		private Label lblProjectname;
		private Label lblBearbeiterIn;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbxNumber;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbxTitle;
		private Label lblProjectnumber;
		private OpenFileDialog odlImage;
		private Button btnDeleteImage;
		private Button btnObtainImage;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox pcbxChoiseImage;
		private Label lblImage;
		private PictureBox pcbxSynchronize;
		private Label lblSitePersonBinding;
		private Label lblAddressPersonBinding;
		private Button btnAddress;
		private ToolTip toolTip;
		private Button btnZipCode;
		private ComboBox cmbxCountry;
		private Label lblCountry;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbxSt;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbxState;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbxOrt;
		private Label lblFirstName;
		private Label lblState;
		private Label lblLastName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbxZipCode;
		private Label lblZipCode;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateEditStartUp;
		private Label dateLabelStartUp;
		private TableLayoutPanel tableLayoutPanel;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor textMiscellaneous;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor lblAddressText;
		private Label lblHeading;

		#endregion

		/// <summary>
		/// Starts with an empty image path so the first image dialog opens without a preselected
		/// file name.
		/// </summary>
		public ucProject(string anIdentifier, QuareTix.TelriLor.IUpdateStatus obsStatus, QuareTix.Contracts.IFeaturesManager featuresManager)
			: base(anIdentifier, obsStatus, featuresManager)
		{
			projectImagePath = string.Empty;
			components = null;

			InitializeComponent();
		}

		public ProjectdataModel Data { get; set; }

		/// <summary>
		/// The site-address object the current presenter was built for; it is compared by reference
		/// in LoadPage.
		/// </summary>
		private Adresse PreviousSiteAddress { get; set; }

		/// <summary>
		/// Sets loading before anything else, so that no handler treats the page's own setup as a
		/// user edit.
		/// </summary>
		public override void LoadPage(ModelClass data)
		{
			loading = true;

			base.LoadPage(data);
			Data = data.ProjectData;

			this.tempPath = Data.AnlagenStandort.ZIPCode.Value;
			// The object cast forces a reference comparison. Reloading the same site-address
			// object keeps the presenter, while a different object gets a new one.
			if (PreviousSiteAddress == null || (object)PreviousSiteAddress != Data.AnlagenStandort)
			{
				this.anschriftPresenter = new AnschriftPresenter(Data.AnlagenStandort);
				PreviousSiteAddress = Data.AnlagenStandort;
			}

			InitPageContent();
			loading = false;
		}

		/// <summary>
		/// Wired to the synchronize picture's Click. It first pushes every bound control's current
		/// value into the model, so the address text is built from what is on screen. It then
		/// rebuilds the text, stores it in Anschrift and shows it. The local presenter hides the
		/// field of the same name.
		/// </summary>
		private void iclAnschriftPersonenbezogen_ItemCheck(object b, EventArgs c)
		{
			var bindings = from control in QuareTix.Common.GuiConfig.GetAllControls(this)
						   from Binding binding in control.DataBindings
						   select binding;
			foreach (Binding bound in bindings)
				bound.WriteValue();

			// update text
			AnschriftPresenter anschriftPresenter = new AnschriftPresenter(Data.AnlagenStandort);
			// Needs a selected country, because the ISO code is read from the selected item.
			string result = anschriftPresenter.WriteAddressText(Data.AnlagenStandort, cmbxCountry.Text, (cmbxCountry.SelectedItem as ICountry).IsoCode);
			Data.AnlagenStandort.Anschrift.Value = result;

			this.lblAddressText.Text = result;
		}

		/// <summary>
		/// Binds the translated countries, gives the combo box auto-complete from their display
		/// texts, and selects the model's stored country.
		/// </summary>
		private void FillCountryList()
		{
			this.cmbxCountry.DataSource = anschriftPresenter.GetTranslatedCountries();

			// The array is sized from Countries but filled from the combo items' ToString. This
			// assumes the translated list has the same number of entries as Countries.
			string[] names = new string[anschriftPresenter.Countries.Count];
			for (int i = 0; i < anschriftPresenter.Countries.Count; i++)
			{
				names[i] = cmbxCountry.Items[i].ToString();
			}

			cmbxCountry.AutoCompleteCustomSource = new AutoCompleteStringCollection();
			cmbxCountry.AutoCompleteCustomSource.AddRange(names);

			string country = this.Data.AnlagenStandort.Country.Value;
			// Matches on IsoCode and selects only the first hit. If no item matches, the selection
			// is left as it is.
			var items = from ICountry cC in this.cmbxCountry.Items
							where cC.IsoCode == country
							select cC;

			foreach (var item in items)
			{
				this.cmbxCountry.SelectedItem = item;
				break;
			}
		}

		private void SetImage()
		{
			pcbxChoiseImage.Image = Data.Projektabbildung.Value;

			// The delete button is only usable when an image is shown.
			btnDeleteImage.Enabled = pcbxChoiseImage.Image != null;
		}

		/// <summary>
		/// Several model values are bound twice, once to a label and once to an editor. A change
		/// made through one control therefore shows up in the other.
		/// </summary>
		private void InitPageContent()
		{
			SetOrResetDataBinding(lblProjectname, new Binding(StringTable.StringTable.GetString2(186652), Data.Projekttitel, StringTable.StringTable.GetString2(186664)));
			SetOrResetDataBinding(lblBearbeiterIn, new Binding(StringTable.StringTable.GetString2(186682), Data.Bearbeiterin, StringTable.StringTable.GetString2(186694)));
			SetOrResetDataBinding(lblProjectnumber, new Binding(StringTable.StringTable.GetString2(186712), Data.Projektnummer, StringTable.StringTable.GetString2(186724)));
			SetOrResetDataBinding(dateEditStartUp, new Binding(StringTable.StringTable.GetString2(186742), Data.InbetriebnahmeDatum, StringTable.StringTable.GetString2(186762)));
			SetOrResetDataBinding(lblProjectDescription, new Binding(StringTable.StringTable.GetString2(186776), Data.Projektbeschreibung, StringTable.StringTable.GetString2(186788)));
			SetOrResetDataBinding(lblImage, new Binding(StringTable.StringTable.GetString2(186806), Data.Projektabbildung, StringTable.StringTable.GetString2(186818)));
			SetOrResetDataBinding(dateLabelStartUp, new Binding(StringTable.StringTable.GetString2(186836), Data.InbetriebnahmeDatum, StringTable.StringTable.GetString2(186848)));

			SetOrResetDataBinding(tbxTitle, new Binding(StringTable.StringTable.GetString2(186876), Data.Projekttitel, StringTable.StringTable.GetString2(186888)));
			// NullText is the hint shown while the editor is empty.
			tbxTitle.NullText = Resources.RS_Geben_Sie_einen_Projekttitel_ein;

			SetOrResetDataBinding(tbxBearbeiterIn, new Binding(StringTable.StringTable.GetString2(186902), Data.Bearbeiterin, StringTable.StringTable.GetString2(186914)));
			tbxBearbeiterIn.NullText = Resources.RS_Geben_Sie_die_Bearbeiterin_ein;

			SetOrResetDataBinding(tbxNumber, new Binding(StringTable.StringTable.GetString2(186928), Data.Projektnummer, StringTable.StringTable.GetString2(186940)));
			tbxNumber.NullText = Resources.RS_Geben_Sie_eine_Projektnummer_ein;

			SetOrResetDataBinding(textMiscellaneous, new Binding(StringTable.StringTable.GetString2(186954), Data.Projektbeschreibung, StringTable.StringTable.GetString2(186966)));

			SetOrResetDataBinding(lblCountry, new Binding(StringTable.StringTable.GetString2(186980), Data.AnlagenStandort.Country, StringTable.StringTable.GetString2(186992)));

			SetOrResetDataBinding(lblFirstName, new Binding(StringTable.StringTable.GetString2(187010), Data.AnlagenStandort.RoadAndNumber, StringTable.StringTable.GetString2(187022)));

			SetOrResetDataBinding(tbxSt, new Binding(StringTable.StringTable.GetString2(187040), Data.AnlagenStandort.RoadAndNumber, StringTable.StringTable.GetString2(187052)));

			SetOrResetDataBinding(lblZipCode, new Binding(StringTable.StringTable.GetString2(187066), Data.AnlagenStandort.ZIPCode, StringTable.StringTable.GetString2(187078)));

			SetOrResetDataBinding(tbxZipCode, new Binding(StringTable.StringTable.GetString2(187096), Data.AnlagenStandort.ZIPCode, StringTable.StringTable.GetString2(187108)));

			SetOrResetDataBinding(tbxOrt, new Binding(StringTable.StringTable.GetString2(187152), Data.AnlagenStandort.City, StringTable.StringTable.GetString2(187164)));

			SetOrResetDataBinding(lblLastName, new Binding(StringTable.StringTable.GetString2(187122), Data.AnlagenStandort.City, StringTable.StringTable.GetString2(187134)));

			SetOrResetDataBinding(lblState, new Binding(StringTable.StringTable.GetString2(187178), Data.AnlagenStandort.State, StringTable.StringTable.GetString2(187190)));
			
			SetOrResetDataBinding(tbxState, new Binding(StringTable.StringTable.GetString2(187208), Data.AnlagenStandort.State, StringTable.StringTable.GetString2(187220)));

			lblSitePersonBinding.Text = Resources.RS_Anlagenstandort;
			lblAddressPersonBinding.Text = Resources.RS_Adresse;
			SetOrResetDataBinding(lblAddressText, new Binding(StringTable.StringTable.GetString2(187234), Data.AnlagenStandort.Anschrift, StringTable.StringTable.GetString2(187246)));

			// Runs after binding, while loading is still true, so selecting the stored country
			// does not count as a change.
			FillCountryList();
			SetImage();
		}

		/// <summary>
		/// Opens the customer dialog with a presenter for the customer address and with the site
		/// address. Errors are re-sent only when the dialog ends with OK.
		/// </summary>
		private void AddressClicked(object b, EventArgs c)
		{
			Form frm = new Forms.FormCustomerDetails(this.Data.CustomerDetails, new AnschriftPresenter(Data.KundenAdresse), this.Data.AnlagenStandort);
			DialogResult d = frm.ShowDialog();
			if (d != DialogResult.OK)
				return;

			FehlerController.Instance.SendErrors();
		}


		private void btnObtainImage_Click(object b, EventArgs c)
		{
			odlImage.DefaultExt = StringTable.StringTable.GetString2(187260);
			odlImage.InitialDirectory = QuareTix.PVSOL.Configuration.ConfigInfo.UserDir;
			odlImage.Filter = Resources.RS_BildDateienBMP;
			odlImage.FileName = projectImagePath;
			// The dialog result is not checked. After Cancel, FileName keeps the value assigned
			// just above. With an empty path, File.Exists is false and only SetImage runs; with an
			// earlier path that still exists, that file is loaded again.
			odlImage.ShowDialog(this);
			// Set after the dialog closes, so it only affects later calls of ShowDialog.
			odlImage.RestoreDirectory = true;

			projectImagePath = odlImage.FileName;
			if (File.Exists(projectImagePath))
			{
				// Image.FromFile keeps the file open for as long as the image exists.
				Image img = Image.FromFile(projectImagePath);
				Data.Projektabbildung.Value = img;
			}
			SetImage();
		}

		private void btnDeleteImage_Click(object b, EventArgs c)
		{
			pcbxChoiseImage.Image = null;
			Data.Projektabbildung.Value = null;
			projectImagePath = string.Empty;
			SetImage();
		}

		private void btnZipCode_Click(object b, EventArgs c)
		{
			Cursor.Current = Cursors.WaitCursor;
			// The presenter resolves the typed ZIP code for the selected country. This needs a
			// selected country, because both its ISO codes are read.
			anschriftPresenter.Zipcodesearch(this.tbxZipCode.Text, (cmbxCountry.SelectedItem as ICountry).IsoCode2, (cmbxCountry.SelectedItem as ICountry).IsoCode, out var country, out var city);
			if (!string.IsNullOrEmpty(city))
			{
				tbxOrt.Text = city;
				// Setting Text alone does not update the model, so the first binding is pushed by
				// hand. Only a found city marks the page dirty.
				tbxOrt.DataBindings[0].WriteValue();

				// set dirty if ort could be filled (country was probably changed, too)
				UpdateStatus();
			}
			if (!string.IsNullOrEmpty(country))
			{
				// The out value named country is written into the state editor and its binding.
				tbxState.Text = country;
				tbxState.DataBindings[0].WriteValue();
			}
			Cursor.Current = Cursors.Default;
		}

		private void cmbxCounty_SelectedIndexChanged(object b, EventArgs c)
		{
			var selected = cmbxCountry.SelectedItem as ICountry;
			if (selected == null || loading)
				return;

			// A non-matching country switches NEC_Temperatures off. This handler never switches it
			// back on.
			if (ModelClass.Instance.InverterData.Verschaltungsgrenzen.NEC_Temperatures && selected.IsoCode != Resources.RS_ISOCodeUSA)
				ModelClass.Instance.InverterData.Verschaltungsgrenzen.NEC_Temperatures = false;
			Data.AnlagenStandort.Country.Value = selected.IsoCode;
			FehlerController.Instance.SendErrors();
		}


		/// <summary>
		/// Writes the editor's DateTime straight into the model instead of relying on the binding,
		/// then refreshes errors and status.
		/// </summary>
		private void dateEditStartUp_ValueChanged(object b, EventArgs c)
		{
			Data.InbetriebnahmeDatum.Value = dateEditStartUp.DateTime;
			FehlerController.Instance.SendErrors();
			UpdateStatus();
		}

		/// <summary>
		/// Validating handler for the street, state, city, ZIP-code, editor and number editors.
		/// Text longer than 50 characters is cut, so 60 characters become the first 50, before the
		/// binding is pushed into the model.
		/// </summary>
		private void TextViaTestErweitert_Validating(object b, System.ComponentModel.CancelEventArgs c)
		{
			Infragistics.Win.UltraWinEditors.UltraTextEditor v = b as Infragistics.Win.UltraWinEditors.UltraTextEditor;
			if (v == null)
			{
				return;
			}

			if (v.Text.Length > 50)
			{
				v.Text = v.Text.Substring(0, 50);
			}

			v.DataBindings[StringTable.StringTable.GetString2(187272)].WriteValue();
			UpdateStatus();
		}

		/// <summary>
		/// Used only by the title editor. The limit is 100 characters: for example, 130 characters
		/// keep the first 100 before the binding writes the value.
		/// </summary>
		private void TextViaTestkurz_Validating(object b, System.ComponentModel.CancelEventArgs c)
		{
			Infragistics.Win.UltraWinEditors.UltraTextEditor v = b as Infragistics.Win.UltraWinEditors.UltraTextEditor;
			if (v == null)
			{
				return;
			}

			if (v.Text.Length > 100)
			{
				v.Text = v.Text.Substring(0, 100);
			}

			v.DataBindings[StringTable.StringTable.GetString2(187284)].WriteValue();
			UpdateStatus();
		}

		/// <summary>
		/// Disposes the component container, which owns the tooltip, and then lets the base class
		/// dispose the controls.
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
		/// Builds the page as a table layout holding one content panel with all controls, and wires
		/// the event handlers. BeginInit and SuspendLayout calls at the start are matched by
		/// EndInit and ResumeLayout at the end, so layout and initialization run once after every
		/// property is set.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ucProject));
			this.odlImage = new OpenFileDialog();
			this.toolTip = new ToolTip(this.components);
			this.pcbxSynchronize = new PictureBox();
			this.tableLayoutPanel = new TableLayoutPanel();
			this.pnlContent = new Panel();
			this.lblHeading = new Label();
			this.lblAddressText = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
			this.textMiscellaneous = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
			this.dateLabelStartUp = new Label();
			this.dateEditStartUp = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.btnZipCode = new Button();
			this.cmbxCountry = new ComboBox();
			this.lblCountry = new Label();
			this.tbxSt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tbxState = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tbxOrt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblFirstName = new Label();
			this.lblState = new Label();
			this.lblLastName = new Label();
			this.tbxZipCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblZipCode = new Label();
			this.tbxTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblProjectname = new Label();
			this.tbxBearbeiterIn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.btnDeleteImage = new Button();
			this.btnObtainImage = new Button();
			this.lblBearbeiterIn = new Label();
			this.pcbxChoiseImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.tbxNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblProjectDescription = new Label();
			this.lblProjectnumber = new Label();
			this.btnAddress = new Button();
			this.lblImage = new Label();
			this.lblSitePersonBinding = new Label();
			this.lblAddressPersonBinding = new Label();
			((ISupportInitialize)(this.pcbxSynchronize)).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			this.pnlContent.SuspendLayout();
			((ISupportInitialize)(this.dateEditStartUp)).BeginInit();
			((ISupportInitialize)(this.tbxSt)).BeginInit();
			((ISupportInitialize)(this.tbxState)).BeginInit();
			((ISupportInitialize)(this.tbxOrt)).BeginInit();
			((ISupportInitialize)(this.tbxZipCode)).BeginInit();
			((ISupportInitialize)(this.tbxTitle)).BeginInit();
			((ISupportInitialize)(this.tbxBearbeiterIn)).BeginInit();
			((ISupportInitialize)(this.tbxNumber)).BeginInit();
			this.SuspendLayout();
			// odlImage
			this.odlImage.FileName = StringTable.StringTable.GetString2(187296);
			// pcbxSynchronize
			resources.ApplyResources(this.pcbxSynchronize, StringTable.StringTable.GetString2(187330));
			this.pcbxSynchronize.Cursor = Cursors.Hand;
			this.pcbxSynchronize.Image = Images.datenabgleich;
			this.pcbxSynchronize.Name = StringTable.StringTable.GetString2(187364);
			this.pcbxSynchronize.TabStop = false;
			this.toolTip.SetToolTip(this.pcbxSynchronize, resources.GetString(StringTable.StringTable.GetString2(187398)));
			this.pcbxSynchronize.Click += new EventHandler(this.iclAnschriftPersonenbezogen_ItemCheck);
			// tableLayoutPanel
			resources.ApplyResources(this.tableLayoutPanel, StringTable.StringTable.GetString2(187448));
			this.tableLayoutPanel.Controls.Add(this.pnlContent, 0, 0);
			this.tableLayoutPanel.Name = StringTable.StringTable.GetString2(187474);
			// pnlContent
			resources.ApplyResources(this.pnlContent, StringTable.StringTable.GetString2(187500));
			this.pnlContent.Controls.Add(this.lblHeading);
			this.pnlContent.Controls.Add(this.lblAddressText);
			this.pnlContent.Controls.Add(this.textMiscellaneous);
			this.pnlContent.Controls.Add(this.dateLabelStartUp);
			this.pnlContent.Controls.Add(this.dateEditStartUp);
			this.pnlContent.Controls.Add(this.btnZipCode);
			this.pnlContent.Controls.Add(this.cmbxCountry);
			this.pnlContent.Controls.Add(this.lblCountry);
			this.pnlContent.Controls.Add(this.tbxSt);
			this.pnlContent.Controls.Add(this.tbxState);
			this.pnlContent.Controls.Add(this.tbxOrt);
			this.pnlContent.Controls.Add(this.lblFirstName);
			this.pnlContent.Controls.Add(this.lblState);
			this.pnlContent.Controls.Add(this.lblLastName);
			this.pnlContent.Controls.Add(this.tbxZipCode);
			this.pnlContent.Controls.Add(this.lblZipCode);
			this.pnlContent.Controls.Add(this.tbxTitle);
			this.pnlContent.Controls.Add(this.lblProjectname);
			this.pnlContent.Controls.Add(this.tbxBearbeiterIn);
			this.pnlContent.Controls.Add(this.btnDeleteImage);
			this.pnlContent.Controls.Add(this.btnObtainImage);
			this.pnlContent.Controls.Add(this.lblBearbeiterIn);
			this.pnlContent.Controls.Add(this.pcbxChoiseImage);
			this.pnlContent.Controls.Add(this.tbxNumber);
			this.pnlContent.Controls.Add(this.lblProjectDescription);
			this.pnlContent.Controls.Add(this.lblProjectnumber);
			this.pnlContent.Controls.Add(this.btnAddress);
			this.pnlContent.Controls.Add(this.lblImage);
			this.pnlContent.Controls.Add(this.lblSitePersonBinding);
			this.pnlContent.Controls.Add(this.lblAddressPersonBinding);
			this.pnlContent.Controls.Add(this.pcbxSynchronize);
			this.pnlContent.Name = StringTable.StringTable.GetString2(187524);
			// lblHeading
			this.lblHeading.ForeColor = Color.Black;
			resources.ApplyResources(this.lblHeading, StringTable.StringTable.GetString2(187548));
			this.lblHeading.Name = StringTable.StringTable.GetString2(187572);
			// lblAddressText
			resources.ApplyResources(this.lblAddressText, StringTable.StringTable.GetString2(187596));
			this.lblAddressText.Name = StringTable.StringTable.GetString2(187622);
			// textMiscellaneous
			resources.ApplyResources(this.textMiscellaneous, StringTable.StringTable.GetString2(187648));
			this.textMiscellaneous.Name = StringTable.StringTable.GetString2(187698);
			// dateLabelStartUp
			resources.ApplyResources(this.dateLabelStartUp, StringTable.StringTable.GetString2(187748));
			this.dateLabelStartUp.Name = StringTable.StringTable.GetString2(187786);
			// dateEditStartUp
			this.dateEditStartUp.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
			this.dateEditStartUp.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.ScenicRibbon;
			resources.ApplyResources(this.dateEditStartUp, StringTable.StringTable.GetString2(187824));
			this.dateEditStartUp.Name = StringTable.StringTable.GetString2(187850);
			this.dateEditStartUp.ValueChanged += new EventHandler(this.dateEditStartUp_ValueChanged);
			// btnZipCode
			resources.ApplyResources(this.btnZipCode, StringTable.StringTable.GetString2(187876));
			this.btnZipCode.Image = Images.suche;
			this.btnZipCode.Name = StringTable.StringTable.GetString2(187918);
			this.btnZipCode.Text = Resources.RS_PlzSuche;
			this.btnZipCode.UseVisualStyleBackColor = true;
			this.btnZipCode.Click += new EventHandler(this.btnZipCode_Click);
			// cmbxCountry
			resources.ApplyResources(this.cmbxCountry, StringTable.StringTable.GetString2(187960));
			this.cmbxCountry.DisplayMember = StringTable.StringTable.GetString2(187988);
			this.cmbxCountry.FormattingEnabled = true;
			this.cmbxCountry.Name = StringTable.StringTable.GetString2(188000);
			this.cmbxCountry.SelectedIndexChanged += new EventHandler(this.cmbxCounty_SelectedIndexChanged);
			// lblCountry
			resources.ApplyResources(this.lblCountry, StringTable.StringTable.GetString2(188028));
			this.lblCountry.Name = StringTable.StringTable.GetString2(188050);
			// tbxSt
			resources.ApplyResources(this.tbxSt, StringTable.StringTable.GetString2(188072));
			this.tbxSt.Name = StringTable.StringTable.GetString2(188098);
			this.tbxSt.Validating += new CancelEventHandler(this.TextViaTestErweitert_Validating);
			// tbxState
			resources.ApplyResources(this.tbxState, StringTable.StringTable.GetString2(188124));
			this.tbxState.Name = StringTable.StringTable.GetString2(188156);
			this.tbxState.Validating += new CancelEventHandler(this.TextViaTestErweitert_Validating);
			// tbxOrt
			resources.ApplyResources(this.tbxOrt, StringTable.StringTable.GetString2(188188));
			this.tbxOrt.Name = StringTable.StringTable.GetString2(188210);
			this.tbxOrt.Validating += new CancelEventHandler(this.TextViaTestErweitert_Validating);
			// lblFirstName
			resources.ApplyResources(this.lblFirstName, StringTable.StringTable.GetString2(188232));
			this.lblFirstName.Name = StringTable.StringTable.GetString2(188260);
			// lblState
			resources.ApplyResources(this.lblState, StringTable.StringTable.GetString2(188288));
			this.lblState.Name = StringTable.StringTable.GetString2(188322);
			// lblLastName
			resources.ApplyResources(this.lblLastName, StringTable.StringTable.GetString2(188356));
			this.lblLastName.Name = StringTable.StringTable.GetString2(188380);
			// tbxZipCode
			resources.ApplyResources(this.tbxZipCode, StringTable.StringTable.GetString2(188404));
			this.tbxZipCode.Name = StringTable.StringTable.GetString2(188430);
			this.tbxZipCode.Validating += new CancelEventHandler(this.TextViaTestErweitert_Validating);
			// lblZipCode
			resources.ApplyResources(this.lblZipCode, StringTable.StringTable.GetString2(188456));
			this.lblZipCode.Name = StringTable.StringTable.GetString2(188484);
			// tbxTitle
			resources.ApplyResources(this.tbxTitle, StringTable.StringTable.GetString2(188512));
			this.tbxTitle.Name = StringTable.StringTable.GetString2(188544);
			this.tbxTitle.Validating += new CancelEventHandler(this.TextViaTestkurz_Validating);
			// lblProjectname
			resources.ApplyResources(this.lblProjectname, StringTable.StringTable.GetString2(188576));
			this.lblProjectname.Name = StringTable.StringTable.GetString2(188610);
			// tbxBearbeiterIn
			resources.ApplyResources(this.tbxBearbeiterIn, StringTable.StringTable.GetString2(188644));
			this.tbxBearbeiterIn.Name = StringTable.StringTable.GetString2(188676);
			this.tbxBearbeiterIn.Validating += new CancelEventHandler(this.TextViaTestErweitert_Validating);
			// btnDeleteImage
			this.btnDeleteImage.Image = Images.loeschen;
			resources.ApplyResources(this.btnDeleteImage, StringTable.StringTable.GetString2(188708));
			this.btnDeleteImage.Name = StringTable.StringTable.GetString2(188740);
			this.btnDeleteImage.TabStop = false;
			this.btnDeleteImage.UseVisualStyleBackColor = true;
			this.btnDeleteImage.Click += new EventHandler(this.btnDeleteImage_Click);
			// btnObtainImage
			this.btnObtainImage.Image = Images.projekt_oeffnen;
			resources.ApplyResources(this.btnObtainImage, StringTable.StringTable.GetString2(188772));
			this.btnObtainImage.Name = StringTable.StringTable.GetString2(188798);
			this.btnObtainImage.UseVisualStyleBackColor = true;
			this.btnObtainImage.Click += new EventHandler(this.btnObtainImage_Click);
			// lblBearbeiterIn
			resources.ApplyResources(this.lblBearbeiterIn, StringTable.StringTable.GetString2(188824));
			this.lblBearbeiterIn.Name = StringTable.StringTable.GetString2(188858);
			// pcbxChoiseImage
			this.pcbxChoiseImage.BorderShadowColor = Color.Empty;
			this.pcbxChoiseImage.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
			resources.ApplyResources(this.pcbxChoiseImage, StringTable.StringTable.GetString2(188892));
			this.pcbxChoiseImage.Name = StringTable.StringTable.GetString2(188934);
			// tbxNumber
			resources.ApplyResources(this.tbxNumber, StringTable.StringTable.GetString2(188976));
			this.tbxNumber.Name = StringTable.StringTable.GetString2(189010);
			this.tbxNumber.Validating += new CancelEventHandler(this.TextViaTestErweitert_Validating);
			// lblProjectDescription
			resources.ApplyResources(this.lblProjectDescription, StringTable.StringTable.GetString2(189044));
			this.lblProjectDescription.Name = StringTable.StringTable.GetString2(189092);
			// lblProjectnumber
			resources.ApplyResources(this.lblProjectnumber, StringTable.StringTable.GetString2(189140));
			this.lblProjectnumber.Name = StringTable.StringTable.GetString2(189176);
			// btnAddress
			resources.ApplyResources(this.btnAddress, StringTable.StringTable.GetString2(189212));
			this.btnAddress.Image = Images.bearbeiten;
			this.btnAddress.Name = StringTable.StringTable.GetString2(189250);
			this.btnAddress.UseVisualStyleBackColor = true;
			this.btnAddress.Click += new EventHandler(this.AddressClicked);
			// lblImage
			resources.ApplyResources(this.lblImage, StringTable.StringTable.GetString2(189288));
			this.lblImage.Name = StringTable.StringTable.GetString2(189330);
			// lblSitePersonBinding
			resources.ApplyResources(this.lblSitePersonBinding, StringTable.StringTable.GetString2(189372));
			this.lblSitePersonBinding.Name = StringTable.StringTable.GetString2(189410);
			// lblAddressPersonBinding
			resources.ApplyResources(this.lblAddressPersonBinding, StringTable.StringTable.GetString2(189448));
			this.lblAddressPersonBinding.Name = StringTable.StringTable.GetString2(189470);
			// ucProject
			resources.ApplyResources(this, StringTable.StringTable.GetString2(189492));
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = StringTable.StringTable.GetString2(189506);
			this.Tag = StringTable.StringTable.GetString2(189528);
			((ISupportInitialize)(this.pcbxSynchronize)).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.pnlContent.ResumeLayout(false);
			this.pnlContent.PerformLayout();
			((ISupportInitialize)(this.dateEditStartUp)).EndInit();
			((ISupportInitialize)(this.tbxSt)).EndInit();
			((ISupportInitialize)(this.tbxState)).EndInit();
			((ISupportInitialize)(this.tbxOrt)).EndInit();
			((ISupportInitialize)(this.tbxZipCode)).EndInit();
			((ISupportInitialize)(this.tbxTitle)).EndInit();
			((ISupportInitialize)(this.tbxBearbeiterIn)).EndInit();
			((ISupportInitialize)(this.tbxNumber)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
