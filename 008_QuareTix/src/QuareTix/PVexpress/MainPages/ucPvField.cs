/*
 * Shows and edits the selected PV module area, which it takes from
 * ModelClass.Instance.PVModule.ModulfeldSelected, as a WinForms page. LoadPage fills captions and
 * units from the area's field metadata and then calls RefreshData to copy values into the editors.
 * Editor events write back into the cached moduleArea and trigger recalculations on the shared
 * ModelClass singleton before calling UpdateStatus. Roof, copy, delete and module-dialog actions
 * go through the presenter, so it must be set with SetPresenter before they run. Each area toolbar
 * button is enabled together with its context-menu item at a fixed index.
 */
using QuareTix.Common;
using QuareTix.Common.BinFiles;
using QuareTix.Common.Forms;
using QuareTix.DB.PV;
using QuareTix.Infrastructure;
using QuareTix.PV.Extensions.Contracts;
using QuareTix.Properties;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL;
using QuareTix.PVSOL.Configuration;
using QuareTix.PVSOL.Domain;
using QuareTix.Serialization;
using QuareTix.TelriLor;
using QuareTix.WorkflowManager;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTree;
using InverterWiring;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace QuareTix.PVexpress.MainPages
{
  public partial class ucPvField : Page, IPvFieldView
  {
    /// <summary>
    /// Positions in areaContextMenu.Items; the Set...Enabled helpers address these same positions,
    /// so reordering the menu shifts which item they toggle.
    /// </summary>
    private const int ModuleDialogMenuIndex = 5;
    private const int StartRoofMenuIndex = 4;
    private const int CopyAreaMenuIndex = 1;
    private const int DeleteAreaMenuIndex = 2;
    private const int NewAreaMenuIndex = 0;
    /// <summary>
    /// When this is non-null and UpdateAreaControls runs with c false, the module dialog button and
    /// menu item are enabled.
    /// </summary>
    private ModuleArea backupModuleArea;
    /// <summary>
    /// Cached area that every handler reads and writes; the constructor, LoadPage and RefreshData
    /// re-read it from the model, and SaveCharts leaves it pointing at the last area it charted.
    /// </summary>
    private ModuleArea moduleArea;
    private object pendingName;
    private IContainer components;
    private TableLayoutPanel mainLayout;
    private Label headerLabel;
    private TableLayoutPanel photoPlanLayout;
    private Label tiltLabel;
    private Label orientationUnitLabel;
    private Label orientationLabel;
    private Label installationLabel;
    private Label generatorPowerLabel;
    private Panel azimuthPanel;
    private PictureBox modulePictureBox;
    private Panel headerPanel;
    private Label powerLabel;
    private ComboBox installationComboBox;
    private UltraPictureBox roofImageBox;
    private SplitContainer mainSplitter;
    private ToolStrip areaToolStrip;
    private ToolStripButton newAreaButton;
    private ToolStripButton copyAreaButton;
    private ToolStripButton deleteAreaButton;
    private Label generatorPowerTotalLabel;
    private Label headerCaptionLabel;
    private UltraGroupBox mainGroupBox;
    private UltraTree areaTree;
    private Panel detailsPanel;
    private Panel childPanel;
    private Panel roofPanel;
    private Panel bottomPanel;
    private Panel middlePanel;
    private Panel upperPanel;
    private Panel lowerPanel;
    private Label tiltUnitLabel;
    private Label azimuthLabel;
    private UltraNumericEditor tiltEditor;
    private UltraNumericEditor orientationEditor;
    private UltraButton detailButton;
    private Panel moduleHeaderPanel;
    private Label optionLabel;
    private UltraOptionSet inputModeOptionSet;
    private Label inputModeLabel;
    private TableLayoutPanel detailLayout;
    private Label detailLabel;
    private Panel shadingPanel;
    private UltraButton cancelButton;
    private ToolTip toolTip;
    private UltraButton photoPlanButton;
    private LinkLabel dimensioningLinkLabel;
    private Panel leftPanel;
    private Panel rightPanel;
    private UltraButton startRoofButton;
    private TableLayoutPanel valueLayout;
    private Label shadingHeaderLabel;
    private Panel shadingValuePanel;
    private Label shadingUnitLabel;
    private UltraNumericEditor shadingEditor;
    private Panel degradationRatePanel;
    private Label loss2UnitLabel;
    private UltraNumericEditor loss2Editor;
    private Panel degradationPanel;
    private Label degradationLabel;
    private UltraNumericEditor year2Editor;
    private UltraOptionSet degradationOptionSet;
    private Label degradationHeaderLabel;
    private Label year1Label;
    private Panel year2Panel;
    private Label lossHeaderLabel;
    private UltraNumericEditor year1Editor;
    private Panel lossPanel;
    private Label loss1UnitLabel;
    private UltraNumericEditor loss1Editor;
    private Label lossRowLabel;
    private UltraChart lossChart;
    private UltraPictureBox chartImageBox;
    private ToolStripSeparator toolStripSeparator;
    private ToolStripButton backupAreaButton;
    private ToolStripButton moduleDialogToolButton;
    private Label degradationUnitLabel;
    private Label areaLabel;
    private ContextMenuStrip areaContextMenu;
    private ToolStripMenuItem newAreaMenuItem;
    private ToolStripMenuItem copyAreaMenuItem;
    private ToolStripMenuItem deleteAreaMenuItem;
    private ToolStripSeparator menuSeparator;
    private ToolStripMenuItem startRoofMenuItem;
    private ToolStripMenuItem moduleDialogMenuItem;
    private TableLayoutPanel roofLayout;
    private UltraNumericEditor moduleCountEditor;
    private Label moduleCountLabel;
    private Label installationCaptionLabel;
    private Label roofCaptionLabel;
    private Label tiltCaptionLabel;
    private Label roofOrientationLabel;
    private Label mountAngleLabel;
    private Label usedModuleCountLabel;
    private Label installationValueLabel;
    private Label generatorCaptionLabel;
    private Label usedModuleCountCaptionLabel;
    private Label roofOrientationValueLabel;
    private Label mountAngleValueLabel;
    private Label azimuthHintLabel;
    private Panel statusPanel;
    private Label generatorLabel;
    private Label hintLabel;
    private Panel buttonPanel;
    private Panel footerPanel;
    private LinkLabel photoPlanLink;
    private Panel coveragePanel;
    private LinkLabel coverageLinkLabel;
    private UltraLabel moduleTypeLabel;
    private IPvFieldPresenter presenter;
    /// <summary>
    /// While true, OnInstallationChanged returns without writing the combo's index into the model.
    /// </summary>
    private bool isLoading;
    private static Func<UltraTreeNode, bool> nodeFilter;

    public ucPvField(string anIdentifier, IUpdateStatus obsStatus, QuareTix.Contracts.IFeaturesManager featuresManager)
      : base(anIdentifier, obsStatus, featuresManager)
    {
      // components is reset before InitializeComponent so that the designer code creates the
      // container.
      this.components = (IContainer) null;
      this.InitializeComponent();
      this.headerCaptionLabel.ForeColor = ColorsPV.HeadersAndDiagram;
      this.generatorPowerTotalLabel.ForeColor = ColorsPV.HeadersAndDiagram;
      // Colours the cell border of the second column in the tree's first column set.
      this.areaTree.ColumnSettings.ColumnSets[0].Columns[1].CellAppearance.BorderColor = ColorsPV.BordersMainMenuFonts;
      // Runs before moduleArea is assigned; it reads only feature flags and
      // ModelClass.Instance.SystemData.
      this.ApplyFeatureVisibility();
      this.moduleArea = ModelClass.Instance.PVModule.ModulfeldSelected;
      this.InitializeControls();
    }

    /// <summary>
    /// Returns the field as is; if SetPresenter was never called, every caller dereferences null.
    /// </summary>
    private IPvFieldPresenter GetPresenter()
    {
      IPvFieldPresenter pvFieldPresenter = this.presenter;
      return pvFieldPresenter;
    }

    private void SetPresenter(IPvFieldPresenter value)
    {
      this.presenter = value;
    }

    /// <summary>
    /// Fills the roof summary labels only for roof areas; other areas return at once and their
    /// labels keep whatever they showed before.
    /// </summary>
    public void CheckIfRoofAndLoad()
    {
      if (!this.moduleArea.IsRoof)
        return;
      // Needs a presenter; it renders the roof picture for the current area.
      this.roofImageBox.Image = this.GetPresenter().GeneratePicture();
      this.moduleCountLabel.Text = this.moduleArea.Modulanzahl.Caption;
      this.usedModuleCountLabel.Text = this.moduleArea.UsedModulAnzahl.ToString();
      this.generatorLabel.Text = string.Format(StringTable.StringTable.GetString2(289282), (object) this.moduleArea.GeneratorleistungText);
      this.installationCaptionLabel.Text = this.moduleArea.Einbausituation.Caption;
      this.installationValueLabel.Text = this.moduleArea.GetEinbausituation();
      this.roofCaptionLabel.Text = this.moduleArea.Modulausrichtung.Caption;
      // Fills the formatted text with the used orientation and the orientation unit.
      this.generatorCaptionLabel.Text = string.Format(StringTable.StringTable.GetString2(289296), (object) this.moduleArea.UsedModulausrichtung, (object) this.moduleArea.Modulausrichtung.Unit);
      this.azimuthHintLabel.Text = this.GetPresenter().AzimutHint();
      this.tiltCaptionLabel.Text = this.moduleArea.Modulneigung.Caption;
      // Fills the formatted text with the used tilt and the tilt unit.
      this.usedModuleCountCaptionLabel.Text = string.Format(StringTable.StringTable.GetString2(289314), (object) this.moduleArea.UsedModulneigung, (object) this.moduleArea.Modulneigung.Unit);
      // The four mount rows are shown only for IsAufgestaendert areas; when hidden, their text is
      // not refreshed.
      this.roofOrientationLabel.Visible = this.moduleArea.IsAufgestaendert;
      this.roofOrientationValueLabel.Visible = this.moduleArea.IsAufgestaendert;
      this.mountAngleLabel.Visible = this.moduleArea.IsAufgestaendert;
      this.mountAngleValueLabel.Visible = this.moduleArea.IsAufgestaendert;
      if (!this.moduleArea.IsAufgestaendert)
        return;
      this.roofOrientationLabel.Text = this.moduleArea.OrientierungZumDach.Caption;
      this.roofOrientationValueLabel.Text = this.moduleArea.OrientierungZumDach.ValueAndUnit;
      this.mountAngleLabel.Text = this.moduleArea.Aufstaenderungswinkel.Caption;
      this.mountAngleValueLabel.Text = this.moduleArea.Aufstaenderungswinkel.ValueAndUnit;
    }

    /// <summary>
    /// The X axis always spans at least 30: Jahr1 = 25 gives RangeMax 30, and Jahr1 = 40 gives 40.
    /// </summary>
    public void LoadChartData()
    {
      this.lossChart.Axis.X.RangeMax = (double) Math.Max(this.moduleArea.Jahr1.Value, 30);
      // Builds the degradation series with half-yearly steps and binds it as scatter data, passing
      // 30 to GenerateDataTable.
      this.lossChart.ScatterLineChart.ScatterData.DataSource = new Moduldegradation(this.moduleArea, Schrittweite.HalbJaehrlich).GenerateDataTable(30);
      FehlerController.Instance.SendErrors();
    }

    /// <summary>
    /// Captions and units come first, then the installation list, values, tree and roof view;
    /// base.LoadPage runs last, after all controls are filled.
    /// </summary>
    public override void LoadPage(ModelClass input)
    {
      this.moduleArea = input.PVModule.ModulfeldSelected;
      this.tiltLabel.Text = this.moduleArea.Modulneigung.Caption;
      this.orientationLabel.Text = this.moduleArea.Modulausrichtung.Caption;
      this.installationLabel.Text = this.moduleArea.Einbausituation.Caption;
      this.tiltUnitLabel.Text = this.moduleArea.Modulneigung.Unit;
      this.orientationUnitLabel.Text = this.moduleArea.Modulausrichtung.Unit;
      this.shadingHeaderLabel.Text = this.moduleArea.Verschattung.Caption;
      this.shadingUnitLabel.Text = this.moduleArea.Verschattung.Unit;
      this.year1Label.Text = this.moduleArea.Jahr1.Caption;
      this.lossRowLabel.Text = this.moduleArea.Jahr2.Caption;
      this.loss1UnitLabel.Text = this.moduleArea.Verlust1.Unit;
      this.loss2UnitLabel.Text = this.moduleArea.Verlust2.Unit;
      // Puts the area controls into list mode. With a count of 1, delete is disabled, so the last
      // area cannot be removed; with 3 it is enabled.
      this.UpdateAreaControls(ModelClass.Instance.PVModule.Modulfelder.Count, true);
      // Binding the DataSource is bracketed by the loading flag so that OnInstallationChanged does
      // not write an index into the model while the list is being replaced.
      this.SetIsLoading(true);
      this.installationComboBox.DataSource = this.moduleArea.GetEinbausituationen();
      this.SetIsLoading(false);
      // Re-reads the selected area from ModelClass.Instance rather than from input.
      this.RefreshData();
      this.LoadModuleAreaTree();
      this.UpdatePhotoPlanView();
      // Shows the details panel and hides the child panel each time the page loads.
      this.detailsPanel.Visible = true;
      this.childPanel.Visible = false;
      this.CheckIfRoofAndLoad();
      this.UpdateAzimuthHint();
      base.LoadPage(input);
    }

    private bool GetIsLoading()
    {
      return this.isLoading;
    }

    private void SetIsLoading(bool value)
    {
      this.isLoading = value;
    }

    /// <summary>
    /// Loads edit-view information for the module of the currently selected area.
    /// </summary>
    public void ModulMouseEnter(object sender, EventArgs e)
    {
      new PVDBViewLoader().LoadPVModuleEditViewInfo(ModelClass.Instance.PVModule.ModulfeldSelected.Modul);
    }

    /// <summary>
    /// Copies model values into the editors, but only when the input-mode option set already
    /// matches the model.
    /// </summary>
    public void RefreshData()
    {
      this.moduleArea = ModelClass.Instance.PVModule.ModulfeldSelected;
      // If the option set differs, only its checked index changes and the other editors are left
      // untouched in this call.
      if (this.inputModeOptionSet.CheckedIndex != (int) this.moduleArea.IdxEingabeDirektGrafisch)
      {
        this.inputModeOptionSet.CheckedIndex = (int) this.moduleArea.IdxEingabeDirektGrafisch;
      }
      else
      {
        this.tiltEditor.Value = this.moduleArea.Modulneigung.Value;
        this.orientationEditor.Value = this.moduleArea.Modulausrichtung.Value;
        this.installationComboBox.SelectedIndex = this.moduleArea.Einbausituation.Value;
        this.moduleCountEditor.Value = this.moduleArea.Modulanzahl.Value;
        ((Control) this.moduleTypeLabel).Text = this.moduleArea.Modul.TypenText();
        this.toolTip.SetToolTip((Control) this.moduleTypeLabel, this.moduleArea.Modul.TypenText());
        this.powerLabel.Text = this.moduleArea.Modul.LeistungsText();
        // Shading is shown to one decimal, so 12.34 becomes 12.3.
        this.shadingEditor.Value = Math.Round(this.moduleArea.Verschattung.Value, 1);
        // The model's indices are cast to int to select the option buttons.
        this.degradationOptionSet.CheckedIndex = (int) this.moduleArea.IdxModuldegradation;
        this.year1Editor.Value = this.moduleArea.Jahr1.Value;
        this.year2Editor.Value = this.moduleArea.Jahr2.Value;
        this.loss1Editor.Value = this.moduleArea.Verlust1.Value;
        this.loss2Editor.Value = this.moduleArea.Verlust2.Value;
        this.SetInformationText();
      }
    }

    /// <summary>
    /// Charts every area in turn and saves each one as a bitmap in the temp directory, named by its
    /// ModulfeldId with no file extension.
    /// </summary>
    public void SaveCharts()
    {
      foreach (ModuleArea moduleArea in ModelClass.Instance.PVModule.Modulfelder)
      {
        // Reassigns the shared field because LoadChartData reads moduleArea; afterwards the field
        // stays on the last area, and an empty list leaves it unchanged.
        this.moduleArea = moduleArea;
        this.LoadChartData();
        this.lossChart.SaveTo(Path.Combine(ConfigInfo.TempDir, this.moduleArea.ModulfeldId.ToString()), ImageFormat.Bmp);
      }
    }

    /// <summary>
    /// Shows the current area's power after a string-table prefix, together with the total power of
    /// all areas.
    /// </summary>
    public void SetInformationText()
    {
      this.generatorPowerLabel.Text = StringTable.StringTable.GetString2(289332) + this.moduleArea.GeneratorleistungText;
      this.generatorPowerTotalLabel.Text = ModelClass.Instance.PVModule.GeneratorleistungText;
      FehlerController.Instance.SendErrors();
    }

    /// <summary>
    /// Rebuilds the tree before RefreshData re-reads the selected area, then refreshes the status.
    /// </summary>
    public void UpdatePage()
    {
      this.LoadModuleAreaTree();
      this.RefreshData();
      this.UpdateStatus();
    }

    /// <summary>
    /// Toggles backupAreaButton and menu item 4, not startRoofButton.
    /// </summary>
    private void SetStartRoofEnabled(bool b)
    {
      this.backupAreaButton.Enabled = b;
      this.areaContextMenu.Items[4].Enabled = b;
    }

    private void SetModuleDialogEnabled(bool b)
    {
      this.moduleDialogToolButton.Enabled = b;
      this.areaContextMenu.Items[5].Enabled = b;
    }

    private void SetCopyAreaEnabled(bool b)
    {
      this.copyAreaButton.Enabled = b;
      this.areaContextMenu.Items[1].Enabled = b;
    }

    private void SetDeleteAreaEnabled(bool b)
    {
      this.deleteAreaButton.Enabled = b;
      this.areaContextMenu.Items[2].Enabled = b;
    }

    private void SetNewAreaEnabled(bool b)
    {
      this.newAreaButton.Enabled = b;
      this.areaContextMenu.Items[0].Enabled = b;
    }

    /// <summary>
    /// Convert.ToInt32 rounds to the nearest even integer, so 12.5 is stored as 12 and 13.5 as 14.
    /// </summary>
    private void OnOrientationValueChanged(object b, EventArgs c)
    {
      this.moduleArea.Modulausrichtung.Value = Convert.ToInt32(this.orientationEditor.Value);
      this.UpdateAzimuthHint();
      // A changed orientation restarts the dimensioning calculation for the inverter wiring limits
      // before the status is updated.
      ModelClass.Instance.InverterData.Verschaltungsgrenzen.StartDimFakCalculation();
      this.UpdateStatus();
    }

    /// <summary>
    /// Disables the button while StartRoof runs so that repeated clicks cannot start it again; the
    /// finally block re-enables it even if StartRoof throws.
    /// </summary>
    private void OnStartRoofClicked(object b, EventArgs c)
    {
      this.startRoofButton.Enabled = false;
      try
      {
        this.GetPresenter().StartRoof();
      }
      finally
      {
        this.startRoofButton.Enabled = true;
      }
    }

    private void OnModuleDialogClicked(object b, EventArgs c)
    {
      this.GetPresenter().ModulDialog();
    }

    /// <summary>
    /// If PhotoPlan is not installed and the user answers Yes, the resource link is opened. After
    /// StartPhotoplan, the view is updated only when a valid result file exists.
    /// </summary>
    private void OnPhotoPlanClicked(object b, EventArgs c)
    {
      if (!PhotoPlan.IsInstalled && this.AskYesNo(Resources.RS_PhotPlanNichtInstalliert) == DialogResult.Yes)
        Process.Start(Resources.RS_LinkPhotoPlan);
      PhotoPlan.StartPhotoplan();
      if (!PhotoPlan.HasValidResultFile)
        return;
      this.UpdatePhotoPlanView();
      // Warns when PhotoPlan reports more than one module surface; validation then runs in either
      // case.
      if (PhotoPlan.HasMehrereModulflaechen)
        MessageBox.Show(Resources.RS_SieHabenMehrereModulflaEchenInPhotoPlan);
      this.ValidateInputs();
    }

    /// <summary>
    /// Stores the combo index as the installation value, except while loading.
    /// </summary>
    private void OnInstallationChanged(object b, EventArgs c)
    {
      if (this.GetIsLoading())
        return;
      this.moduleArea.Einbausituation.Value = this.installationComboBox.SelectedIndex;
      // With NEC temperatures enabled, a new installation situation re-derives those temperatures
      // and recalculates the current wiring, passing false.
      if (ModelClass.Instance.InverterData.Verschaltungsgrenzen.NEC_Temperatures)
      {
        ModelClass.Instance.InverterData.Verschaltungsgrenzen.GetNewNecTemperatures();
        InverterWiringController.GetInstance().RecalculateCurrentSystem(false);
      }
      this.UpdateStatus();
    }

    private void OnCopyAreaClicked(object b, EventArgs c)
    {
      this.GetPresenter().CopyModulArea();
      // Copying or deleting changes the sum over all areas, so the total power label is refreshed
      // after the presenter call.
      this.generatorPowerTotalLabel.Text = ModelClass.Instance.PVModule.GeneratorleistungText;
    }

    private void OnDeleteAreaClicked(object b, EventArgs c)
    {
      this.GetPresenter().DeleteModulArea();
      this.generatorPowerTotalLabel.Text = ModelClass.Instance.PVModule.GeneratorleistungText;
    }

    /// <summary>
    /// Applies the feature flags: the area toolbar and context menu appear only with MultipleAreas,
    /// and the PhotoPlan row collapses to height 0 when PhotoPlan is off.
    /// </summary>
    private void ApplyFeatureVisibility()
    {
      this.areaToolStrip.Visible = FeaturesManager.MultipleAreas;
      ((Control) this.areaTree).ContextMenuStrip = FeaturesManager.MultipleAreas ? this.areaContextMenu : (ContextMenuStrip) null;
      this.coverageLinkLabel.Visible = FeaturesManager.CoverageRatio;
      if (!FeaturesManager.PhotoPlan)
        this.photoPlanLayout.RowStyles[1].Height = 0.0f;
      if (ModelClass.Instance.SystemData.WithPVSOLEconomy)
        return;
      // Without PVSOL economy, every child-panel control except the shading header and value panel
      // is hidden.
      foreach (Control control in this.childPanel.Controls)
      {
        if (control != this.shadingValuePanel && control != this.shadingHeaderLabel)
          control.Visible = false;
      }
    }

    /// <summary>
    /// With c true, new and copy are enabled, delete is enabled unless b is 1, and start roof and
    /// module dialog are disabled. With c false, new, copy and delete are disabled, start roof is
    /// enabled, and module dialog is enabled only if backupModuleArea is set.
    /// </summary>
    private void UpdateAreaControls(int b, bool c)
    {
      this.SetDeleteAreaEnabled(c && b != 1);
      this.SetModuleDialogEnabled(!c && this.backupModuleArea != null);
      this.SetStartRoofEnabled(!c);
      this.SetCopyAreaEnabled(c);
      this.SetNewAreaEnabled(c);
    }
  }
}
