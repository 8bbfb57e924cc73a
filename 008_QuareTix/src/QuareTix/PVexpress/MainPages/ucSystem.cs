/*
 * A workflow page that shows the project's weather location and temperature, lets the user pick a
 * system type and opens the grid-connection dialog. LoadPage must run first: it stores the model
 * reference, builds the project-type catalog, preselects a type and binds the temperature label,
 * all while LoadProjectParams suppresses the combo-box handler. A user's type choice is written
 * into the shared ModelClass.Instance.SystemData and handed to the MakeNewProjectPages delegate.
 * The weather button runs the MeteoSyn dialog, then MeteoSetting, which stores the chosen file and
 * recalculates the inverter limits and wiring from the new climate data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using QuareTix.Common;
using System.IO;
using PageRegistry;
using QuareTix.TelriLor;
using QuareTix.WorkflowManager;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.Deklarationen;
using QuareTix.Common.Forms;
using QuareTix.PVSOL.Configuration;
using QuareTix.PVSOL.Documents;
using pvsolcore.Deklarationen;


namespace QuareTix.PVexpress.MainPages
{
    public class ucSystem : QuareTix.WorkflowManager.Page
    {
        /// <summary>
        /// Set in LoadPage and null before it; MeteoSetting and the weather button handler read the
        /// project data through it.
        /// </summary>
        private ModelClass PVexpressData;
        /// <summary>
        /// True only while LoadPage runs, so that assigning DataSource and SelectedItem there does
        /// not rebuild the project pages through ComboBoxSystemTyp_SelectedIndexChanged.
        /// </summary>
        private bool LoadProjectParams;
        /// <summary>
        /// Re-entrancy guard for the weather button; it is set before the dialog opens and cleared
        /// after error reporting.
        /// </summary>
        private bool userHitMeteoSynToolStripButton;
        /// <summary>
        /// Built in LoadPage from PagesManager and null before it, so LoadSystemImage needs
        /// LoadPage to have run.
        /// </summary>
        private PvExpressCatalog.ProjectCatalog projectTyps;

        public ucSystem(string anIdentifier, IUpdateStatus obsStatus, QuareTix.Contracts.IFeaturesManager featuresManager)
            : base(anIdentifier, obsStatus, featuresManager)
        {
            InitializeComponent();

            toolStripButtonEditSystem.Image = Images.meteosyn;
            //Bilder
            string filePath = ConfigInfo.ImageACNetzPath;
            // If the grid-connection image file is missing, the picture box is hidden instead of
            // showing an empty frame.
            if (File.Exists(filePath))
            {
                pictureBoxACNetz.Image = new Bitmap(filePath);
            }
            else
            {
                pictureBoxACNetz.Visible = false;
            }


        }

        private NewProjectPagesEvent _MakeNewProjectPages;
        /// <summary>
        /// Publicly write-only; if it is never set, choosing a system type changes neither the
        /// model nor the pages.
        /// </summary>
        public NewProjectPagesEvent MakeNewProjectPages
        {
            private get { return this._MakeNewProjectPages; }
            set { this._MakeNewProjectPages = value; }
        }

        private QuareTix.Contracts.IPagesManager _pagesManager;
        /// <summary>
        /// Publicly write-only; it must be set before LoadPage, which passes it to the catalog and
        /// reads FinancialAnalysis from it.
        /// </summary>
        public QuareTix.Contracts.IPagesManager PagesManager
        {
            private get { return this._pagesManager; }
            set { this._pagesManager = value; }
        }

      
        public override void LoadPage(ModelClass data)
        {
            LoadProjectParams = true;
            base.LoadPage(data);

            //Referenz
            this.PVexpressData = data;

            //Bilder
            pictureBoxACNetz.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;


            projectTyps = new PvExpressCatalog.ProjectCatalog(PagesManager);
            comboBoxSystemTyp.DataSource = projectTyps.GetVisibleProjectTypes();

            // A financial-analysis type is preselected only if the feature is enabled and the
            // model has financial analysis with the same economy ID. A type without it is
            // preselected only if the model has no financial analysis. Otherwise SelectedItem is
            // left as the new DataSource set it.
            if (projectTyps.GetActProjectType().WithFinancialAnalysis && PagesManager.FinancialAnalysis)
            {
                if (ModelClass.Instance.SystemData.WithFinancialAnalysis && projectTyps.GetActProjectType().FinancialAnalysisType.ID == ModelClass.Instance.SystemData.EcononmyID)
                {
                    comboBoxSystemTyp.SelectedItem = projectTyps.GetActProjectType();
                }
            }
            else
            {
                if (!(ModelClass.Instance.SystemData.WithFinancialAnalysis)) comboBoxSystemTyp.SelectedItem = projectTyps.GetActProjectType();
            }

            //Bild ändern
            LoadSystemImage(ModelClass.Instance.SystemData.ID);

            //Binding
            this.labelLocation.Text = this.PVexpressData.ProjectData.MeteoName;
            // Rebinding on each load replaces the binding to the previous project's meteo object:
            // the mean ambient temperature (Tm) in the header of the project's weather file.
            this.SetOrResetDataBinding(labelTemperature, new Binding("Text", new WbvHeaderReader(this.PVexpressData.ProjectData.GetMeteoFile), "Tm"));


            // From here on, selection changes come from the user and go through the handler.
            LoadProjectParams = false;
        }
        /// <summary>
        /// Writes the selected type's system ID, and its economy ID if it has one, into the shared
        /// model, then asks the owner to rebuild the project pages. When the type has financial
        /// analysis, the WithFinancialAnalysis flag is left unchanged.
        /// </summary>
        private void SelectNewSystemTypeToolStripButton()
        {
            ProjectType ProjectTyp;
            if (comboBoxSystemTyp.SelectedItem == null)
                return;
            if (MakeNewProjectPages == null)
                return;
            ProjectTyp = (comboBoxSystemTyp.SelectedItem) as ProjectType;
            ModelClass.Instance.SystemData.ID = ProjectTyp.SystemType.ID;
            if (ProjectTyp.WithFinancialAnalysis)
            {
                ModelClass.Instance.SystemData.EcononmyID = ProjectTyp.FinancialAnalysisType.ID;

            }
            else
            {
                ModelClass.Instance.SystemData.WithFinancialAnalysis = false;
            }
            MakeNewProjectPages();
        }
        

        /// <summary>
        /// Applies a weather file chosen in MeteoSyn: choosing the file that is already set does
        /// nothing, and cancelling the demo-climate dialog (null result) also leaves everything
        /// unchanged.
        /// </summary>
        private void MeteoSetting(string currentMeteoPath)
        {
            if (PVexpressData.ProjectData.GetMeteoFile == currentMeteoPath)
                return;

            // Key is the default weather file's name and value is its display name from
            // MeteoSynPresenter. The demo-climate dialog receives this pair along with the demo
            // directory.
            var demoClimateDict = new KeyValuePair<string, string>(Path.GetFileName(ConfigInfo.MeteoDefaultPath), new MeteoSynPresenter().GetMeteoName(ConfigInfo.MeteoDefaultPath));

          var meteoFile = new KsViewLoader(ProgramInfo.DomainPv).ShowDemoClimateDlg(currentMeteoPath, ConfigInfo.DemoMeteoDir, demoClimateDict);
          if (meteoFile == null)
              return;
          
            PVexpressData.ProjectData.SetMeteoFile(meteoFile);
            labelLocation.Text = PVexpressData.ProjectData.MeteoName;

            // The order matters: the sizing-factor calculation runs on the new climate first, NEC
            // temperatures are reloaded only when that mode is on, and the wiring is recalculated
            // last before the status refresh.
            ModelClass.Instance.InverterData.Verschaltungsgrenzen.StartDimFakCalculation();
            //Temperaturen laden
            if (ModelClass.Instance.InverterData.Verschaltungsgrenzen.NEC_Temperatures)
            {
                ModelClass.Instance.InverterData.Verschaltungsgrenzen.GetNewNecTemperatures();
            }

            InverterWiring.InverterWiringController.GetInstance().RecalculateCurrentSystem(false);
            
            UpdateStatus();
        }

        private void LoadSystemImage(string aSystemName)
        {
            pictureBoxSystemImage.Image = projectTyps.LoadSchemaPicture(aSystemName);
        }

        #region Event Handling

        /// <summary>
        /// The cursor is reset in finally, but clearing the weather validation, sending errors and
        /// re-enabling the button come after it. They run whether a file was found or not.
        /// </summary>
        private void ToolStripButtonEditSystem_Click(object sender, EventArgs e)
        {
            string strMeteoFile;
            bool found;

            if (userHitMeteoSynToolStripButton) return;

            userHitMeteoSynToolStripButton = true;
            toolStripButtonEditSystem.Enabled = false;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                found = new MeteoSynPresenter().ShowMeteoSyn(PVexpressData.ProjectData.GetMeteoFile, out strMeteoFile);
                if (found)
                {
                    MeteoSetting(strMeteoFile);
                }
                else
                {
                    // No weather file found: the location label shows the resource message and the
                    // model is left unchanged.
                    labelLocation.Text = QuareTix.Properties.Resources.RS_KlimadatenKonntenNichtGefundenWerden;
                }

            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }


            ProjectValidation.ValidationState.GetInstance().ClearMeteoData();
            FehlerController.Instance.SendErrors();
            userHitMeteoSynToolStripButton = false;
            toolStripButtonEditSystem.Enabled = true;
        }

        private void ComboBoxSystemTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadProjectParams)
                return;

            // The preview image is taken straight from the selected item, before
            // SelectNewSystemTypeToolStripButton writes that choice into the model.
            LoadSystemImage((comboBoxSystemTyp.SelectedItem as ProjectType).SystemType.ID);

            SelectNewSystemTypeToolStripButton();
            StatusInterface.UpdateStatus();
            FehlerController.Instance.SendErrors();
        }

        private void LinkLabelACNetzInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Errors are resent only when the dialog is confirmed; Cancel skips revalidation.
            if (DialogResult.OK == new FormACNetz().ShowDialog())
            {
                FehlerController.Instance.SendErrors();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Owns the three binding sources created in InitializeComponent, so Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStripButton toolStripButtonNew;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button toolStripButtonEditSystem;
        private System.Windows.Forms.Label labelTemperature;
        private System.Windows.Forms.LinkLabel linkLabelACNetzInfo;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxSystemImage;
        private System.Windows.Forms.Label labelSystemType;
        private System.Windows.Forms.ComboBox comboBoxSystemTyp;
        private System.Windows.Forms.BindingSource systemTypeBindingSource;
        private System.Windows.Forms.BindingSource financialAnalysisTypeBindingSource;
        private System.Windows.Forms.BindingSource projectTypeBindingSource;
        private System.Windows.Forms.Label labelLocation;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxACNetz;

        /// <summary>
        /// The combo box starts on a ProjectType-typed binding source with DisplayMember "Name";
        /// LoadPage replaces its DataSource with the catalog's visible types but keeps that display
        /// member.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSystem));
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.labelLocation = new System.Windows.Forms.Label();
            this.linkLabelACNetzInfo = new System.Windows.Forms.LinkLabel();
            this.labelTemperature = new System.Windows.Forms.Label();
            this.toolStripButtonEditSystem = new System.Windows.Forms.Button();
            this.pictureBoxSystemImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.labelSystemType = new System.Windows.Forms.Label();
            this.comboBoxSystemTyp = new System.Windows.Forms.ComboBox();
            this.projectTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.systemTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.financialAnalysisTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pictureBoxACNetz = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.financialAnalysisTypeBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.linkLabelACNetzInfo);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBoxACNetz);
            this.splitContainer1.Panel1.Controls.Add(this.labelLocation);
            this.splitContainer1.Panel1.Controls.Add(this.labelTemperature);
            this.splitContainer1.Panel1.Controls.Add(this.toolStripButtonEditSystem);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pictureBoxSystemImage);
            this.splitContainer1.Panel2.Controls.Add(this.labelSystemType);
            this.splitContainer1.Panel2.Controls.Add(this.comboBoxSystemTyp);
            this.splitContainer1.TabStop = false;
            // 
            // labelLocation
            // 
            resources.ApplyResources(this.labelLocation, "labelLocation");
            this.labelLocation.Name = "labelLocation";
            // 
            // linkLabelACNetzInfo
            // 
            resources.ApplyResources(this.linkLabelACNetzInfo, "linkLabelACNetzInfo");
            this.linkLabelACNetzInfo.Name = "linkLabelACNetzInfo";
            this.linkLabelACNetzInfo.TabStop = true;
            this.linkLabelACNetzInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelACNetzInfo_LinkClicked);
            // 
            // labelTemperature
            // 
            resources.ApplyResources(this.labelTemperature, "labelTemperature");
            this.labelTemperature.Name = "labelTemperature";
            // 
            // toolStripButtonEditSystem
            // 
            resources.ApplyResources(this.toolStripButtonEditSystem, "toolStripButtonEditSystem");
            this.toolStripButtonEditSystem.Name = "toolStripButtonEditSystem";
            this.toolStripButtonEditSystem.UseVisualStyleBackColor = true;
            this.toolStripButtonEditSystem.Click += new System.EventHandler(this.ToolStripButtonEditSystem_Click);
            // 
            // pictureBoxSystemImage
            // 
            this.pictureBoxSystemImage.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.pictureBoxSystemImage, "pictureBoxSystemImage");
            this.pictureBoxSystemImage.Name = "pictureBoxSystemImage";
            // 
            // labelSystemType
            // 
            resources.ApplyResources(this.labelSystemType, "labelSystemType");
            this.labelSystemType.Name = "labelSystemType";
            // 
            // comboBoxSystemTyp
            // 
            this.comboBoxSystemTyp.DataSource = this.projectTypeBindingSource;
            this.comboBoxSystemTyp.DisplayMember = "Name";
            this.comboBoxSystemTyp.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSystemTyp, "comboBoxSystemTyp");
            this.comboBoxSystemTyp.Name = "comboBoxSystemTyp";
            this.comboBoxSystemTyp.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSystemTyp_SelectedIndexChanged);
            // 
            // projectTypeBindingSource
            // 
            this.projectTypeBindingSource.DataSource = typeof(ProjectType);
            // 
            // systemTypeBindingSource
            // 
            this.systemTypeBindingSource.DataSource = typeof(SystemType);
            // 
            // toolStripButtonNew
            // 
            this.toolStripButtonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonNew, "toolStripButtonNew");
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
            this.toolStripButton4.Name = "toolStripButton4";
            // 
            // financialAnalysisTypeBindingSource
            // 
            this.financialAnalysisTypeBindingSource.DataSource = typeof(FinancialAnalysisType);
            // 
            // pictureBoxACNetz
            // 
            this.pictureBoxACNetz.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxACNetz.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.pictureBoxACNetz, "pictureBoxACNetz");
            this.pictureBoxACNetz.Name = "pictureBoxACNetz";
            // 
            // ucSystem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ucSystem";
            this.Tag = "System";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.projectTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.financialAnalysisTypeBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
