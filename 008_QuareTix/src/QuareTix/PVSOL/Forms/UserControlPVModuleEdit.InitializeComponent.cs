/*
 * Builds the control's two nested tab sets, numeric editors, labels and a line chart preloaded
 * with seven points. Editor Leave, Click and change events are wired to handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.DB;
using QuareTix.ViewModels;
using System.Collections.Generic;

namespace QuareTix.PVSOL.Forms
{
  using StringTable;
  public partial class UserControlPVModuleEdit : System.Windows.Forms.UserControl, IDbEditView<DbPvModuleViewModel>
  {
    /// <summary>
    /// Layout is suspended and editor initialization begun before properties are set, then resumed
    /// and ended at the close, so layout runs once.
    /// </summary>
    private void InitializeComponent()
    {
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
      Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlPVModuleEdit));
      Infragistics.UltraChart.Resources.Appearance.CompositeLegend compositeLegend1 = new Infragistics.UltraChart.Resources.Appearance.CompositeLegend();
      Infragistics.UltraChart.Resources.Appearance.XYSeries xySeries1 = new Infragistics.UltraChart.Resources.Appearance.XYSeries();
      Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement2 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
      Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement3 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
      Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement4 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
      Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint1 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
      Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement5 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
      Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint2 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
      Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement6 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
      Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint3 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
      Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement7 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
      Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint4 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
      Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement8 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
      Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint5 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
      Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement9 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
      Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint6 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
      Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement10 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
      Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint7 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
      Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement11 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
      Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
      GraphTabPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      GraphTabPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      GraphTabPage4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      TechnicalDataTabPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      ElectricalDataTabPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      ElectricalDataLayout = new System.Windows.Forms.TableLayoutPanel();
      ElectricalDataLabel1 = new Infragistics.Win.Misc.UltraLabel();
      ElectricalDataLabel2 = new Infragistics.Win.Misc.UltraLabel();
      ElectricalDataLabel3 = new Infragistics.Win.Misc.UltraLabel();
      ElectricalDataLabel4 = new Infragistics.Win.Misc.UltraLabel();
      ElectricalDataCheckBox = new System.Windows.Forms.CheckBox();
      ElectricalDataComboBox = new System.Windows.Forms.ComboBox();
      ElectricalDataRadioButton1 = new System.Windows.Forms.RadioButton();
      ElectricalDataRadioButton2 = new System.Windows.Forms.RadioButton();
      ElectricalDataNumeric1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      ElectricalDataNumeric2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      ModuleImagePictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      DiagramPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      CellDataTabPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      TechnicalDataLayout = new System.Windows.Forms.TableLayoutPanel();
      GraphLabel = new Infragistics.Win.Misc.UltraLabel();
      TechnicalDataNumeric1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      TechnicalDataNumeric2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      TechnicalDataNumeric3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      TechnicalDataLabel1 = new Infragistics.Win.Misc.UltraLabel();
      TechnicalDataLabel2 = new Infragistics.Win.Misc.UltraLabel();
      TechnicalDataLabel3 = new Infragistics.Win.Misc.UltraLabel();
      TechnicalDataLabel4 = new Infragistics.Win.Misc.UltraLabel();
      TechnicalDataLabel5 = new Infragistics.Win.Misc.UltraLabel();
      TechnicalDataNumeric4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      TechnicalDataLabel6 = new Infragistics.Win.Misc.UltraLabel();
      TechnicalDataNumeric5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      GraphCheckBox = new System.Windows.Forms.CheckBox();
      TemperatureTabPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      CellDataLayout = new System.Windows.Forms.TableLayoutPanel();
      CellDataNumeric1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      CellDataNumeric2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      CellDataNumeric3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      CellDataNumeric4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      CellDataNumeric5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      CellDataLabel1 = new Infragistics.Win.Misc.UltraLabel();
      CellDataNumeric6 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      CellDataLabel2 = new Infragistics.Win.Misc.UltraLabel();
      CellDataLabel3 = new Infragistics.Win.Misc.UltraLabel();
      CellDataLabel4 = new Infragistics.Win.Misc.UltraLabel();
      StcFillFactorLabel = new Infragistics.Win.Misc.UltraLabel();
      CellDataLabel5 = new Infragistics.Win.Misc.UltraLabel();
      CellDataLabel6 = new Infragistics.Win.Misc.UltraLabel();
      CellDataLabel7 = new Infragistics.Win.Misc.UltraLabel();
      CellDataLabel8 = new Infragistics.Win.Misc.UltraLabel();
      ImageCaptionLabel = new System.Windows.Forms.Label();
      PartLoadTabPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      PartLoadLayout = new System.Windows.Forms.TableLayoutPanel();
      PartLoadNumeric1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      PartLoadNumeric2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      PartLoadNumeric3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      PartLoadNumeric4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      PartLoadNumeric5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      PartLoadLabel1 = new Infragistics.Win.Misc.UltraLabel();
      PartLoadLabel2 = new Infragistics.Win.Misc.UltraLabel();
      PartLoadLabel3 = new Infragistics.Win.Misc.UltraLabel();
      PartLoadLabel4 = new Infragistics.Win.Misc.UltraLabel();
      PartLoadLabel5 = new Infragistics.Win.Misc.UltraLabel();
      PartLoadLabel6 = new Infragistics.Win.Misc.UltraLabel();
      PartLoadLabel7 = new Infragistics.Win.Misc.UltraLabel();
      PartLoadLabel8 = new Infragistics.Win.Misc.UltraLabel();
      PartLoadLabel9 = new Infragistics.Win.Misc.UltraLabel();
      PartLoadFillFactorLabel = new Infragistics.Win.Misc.UltraLabel();
      PartLoadFillFactorValueLabel = new Infragistics.Win.Misc.UltraLabel();
      PartLoadLabel10 = new Infragistics.Win.Misc.UltraLabel();
      PartLoadEtaLabel = new Infragistics.Win.Misc.UltraLabel();
      PartLoadLabel11 = new Infragistics.Win.Misc.UltraLabel();
      PartLoadCheckBox = new System.Windows.Forms.CheckBox();
      StcLabel1 = new Infragistics.Win.Misc.UltraLabel();
      StcMppVoltageLabel = new Infragistics.Win.Misc.UltraLabel();
      StcOpenCircuitVoltageLabel = new Infragistics.Win.Misc.UltraLabel();
      StcFillFactorValueLabel = new Infragistics.Win.Misc.UltraLabel();
      StcMppCurrentLabel = new Infragistics.Win.Misc.UltraLabel();
      StcShortCircuitCurrentLabel = new Infragistics.Win.Misc.UltraLabel();
      StcEta1000Label = new Infragistics.Win.Misc.UltraLabel();
      PartLoadTitleLabel = new Infragistics.Win.Misc.UltraLabel();
      StcLabel3 = new Infragistics.Win.Misc.UltraLabel();
      StcLabel4 = new Infragistics.Win.Misc.UltraLabel();
      StcLabel5 = new Infragistics.Win.Misc.UltraLabel();
      StcTabPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      StcLayout = new System.Windows.Forms.TableLayoutPanel();
      StcLabel6 = new Infragistics.Win.Misc.UltraLabel();
      StcNumeric1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      StcLabel7 = new Infragistics.Win.Misc.UltraLabel();
      StcLabel8 = new Infragistics.Win.Misc.UltraLabel();
      StcLabel9 = new Infragistics.Win.Misc.UltraLabel();
      StcLabel10 = new Infragistics.Win.Misc.UltraLabel();
      StcLabel11 = new Infragistics.Win.Misc.UltraLabel();
      StcLabel12 = new Infragistics.Win.Misc.UltraLabel();
      TemperatureGroupBox = new System.Windows.Forms.GroupBox();
      TemperatureLayout = new System.Windows.Forms.TableLayoutPanel();
      TemperatureRadioButton1 = new System.Windows.Forms.RadioButton();
      TemperatureNumeric1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      TemperatureNumeric2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      TemperatureRadioButton2 = new System.Windows.Forms.RadioButton();
      CharacteristicsGroupBox = new System.Windows.Forms.GroupBox();
      CharacteristicsLayout = new System.Windows.Forms.TableLayoutPanel();
      CharacteristicsRadioButton1 = new System.Windows.Forms.RadioButton();
      CharacteristicsRadioButton2 = new System.Windows.Forms.RadioButton();
      CharacteristicsNumeric1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      TemperatureCoefficientNumeric = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      CharacteristicsNumeric2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      CharacteristicsNumeric3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      CharacteristicsNumeric4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      CharacteristicsNumeric5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      CharacteristicsNumeric6 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      CharacteristicsLabel1 = new Infragistics.Win.Misc.UltraLabel();
      CharacteristicsTabPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      CharacteristicsPageLayout = new System.Windows.Forms.TableLayoutPanel();
      GraphTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
      GraphSharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
      GraphOptionsLayout = new System.Windows.Forms.TableLayoutPanel();
      GraphRadioButton1 = new System.Windows.Forms.RadioButton();
      GraphRadioButton2 = new System.Windows.Forms.RadioButton();
      GraphRadioButton3 = new System.Windows.Forms.RadioButton();
      GraphNumeric1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      GraphNumeric2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      GraphNumeric3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      GraphNumeric4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      MainTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
      MainSharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
      GraphTabPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      GraphChart = new Infragistics.Win.UltraWinChart.UltraChart();
      GraphTabPage2.SuspendLayout();
      ElectricalDataTabPage.SuspendLayout();
      ElectricalDataLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)ElectricalDataNumeric1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)ElectricalDataNumeric2).BeginInit();
      CellDataTabPage.SuspendLayout();
      TechnicalDataLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)TechnicalDataNumeric1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)TechnicalDataNumeric2).BeginInit();
      ((System.ComponentModel.ISupportInitialize)TechnicalDataNumeric3).BeginInit();
      ((System.ComponentModel.ISupportInitialize)TechnicalDataNumeric4).BeginInit();
      ((System.ComponentModel.ISupportInitialize)TechnicalDataNumeric5).BeginInit();
      TemperatureTabPage.SuspendLayout();
      CellDataLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)CellDataNumeric1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)CellDataNumeric2).BeginInit();
      ((System.ComponentModel.ISupportInitialize)CellDataNumeric3).BeginInit();
      ((System.ComponentModel.ISupportInitialize)CellDataNumeric4).BeginInit();
      ((System.ComponentModel.ISupportInitialize)CellDataNumeric5).BeginInit();
      ((System.ComponentModel.ISupportInitialize)CellDataNumeric6).BeginInit();
      PartLoadTabPage.SuspendLayout();
      PartLoadLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)PartLoadNumeric1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)PartLoadNumeric2).BeginInit();
      ((System.ComponentModel.ISupportInitialize)PartLoadNumeric3).BeginInit();
      ((System.ComponentModel.ISupportInitialize)PartLoadNumeric4).BeginInit();
      ((System.ComponentModel.ISupportInitialize)PartLoadNumeric5).BeginInit();
      StcTabPage.SuspendLayout();
      StcLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)StcNumeric1).BeginInit();
      TemperatureGroupBox.SuspendLayout();
      TemperatureLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)TemperatureNumeric1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)TemperatureNumeric2).BeginInit();
      CharacteristicsGroupBox.SuspendLayout();
      CharacteristicsLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)CharacteristicsNumeric1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)TemperatureCoefficientNumeric).BeginInit();
      ((System.ComponentModel.ISupportInitialize)CharacteristicsNumeric2).BeginInit();
      ((System.ComponentModel.ISupportInitialize)CharacteristicsNumeric3).BeginInit();
      ((System.ComponentModel.ISupportInitialize)CharacteristicsNumeric4).BeginInit();
      ((System.ComponentModel.ISupportInitialize)CharacteristicsNumeric5).BeginInit();
      ((System.ComponentModel.ISupportInitialize)CharacteristicsNumeric6).BeginInit();
      CharacteristicsTabPage.SuspendLayout();
      CharacteristicsPageLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)GraphTabControl).BeginInit();
      GraphTabControl.SuspendLayout();
      GraphOptionsLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)GraphNumeric1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)GraphNumeric2).BeginInit();
      ((System.ComponentModel.ISupportInitialize)GraphNumeric3).BeginInit();
      ((System.ComponentModel.ISupportInitialize)GraphNumeric4).BeginInit();
      ((System.ComponentModel.ISupportInitialize)MainTabControl).BeginInit();
      MainTabControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)GraphChart).BeginInit();
      SuspendLayout();
      //
      // GraphTabPage2
      //
      GraphTabPage2.Controls.Add(GraphChart);
      resources.ApplyResources(GraphTabPage2, StringTable.GetString2(28060));
      GraphTabPage2.Name = StringTable.GetString2(28104);
      //
      // GraphTabPage3
      //
      resources.ApplyResources(GraphTabPage3, StringTable.GetString2(28148));
      GraphTabPage3.Name = StringTable.GetString2(28192);
      //
      // GraphTabPage4
      //
      resources.ApplyResources(GraphTabPage4, StringTable.GetString2(28236));
      GraphTabPage4.Name = StringTable.GetString2(28280);
      //
      // TechnicalDataTabPage
      //
      resources.ApplyResources(TechnicalDataTabPage, StringTable.GetString2(28324));
      TechnicalDataTabPage.Name = StringTable.GetString2(28362);
      //
      // ElectricalDataTabPage
      //
      ElectricalDataTabPage.Controls.Add(ElectricalDataLayout);
      resources.ApplyResources(ElectricalDataTabPage, StringTable.GetString2(28400));
      ElectricalDataTabPage.Name = StringTable.GetString2(28460);
      //
      // ElectricalDataLayout
      //
      resources.ApplyResources(ElectricalDataLayout, StringTable.GetString2(28520));
      ElectricalDataLayout.Controls.Add(ElectricalDataLabel1, 1, 4);
      ElectricalDataLayout.Controls.Add(ElectricalDataLabel2, 1, 3);
      ElectricalDataLayout.Controls.Add(ElectricalDataLabel3, -1, 9);
      ElectricalDataLayout.Controls.Add(ElectricalDataLabel4, 1, 1);
      ElectricalDataLayout.Controls.Add(ElectricalDataCheckBox, 2, 2);
      ElectricalDataLayout.Controls.Add(ElectricalDataComboBox, 2, 1);
      ElectricalDataLayout.Controls.Add(ElectricalDataRadioButton1, 1, 5);
      ElectricalDataLayout.Controls.Add(ElectricalDataRadioButton2, 2, 5);
      ElectricalDataLayout.Controls.Add(ElectricalDataNumeric1, 2, 3);
      ElectricalDataLayout.Controls.Add(ElectricalDataNumeric2, 2, 4);
      ElectricalDataLayout.Controls.Add(ModuleImagePictureBox, 1, 6);
      ElectricalDataLayout.Controls.Add(DiagramPictureBox, 2, 6);
      ElectricalDataLayout.Name = StringTable.GetString2(28558);
      //
      // ElectricalDataLabel1
      //
      resources.ApplyResources(appearance1, StringTable.GetString2(28596));
      resources.ApplyResources(appearance1.FontData, StringTable.GetString2(28622));
      appearance1.ForceApplyResources = StringTable.GetString2(28666);
      ElectricalDataLabel1.Appearance = appearance1;
      resources.ApplyResources(ElectricalDataLabel1, StringTable.GetString2(28688));
      ElectricalDataLabel1.Name = StringTable.GetString2(28736);
      //
      // ElectricalDataLabel2
      //
      resources.ApplyResources(appearance2, StringTable.GetString2(28784));
      resources.ApplyResources(appearance2.FontData, StringTable.GetString2(28810));
      appearance2.ForceApplyResources = StringTable.GetString2(28854);
      ElectricalDataLabel2.Appearance = appearance2;
      resources.ApplyResources(ElectricalDataLabel2, StringTable.GetString2(28876));
      ElectricalDataLabel2.Name = StringTable.GetString2(28924);
      //
      // ElectricalDataLabel3
      //
      resources.ApplyResources(appearance3, StringTable.GetString2(28972));
      resources.ApplyResources(appearance3.FontData, StringTable.GetString2(28998));
      appearance3.ForceApplyResources = StringTable.GetString2(29042);
      ElectricalDataLabel3.Appearance = appearance3;
      resources.ApplyResources(ElectricalDataLabel3, StringTable.GetString2(29064));
      ElectricalDataLabel3.Name = StringTable.GetString2(29090);
      //
      // ElectricalDataLabel4
      //
      resources.ApplyResources(appearance4, StringTable.GetString2(29116));
      resources.ApplyResources(appearance4.FontData, StringTable.GetString2(29142));
      appearance4.ForceApplyResources = StringTable.GetString2(29186);
      ElectricalDataLabel4.Appearance = appearance4;
      resources.ApplyResources(ElectricalDataLabel4, StringTable.GetString2(29208));
      ElectricalDataLabel4.Name = StringTable.GetString2(29248);
      //
      // ElectricalDataCheckBox
      //
      resources.ApplyResources(ElectricalDataCheckBox, StringTable.GetString2(29288));
      ElectricalDataCheckBox.Name = StringTable.GetString2(29328);
      ElectricalDataCheckBox.Tag = StringTable.GetString2(29368);
      ElectricalDataCheckBox.UseVisualStyleBackColor = true;
      ElectricalDataCheckBox.Click += new System.EventHandler(OnTransformerInverterChanged);
      //
      // ElectricalDataComboBox
      //
      resources.ApplyResources(ElectricalDataComboBox, StringTable.GetString2(29392));
      ElectricalDataComboBox.FormattingEnabled = true;
      ElectricalDataComboBox.Name = StringTable.GetString2(29430);
      ElectricalDataComboBox.Tag = StringTable.GetString2(29468);
      ElectricalDataComboBox.SelectedIndexChanged += new System.EventHandler(OnCellTypeChanged);
      //
      // ElectricalDataRadioButton1
      //
      resources.ApplyResources(ElectricalDataRadioButton1, StringTable.GetString2(29496));
      ElectricalDataRadioButton1.Checked = true;
      ElectricalDataRadioButton1.Name = StringTable.GetString2(29552);
      ElectricalDataRadioButton1.TabStop = true;
      ElectricalDataRadioButton1.UseVisualStyleBackColor = true;
      ElectricalDataRadioButton1.Click += new System.EventHandler(OnStandardConnectionChanged);
      //
      // ElectricalDataRadioButton2
      //
      resources.ApplyResources(ElectricalDataRadioButton2, StringTable.GetString2(29608));
      ElectricalDataRadioButton2.Name = StringTable.GetString2(29674);
      ElectricalDataRadioButton2.UseVisualStyleBackColor = true;
      ElectricalDataRadioButton2.Click += new System.EventHandler(OnStandardConnectionChanged);
      //
      // ElectricalDataNumeric1
      //
      resources.ApplyResources(ElectricalDataNumeric1, StringTable.GetString2(29740));
      ElectricalDataNumeric1.Name = StringTable.GetString2(29806);
      //
      // ElectricalDataNumeric2
      //
      resources.ApplyResources(ElectricalDataNumeric2, StringTable.GetString2(29872));
      ElectricalDataNumeric2.Name = StringTable.GetString2(29936);
      //
      // ModuleImagePictureBox
      //
      appearance5.ImageHAlign = Infragistics.Win.HAlign.Left;
      resources.ApplyResources(appearance5.FontData, StringTable.GetString2(30000));
      resources.ApplyResources(appearance5, StringTable.GetString2(30044));
      appearance5.ForceApplyResources = StringTable.GetString2(30070);
      ModuleImagePictureBox.Appearance = appearance5;
      ModuleImagePictureBox.BorderShadowColor = System.Drawing.Color.Empty;
      ModuleImagePictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      resources.ApplyResources(ModuleImagePictureBox, StringTable.GetString2(30092));
      ModuleImagePictureBox.ImageTransparentColor = System.Drawing.Color.FromArgb(217, 217, 217);
      ModuleImagePictureBox.Name = StringTable.GetString2(30144);
      ElectricalDataLayout.SetRowSpan(ModuleImagePictureBox, 3);
      //
      // DiagramPictureBox
      //
      appearance6.ImageHAlign = Infragistics.Win.HAlign.Left;
      resources.ApplyResources(appearance6.FontData, StringTable.GetString2(30196));
      resources.ApplyResources(appearance6, StringTable.GetString2(30240));
      appearance6.ForceApplyResources = StringTable.GetString2(30266);
      DiagramPictureBox.Appearance = appearance6;
      DiagramPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
      DiagramPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      resources.ApplyResources(DiagramPictureBox, StringTable.GetString2(30288));
      DiagramPictureBox.ImageTransparentColor = System.Drawing.Color.FromArgb(217, 217, 217);
      DiagramPictureBox.Name = StringTable.GetString2(30338);
      ElectricalDataLayout.SetRowSpan(DiagramPictureBox, 3);
      //
      // CellDataTabPage
      //
      CellDataTabPage.Controls.Add(TechnicalDataLayout);
      resources.ApplyResources(CellDataTabPage, StringTable.GetString2(30388));
      CellDataTabPage.Name = StringTable.GetString2(30456);
      //
      // TechnicalDataLayout
      //
      resources.ApplyResources(TechnicalDataLayout, StringTable.GetString2(30524));
      TechnicalDataLayout.Controls.Add(GraphLabel, 1, 6);
      TechnicalDataLayout.Controls.Add(TechnicalDataNumeric1, 2, 3);
      TechnicalDataLayout.Controls.Add(TechnicalDataNumeric2, 2, 5);
      TechnicalDataLayout.Controls.Add(TechnicalDataNumeric3, 2, 4);
      TechnicalDataLayout.Controls.Add(TechnicalDataLabel1, 1, 5);
      TechnicalDataLayout.Controls.Add(TechnicalDataLabel2, 1, 4);
      TechnicalDataLayout.Controls.Add(TechnicalDataLabel3, 1, 3);
      TechnicalDataLayout.Controls.Add(TechnicalDataLabel4, 2, 6);
      TechnicalDataLayout.Controls.Add(TechnicalDataLabel5, 1, 1);
      TechnicalDataLayout.Controls.Add(TechnicalDataNumeric4, 2, 1);
      TechnicalDataLayout.Controls.Add(TechnicalDataLabel6, 1, 2);
      TechnicalDataLayout.Controls.Add(TechnicalDataNumeric5, 2, 2);
      TechnicalDataLayout.Controls.Add(GraphCheckBox, 1, 7);
      TechnicalDataLayout.Name = StringTable.GetString2(30562);
      //
      // GraphLabel
      //
      resources.ApplyResources(appearance7, StringTable.GetString2(30600));
      resources.ApplyResources(appearance7.FontData, StringTable.GetString2(30626));
      appearance7.ForceApplyResources = StringTable.GetString2(30670);
      GraphLabel.Appearance = appearance7;
      resources.ApplyResources(GraphLabel, StringTable.GetString2(30692));
      GraphLabel.Name = StringTable.GetString2(30742);
      //
      // TechnicalDataNumeric1
      //
      resources.ApplyResources(TechnicalDataNumeric1, StringTable.GetString2(30792));
      TechnicalDataNumeric1.Name = StringTable.GetString2(30842);
      TechnicalDataNumeric1.PromptChar = ' ';
      TechnicalDataNumeric1.Tag = StringTable.GetString2(30892);
      //
      // TechnicalDataNumeric2
      //
      resources.ApplyResources(TechnicalDataNumeric2, StringTable.GetString2(30906));
      TechnicalDataNumeric2.Name = StringTable.GetString2(30960);
      TechnicalDataNumeric2.PromptChar = ' ';
      TechnicalDataNumeric2.Tag = StringTable.GetString2(31014);
      //
      // TechnicalDataNumeric3
      //
      resources.ApplyResources(TechnicalDataNumeric3, StringTable.GetString2(31028));
      TechnicalDataNumeric3.Name = StringTable.GetString2(31080);
      TechnicalDataNumeric3.PromptChar = ' ';
      TechnicalDataNumeric3.Tag = StringTable.GetString2(31132);
      //
      // TechnicalDataLabel1
      //
      resources.ApplyResources(appearance8, StringTable.GetString2(31146));
      resources.ApplyResources(appearance8.FontData, StringTable.GetString2(31172));
      appearance8.ForceApplyResources = StringTable.GetString2(31216);
      TechnicalDataLabel1.Appearance = appearance8;
      resources.ApplyResources(TechnicalDataLabel1, StringTable.GetString2(31238));
      TechnicalDataLabel1.Name = StringTable.GetString2(31276);
      TechnicalDataLabel1.Tag = "";
      //
      // TechnicalDataLabel2
      //
      resources.ApplyResources(appearance9, StringTable.GetString2(31314));
      resources.ApplyResources(appearance9.FontData, StringTable.GetString2(31340));
      appearance9.ForceApplyResources = StringTable.GetString2(31384);
      TechnicalDataLabel2.Appearance = appearance9;
      resources.ApplyResources(TechnicalDataLabel2, StringTable.GetString2(31406));
      TechnicalDataLabel2.Name = StringTable.GetString2(31442);
      TechnicalDataLabel2.Tag = "";
      //
      // TechnicalDataLabel3
      //
      resources.ApplyResources(appearance10, StringTable.GetString2(31478));
      resources.ApplyResources(appearance10.FontData, StringTable.GetString2(31506));
      appearance10.ForceApplyResources = StringTable.GetString2(31552);
      TechnicalDataLabel3.Appearance = appearance10;
      resources.ApplyResources(TechnicalDataLabel3, StringTable.GetString2(31574));
      TechnicalDataLabel3.Name = StringTable.GetString2(31608);
      TechnicalDataLabel3.Tag = "";
      //
      // TechnicalDataLabel4
      //
      resources.ApplyResources(appearance11, StringTable.GetString2(31642));
      resources.ApplyResources(appearance11.FontData, StringTable.GetString2(31670));
      appearance11.ForceApplyResources = StringTable.GetString2(31716);
      TechnicalDataLabel4.Appearance = appearance11;
      resources.ApplyResources(TechnicalDataLabel4, StringTable.GetString2(31738));
      TechnicalDataLabel4.Name = StringTable.GetString2(31788);
      //
      // TechnicalDataLabel5
      //
      resources.ApplyResources(appearance12, StringTable.GetString2(31838));
      resources.ApplyResources(appearance12.FontData, StringTable.GetString2(31866));
      appearance12.ForceApplyResources = StringTable.GetString2(31912);
      TechnicalDataLabel5.Appearance = appearance12;
      resources.ApplyResources(TechnicalDataLabel5, StringTable.GetString2(31934));
      TechnicalDataLabel5.Name = StringTable.GetString2(31970);
      TechnicalDataLabel5.Tag = "";
      //
      // TechnicalDataNumeric4
      //
      resources.ApplyResources(TechnicalDataNumeric4, StringTable.GetString2(32006));
      TechnicalDataNumeric4.Name = StringTable.GetString2(32058);
      TechnicalDataNumeric4.PromptChar = ' ';
      TechnicalDataNumeric4.Tag = StringTable.GetString2(32110);
      TechnicalDataNumeric4.Leave += new System.EventHandler(OnAreaChanged);
      //
      // TechnicalDataLabel6
      //
      resources.ApplyResources(appearance13, StringTable.GetString2(32126));
      resources.ApplyResources(appearance13.FontData, StringTable.GetString2(32154));
      appearance13.ForceApplyResources = StringTable.GetString2(32200);
      TechnicalDataLabel6.Appearance = appearance13;
      resources.ApplyResources(TechnicalDataLabel6, StringTable.GetString2(32222));
      TechnicalDataLabel6.Name = StringTable.GetString2(32256);
      TechnicalDataLabel6.Tag = "";
      //
      // TechnicalDataNumeric5
      //
      resources.ApplyResources(TechnicalDataNumeric5, StringTable.GetString2(32290));
      TechnicalDataNumeric5.Name = StringTable.GetString2(32340);
      TechnicalDataNumeric5.PromptChar = ' ';
      TechnicalDataNumeric5.Tag = StringTable.GetString2(32390);
      TechnicalDataNumeric5.Leave += new System.EventHandler(OnAreaChanged);
      //
      // GraphCheckBox
      //
      resources.ApplyResources(GraphCheckBox, StringTable.GetString2(32404));
      TechnicalDataLayout.SetColumnSpan(GraphCheckBox, 2);
      GraphCheckBox.Name = StringTable.GetString2(32438);
      GraphCheckBox.UseVisualStyleBackColor = true;
      GraphCheckBox.Click += new System.EventHandler(OnFramedChanged);
      //
      // TemperatureTabPage
      //
      TemperatureTabPage.Controls.Add(CellDataLayout);
      resources.ApplyResources(TemperatureTabPage, StringTable.GetString2(32472));
      TemperatureTabPage.Name = StringTable.GetString2(32516);
      //
      // CellDataLayout
      //
      resources.ApplyResources(CellDataLayout, StringTable.GetString2(32560));
      CellDataLayout.Controls.Add(CellDataNumeric1, 4, 1);
      CellDataLayout.Controls.Add(CellDataNumeric2, 2, 6);
      CellDataLayout.Controls.Add(CellDataNumeric3, 2, 4);
      CellDataLayout.Controls.Add(CellDataNumeric4, 2, 3);
      CellDataLayout.Controls.Add(CellDataNumeric5, 2, 2);
      CellDataLayout.Controls.Add(CellDataLabel1, 1, 2);
      CellDataLayout.Controls.Add(CellDataNumeric6, 2, 1);
      CellDataLayout.Controls.Add(CellDataLabel2, 1, 1);
      CellDataLayout.Controls.Add(CellDataLabel3, 1, 3);
      CellDataLayout.Controls.Add(CellDataLabel4, 1, 4);
      CellDataLayout.Controls.Add(StcFillFactorLabel, 2, 5);
      CellDataLayout.Controls.Add(CellDataLabel5, 1, 6);
      CellDataLayout.Controls.Add(CellDataLabel6, 3, 1);
      CellDataLayout.Controls.Add(CellDataLabel7, 3, 2);
      CellDataLayout.Controls.Add(CellDataLabel8, 1, 5);
      CellDataLayout.Controls.Add(ImageCaptionLabel, 4, 2);
      CellDataLayout.Name = StringTable.GetString2(32598);
      //
      // CellDataNumeric1
      //
      resources.ApplyResources(CellDataNumeric1, StringTable.GetString2(32636));
      CellDataNumeric1.Name = StringTable.GetString2(32700);
      CellDataNumeric1.PromptChar = ' ';
      CellDataNumeric1.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
      CellDataNumeric1.Tag = StringTable.GetString2(32764);
      //
      // CellDataNumeric2
      //
      resources.ApplyResources(CellDataNumeric2, StringTable.GetString2(32792));
      CellDataNumeric2.Name = StringTable.GetString2(32856);
      CellDataNumeric2.PromptChar = ' ';
      CellDataNumeric2.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
      CellDataNumeric2.Tag = StringTable.GetString2(32920);
      //
      // CellDataNumeric3
      //
      resources.ApplyResources(CellDataNumeric3, StringTable.GetString2(32944));
      CellDataNumeric3.Name = StringTable.GetString2(33016);
      CellDataNumeric3.PromptChar = ' ';
      CellDataNumeric3.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
      CellDataNumeric3.Tag = StringTable.GetString2(33088);
      //
      // CellDataNumeric4
      //
      resources.ApplyResources(CellDataNumeric4, StringTable.GetString2(33130));
      CellDataNumeric4.Name = StringTable.GetString2(33202);
      CellDataNumeric4.PromptChar = ' ';
      CellDataNumeric4.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
      CellDataNumeric4.Tag = "";
      //
      // CellDataNumeric5
      //
      resources.ApplyResources(CellDataNumeric5, StringTable.GetString2(33274));
      CellDataNumeric5.Name = StringTable.GetString2(33338);
      CellDataNumeric5.PromptChar = ' ';
      CellDataNumeric5.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
      CellDataNumeric5.Tag = StringTable.GetString2(33402);
      CellDataNumeric5.Leave += new System.EventHandler(OnEfficiencyInputChanged);
      //
      // CellDataLabel1
      //
      resources.ApplyResources(appearance14, StringTable.GetString2(33430));
      resources.ApplyResources(appearance14.FontData, StringTable.GetString2(33458));
      appearance14.ForceApplyResources = StringTable.GetString2(33504);
      CellDataLabel1.Appearance = appearance14;
      resources.ApplyResources(CellDataLabel1, StringTable.GetString2(33526));
      CellDataLabel1.Name = StringTable.GetString2(33566);
      CellDataLabel1.Tag = StringTable.GetString2(33606);
      //
      // CellDataNumeric6
      //
      resources.ApplyResources(CellDataNumeric6, StringTable.GetString2(33634));
      CellDataNumeric6.Name = StringTable.GetString2(33696);
      CellDataNumeric6.PromptChar = ' ';
      CellDataNumeric6.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
      CellDataNumeric6.Tag = StringTable.GetString2(33758);
      CellDataNumeric6.Leave += new System.EventHandler(OnEfficiencyInputChanged);
      //
      // CellDataLabel2
      //
      resources.ApplyResources(appearance15, StringTable.GetString2(33792));
      resources.ApplyResources(appearance15.FontData, StringTable.GetString2(33820));
      appearance15.ForceApplyResources = StringTable.GetString2(33866);
      CellDataLabel2.Appearance = appearance15;
      resources.ApplyResources(CellDataLabel2, StringTable.GetString2(33888));
      CellDataLabel2.Name = StringTable.GetString2(33934);
      CellDataLabel2.Tag = StringTable.GetString2(33980);
      //
      // CellDataLabel3
      //
      resources.ApplyResources(appearance16, StringTable.GetString2(34014));
      resources.ApplyResources(appearance16.FontData, StringTable.GetString2(34042));
      appearance16.ForceApplyResources = StringTable.GetString2(34088);
      CellDataLabel3.Appearance = appearance16;
      resources.ApplyResources(CellDataLabel3, StringTable.GetString2(34110));
      CellDataLabel3.Name = StringTable.GetString2(34166);
      CellDataLabel3.Tag = StringTable.GetString2(34222);
      //
      // CellDataLabel4
      //
      resources.ApplyResources(appearance17, StringTable.GetString2(34258));
      resources.ApplyResources(appearance17.FontData, StringTable.GetString2(34286));
      appearance17.ForceApplyResources = StringTable.GetString2(34332);
      CellDataLabel4.Appearance = appearance17;
      resources.ApplyResources(CellDataLabel4, StringTable.GetString2(34354));
      CellDataLabel4.Name = StringTable.GetString2(34410);
      CellDataLabel4.Tag = StringTable.GetString2(34466);
      //
      // StcFillFactorLabel
      //
      resources.ApplyResources(StcFillFactorLabel, StringTable.GetString2(34502));
      resources.ApplyResources(appearance18, StringTable.GetString2(34554));
      resources.ApplyResources(appearance18.FontData, StringTable.GetString2(34582));
      appearance18.ForceApplyResources = StringTable.GetString2(34628);
      StcFillFactorLabel.Appearance = appearance18;
      StcFillFactorLabel.Name = StringTable.GetString2(34650);
      StcFillFactorLabel.Tag = "";
      //
      // CellDataLabel5
      //
      resources.ApplyResources(appearance19, StringTable.GetString2(34702));
      resources.ApplyResources(appearance19.FontData, StringTable.GetString2(34730));
      appearance19.ForceApplyResources = StringTable.GetString2(34776);
      CellDataLabel5.Appearance = appearance19;
      resources.ApplyResources(CellDataLabel5, StringTable.GetString2(34798));
      CellDataLabel5.Name = StringTable.GetString2(34850);
      CellDataLabel5.Tag = StringTable.GetString2(34902);
      //
      // CellDataLabel6
      //
      resources.ApplyResources(appearance20, StringTable.GetString2(34926));
      resources.ApplyResources(appearance20.FontData, StringTable.GetString2(34954));
      appearance20.ForceApplyResources = StringTable.GetString2(35000);
      CellDataLabel6.Appearance = appearance20;
      resources.ApplyResources(CellDataLabel6, StringTable.GetString2(35022));
      CellDataLabel6.Name = StringTable.GetString2(35074);
      CellDataLabel6.Tag = StringTable.GetString2(35126);
      //
      // CellDataLabel7
      //
      resources.ApplyResources(appearance21, StringTable.GetString2(35154));
      resources.ApplyResources(appearance21.FontData, StringTable.GetString2(35182));
      appearance21.ForceApplyResources = StringTable.GetString2(35228);
      CellDataLabel7.Appearance = appearance21;
      resources.ApplyResources(CellDataLabel7, StringTable.GetString2(35250));
      CellDataLabel7.Name = StringTable.GetString2(35312);
      CellDataLabel7.Tag = "";
      //
      // CellDataLabel8
      //
      resources.ApplyResources(appearance22, StringTable.GetString2(35374));
      resources.ApplyResources(appearance22.FontData, StringTable.GetString2(35402));
      appearance22.ForceApplyResources = StringTable.GetString2(35448);
      CellDataLabel8.Appearance = appearance22;
      resources.ApplyResources(CellDataLabel8, StringTable.GetString2(35470));
      CellDataLabel8.Name = StringTable.GetString2(35496);
      //
      // ImageCaptionLabel
      //
      resources.ApplyResources(ImageCaptionLabel, StringTable.GetString2(35522));
      ImageCaptionLabel.Name = StringTable.GetString2(35554);
      //
      // PartLoadTabPage
      //
      PartLoadTabPage.Controls.Add(PartLoadLayout);
      resources.ApplyResources(PartLoadTabPage, StringTable.GetString2(35586));
      PartLoadTabPage.Name = StringTable.GetString2(35630);
      //
      // PartLoadLayout
      //
      resources.ApplyResources(PartLoadLayout, StringTable.GetString2(35674));
      PartLoadLayout.Controls.Add(PartLoadNumeric1, 4, 9);
      PartLoadLayout.Controls.Add(PartLoadNumeric2, 4, 8);
      PartLoadLayout.Controls.Add(PartLoadNumeric3, 2, 9);
      PartLoadLayout.Controls.Add(PartLoadNumeric4, 2, 8);
      PartLoadLayout.Controls.Add(PartLoadNumeric5, 2, 7);
      PartLoadLayout.Controls.Add(PartLoadLabel1, 1, 2);
      PartLoadLayout.Controls.Add(PartLoadLabel2, 1, 3);
      PartLoadLayout.Controls.Add(PartLoadLabel3, 1, 4);
      PartLoadLayout.Controls.Add(PartLoadLabel4, 3, 2);
      PartLoadLayout.Controls.Add(PartLoadLabel5, 3, 3);
      PartLoadLayout.Controls.Add(PartLoadLabel6, 3, 4);
      PartLoadLayout.Controls.Add(PartLoadLabel7, 1, 6);
      PartLoadLayout.Controls.Add(PartLoadLabel8, 1, 7);
      PartLoadLayout.Controls.Add(PartLoadLabel9, 1, 8);
      PartLoadLayout.Controls.Add(PartLoadFillFactorLabel, 1, 9);
      PartLoadLayout.Controls.Add(PartLoadFillFactorValueLabel, 2, 10);
      PartLoadLayout.Controls.Add(PartLoadLabel10, 3, 8);
      PartLoadLayout.Controls.Add(PartLoadEtaLabel, 4, 10);
      PartLoadLayout.Controls.Add(PartLoadLabel11, 3, 9);
      PartLoadLayout.Controls.Add(PartLoadCheckBox, 3, 6);
      PartLoadLayout.Controls.Add(StcLabel1, 4, 7);
      PartLoadLayout.Controls.Add(StcMppVoltageLabel, 2, 2);
      PartLoadLayout.Controls.Add(StcOpenCircuitVoltageLabel, 2, 3);
      PartLoadLayout.Controls.Add(StcFillFactorValueLabel, 2, 4);
      PartLoadLayout.Controls.Add(StcMppCurrentLabel, 4, 2);
      PartLoadLayout.Controls.Add(StcShortCircuitCurrentLabel, 4, 3);
      PartLoadLayout.Controls.Add(StcEta1000Label, 4, 4);
      PartLoadLayout.Controls.Add(PartLoadTitleLabel, 1, 1);
      PartLoadLayout.Controls.Add(StcLabel3, 1, 10);
      PartLoadLayout.Controls.Add(StcLabel4, 3, 10);
      PartLoadLayout.Controls.Add(StcLabel5, 3, 7);
      PartLoadLayout.Name = StringTable.GetString2(35712);
      //
      // PartLoadNumeric1
      //
      resources.ApplyResources(PartLoadNumeric1, StringTable.GetString2(35750));
      PartLoadNumeric1.Name = StringTable.GetString2(35806);
      PartLoadNumeric1.PromptChar = ' ';
      PartLoadNumeric1.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
      PartLoadNumeric1.Tag = StringTable.GetString2(35862);
      PartLoadNumeric1.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
      PartLoadNumeric1.Leave += new System.EventHandler(OnPartLoadValueChanged);
      //
      // PartLoadNumeric2
      //
      resources.ApplyResources(PartLoadNumeric2, StringTable.GetString2(35874));
      PartLoadNumeric2.Name = StringTable.GetString2(35928);
      PartLoadNumeric2.PromptChar = ' ';
      PartLoadNumeric2.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
      PartLoadNumeric2.Tag = StringTable.GetString2(35982);
      PartLoadNumeric2.Leave += new System.EventHandler(OnPartLoadValueChanged);
      //
      // PartLoadNumeric3
      //
      resources.ApplyResources(PartLoadNumeric3, StringTable.GetString2(35996));
      PartLoadNumeric3.Name = StringTable.GetString2(36048);
      PartLoadNumeric3.PromptChar = ' ';
      PartLoadNumeric3.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
      PartLoadNumeric3.Tag = StringTable.GetString2(36100);
      PartLoadNumeric3.Leave += new System.EventHandler(OnPartLoadValueChanged);
      //
      // PartLoadNumeric4
      //
      resources.ApplyResources(PartLoadNumeric4, StringTable.GetString2(36112));
      PartLoadNumeric4.Name = StringTable.GetString2(36166);
      PartLoadNumeric4.PromptChar = ' ';
      PartLoadNumeric4.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
      PartLoadNumeric4.Tag = StringTable.GetString2(36220);
      PartLoadNumeric4.Leave += new System.EventHandler(OnPartLoadValueChanged);
      //
      // PartLoadNumeric5
      //
      resources.ApplyResources(PartLoadNumeric5, StringTable.GetString2(36234));
      PartLoadNumeric5.Name = StringTable.GetString2(36278);
      PartLoadNumeric5.PromptChar = ' ';
      PartLoadNumeric5.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
      PartLoadNumeric5.Tag = StringTable.GetString2(36322);
      PartLoadNumeric5.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
      PartLoadNumeric5.Leave += new System.EventHandler(OnPartLoadValueChanged);
      //
      // PartLoadLabel1
      //
      resources.ApplyResources(PartLoadLabel1, StringTable.GetString2(36330));
      PartLoadLabel1.Name = StringTable.GetString2(36358);
      PartLoadLabel1.Tag = "";
      //
      // PartLoadLabel2
      //
      resources.ApplyResources(PartLoadLabel2, StringTable.GetString2(36386));
      PartLoadLabel2.Name = StringTable.GetString2(36420);
      PartLoadLabel2.Tag = "";
      //
      // PartLoadLabel3
      //
      resources.ApplyResources(PartLoadLabel3, StringTable.GetString2(36454));
      PartLoadLabel3.Name = StringTable.GetString2(36482);
      PartLoadLabel3.Tag = "";
      //
      // PartLoadLabel4
      //
      resources.ApplyResources(PartLoadLabel4, StringTable.GetString2(36510));
      PartLoadLabel4.Name = StringTable.GetString2(36538);
      PartLoadLabel4.Tag = "";
      //
      // PartLoadLabel5
      //
      resources.ApplyResources(PartLoadLabel5, StringTable.GetString2(36566));
      PartLoadLabel5.Name = StringTable.GetString2(36594);
      PartLoadLabel5.Tag = "";
      //
      // PartLoadLabel6
      //
      resources.ApplyResources(PartLoadLabel6, StringTable.GetString2(36622));
      PartLoadLabel6.Name = StringTable.GetString2(36650);
      PartLoadLabel6.Tag = "";
      //
      // PartLoadLabel7
      //
      PartLoadLayout.SetColumnSpan(PartLoadLabel7, 2);
      resources.ApplyResources(PartLoadLabel7, StringTable.GetString2(36678));
      PartLoadLabel7.Name = StringTable.GetString2(36706);
      PartLoadLabel7.Tag = "";
      //
      // PartLoadLabel8
      //
      resources.ApplyResources(appearance23, StringTable.GetString2(36734));
      resources.ApplyResources(appearance23.FontData, StringTable.GetString2(36762));
      appearance23.ForceApplyResources = StringTable.GetString2(36808);
      PartLoadLabel8.Appearance = appearance23;
      resources.ApplyResources(PartLoadLabel8, StringTable.GetString2(36830));
      PartLoadLabel8.Name = StringTable.GetString2(36858);
      PartLoadLabel8.Tag = StringTable.GetString2(36886);
      //
      // PartLoadLabel9
      //
      resources.ApplyResources(appearance24, StringTable.GetString2(36894));
      resources.ApplyResources(appearance24.FontData, StringTable.GetString2(36922));
      appearance24.ForceApplyResources = StringTable.GetString2(36968);
      PartLoadLabel9.Appearance = appearance24;
      resources.ApplyResources(PartLoadLabel9, StringTable.GetString2(36990));
      PartLoadLabel9.Name = StringTable.GetString2(37024);
      PartLoadLabel9.Tag = "";
      //
      // PartLoadFillFactorLabel
      //
      resources.ApplyResources(appearance25, StringTable.GetString2(37058));
      resources.ApplyResources(appearance25.FontData, StringTable.GetString2(37086));
      appearance25.ForceApplyResources = StringTable.GetString2(37132);
      PartLoadFillFactorLabel.Appearance = appearance25;
      resources.ApplyResources(PartLoadFillFactorLabel, StringTable.GetString2(37154));
      PartLoadFillFactorLabel.Name = StringTable.GetString2(37184);
      PartLoadFillFactorLabel.Tag = StringTable.GetString2(37214);
      //
      // PartLoadFillFactorValueLabel
      //
      resources.ApplyResources(appearance26, StringTable.GetString2(37226));
      resources.ApplyResources(appearance26.FontData, StringTable.GetString2(37254));
      appearance26.ForceApplyResources = StringTable.GetString2(37300);
      PartLoadFillFactorValueLabel.Appearance = appearance26;
      resources.ApplyResources(PartLoadFillFactorValueLabel, StringTable.GetString2(37322));
      PartLoadFillFactorValueLabel.Name = StringTable.GetString2(37356);
      PartLoadFillFactorValueLabel.Tag = "";
      //
      // PartLoadLabel10
      //
      resources.ApplyResources(appearance27, StringTable.GetString2(37390));
      resources.ApplyResources(appearance27.FontData, StringTable.GetString2(37418));
      appearance27.ForceApplyResources = StringTable.GetString2(37464);
      PartLoadLabel10.Appearance = appearance27;
      resources.ApplyResources(PartLoadLabel10, StringTable.GetString2(37486));
      PartLoadLabel10.Name = StringTable.GetString2(37520);
      PartLoadLabel10.Tag = StringTable.GetString2(37554);
      //
      // PartLoadEtaLabel
      //
      resources.ApplyResources(appearance28, StringTable.GetString2(37568));
      resources.ApplyResources(appearance28.FontData, StringTable.GetString2(37596));
      appearance28.ForceApplyResources = StringTable.GetString2(37642);
      PartLoadEtaLabel.Appearance = appearance28;
      resources.ApplyResources(PartLoadEtaLabel, StringTable.GetString2(37664));
      PartLoadEtaLabel.Name = StringTable.GetString2(37700);
      PartLoadEtaLabel.Tag = "";
      //
      // PartLoadLabel11
      //
      resources.ApplyResources(appearance29, StringTable.GetString2(37736));
      resources.ApplyResources(appearance29.FontData, StringTable.GetString2(37764));
      appearance29.ForceApplyResources = StringTable.GetString2(37810);
      PartLoadLabel11.Appearance = appearance29;
      resources.ApplyResources(PartLoadLabel11, StringTable.GetString2(37832));
      PartLoadLabel11.Name = StringTable.GetString2(37864);
      PartLoadLabel11.Tag = "";
      //
      // PartLoadCheckBox
      //
      resources.ApplyResources(PartLoadCheckBox, StringTable.GetString2(37896));
      PartLoadLayout.SetColumnSpan(PartLoadCheckBox, 2);
      PartLoadCheckBox.Name = StringTable.GetString2(37954);
      PartLoadCheckBox.UseVisualStyleBackColor = true;
      PartLoadCheckBox.CheckedChanged += new System.EventHandler(OnPartLoadFocusChanged);
      //
      // StcLabel1
      //
      resources.ApplyResources(appearance30, StringTable.GetString2(38012));
      resources.ApplyResources(appearance30.FontData, StringTable.GetString2(38040));
      appearance30.ForceApplyResources = StringTable.GetString2(38086);
      StcLabel1.Appearance = appearance30;
      resources.ApplyResources(StcLabel1, StringTable.GetString2(38108));
      StcLabel1.Name = StringTable.GetString2(38146);
      StcLabel1.Tag = "";
      //
      // StcMppVoltageLabel
      //
      resources.ApplyResources(StcMppVoltageLabel, StringTable.GetString2(38184));
      StcMppVoltageLabel.Name = StringTable.GetString2(38222);
      //
      // StcOpenCircuitVoltageLabel
      //
      resources.ApplyResources(StcOpenCircuitVoltageLabel, StringTable.GetString2(38260));
      StcOpenCircuitVoltageLabel.Name = StringTable.GetString2(38298);
      //
      // StcFillFactorValueLabel
      //
      resources.ApplyResources(StcFillFactorValueLabel, StringTable.GetString2(38336));
      StcFillFactorValueLabel.Name = StringTable.GetString2(38372);
      //
      // StcMppCurrentLabel
      //
      resources.ApplyResources(StcMppCurrentLabel, StringTable.GetString2(38408));
      StcMppCurrentLabel.Name = StringTable.GetString2(38448);
      //
      // StcShortCircuitCurrentLabel
      //
      resources.ApplyResources(StcShortCircuitCurrentLabel, StringTable.GetString2(38488));
      StcShortCircuitCurrentLabel.Name = StringTable.GetString2(38526);
      //
      // StcEta1000Label
      //
      resources.ApplyResources(StcEta1000Label, StringTable.GetString2(38564));
      StcEta1000Label.Name = StringTable.GetString2(38610);
      //
      // PartLoadTitleLabel
      //
      PartLoadLayout.SetColumnSpan(PartLoadTitleLabel, 2);
      resources.ApplyResources(PartLoadTitleLabel, StringTable.GetString2(38656));
      PartLoadTitleLabel.Name = StringTable.GetString2(38684);
      //
      // StcLabel3
      //
      resources.ApplyResources(appearance31, StringTable.GetString2(38712));
      resources.ApplyResources(appearance31.FontData, StringTable.GetString2(38740));
      appearance31.ForceApplyResources = StringTable.GetString2(38786);
      StcLabel3.Appearance = appearance31;
      resources.ApplyResources(StcLabel3, StringTable.GetString2(38808));
      StcLabel3.Name = StringTable.GetString2(38834);
      //
      // StcLabel4
      //
      resources.ApplyResources(appearance32, StringTable.GetString2(38860));
      resources.ApplyResources(appearance32.FontData, StringTable.GetString2(38888));
      appearance32.ForceApplyResources = StringTable.GetString2(38934);
      StcLabel4.Appearance = appearance32;
      resources.ApplyResources(StcLabel4, StringTable.GetString2(38956));
      StcLabel4.Name = StringTable.GetString2(38982);
      //
      // StcLabel5
      //
      resources.ApplyResources(appearance33, StringTable.GetString2(39008));
      resources.ApplyResources(appearance33.FontData, StringTable.GetString2(39036));
      appearance33.ForceApplyResources = StringTable.GetString2(39082);
      StcLabel5.Appearance = appearance33;
      resources.ApplyResources(StcLabel5, StringTable.GetString2(39104));
      StcLabel5.Name = StringTable.GetString2(39130);
      //
      // StcTabPage
      //
      StcTabPage.Controls.Add(StcLayout);
      resources.ApplyResources(StcTabPage, StringTable.GetString2(39156));
      StcTabPage.Name = StringTable.GetString2(39200);
      //
      // StcLayout
      //
      resources.ApplyResources(StcLayout, StringTable.GetString2(39244));
      StcLayout.Controls.Add(StcLabel6, 1, 1);
      StcLayout.Controls.Add(StcNumeric1, 2, 5);
      StcLayout.Controls.Add(StcLabel7, 1, 7);
      StcLayout.Controls.Add(StcLabel8, 1, 8);
      StcLayout.Controls.Add(StcLabel9, 1, 9);
      StcLayout.Controls.Add(StcLabel10, 1, 10);
      StcLayout.Controls.Add(StcLabel11, 1, 5);
      StcLayout.Controls.Add(StcLabel12, 1, 6);
      StcLayout.Controls.Add(TemperatureGroupBox, 1, 2);
      StcLayout.Controls.Add(CharacteristicsGroupBox, 1, 3);
      StcLayout.Controls.Add(CharacteristicsNumeric2, 2, 4);
      StcLayout.Controls.Add(CharacteristicsNumeric3, 2, 6);
      StcLayout.Controls.Add(CharacteristicsNumeric4, 2, 8);
      StcLayout.Controls.Add(CharacteristicsNumeric5, 2, 9);
      StcLayout.Controls.Add(CharacteristicsNumeric6, 2, 10);
      StcLayout.Controls.Add(CharacteristicsLabel1, 1, 4);
      StcLayout.Name = StringTable.GetString2(39282);
      //
      // StcLabel6
      //
      resources.ApplyResources(appearance34, StringTable.GetString2(39320));
      resources.ApplyResources(appearance34.FontData, StringTable.GetString2(39348));
      appearance34.ForceApplyResources = StringTable.GetString2(39394);
      StcLabel6.Appearance = appearance34;
      resources.ApplyResources(StcLabel6, StringTable.GetString2(39416));
      StcLabel6.Name = StringTable.GetString2(39456);
      StcLabel6.Tag = "";
      //
      // StcNumeric1
      //
      resources.ApplyResources(StcNumeric1, StringTable.GetString2(39496));
      StcNumeric1.Name = StringTable.GetString2(39550);
      StcNumeric1.Tag = StringTable.GetString2(39604);
      //
      // StcLabel7
      //
      appearance35.ImageVAlign = Infragistics.Win.VAlign.Middle;
      resources.ApplyResources(appearance35, StringTable.GetString2(39622));
      resources.ApplyResources(appearance35.FontData, StringTable.GetString2(39650));
      appearance35.ForceApplyResources = StringTable.GetString2(39696);
      StcLabel7.Appearance = appearance35;
      StcLayout.SetColumnSpan(StcLabel7, 2);
      resources.ApplyResources(StcLabel7, StringTable.GetString2(39718));
      StcLabel7.Name = StringTable.GetString2(39764);
      StcLabel7.Tag = "";
      //
      // StcLabel8
      //
      resources.ApplyResources(appearance36, StringTable.GetString2(39810));
      resources.ApplyResources(appearance36.FontData, StringTable.GetString2(39838));
      appearance36.ForceApplyResources = StringTable.GetString2(39884);
      StcLabel8.Appearance = appearance36;
      resources.ApplyResources(StcLabel8, StringTable.GetString2(39906));
      StcLabel8.Name = StringTable.GetString2(39934);
      StcLabel8.Tag = "";
      //
      // StcLabel9
      //
      resources.ApplyResources(appearance37, StringTable.GetString2(39962));
      resources.ApplyResources(appearance37.FontData, StringTable.GetString2(39990));
      appearance37.ForceApplyResources = StringTable.GetString2(40036);
      StcLabel9.Appearance = appearance37;
      resources.ApplyResources(StcLabel9, StringTable.GetString2(40058));
      StcLabel9.Name = StringTable.GetString2(40086);
      StcLabel9.Tag = "";
      //
      // StcLabel10
      //
      resources.ApplyResources(appearance38, StringTable.GetString2(40114));
      resources.ApplyResources(appearance38.FontData, StringTable.GetString2(40142));
      appearance38.ForceApplyResources = StringTable.GetString2(40188);
      StcLabel10.Appearance = appearance38;
      resources.ApplyResources(StcLabel10, StringTable.GetString2(40210));
      StcLabel10.Name = StringTable.GetString2(40238);
      StcLabel10.Tag = "";
      //
      // StcLabel11
      //
      resources.ApplyResources(appearance39, StringTable.GetString2(40266));
      resources.ApplyResources(appearance39.FontData, StringTable.GetString2(40294));
      appearance39.ForceApplyResources = StringTable.GetString2(40340);
      StcLabel11.Appearance = appearance39;
      resources.ApplyResources(StcLabel11, StringTable.GetString2(40362));
      StcLabel11.Name = StringTable.GetString2(40428);
      //
      // StcLabel12
      //
      resources.ApplyResources(appearance40, StringTable.GetString2(40494));
      resources.ApplyResources(appearance40.FontData, StringTable.GetString2(40522));
      appearance40.ForceApplyResources = StringTable.GetString2(40568);
      StcLabel12.Appearance = appearance40;
      resources.ApplyResources(StcLabel12, StringTable.GetString2(40590));
      StcLabel12.Name = StringTable.GetString2(40618);
      //
      // TemperatureGroupBox
      //
      StcLayout.SetColumnSpan(TemperatureGroupBox, 2);
      TemperatureGroupBox.Controls.Add(TemperatureLayout);
      resources.ApplyResources(TemperatureGroupBox, StringTable.GetString2(40646));
      TemperatureGroupBox.Name = StringTable.GetString2(40668);
      TemperatureGroupBox.TabStop = false;
      //
      // TemperatureLayout
      //
      resources.ApplyResources(TemperatureLayout, StringTable.GetString2(40690));
      TemperatureLayout.Controls.Add(TemperatureRadioButton1, 0, 0);
      TemperatureLayout.Controls.Add(TemperatureNumeric1, 1, 0);
      TemperatureLayout.Controls.Add(TemperatureNumeric2, 3, 0);
      TemperatureLayout.Controls.Add(TemperatureRadioButton2, 2, 0);
      TemperatureLayout.Name = StringTable.GetString2(40728);
      //
      // TemperatureRadioButton1
      //
      resources.ApplyResources(TemperatureRadioButton1, StringTable.GetString2(40766));
      TemperatureRadioButton1.Name = StringTable.GetString2(40796);
      TemperatureRadioButton1.TabStop = true;
      TemperatureRadioButton1.UseVisualStyleBackColor = true;
      TemperatureRadioButton1.Click += new System.EventHandler(OnUocdTProzChanged);
      //
      // TemperatureNumeric1
      //
      resources.ApplyResources(TemperatureNumeric1, StringTable.GetString2(40826));
      TemperatureNumeric1.Name = StringTable.GetString2(40906);
      TemperatureNumeric1.Tag = StringTable.GetString2(40986);
      TemperatureNumeric1.Leave += new System.EventHandler(OnVoltageCoefficientChanged);
      //
      // TemperatureNumeric2
      //
      resources.ApplyResources(TemperatureNumeric2, StringTable.GetString2(41026));
      TemperatureNumeric2.Name = StringTable.GetString2(41084);
      TemperatureNumeric2.Leave += new System.EventHandler(OnUocdTChanged);
      //
      // TemperatureRadioButton2
      //
      resources.ApplyResources(TemperatureRadioButton2, StringTable.GetString2(41142));
      TemperatureRadioButton2.Name = StringTable.GetString2(41178);
      TemperatureRadioButton2.TabStop = true;
      TemperatureRadioButton2.UseVisualStyleBackColor = true;
      TemperatureRadioButton2.Click += new System.EventHandler(OnUocdTProzChanged);
      //
      // CharacteristicsGroupBox
      //
      StcLayout.SetColumnSpan(CharacteristicsGroupBox, 2);
      CharacteristicsGroupBox.Controls.Add(CharacteristicsLayout);
      resources.ApplyResources(CharacteristicsGroupBox, StringTable.GetString2(41214));
      CharacteristicsGroupBox.Name = StringTable.GetString2(41236);
      CharacteristicsGroupBox.TabStop = false;
      //
      // CharacteristicsLayout
      //
      resources.ApplyResources(CharacteristicsLayout, StringTable.GetString2(41258));
      CharacteristicsLayout.Controls.Add(CharacteristicsRadioButton1, 0, 0);
      CharacteristicsLayout.Controls.Add(CharacteristicsRadioButton2, 2, 0);
      CharacteristicsLayout.Controls.Add(CharacteristicsNumeric1, 1, 0);
      CharacteristicsLayout.Controls.Add(TemperatureCoefficientNumeric, 3, 0);
      CharacteristicsLayout.Name = StringTable.GetString2(41296);
      //
      // CharacteristicsRadioButton1
      //
      resources.ApplyResources(CharacteristicsRadioButton1, StringTable.GetString2(41334));
      CharacteristicsRadioButton1.Name = StringTable.GetString2(41366);
      CharacteristicsRadioButton1.TabStop = true;
      CharacteristicsRadioButton1.UseVisualStyleBackColor = true;
      CharacteristicsRadioButton1.Click += new System.EventHandler(OnIscdTProzChanged);
      //
      // CharacteristicsRadioButton2
      //
      resources.ApplyResources(CharacteristicsRadioButton2, StringTable.GetString2(41398));
      CharacteristicsRadioButton2.Name = StringTable.GetString2(41434);
      CharacteristicsRadioButton2.TabStop = true;
      CharacteristicsRadioButton2.UseVisualStyleBackColor = true;
      CharacteristicsRadioButton2.Click += new System.EventHandler(OnIscdTProzChanged);
      //
      // CharacteristicsNumeric1
      //
      resources.ApplyResources(CharacteristicsNumeric1, StringTable.GetString2(41470));
      CharacteristicsNumeric1.Name = StringTable.GetString2(41542);
      CharacteristicsNumeric1.Leave += new System.EventHandler(OnCurrentCoefficientChanged);
      //
      // TemperatureCoefficientNumeric
      //
      resources.ApplyResources(TemperatureCoefficientNumeric, StringTable.GetString2(41614));
      TemperatureCoefficientNumeric.Name = StringTable.GetString2(41672);
      TemperatureCoefficientNumeric.Leave += new System.EventHandler(OnIscdTChanged);
      //
      // CharacteristicsNumeric2
      //
      resources.ApplyResources(CharacteristicsNumeric2, StringTable.GetString2(41730));
      CharacteristicsNumeric2.Name = StringTable.GetString2(41798);
      CharacteristicsNumeric2.Tag = StringTable.GetString2(41866);
      //
      // CharacteristicsNumeric3
      //
      resources.ApplyResources(CharacteristicsNumeric3, StringTable.GetString2(41910));
      CharacteristicsNumeric3.Name = StringTable.GetString2(41986);
      //
      // CharacteristicsNumeric4
      //
      resources.ApplyResources(CharacteristicsNumeric4, StringTable.GetString2(42062));
      CharacteristicsNumeric4.Name = StringTable.GetString2(42114);
      //
      // CharacteristicsNumeric5
      //
      resources.ApplyResources(CharacteristicsNumeric5, StringTable.GetString2(42166));
      CharacteristicsNumeric5.Name = StringTable.GetString2(42216);
      //
      // CharacteristicsNumeric6
      //
      resources.ApplyResources(CharacteristicsNumeric6, StringTable.GetString2(42266));
      CharacteristicsNumeric6.Name = StringTable.GetString2(42320);
      //
      // CharacteristicsLabel1
      //
      resources.ApplyResources(appearance41, StringTable.GetString2(42374));
      resources.ApplyResources(appearance41.FontData, StringTable.GetString2(42402));
      appearance41.ForceApplyResources = StringTable.GetString2(42448);
      CharacteristicsLabel1.Appearance = appearance41;
      resources.ApplyResources(CharacteristicsLabel1, StringTable.GetString2(42470));
      CharacteristicsLabel1.Name = StringTable.GetString2(42522);
      //
      // CharacteristicsTabPage
      //
      CharacteristicsTabPage.Controls.Add(CharacteristicsPageLayout);
      resources.ApplyResources(CharacteristicsTabPage, StringTable.GetString2(42574));
      CharacteristicsTabPage.Name = StringTable.GetString2(42630);
      //
      // CharacteristicsPageLayout
      //
      resources.ApplyResources(CharacteristicsPageLayout, StringTable.GetString2(42686));
      CharacteristicsPageLayout.Controls.Add(GraphTabControl, 0, 0);
      CharacteristicsPageLayout.Controls.Add(GraphOptionsLayout, 0, 1);
      CharacteristicsPageLayout.Name = StringTable.GetString2(42724);
      //
      // GraphTabControl
      //
      GraphTabControl.Controls.Add(GraphSharedControlsPage);
      GraphTabControl.Controls.Add(GraphTabPage2);
      GraphTabControl.Controls.Add(GraphTabPage3);
      GraphTabControl.Controls.Add(GraphTabPage4);
      resources.ApplyResources(GraphTabControl, StringTable.GetString2(42762));
      GraphTabControl.Name = StringTable.GetString2(42798);
      GraphTabControl.SharedControlsPage = GraphSharedControlsPage;
      ultraTab1.TabPage = GraphTabPage2;
      resources.ApplyResources(ultraTab1, StringTable.GetString2(42834));
      ultraTab1.ForceApplyResources = "";
      ultraTab2.TabPage = GraphTabPage3;
      resources.ApplyResources(ultraTab2, StringTable.GetString2(42856));
      ultraTab2.ForceApplyResources = "";
      ultraTab3.TabPage = GraphTabPage4;
      resources.ApplyResources(ultraTab3, StringTable.GetString2(42878));
      ultraTab3.ForceApplyResources = "";
      GraphTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
        ultraTab1,
        ultraTab2,
        ultraTab3});
      //
      // GraphSharedControlsPage
      //
      resources.ApplyResources(GraphSharedControlsPage, StringTable.GetString2(42900));
      GraphSharedControlsPage.Name = StringTable.GetString2(42958);
      //
      // GraphOptionsLayout
      //
      resources.ApplyResources(GraphOptionsLayout, StringTable.GetString2(43016));
      GraphOptionsLayout.Controls.Add(GraphRadioButton1, 0, 0);
      GraphOptionsLayout.Controls.Add(GraphRadioButton2, 0, 1);
      GraphOptionsLayout.Controls.Add(GraphRadioButton3, 0, 2);
      GraphOptionsLayout.Controls.Add(GraphNumeric1, 1, 0);
      GraphOptionsLayout.Controls.Add(GraphNumeric2, 1, 1);
      GraphOptionsLayout.Controls.Add(GraphNumeric3, 1, 2);
      GraphOptionsLayout.Controls.Add(GraphNumeric4, 1, 3);
      GraphOptionsLayout.Name = StringTable.GetString2(43054);
      //
      // GraphRadioButton1
      //
      resources.ApplyResources(GraphRadioButton1, StringTable.GetString2(43092));
      GraphRadioButton1.Name = StringTable.GetString2(43150);
      GraphRadioButton1.UseVisualStyleBackColor = true;
      //
      // GraphRadioButton2
      //
      resources.ApplyResources(GraphRadioButton2, StringTable.GetString2(43208));
      GraphRadioButton2.Name = StringTable.GetString2(43266);
      GraphRadioButton2.UseVisualStyleBackColor = true;
      //
      // GraphRadioButton3
      //
      resources.ApplyResources(GraphRadioButton3, StringTable.GetString2(43324));
      GraphRadioButton3.Checked = true;
      GraphRadioButton3.Name = StringTable.GetString2(43358);
      GraphRadioButton3.TabStop = true;
      GraphRadioButton3.UseVisualStyleBackColor = true;
      //
      // GraphNumeric1
      //
      resources.ApplyResources(GraphNumeric1, StringTable.GetString2(43392));
      GraphNumeric1.Name = StringTable.GetString2(43434);
      //
      // GraphNumeric2
      //
      resources.ApplyResources(GraphNumeric2, StringTable.GetString2(43476));
      GraphNumeric2.Name = StringTable.GetString2(43518);
      //
      // GraphNumeric3
      //
      resources.ApplyResources(GraphNumeric3, StringTable.GetString2(43560));
      GraphNumeric3.Name = StringTable.GetString2(43602);
      //
      // GraphNumeric4
      //
      resources.ApplyResources(GraphNumeric4, StringTable.GetString2(43644));
      GraphNumeric4.Name = StringTable.GetString2(43686);
      //
      // MainTabControl
      //
      MainTabControl.Controls.Add(MainSharedControlsPage);
      MainTabControl.Controls.Add(TechnicalDataTabPage);
      MainTabControl.Controls.Add(ElectricalDataTabPage);
      MainTabControl.Controls.Add(CellDataTabPage);
      MainTabControl.Controls.Add(TemperatureTabPage);
      MainTabControl.Controls.Add(PartLoadTabPage);
      MainTabControl.Controls.Add(StcTabPage);
      MainTabControl.Controls.Add(CharacteristicsTabPage);
      resources.ApplyResources(MainTabControl, StringTable.GetString2(43728));
      MainTabControl.Name = StringTable.GetString2(43770);
      MainTabControl.SharedControlsPage = MainSharedControlsPage;
      MainTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
      ultraTab4.TabPage = TechnicalDataTabPage;
      resources.ApplyResources(ultraTab4, StringTable.GetString2(43812));
      ultraTab4.ForceApplyResources = "";
      ultraTab5.TabPage = ElectricalDataTabPage;
      resources.ApplyResources(ultraTab5, StringTable.GetString2(43834));
      ultraTab5.ForceApplyResources = "";
      ultraTab6.TabPage = CellDataTabPage;
      resources.ApplyResources(ultraTab6, StringTable.GetString2(43856));
      ultraTab6.ForceApplyResources = "";
      ultraTab7.TabPage = TemperatureTabPage;
      resources.ApplyResources(ultraTab7, StringTable.GetString2(43878));
      ultraTab7.ForceApplyResources = "";
      ultraTab8.TabPage = PartLoadTabPage;
      resources.ApplyResources(ultraTab8, StringTable.GetString2(43902));
      ultraTab8.ForceApplyResources = "";
      ultraTab9.TabPage = StcTabPage;
      resources.ApplyResources(ultraTab9, StringTable.GetString2(43926));
      ultraTab9.ForceApplyResources = "";
      ultraTab10.TabPage = CharacteristicsTabPage;
      resources.ApplyResources(ultraTab10, StringTable.GetString2(43950));
      ultraTab10.ForceApplyResources = "";
      MainTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
        ultraTab4,
        ultraTab5,
        ultraTab6,
        ultraTab7,
        ultraTab8,
        ultraTab9,
        ultraTab10});
      MainTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(OnTabSelectionChanged);
      //
      // MainSharedControlsPage
      //
      resources.ApplyResources(MainSharedControlsPage, StringTable.GetString2(43974));
      MainSharedControlsPage.Name = StringTable.GetString2(44032);
      //
      // GraphTabPage1
      //
      resources.ApplyResources(GraphTabPage1, StringTable.GetString2(44090));
      GraphTabPage1.Name = StringTable.GetString2(44134);
      //
      // GraphChart
      //
      GraphChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;
      GraphChart.Axis.BackColor = System.Drawing.Color.FromArgb(255, 248, 220);
      paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
      paintElement1.Fill = System.Drawing.Color.FromArgb(255, 248, 220);
      GraphChart.Axis.PE = paintElement1;
      GraphChart.Axis.X.Extent = 19;
      GraphChart.Axis.X.Labels.Font = new System.Drawing.Font(StringTable.GetString2(44178), 8.25f);
      GraphChart.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
      GraphChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      GraphChart.Axis.X.Labels.ItemFormatString = StringTable.GetString2(44194);
      GraphChart.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      GraphChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
      GraphChart.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font(StringTable.GetString2(44222), 7f);
      GraphChart.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
      GraphChart.Axis.X.Labels.SeriesLabels.FormatString = "";
      GraphChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      GraphChart.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      GraphChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
      GraphChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      GraphChart.Axis.X.Labels.SeriesLabels.Visible = false;
      GraphChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Near;
      GraphChart.Axis.X.LineColor = System.Drawing.Color.DimGray;
      GraphChart.Axis.X.LineThickness = 1;
      GraphChart.Axis.X.MajorGridLines.AlphaLevel = 255;
      GraphChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      GraphChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
      GraphChart.Axis.X.MajorGridLines.Visible = false;
      GraphChart.Axis.X.MinorGridLines.AlphaLevel = 255;
      GraphChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
      GraphChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      GraphChart.Axis.X.MinorGridLines.Visible = false;
      GraphChart.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
      GraphChart.Axis.X.Visible = true;
      GraphChart.Axis.X2.Labels.Font = new System.Drawing.Font(StringTable.GetString2(44240), 7f);
      GraphChart.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
      GraphChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
      GraphChart.Axis.X2.Labels.ItemFormatString = StringTable.GetString2(44258);
      GraphChart.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      GraphChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
      GraphChart.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font(StringTable.GetString2(44286), 7f);
      GraphChart.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
      GraphChart.Axis.X2.Labels.SeriesLabels.FormatString = "";
      GraphChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
      GraphChart.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      GraphChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
      GraphChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      GraphChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
      GraphChart.Axis.X2.Labels.Visible = false;
      GraphChart.Axis.X2.LineThickness = 1;
      GraphChart.Axis.X2.MajorGridLines.AlphaLevel = 255;
      GraphChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      GraphChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      GraphChart.Axis.X2.MajorGridLines.Visible = true;
      GraphChart.Axis.X2.MinorGridLines.AlphaLevel = 255;
      GraphChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
      GraphChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      GraphChart.Axis.X2.MinorGridLines.Visible = false;
      GraphChart.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
      GraphChart.Axis.X2.Visible = false;
      GraphChart.Axis.Y.Extent = 38;
      GraphChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
      GraphChart.Axis.Y.Labels.ItemFormatString = StringTable.GetString2(44304);
      GraphChart.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      GraphChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      GraphChart.Axis.Y.Labels.SeriesLabels.FormatString = "";
      GraphChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
      GraphChart.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      GraphChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      GraphChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      GraphChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
      GraphChart.Axis.Y.LineColor = System.Drawing.Color.DimGray;
      GraphChart.Axis.Y.LineThickness = 1;
      GraphChart.Axis.Y.MajorGridLines.AlphaLevel = 255;
      GraphChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      GraphChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      GraphChart.Axis.Y.MajorGridLines.Visible = true;
      GraphChart.Axis.Y.Margin.Far.Value = 5.454545454545454;
      GraphChart.Axis.Y.MinorGridLines.AlphaLevel = 255;
      GraphChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
      GraphChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      GraphChart.Axis.Y.MinorGridLines.Visible = false;
      GraphChart.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
      GraphChart.Axis.Y.TickmarkInterval = 200d;
      GraphChart.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
      GraphChart.Axis.Y.Visible = true;
      GraphChart.Axis.Y2.Labels.Font = new System.Drawing.Font(StringTable.GetString2(44344), 7f);
      GraphChart.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
      GraphChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      GraphChart.Axis.Y2.Labels.ItemFormatString = StringTable.GetString2(44362);
      GraphChart.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      GraphChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      GraphChart.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font(StringTable.GetString2(44402), 7f);
      GraphChart.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
      GraphChart.Axis.Y2.Labels.SeriesLabels.FormatString = "";
      GraphChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      GraphChart.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      GraphChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      GraphChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      GraphChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
      GraphChart.Axis.Y2.Labels.Visible = false;
      GraphChart.Axis.Y2.LineThickness = 1;
      GraphChart.Axis.Y2.MajorGridLines.AlphaLevel = 255;
      GraphChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      GraphChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      GraphChart.Axis.Y2.MajorGridLines.Visible = true;
      GraphChart.Axis.Y2.MinorGridLines.AlphaLevel = 255;
      GraphChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
      GraphChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      GraphChart.Axis.Y2.MinorGridLines.Visible = false;
      GraphChart.Axis.Y2.TickmarkInterval = 200d;
      GraphChart.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
      GraphChart.Axis.Y2.Visible = false;
      GraphChart.Axis.Z.Labels.Font = new System.Drawing.Font(StringTable.GetString2(44420), 7f);
      GraphChart.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
      GraphChart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      GraphChart.Axis.Z.Labels.ItemFormatString = StringTable.GetString2(44438);
      GraphChart.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      GraphChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      GraphChart.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font(StringTable.GetString2(44466), 7f);
      GraphChart.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
      GraphChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      GraphChart.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      GraphChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      GraphChart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      GraphChart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
      GraphChart.Axis.Z.Labels.Visible = false;
      GraphChart.Axis.Z.LineThickness = 1;
      GraphChart.Axis.Z.MajorGridLines.AlphaLevel = 255;
      GraphChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      GraphChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      GraphChart.Axis.Z.MajorGridLines.Visible = true;
      GraphChart.Axis.Z.MinorGridLines.AlphaLevel = 255;
      GraphChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
      GraphChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      GraphChart.Axis.Z.MinorGridLines.Visible = false;
      GraphChart.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
      GraphChart.Axis.Z.Visible = false;
      GraphChart.Axis.Z2.Labels.Font = new System.Drawing.Font(StringTable.GetString2(44484), 7f);
      GraphChart.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
      GraphChart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      GraphChart.Axis.Z2.Labels.ItemFormatString = StringTable.GetString2(44502);
      GraphChart.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      GraphChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      GraphChart.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font(StringTable.GetString2(44534), 7f);
      GraphChart.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
      GraphChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      GraphChart.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      GraphChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      GraphChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      GraphChart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
      GraphChart.Axis.Z2.Labels.Visible = false;
      GraphChart.Axis.Z2.LineThickness = 1;
      GraphChart.Axis.Z2.MajorGridLines.AlphaLevel = 255;
      GraphChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      GraphChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      GraphChart.Axis.Z2.MajorGridLines.Visible = true;
      GraphChart.Axis.Z2.MinorGridLines.AlphaLevel = 255;
      GraphChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
      GraphChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      GraphChart.Axis.Z2.MinorGridLines.Visible = false;
      GraphChart.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
      GraphChart.Axis.Z2.Visible = false;
      resources.ApplyResources(GraphChart, StringTable.GetString2(44552));
      GraphChart.Border.Color = System.Drawing.Color.Transparent;
      GraphChart.Border.CornerRadius = 10;
      GraphChart.ColorModel.AlphaLevel = 150;
      GraphChart.ColorModel.ColorBegin = System.Drawing.Color.PaleGreen;
      GraphChart.ColorModel.ColorEnd = System.Drawing.Color.ForestGreen;
      GraphChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
      GraphChart.CompositeChart.Legends.Add(compositeLegend1);
      xySeries1.Data.ValueXColumn = "";
      xySeries1.Data.ValueYColumn = "";
      xySeries1.Key = StringTable.GetString2(44566);
      paintElement2.Fill = System.Drawing.Color.Black;
      xySeries1.PEs.AddRange(new Infragistics.UltraChart.Resources.Appearance.PaintElement[] {
        paintElement2,
        paintElement3,
        paintElement4});
      paintElement5.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
      paintElement5.Fill = System.Drawing.Color.Maroon;
      paintElement5.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.Horizontal;
      paintElement5.FillStopColor = System.Drawing.Color.Black;
      paintElement5.Hatch = Infragistics.UltraChart.Shared.Styles.FillHatchStyle.Vertical;
      xyDataPoint1.PE = paintElement5;
      xyDataPoint1.ValueX = 1d;
      xyDataPoint1.ValueY = -600d;
      paintElement6.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
      paintElement6.Fill = System.Drawing.Color.Black;
      paintElement6.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.Horizontal;
      paintElement6.FillOpacity = 0;
      paintElement6.FillStopColor = System.Drawing.Color.Black;
      paintElement6.Hatch = Infragistics.UltraChart.Shared.Styles.FillHatchStyle.None;
      xyDataPoint2.PE = paintElement6;
      xyDataPoint2.ValueX = 2d;
      xyDataPoint2.ValueY = -400d;
      paintElement7.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
      xyDataPoint3.PE = paintElement7;
      xyDataPoint3.ValueX = 3d;
      xyDataPoint3.ValueY = -200d;
      paintElement8.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
      xyDataPoint4.PE = paintElement8;
      xyDataPoint4.ValueX = 4d;
      paintElement9.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
      xyDataPoint5.PE = paintElement9;
      xyDataPoint5.ValueX = 5d;
      xyDataPoint5.ValueY = 200d;
      paintElement10.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
      xyDataPoint6.PE = paintElement10;
      xyDataPoint6.ValueX = 6d;
      xyDataPoint6.ValueY = 400d;
      paintElement11.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
      xyDataPoint7.PE = paintElement11;
      xyDataPoint7.ValueX = 7d;
      xyDataPoint7.ValueY = 600d;
      xySeries1.Points.Add(xyDataPoint1);
      xySeries1.Points.Add(xyDataPoint2);
      xySeries1.Points.Add(xyDataPoint3);
      xySeries1.Points.Add(xyDataPoint4);
      xySeries1.Points.Add(xyDataPoint5);
      xySeries1.Points.Add(xyDataPoint6);
      xySeries1.Points.Add(xyDataPoint7);
      GraphChart.CompositeChart.Series.AddRange(new Infragistics.UltraChart.Data.Series.ISeries[] {
        xySeries1});
      GraphChart.Effects.Effects.Add(gradientEffect1);
      GraphChart.Legend.BackgroundColor = System.Drawing.Color.Transparent;
      GraphChart.Legend.BorderColor = System.Drawing.Color.Transparent;
      GraphChart.Legend.BorderThickness = 0;
      GraphChart.Legend.DataAssociation = Infragistics.UltraChart.Shared.Styles.ChartTypeData.ContinuousData;
      GraphChart.Legend.Location = Infragistics.UltraChart.Shared.Styles.LegendLocation.Top;
      GraphChart.Legend.Margins.Bottom = 1;
      GraphChart.Legend.Margins.Left = 1;
      GraphChart.Legend.Margins.Right = 1;
      GraphChart.Legend.Margins.Top = 1;
      GraphChart.Legend.MoreIndicatorText = resources.GetString(StringTable.GetString2(44578));
      GraphChart.Legend.SpanPercentage = 20;
      GraphChart.Legend.Visible = true;
      GraphChart.Name = StringTable.GetString2(44634);
      GraphChart.TitleBottom.Font = new System.Drawing.Font(StringTable.GetString2(44648), 8.25f);
      GraphChart.TitleBottom.HorizontalAlign = System.Drawing.StringAlignment.Center;
      GraphChart.TitleBottom.Margins.Bottom = 1;
      GraphChart.TitleBottom.Margins.Left = 1;
      GraphChart.TitleBottom.Margins.Right = 1;
      GraphChart.TitleBottom.Margins.Top = 1;
      GraphChart.TitleBottom.Text = resources.GetString(StringTable.GetString2(44664));
      GraphChart.TitleLeft.Extent = 34;
      GraphChart.TitleLeft.HorizontalAlign = System.Drawing.StringAlignment.Center;
      GraphChart.TitleLeft.Margins.Bottom = 1;
      GraphChart.TitleLeft.Margins.Left = 1;
      GraphChart.TitleLeft.Margins.Right = 1;
      GraphChart.TitleLeft.Margins.Top = 1;
      GraphChart.TitleLeft.Text = resources.GetString(StringTable.GetString2(44694));
      GraphChart.TitleLeft.Visible = true;
      GraphChart.TitleLeft.WrapText = true;
      GraphChart.TitleTop.Font = new System.Drawing.Font(StringTable.GetString2(44726), 8.25f, System.Drawing.FontStyle.Bold);
      GraphChart.TitleTop.FontColor = System.Drawing.Color.DarkSlateGray;
      GraphChart.TitleTop.HorizontalAlign = System.Drawing.StringAlignment.Center;
      GraphChart.TitleTop.Text = resources.GetString(StringTable.GetString2(44742));
      GraphChart.Tooltips.FormatString = StringTable.GetString2(44774);
      GraphChart.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
      GraphChart.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
      //
      // UserControlPVModuleEdit
      //
      resources.ApplyResources(this, StringTable.GetString2(44812));
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(MainTabControl);
      Name = StringTable.GetString2(44826);
      GraphTabPage2.ResumeLayout(false);
      ElectricalDataTabPage.ResumeLayout(false);
      ElectricalDataLayout.ResumeLayout(false);
      ElectricalDataLayout.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)ElectricalDataNumeric1).EndInit();
      ((System.ComponentModel.ISupportInitialize)ElectricalDataNumeric2).EndInit();
      CellDataTabPage.ResumeLayout(false);
      TechnicalDataLayout.ResumeLayout(false);
      TechnicalDataLayout.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)TechnicalDataNumeric1).EndInit();
      ((System.ComponentModel.ISupportInitialize)TechnicalDataNumeric2).EndInit();
      ((System.ComponentModel.ISupportInitialize)TechnicalDataNumeric3).EndInit();
      ((System.ComponentModel.ISupportInitialize)TechnicalDataNumeric4).EndInit();
      ((System.ComponentModel.ISupportInitialize)TechnicalDataNumeric5).EndInit();
      TemperatureTabPage.ResumeLayout(false);
      CellDataLayout.ResumeLayout(false);
      CellDataLayout.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)CellDataNumeric1).EndInit();
      ((System.ComponentModel.ISupportInitialize)CellDataNumeric2).EndInit();
      ((System.ComponentModel.ISupportInitialize)CellDataNumeric3).EndInit();
      ((System.ComponentModel.ISupportInitialize)CellDataNumeric4).EndInit();
      ((System.ComponentModel.ISupportInitialize)CellDataNumeric5).EndInit();
      ((System.ComponentModel.ISupportInitialize)CellDataNumeric6).EndInit();
      PartLoadTabPage.ResumeLayout(false);
      PartLoadLayout.ResumeLayout(false);
      PartLoadLayout.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)PartLoadNumeric1).EndInit();
      ((System.ComponentModel.ISupportInitialize)PartLoadNumeric2).EndInit();
      ((System.ComponentModel.ISupportInitialize)PartLoadNumeric3).EndInit();
      ((System.ComponentModel.ISupportInitialize)PartLoadNumeric4).EndInit();
      ((System.ComponentModel.ISupportInitialize)PartLoadNumeric5).EndInit();
      StcTabPage.ResumeLayout(false);
      StcLayout.ResumeLayout(false);
      StcLayout.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)StcNumeric1).EndInit();
      TemperatureGroupBox.ResumeLayout(false);
      TemperatureLayout.ResumeLayout(false);
      TemperatureLayout.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)TemperatureNumeric1).EndInit();
      ((System.ComponentModel.ISupportInitialize)TemperatureNumeric2).EndInit();
      CharacteristicsGroupBox.ResumeLayout(false);
      CharacteristicsLayout.ResumeLayout(false);
      CharacteristicsLayout.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)CharacteristicsNumeric1).EndInit();
      ((System.ComponentModel.ISupportInitialize)TemperatureCoefficientNumeric).EndInit();
      ((System.ComponentModel.ISupportInitialize)CharacteristicsNumeric2).EndInit();
      ((System.ComponentModel.ISupportInitialize)CharacteristicsNumeric3).EndInit();
      ((System.ComponentModel.ISupportInitialize)CharacteristicsNumeric4).EndInit();
      ((System.ComponentModel.ISupportInitialize)CharacteristicsNumeric5).EndInit();
      ((System.ComponentModel.ISupportInitialize)CharacteristicsNumeric6).EndInit();
      CharacteristicsTabPage.ResumeLayout(false);
      CharacteristicsPageLayout.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)GraphTabControl).EndInit();
      GraphTabControl.ResumeLayout(false);
      GraphOptionsLayout.ResumeLayout(false);
      GraphOptionsLayout.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)GraphNumeric1).EndInit();
      ((System.ComponentModel.ISupportInitialize)GraphNumeric2).EndInit();
      ((System.ComponentModel.ISupportInitialize)GraphNumeric3).EndInit();
      ((System.ComponentModel.ISupportInitialize)GraphNumeric4).EndInit();
      ((System.ComponentModel.ISupportInitialize)MainTabControl).EndInit();
      MainTabControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)GraphChart).EndInit();
      ResumeLayout(false);
    }
  }
}
