/*
 * Handles the events of a module-field page: editor changes write into the current moduleArea and
 * then redraw the degradation chart, send errors or update labels and status. InitializeControls
 * must run before the handlers, because it creates the presenter that most handlers get through
 * GetPresenter, copies the editor limits from moduleArea and sets up the chart. Photo plan results
 * are checked against those editor limits before import, and are shown as a link tooltip and a
 * preview image. The area tree has one root node per module area, each with one child loss node; a
 * selection in it is mapped back to an area index for the presenter. Renaming takes two steps: a
 * cell change stores pendingName, and leaving edit mode applies it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win.UltraWinChart;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.Win.UltraWinTree;

using QuareTix.WorkflowManager;

using QuareTix.Common;
using QuareTix.Properties;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL.Configuration;

namespace QuareTix.PVexpress.MainPages
{
    public partial class ucPvField : Page, IPvFieldView
    {
        // Prüft die Werte aus dem PhotoPlan gegen die Grenzen der Eingabefelder
        private bool ValidateInputs()
        {
            // Returns true as soon as one limit is broken and its message is shown, so true means
            // the caller must stop. The checks run in the order count max, count min, tilt max,
            // tilt min, and only the first failure is reported. Convert.ToInt32 rounds a
            // fractional limit before the comparison.
            if (PhotoPlan.NumberOfModules > Convert.ToInt32(moduleCountEditor.MaxValue))
            {
                ShowError(Resources.RS_ModulanzahlZuGross + moduleCountEditor.MaxValue + StringTable.StringTable.GetString2(289340));
                return true;
            }

            if (PhotoPlan.NumberOfModules < Convert.ToInt32(moduleCountEditor.MinValue))
            {
                ShowError(Resources.RS_ModulanzahlZuKlein + moduleCountEditor.MinValue + StringTable.StringTable.GetString2(289346));
                return true;
            }

            if (PhotoPlan.ModulesTilt > Convert.ToInt32(tiltEditor.MaxValue))
            {
                ShowError(Resources.RS_NeigungDerModuleZuGross + tiltEditor.MaxValue + StringTable.StringTable.GetString2(289352));
                return true;
            }

            if (PhotoPlan.ModulesTilt < Convert.ToInt32(tiltEditor.MinValue))
            {
                ShowError(Resources.RS_NeigungDerModuleZuKlein + tiltEditor.MinValue + StringTable.StringTable.GetString2(289358));
                return true;
            }

            return false;
        }

        private void OnDimensioningLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            GetPresenter().ShowDimensionerungsfaktor();
        }

        private void ConfigureChart()
        {
            // This empty table is the data source set below, and LoadChartData is called before
            // that binding.
            DataTable data = new DataTable();
            lossChart.ChartType = ChartType.ScatterLineChart;

            LoadChartData();

            // data binding
            lossChart.ScatterLineChart.LineData.DataSource = data;
            lossChart.ScatterLineChart.LineData.SwapRowsAndColumns = true;

            // Column 0 is the X value, time in years by the bottom title, and column 1 is the Y
            // value, remaining power in percent by the left title; ConnectWithLines joins the
            // points into one curve.
            lossChart.ScatterLineChart.Scatter.ColumnX = 0;
            lossChart.ScatterLineChart.Scatter.ColumnY = 1;
            lossChart.ScatterLineChart.Scatter.ConnectWithLines = true;
            lossChart.ScatterLineChart.Scatter.Icon = SymbolIcon.Square;
            lossChart.ScatterLineChart.Scatter.IconSize = SymbolIconSize.Custom8x8;

            lossChart.ColorModel.CustomPalette = ColorsPV.CustomChartPalette;

            lossChart.Font = GuiConfig.Instance.BigFont;
            lossChart.ForeColor = ColorsPV.RedFillColor;

            // Both axes use fixed ranges instead of automatic ones: X runs from 0 to 20 years and
            // Y from 0 to 100 percent.
            lossChart.Axis.X.RangeMin = 0.0;
            lossChart.Axis.X.RangeMax = 20.0;
            lossChart.Axis.X.RangeType = AxisRangeType.Custom;

            lossChart.Axis.X.Labels.Orientation = TextOrientation.Horizontal;

            lossChart.Axis.Y.RangeMin = 0.0;
            lossChart.Axis.Y.RangeMax = 100.0;
            lossChart.Axis.Y.RangeType = AxisRangeType.Custom;

            lossChart.Axis.Y.Extent = 30;

            lossChart.TitleTop.Text = Resources.rs_Moduldegradation;

            lossChart.TitleTop.Extent = 23;
            lossChart.TitleTop.HorizontalAlign = StringAlignment.Center;
            // The tooltip shows the Y value with up to two decimals on the first line and the X
            // value on the second.
            lossChart.Tooltips.FormatString = "<Y:##.## %>\n<X:##> ";

            // The secondary axes are hidden and X2 gets no extent, so only the primary axes take
            // room in the chart.
            lossChart.Axis.X2.Extent = 0;
            lossChart.Axis.X2.Visible = false;
            lossChart.Axis.Y2.Visible = false;

            lossChart.TitleBottom.Text = Resources.RS_ZeitInJahren;
            lossChart.TitleLeft.Text = Resources.RS_VerbleibendeLeistungInProz;

            lossChart.TitleLeft.WrapText = true;
            lossChart.TitleLeft.Visible = true;
            lossChart.TitleLeft.Extent = 34;
            lossChart.TitleBottom.HorizontalAlign = StringAlignment.Center;
            lossChart.TitleLeft.VerticalAlign = StringAlignment.Center;

            lossChart.Axis.X.Extent = 0;
            // Binding runs last, after every axis, title and data setting is in place.
            lossChart.Data.DataBind();
        }

        private void InitializeControls()
        {
            // The presenter is created first because the module-count maximum below is read from
            // it, not from moduleArea.
            SetPresenter(new PvFieldPresenter(this, FeaturesManager));

            tiltEditor.MinValue = moduleArea.Modulneigung.Min.ToFloat();
            tiltEditor.MaxValue = moduleArea.Modulneigung.Max.ToFloat();
            orientationEditor.MinValue = moduleArea.Modulausrichtung.Min.ToFloat();
            orientationEditor.MaxValue = moduleArea.Modulausrichtung.Max.ToFloat();
            moduleCountEditor.MinValue = moduleArea.Modulanzahl.Min.ToDouble();
            moduleCountEditor.MaxValue = GetPresenter().MaxAnzahlModule;
            shadingEditor.MinValue = moduleArea.Verschattung.Min.ToFloat();
            shadingEditor.MaxValue = moduleArea.Verschattung.Max.ToFloat();
            year1Editor.MinValue = moduleArea.Jahr1.Min.ToFloat();
            year1Editor.MaxValue = moduleArea.Jahr1.Max.ToFloat();
            year2Editor.MinValue = moduleArea.Jahr2.Min.ToFloat();
            year2Editor.MaxValue = moduleArea.Jahr2.Max.ToFloat();
            loss1Editor.MinValue = moduleArea.Verlust1.Min.ToFloat();
            loss1Editor.MaxValue = moduleArea.Verlust1.Max.ToFloat();
            loss2Editor.MinValue = moduleArea.Verlust2.Min.ToFloat();
            loss2Editor.MaxValue = moduleArea.Verlust2.Max.ToFloat();

            // Degradation
            ConfigureChart();

            // Initialisierung
            modulePictureBox.MouseClick += ModulMouseEnter; // Mouseklick auf Dach-, bzw, Modulgrafik
        }

        private void LoadModuleAreaTree()
        {
            areaTree.Nodes.Clear();
            // One counter numbers both node kinds, so the first area gets key 0 and its loss node
            // key 1, the second area key 2 and its loss node key 3; every key in the tree is
            // unique.
            int key = 0;

            foreach (ModuleArea area in ModelClass.Instance.PVModule.Modulfelder)
            {
                string name = area.ModulflaechenName;

                UltraTreeNode areaNode = areaTree.Nodes.Add(key.ToString(), name);
                areaNode.Override.ColumnSet = areaTree.ColumnSettings.ColumnSets[StringTable.StringTable.GetString2(289404)];
                areaNode.Override.CellClickAction = CellClickAction.ActivateCell;
                areaNode.Cells[0].Appearance.Image = Images.modulflaeche;
                areaNode.Cells[1].Value = name;
                areaNode.Expanded = true;
                key++;

                UltraTreeNode lossNode = areaNode.Nodes.Add(key.ToString(), Resources.RS_Verluste);
                lossNode.Override.ColumnSet = areaTree.ColumnSettings.ColumnSets[StringTable.StringTable.GetString2(289436)];
                lossNode.Cells[0].Appearance.Image = Images.verluste;
                lossNode.Cells[1].Value = Resources.RS_Verluste;
                key++;
            }

            // ausgewählte Modulfläche markieren
            int index = 0;
            // Only root nodes are counted, so SelectedIdx 1 selects the second area node, which
            // has key "2". If SelectedIdx is past the last area, no node is selected.
            foreach (UltraTreeNode node in areaTree.Nodes.Cast<UltraTreeNode>().Where(IsRootNode))
            {
                if (index == ModelClass.Instance.PVModule.SelectedIdx)
                {
                    node.Selected = true;
                    break;
                }
                index++;
            }

            GuiConfig.SizeUltraTree(areaTree);
        }

        private void OnTiltValueChanged(object sender, EventArgs e)
        {
            // A tilt change starts the dimensioning factor calculation of the inverter limits, and
            // only then are errors sent and the status updated.
            moduleArea.Modulneigung.Value = Convert.ToInt32(tiltEditor.Value);
            ModelClass.Instance.InverterData.Verschaltungsgrenzen.StartDimFakCalculation();

            FehlerController.Instance.SendErrors();
            UpdateStatus();
        }

        private void OnNewModuleAreaClicked(object sender, EventArgs e)
        {
            GetPresenter().NewModulArea();
            // The total generator power label is read again from the model after the presenter
            // adds the new area.
            generatorPowerTotalLabel.Text = ModelClass.Instance.PVModule.GeneratorleistungText;
        }

        private void UpdateAzimuthHint()
        {
            azimuthPanel.Refresh();
            azimuthLabel.Text = GetPresenter().AzimutHint();
        }

        private void OnOrientationPanelPaint(object sender, PaintEventArgs e)
        {
            // Berechnung vom Bogenmaß
            var deg = (float)(orientationEditor.Value.ToFloat() * Math.PI / 180);
            // The editor value in degrees is turned into radians before drawing; for example 90
            // becomes about 1.571. The compass is drawn into the panel that raised the paint
            // event.
            CompassRendering.CompassRenderer.DrawCompass(deg, (Panel)sender, e);
        }

        private DialogResult AskYesNo(string message)
        {
            DialogResult result = MessageBox.Show(message, "Abfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return result;
        }

        private void RestoreLosses(object sender, EventArgs e)
        {
            // Restoring works only after BackupModuleArea has run at least once; before that the
            // call does nothing.
            if (backupModuleArea == null)
            {
                return;
            }

            // Only the loss values are copied back from the backup, and RefreshData then
            // redisplays them.
            moduleArea.CopyVerluste((ModuleArea)backupModuleArea);
            RefreshData();
        }

        private void BackupModuleArea(object sender, EventArgs e)
        {
            // The backup is a separate ModuleArea that receives only the losses of the current
            // area, so later edits do not change it.
            backupModuleArea = new ModuleArea(new Guid(), "Verluste2");
            backupModuleArea.CopyVerluste(moduleArea);
            SetModuleDialogEnabled(true);
        }

        private void UpdatePhotoPlanTooltip()
        {
            // The link is shown only when the photo plan has a valid result file; its tooltip then
            // lists the module count and the tilt, and otherwise the tooltip text is cleared.
            bool PhotoPlanLinkIstAnzeigewert = PhotoPlan.HasValidResultFile;
            photoPlanLink.Visible = PhotoPlanLinkIstAnzeigewert;

            if (photoPlanLink.Visible)
            {
                toolTip.SetToolTip(photoPlanLink,
                                   Resources.RS_Modulanzahl + ":\t" + PhotoPlan.NumberOfModules + "\n"
                                   + Resources.RS_Neigung + ":\t" + PhotoPlan.ModulesTilt
                                   + StringTable.StringTable.GetString2(289520));
            }
            else
            {
                toolTip.SetToolTip(photoPlanLink, "");
            }
        }

        // graphische Darstellung
        private void UpdatePhotoPlanView()
        {
            UpdatePhotoPlanTooltip();
            // Cancel is enabled only while a photo plan picture exists.
            cancelButton.Enabled = PhotoPlan.PhotoPlanPictureExists();

            if (!PhotoPlan.PhotoPlanPictureExists())
            {
                chartImageBox.Image = null; // Image rausnehmen, falls vorhanden
                chartImageBox.BorderStyle = UIElementBorderStyle.None;
                chartImageBox.Cursor = Cursors.Default;
                chartImageBox.Click -= OnPhotoPlanClicked; // Click löschen
            }
            else
            {
                // The file is loaded, copied into a new Bitmap and then disposed. Image.FromFile
                // keeps its file open until disposed, so the preview does not hold the result
                // file.
                Image tempImage = Image.FromFile(PhotoPlan.ImgResultPath);
                chartImageBox.BorderStyle = UIElementBorderStyle.Rounded4;
                chartImageBox.Cursor = Cursors.Hand;
                chartImageBox.Image = new Bitmap(tempImage); // Resultimage in Vorschau-Box
                // The handler is removed before it is added, so calling this method many times
                // leaves exactly one click handler attached.
                chartImageBox.Click -= OnPhotoPlanClicked; // Click löschen
                chartImageBox.Click += OnPhotoPlanClicked; // Click dazukleben
                tempImage.Dispose();
            }
        }

        private void ShowError(string message)
        {
            MessageBox.Show(message, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void OnYear1Changed(object sender, EventArgs e)
        {
            // Anzahl Jahre die bis zum Degradationsstartpunkt die gleiche Degradation besteht
            moduleArea.Jahr1.Value = year1Editor.Value.ToInt();

            lossHeaderLabel.Text = Resources.RS_Jahren;

            // Exactly 1 year gets the singular label; every other value, 0 included, gets the
            // plural.
            if (year1Editor.Value.ToInt() == 1)
                lossHeaderLabel.Text = Resources.RS_Jahr;

            LoadChartData();
        }

        private void OnYear2Changed(object sender, EventArgs e)
        {
            // Anzahl Jahre die um den festgelegten Wert degradiert
            moduleArea.Jahr2.Value = year2Editor.Value.ToInt();

            // The same rule applies here: the singular label only for 1, the plural otherwise.
            degradationLabel.Text = year2Editor.Value.ToInt() != 1 ? Resources.RS_Jahren : Resources.RS_Jahr;
            LoadChartData();
        }

        private void OnModuleCountChanged(object sender, EventArgs e)
        {
            // If the model already holds this count, the method returns at once and the
            // information text is not set again.
            if (moduleArea.Modulanzahl.Value == Convert.ToInt32(moduleCountEditor.Value)) return;

            moduleArea.Modulanzahl.Value = Convert.ToInt32(moduleCountEditor.Value);

            SetInformationText();
        }

        private void OnLoss1Changed(object sender, EventArgs e)
        {
            moduleArea.Verlust1.Value = loss1Editor.Value.ToDouble();
            LoadChartData();
        }

        private void OnLoss2Changed(object sender, EventArgs e)
        {
            moduleArea.Verlust2.Value = loss2Editor.Value.ToDouble();
            LoadChartData();
        }

        private void OnShadingChanged(object sender, EventArgs e)
        {
            moduleArea.Verschattung.Value = shadingEditor.Value.ToDouble();
        }

        private void OnInputModeChanged(object sender, EventArgs e)
        {
            // The checked index is cast straight to the enum, so the option order must match the
            // enum order.
            moduleArea.IdxEingabeDirektGrafisch = (ModuleArea.Generatorauslegung)inputModeOptionSet.CheckedIndex;
            CheckIfRoofAndLoad();

            // The roof panel and the bottom panel are never visible at the same time; IsRoof
            // decides which one shows.
            roofPanel.Visible = moduleArea.IsRoof;
            bottomPanel.Visible = !moduleArea.IsRoof;

            RefreshData();
            GetPresenter().ActivateWarning(moduleArea.ModulId);
        }

        private void OnDegradationChanged(object sender, EventArgs e)
        {
            // Index 1 is the user-defined degradation, and only then are its input controls shown.
            // The index is also cast to the enum, so the order of the options must match it.
            bool userDefined = degradationOptionSet.CheckedIndex == 1;
            lossRowLabel.Visible = userDefined;
            degradationPanel.Visible = userDefined;
            degradationRatePanel.Visible = userDefined;
            degradationUnitLabel.Visible = userDefined;
            areaLabel.Visible = userDefined;

            moduleArea.IdxModuldegradation = (ModuleArea.Moduldegradation)degradationOptionSet.CheckedIndex;
            LoadChartData();
        }

        private void OnDeletePhotoPlanClicked(object sender, EventArgs e)
        {
            // Nothing happens without the ini file. The view is refreshed even when the user
            // answers No.
            if (!File.Exists(PhotoPlan.IniPath)) return;

            if (AskYesNo(Resources.RS_PhotoPlanLoeschen) == DialogResult.Yes)
            {
                PhotoPlan.DeleteFiles();
            }

            UpdatePhotoPlanView();
        }

        private void OnModuleAreaSelected(object sender, SelectEventArgs e)
        {
            // Selections made while the tree lacks focus are ignored, for example the one set by
            // code in LoadModuleAreaTree.
            if (!((Control)sender).Focused) return;
            if (e.NewSelections.Count == 0) return;

            // Level 0 means an area node; any other level is its loss child, which is mapped to
            // its parent's index. For example, the loss node under the second area gives index 1
            // with isArea false.
            bool isArea = areaTree.SelectedNodes[0].Level == 0;
            detailsPanel.Visible = isArea;
            childPanel.Visible = !isArea;

            UpdateAreaControls(ModelClass.Instance.PVModule.Modulfelder.Count, isArea);

            int index = e.NewSelections[0].Index;
            if (!isArea)
            {
                index = e.NewSelections[0].Parent.Index;
            }

            GetPresenter().ChangeModulArea(index, isArea);
        }

        private void OnBeforeModuleAreaRenamed(object sender, BeforeCellExitEditModeEventArgs e)
        {
            // pendingName is set by OnNameCellChanged; null means the name was not edited, so
            // there is nothing to apply.
            if (pendingName == null) return;

            string name = GetPresenter().RenameModulArea(pendingName.ToString());

            // The presenter may return a shortened name. If so, the user is told, the cell shows
            // the accepted name, and the edited value is discarded.
            if (name != pendingName.ToString())
            {
                MessageBox.Show(Resources.RS_ModulflaechenNameZuLang);
                e.Cell.Value = name;
                e.ApplyChanges = false;
            }

            // pendingName is cleared in both cases, so the next exit from edit mode without a
            // change does nothing.
            pendingName = null;
            UpdateStatus();
        }

        private void OnNameCellChanged(object sender, CellValueChangedEventArgs e)
        {
            pendingName = e.CurrentValue;
        }

        private void OnImportPhotoPlanClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A true result means a limit error was already shown, so the import stops here.
            if (ValidateInputs()) return;

            if (moduleArea.IsRoof)
            {
                GetPresenter().ImportPhotoplanToRoof();
                CheckIfRoofAndLoad();
            }
            else
            {
                // For areas that are not roofs, the photo plan values go into the editors and not
                // straight into the model.
                moduleCountEditor.Value = PhotoPlan.NumberOfModules;
                tiltEditor.Value = PhotoPlan.ModulesTilt;
            }

            FehlerController.Instance.SendErrors();
        }

        private void OnConsumptionFormClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            GetPresenter().ModulAnzahlAusVerbrauchForm();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only when disposing is true, and never when the
            // method is called from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
