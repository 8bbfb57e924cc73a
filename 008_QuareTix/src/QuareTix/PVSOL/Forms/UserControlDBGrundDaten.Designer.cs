// ReSharper disable InconsistentNaming
namespace QuareTix.PVSOL.Forms
{
	using System.Windows.Forms;
	using QuareTix.ViewModels;
	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinEditors;

	partial class UserControlDBGrundDaten
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlDBGrundDaten));
			var componentControlPanelTitle = new Infragistics.Win.Appearance();
			var appearance2 = new Infragistics.Win.Appearance();
			this.textEditorControlNameOfProduct = new UltraTextEditor();
			this.cboCompany = new ComboBox();
			this.ultraLabel1 = new UltraLabel();
			this.ultraLabel2 = new UltraLabel();
			this.tableLayoutPanelMask = new TableLayoutPanel();
			this.tableLayoutPanelListoxen = new TableLayoutPanel();
			this.lsAvailableCerts = new ListBox();
			this.lsDescribedBys = new ListBox();
			this.btnInsert = new UltraButton();
			this.btnDelete = new UltraButton();
			this.label3 = new Label();
			this.label2 = new Label();
			this.panelAdress = new Panel();
			this.btnNewCompanyData = new Button();
			this.label1 = new Label();
			this.editUpdated = new UltraTextEditor();
			this.labelUpdated = new Label();
			this.chkEnabled = new CheckBox();
			this.textEditorControlReferenceToEntity = new UltraTextEditor();
			((System.ComponentModel.ISupportInitialize)(this.textEditorControlNameOfProduct)).BeginInit();
			this.tableLayoutPanelMask.SuspendLayout();
			this.tableLayoutPanelListoxen.SuspendLayout();
			this.panelAdress.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.editUpdated)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditorControlReferenceToEntity)).BeginInit();
			this.SuspendLayout();
			// 
			// textEditorControlNameOfProduct
			// 
			resources.ApplyResources(this.textEditorControlNameOfProduct, "textEditorControlNameOfProduct");
			this.textEditorControlNameOfProduct.MaxLength = 255;
			this.textEditorControlNameOfProduct.Name = "textEditorControlNameOfProduct";
			// 
			// cboCompany
			// 
			resources.ApplyResources(this.cboCompany, "cboCompany");
			this.cboCompany.FormattingEnabled = true;
			this.cboCompany.Name = "cboCompany";
			this.cboCompany.Tag = "ignore";
			this.cboCompany.SelectedValueChanged += new System.EventHandler(this.cboCompany_SelectedValueChanged);
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			// 
			// componentControlPanelTitle
			// 
			resources.ApplyResources(componentControlPanelTitle, "componentControlPanelTitle");
			resources.ApplyResources(componentControlPanelTitle.FontData, "componentControlPanelTitle.FontData");
			componentControlPanelTitle.ForceApplyResources = "FontData";
			this.ultraLabel1.Appearance = componentControlPanelTitle;
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// ultraLabel2
			// 
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			// 
			// appearance2
			// 
			resources.ApplyResources(appearance2, "appearance2");
			resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
			appearance2.ForceApplyResources = "FontData";
			this.ultraLabel2.Appearance = appearance2;
			this.ultraLabel2.Name = "ultraLabel2";
			// 
			// tableLayoutPanelMask
			// 
			resources.ApplyResources(this.tableLayoutPanelMask, "tableLayoutPanelMask");
			this.tableLayoutPanelMask.Controls.Add(this.ultraLabel2, 1, 1);
			this.tableLayoutPanelMask.Controls.Add(this.ultraLabel1, 1, 2);
			this.tableLayoutPanelMask.Controls.Add(this.tableLayoutPanelListoxen, 1, 9);
			this.tableLayoutPanelMask.Controls.Add(this.panelAdress, 2, 1);
			this.tableLayoutPanelMask.Controls.Add(this.textEditorControlNameOfProduct, 2, 2);
			this.tableLayoutPanelMask.Controls.Add(this.label1, 1, 3);
			this.tableLayoutPanelMask.Controls.Add(this.editUpdated, 2, 3);
			this.tableLayoutPanelMask.Controls.Add(this.labelUpdated, 1, 4);
			this.tableLayoutPanelMask.Controls.Add(this.chkEnabled, 2, 7);
			this.tableLayoutPanelMask.Controls.Add(this.textEditorControlReferenceToEntity, 2, 4);
			this.tableLayoutPanelMask.Name = "tableLayoutPanelMask";
			// 
			// tableLayoutPanelListoxen
			// 
			resources.ApplyResources(this.tableLayoutPanelListoxen, "tableLayoutPanelListoxen");
			this.tableLayoutPanelMask.SetColumnSpan(this.tableLayoutPanelListoxen, 3);
			this.tableLayoutPanelListoxen.Controls.Add(this.lsAvailableCerts, 0, 1);
			this.tableLayoutPanelListoxen.Controls.Add(this.lsDescribedBys, 2, 1);
			this.tableLayoutPanelListoxen.Controls.Add(this.btnInsert, 1, 1);
			this.tableLayoutPanelListoxen.Controls.Add(this.btnDelete, 1, 2);
			this.tableLayoutPanelListoxen.Controls.Add(this.label3, 2, 0);
			this.tableLayoutPanelListoxen.Controls.Add(this.label2, 0, 0);
			this.tableLayoutPanelListoxen.Name = "tableLayoutPanelListoxen";
			this.tableLayoutPanelMask.SetRowSpan(this.tableLayoutPanelListoxen, 3);
			// 
			// lsAvailableCerts
			// 
			resources.ApplyResources(this.lsAvailableCerts, "lsAvailableCerts");
			this.lsAvailableCerts.FormattingEnabled = true;
			this.lsAvailableCerts.Name = "lsAvailableCerts";
			this.tableLayoutPanelListoxen.SetRowSpan(this.lsAvailableCerts, 3);
			// 
			// lsDescribedBys
			// 
			resources.ApplyResources(this.lsDescribedBys, "lsDescribedBys");
			this.lsDescribedBys.FormattingEnabled = true;
			this.lsDescribedBys.Name = "lsDescribedBys";
			this.tableLayoutPanelListoxen.SetRowSpan(this.lsDescribedBys, 3);
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnInsert
			// 
			resources.ApplyResources(this.btnInsert, "btnInsert");
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// panelAdress
			// 
			this.tableLayoutPanelMask.SetColumnSpan(this.panelAdress, 3);
			this.panelAdress.Controls.Add(this.btnNewCompanyData);
			this.panelAdress.Controls.Add(this.cboCompany);
			resources.ApplyResources(this.panelAdress, "panelAdress");
			this.panelAdress.Name = "panelAdress";
			// 
			// btnNewCompanyData
			// 
			resources.ApplyResources(this.btnNewCompanyData, "btnNewCompanyData");
			this.btnNewCompanyData.Image = QuareTix.Images.projekt_oeffnen;
			this.btnNewCompanyData.Name = "btnNewCompanyData";
			this.btnNewCompanyData.UseVisualStyleBackColor = true;
			this.btnNewCompanyData.Click += new System.EventHandler(this.btnNewAdress_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// editUpdated
			// 
			resources.ApplyResources(this.editUpdated, "editUpdated");
			this.editUpdated.MaxLength = 255;
			this.editUpdated.Name = "editUpdated";
			// 
			// labelUpdated
			// 
			resources.ApplyResources(this.labelUpdated, "labelUpdated");
			this.labelUpdated.Name = "labelUpdated";
			// 
			// chkEnabled
			// 
			resources.ApplyResources(this.chkEnabled, "chkEnabled");
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.UseVisualStyleBackColor = true;
			this.chkEnabled.Click += new System.EventHandler(this.chkEnabled_Click);
			// 
			// textEditorControlReferenceToEntity
			// 
			resources.ApplyResources(this.textEditorControlReferenceToEntity, "textEditorControlReferenceToEntity");
			this.textEditorControlReferenceToEntity.MaxLength = 1024;
			this.textEditorControlReferenceToEntity.Name = "textEditorControlReferenceToEntity";
			this.tableLayoutPanelMask.SetRowSpan(this.textEditorControlReferenceToEntity, 3);
			// 
			// UserControlDBGrundDaten
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanelMask);
			this.Name = "UserControlDBGrundDaten";
			((System.ComponentModel.ISupportInitialize)(this.textEditorControlNameOfProduct)).EndInit();
			this.tableLayoutPanelMask.ResumeLayout(false);
			this.tableLayoutPanelMask.PerformLayout();
			this.tableLayoutPanelListoxen.ResumeLayout(false);
			this.tableLayoutPanelListoxen.PerformLayout();
			this.panelAdress.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.editUpdated)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditorControlReferenceToEntity)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private UltraTextEditor textEditorControlNameOfProduct;
		private System.Windows.Forms.ComboBox cboCompany;
		private UltraLabel ultraLabel1;
		private UltraLabel ultraLabel2;
		private TableLayoutPanel tableLayoutPanelMask;
		private TableLayoutPanel tableLayoutPanelListoxen;
		private Label label3;
		private Label label2;
		private ListBox lsDescribedBys;
		private Panel panelAdress;
		private Button btnNewCompanyData;
		private UltraButton btnDelete;
		private UltraButton btnInsert;
		private Label label1;
		private ListBox lsAvailableCerts;
		private Label labelUpdated;
		private CheckBox chkEnabled;
		private UltraTextEditor textEditorControlReferenceToEntity;
		private UltraTextEditor editUpdated;
	}

}
