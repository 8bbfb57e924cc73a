/*
 * Lets the user edit cable cross-sections and lengths for each cable of the calculated data, and
 * shows the resulting losses. LoadPage builds the data and a KabelController, and InitializeData
 * picks the unit system, fills the three cross-section lists and shows the first cable. Selecting
 * in the tree sets mainCable, and selecting a tracker sets stringCable; both are passed on to the
 * controller. Each edit handler writes the converted value into the model, then RefreshLosses
 * reads all loss texts back from the controller. The isUpdating flag suppresses refreshes while
 * controls are filled in code, and total-loss mode replaces per-cable editing with one percentage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CableCalculation;
using QuareTix.Common;
using QuareTix.Contracts;
using QuareTix.Properties;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;
using QuareTix.TelriLor;
using QuareTix.WorkflowManager;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Appearance = Infragistics.Win.Appearance;
using ToolTip = System.Windows.Forms.ToolTip;

namespace QuareTix.PVexpress.MainPages
{
	public class ucCable : Page
	{
		/// <summary>
		/// Unit identifier passed to UnitExtension when lengths are converted between the model's
		/// base unit and feet.
		/// </summary>
		private readonly Guid footUnit;

		private readonly Guid lengthUnitGroup;

		/// <summary>
		/// Format for entries in the tracker combo box; {0} receives the BezugsText of each string
		/// cable.
		/// </summary>
		private readonly string mppTrackerFormat;

		/// <summary>
		/// Cable currently shown. ShowFirstCable and tree selection set it, and AC edits and paste
		/// change it.
		/// </summary>
		private EinKabelToCalculate mainCable;

		/// <summary>
		/// String cable of the selected tracker, kept equal to Controller.AktMppKabel; string and
		/// DC edits are written into it.
		/// </summary>
		private EinStringKabelToCalculate stringCable;

		private bool useImperialUnits;

		private bool useAwg;

		/// <summary>
		/// Stays null until the first copy, and paste does nothing while it is null.
		/// </summary>
		private EinKabelToCalculate copiedCable;

		private string crossSectionUnitText;

		/// <summary>
		/// While true, RefreshLosses returns at once, so change events raised by filling controls
		/// in code cause no loss refresh until the explicit refresh afterwards.
		/// </summary>
		private bool isUpdating;

		private string lengthUnitText;

		/// <summary>
		/// Shared item list for all three cross-section combo boxes: the metric values or the gauge
		/// labels, as chosen by InitializeUnits.
		/// </summary>
		private object[] crossSections;

		private IContainer components;

		private ToolStripButton copyToolButton;

		private ToolStripButton pasteToolButton;

		private ToolStripButton deleteToolButton;

		private ToolStripSeparator toolSeparator;

		private ToolStripButton infoToolButton;

		private TableLayoutPanel mainLayout;

		private UltraGroupBox cablesGroupBox;

		private SplitContainer wiringSplitContainer;

		private UltraTree cableTree;

		private ToolStrip cableToolStrip;

		private ToolStripButton copyButton;

		private ToolStripButton pasteButton;

		private Panel cableDetailsPanel;

		private TableLayoutPanel cableLayout;

		private Panel acCrossSectionPanel;

		private ComboBox acCrossSectionComboBox;

		private Label acCrossSectionUnitLabel;

		private Panel acLengthPanel;

		private Label acLengthLabel;

		private UltraNumericEditor acLengthEditor;

		private Label acLengthUnitLabel;

		private Label stringLengthCaptionLabel;

		private Label hintLabel;

		private Label acLossLabel;

		private Panel headerPanel;

		private UltraGroupBox stringCableGroupBox;

		private Label firstCaptionLabel;

		private Label secondCaptionLabel;

		private Label totalLengthLabel;

		private Label stringTextLabel;

		private ComboBox mppTrackerComboBox;

		private Panel stringPanel;

		private Panel dcPanel;

		private Label dcLengthUnitLabel;

		private UltraNumericEditor dcLengthEditor;

		private Label dcCrossSectionUnitLabel;

		private ComboBox dcCrossSectionComboBox;

		private Label stringLengthUnitLabel;

		private UltraNumericEditor stringLengthEditor;

		private ComboBox stringCrossSectionComboBox;

		private Label stringCrossSectionUnitLabel;

		private Label dcLossLabel;

		private Label stringLossLabel;

		private Panel formulaPanel;

		private Panel hintPanel;

		private Label hintTextLabel;

		private Panel formulaHeaderPanel;

		private Label formulaLabel1;

		private Label formulaLabel2;

		private Label stringCrossSectionCaptionLabel;

		private Label inverterLossCaptionLabel;

		private Label inverterLossLabel;

		private LinkLabel suggestLinkLabel;

		private UltraGroupBox lossGroupBox;

		private PictureBox infoPictureBox;

		private Label infoLabel;

		private CheckBox totalLossCheckBox;

		private Label lossPowerLabel;

		private Label totalLossUnitLabel;

		private Label lossPercentLabel;

		private UltraNumericEditor totalLossEditor;

		private Label lossHeaderLabel;

		private ContextMenuStrip cableContextMenu;

		private ToolStripMenuItem copyToAllTrackersMenuItem;

		private ToolStripMenuItem showAllCablesMenuItem;

		private ImageList imageList;

		private ToolTip toolTip;

		private Panel hintLinkPanel;

		private KabelController controller;

		private KabelToCalculate cableData;

		/// <summary>
		/// Fixed units and the tracker format are set before InitializeComponent, and afterwards
		/// the designer colors are replaced by GuiConfig theme colors. Data and Controller remain
		/// null until LoadPage runs.
		/// </summary>
		public ucCable(string anIdentifier, IUpdateStatus obsStatus, IFeaturesManager featuresManager) : base(anIdentifier, obsStatus, featuresManager)
		{
			footUnit = ALSAVEX_Units.feet;
			lengthUnitGroup = ALSAVEX_UnitGroups.Laenge;
			mppTrackerFormat = Resources.RS_FuerMPPTracker + " ({0})";
			components = null;
			InitializeComponent();
			wiringSplitContainer.BackColor = GuiConfig.Instance.BottomPanelsBordersToolBars;
			wiringSplitContainer.Panel1.BackColor = GuiConfig.Instance.BackGround;
			wiringSplitContainer.Panel2.BackColor = GuiConfig.Instance.BackGround;
			cableToolStrip.BackColor = GuiConfig.Instance.BottomPanelsBordersToolBars;
			lossHeaderLabel.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
			cablesGroupBox.ContentAreaAppearance.BorderColor = GuiConfig.Instance.BottomPanelsBordersToolBars;
			lossGroupBox.ContentAreaAppearance.BorderColor = GuiConfig.Instance.BottomPanelsBordersToolBars;
			hintPanel.BackColor = GuiConfig.Instance.BottomPanelsBordersToolBars;
			lossPercentLabel.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
			lossPowerLabel.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
			totalLossEditor.Appearance.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
			totalLossUnitLabel.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
			stringPanel.BackColor = GuiConfig.Instance.BottomPanelsBordersToolBars;
			formulaHeaderPanel.BackColor = GuiConfig.Instance.BottomPanelsBordersToolBars;
			dcPanel.BackColor = GuiConfig.Instance.BottomPanelsBordersToolBars;
			lossGroupBox.ContentAreaAppearance.BorderColor = GuiConfig.Instance.BottomPanelsBordersToolBars;
			formulaLabel2.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
			formulaLabel1.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
			hintTextLabel.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
		}

		public KabelController Controller
		{
			get
			{
				return controller;
			}
			set
			{
				controller = value;
			}
		}

		public KabelToCalculate Data
		{
			get
			{
				return cableData;
			}
			set
			{
				cableData = value;
			}
		}

		/// <summary>
		/// Each load recalculates the cables and creates a new controller over them; InitializeData
		/// then disables paste again for the new data.
		/// </summary>
		public override void LoadPage(ModelClass data)
		{
			Data = CableCalculator.CalculateCables();
			Controller = new KabelController(Data);
			InitializeData();
		}

		/// <summary>
		/// Context menu items are addressed by position, so entry 0 follows the copy button and
		/// entry 1 the paste button; reordering the menu changes which entries are toggled.
		/// </summary>
		private void SetCopyEnabled(bool enable)
		{
			copyButton.Enabled = enable;
			cableContextMenu.Items[0].Enabled = enable;
		}

		private void SetPasteEnabled(bool enable)
		{
			pasteButton.Enabled = enable;
			cableContextMenu.Items[1].Enabled = enable;
		}

		/// <summary>
		/// Stores the mode in the model, switches the visible controls, then recomputes the loss
		/// texts.
		/// </summary>
		private void OnTotalLossCheckedChanged(object sender, EventArgs e)
		{
			Data.Model.IsGesamtverlust = totalLossCheckBox.Checked;
			UpdateTotalLossDisplay();
			RefreshLosses();
		}

		/// <summary>
		/// The combo lists only string cables that pass HasModulesInSeries, in order, so the
		/// selected index is mapped through the same filter. Example: trackers A (0 in series), B
		/// and C give entries B and C, and index 1 selects C.
		/// </summary>
		private void OnMppTrackerSelected(object sender, EventArgs e)
		{
			stringCable = mainCable.ErweiterungDerStringKabel.Where(HasModulesInSeries).ElementAt(mppTrackerComboBox.SelectedIndex);
			Controller.AktMppKabel = stringCable;
			ShowStringCable();
		}

		/// <summary>
		/// Also runs when ShowStringCable sets the selection, so the value of the chosen list entry
		/// is written back into the model.
		/// </summary>
		private void OnDcCrossSectionChanged(object sender, EventArgs e)
		{
			stringCable.Model.QuerschnittDc.Value = ParseCrossSection(dcCrossSectionComboBox.SelectedItem);
			RefreshLosses();
		}

		private void OnStringCrossSectionChanged(object sender, EventArgs e)
		{
			stringCable.Model.QuerschnittString.Value = ParseCrossSection(stringCrossSectionComboBox.SelectedItem);
			RefreshLosses();
		}

		private void OnAcCrossSectionChanged(object sender, EventArgs e)
		{
			mainCable.Model.QuerschnittAc.Value = ParseCrossSection(acCrossSectionComboBox.SelectedItem);
			RefreshLosses();
		}

		/// <summary>
		/// Maps a model cross-section to the combo entry that stands for it. In AWG mode it walks
		/// FlaecheSquareMm, which is parallel by index to QuerschnitteGauge, to the first area not
		/// below the value. It takes that gauge if the value exceeds the previous AlleQuerschnitte
		/// entry, and the previous gauge otherwise. A value beyond every area takes the last gauge.
		/// </summary>
		private string FindCrossSectionItem(double crossSection)
		{
			string text = crossSection.ToString();
			if (useAwg)
			{
				int index = 0;
				foreach (object area in Data.FlaecheSquareMm)
				{
					if (index == 0 && crossSection <= area.ToDouble())
					{
						text = Data.QuerschnitteGauge[index].ToString();
						break;
					}
					if (crossSection <= area.ToDouble())
					{
						if (crossSection > Data.AlleQuerschnitte[index - 1].ToDouble())
						{
							text = Data.QuerschnitteGauge[index].ToString();
						}
						else
						{
							text = Data.QuerschnitteGauge[index - 1].ToString();
						}
						break;
					}
					if (index == Data.FlaecheSquareMm.Length - 1)
					{
						text = Data.QuerschnitteGauge[index].ToString();
						break;
					}
					index++;
				}
			}
			// An exact text match is returned unchanged; otherwise the value is rounded to three
			// decimals and placed between neighbouring list entries.
			if (crossSections.Cast<string>().Any(item => text == item))
			{
				return text;
			}
			double rounded = Math.Round(Convert.ToDouble(text), 3);
			int position = 0;
			foreach (object item in crossSections)
			{
				double lower = Convert.ToDouble(item);
				double upper = Convert.ToDouble(crossSections[position + 1]);
				if (rounded == lower)
				{
					return text;
				}
				if (rounded > lower && rounded < upper)
				{
					double below = rounded - lower;
					double above = upper - rounded;
					// Between two entries the nearer one wins, so 4.9 between 4 and 6 gives 4 (0.9
					// < 1.1) and 5.2 gives 6. For the listed lower entries the upper one is
					// returned even when the lower is nearer: with 35 followed by 50, a value of
					// 36 gives 50.
					if (below < above && (lower == 95.0 || lower == 50.0 || lower == 35.0 || lower == 0.75 || lower == 0.5 || lower == 0.34))
					{
						return upper.ToString();
					}
					return (below < above) ? item.ToString() : crossSections[position + 1].ToString();
				}
				// A value below the current entry, which can only happen at the first entry, maps
				// to that entry.
				if (rounded < lower)
				{
					return item.ToString();
				}
				position++;
				if (position == crossSections.Length - 1)
				{
					return item.ToString();
				}
			}
			return text;
		}

		/// <summary>
		/// Converts a model length for display: metric is rounded to one decimal (12.34 becomes
		/// 12.3), and imperial is converted to feet by UnitExtension.
		/// </summary>
		private double ToDisplayLength(double length)
		{
			double result = (useImperialUnits ? UnitExtension.Instance.ValueFIX(length, 1, lengthUnitGroup, footUnit) : Math.Round(length, 1));
			return result;
		}

		/// <summary>
		/// Inverse of ToDisplayLength for editor values; in imperial mode the text is converted
		/// back to the base unit through GetBasicValue.
		/// </summary>
		private double FromDisplayLength(object value)
		{
			double result;
			if (useImperialUnits)
			{
				string basicValue = UnitExtension.Instance.GetBasicValue(value.ToString(), footUnit);
				result = Convert.ToDouble(basicValue);
			}
			else
			{
				result = Convert.ToDouble(value);
			}
			return result;
		}

		/// <summary>
		/// Metric entries are parsed directly as numbers. In AWG mode the gauge is turned into an
		/// area in mm² using the AWG diameter formula.
		/// </summary>
		private double ParseCrossSection(object value)
		{
			if (!useAwg)
			{
				return Convert.ToDouble(value);
			}
			string text = value.ToString();
			int gauge;
			// These three resource texts map to gauges -1, -2 and -3, which the formula continues
			// below gauge 0. Any other text must be an integer gauge, or Convert.ToInt32 throws.
			if (text == Resources.RS_GaugeNrAWG10)
			{
				gauge = -1;
			}
			else if (text == Resources.RS_GaugeNrAWG20)
			{
				gauge = -2;
			}
			else if (text == Resources.RS_GaugeNrAWG30)
			{
				gauge = -3;
			}
			else
			{
				gauge = Convert.ToInt32(text);
			}
			// The diameter is d = 0.127 mm · 92^((36 − n) / 39), and the area is πd²/4 rounded to
			// five decimals. For gauge 10, 92^(26/39) ≈ 20.38, so d ≈ 2.588 mm and the area ≈ 5.26
			// mm².
			double diameter = 0.127 * Math.Pow(92.0, (36 - gauge) / 39.0);
			return Math.Round(diameter * diameter * Math.PI / 4.0, 5);
		}

		/// <summary>
		/// Each selection raises the combo's change handler, which stores the value and refreshes
		/// the losses.
		/// </summary>
		private void OnSuggestCrossSectionsClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SelectStringCrossSection();
			SelectDcCrossSection();
			SelectAcCrossSection();
		}

		/// <summary>
		/// Picks the first entry whose area is strictly greater than the controller's required AC
		/// cross-section. With entries 2.5, 4 and 6, a requirement of 3.2 gives 4 and exactly 4
		/// gives 6. If no entry is larger, the last one is used.
		/// </summary>
		private void SelectAcCrossSection()
		{
			for (int i = 0; i < acCrossSectionComboBox.Items.Count; i++)
			{
				if (ParseCrossSection(acCrossSectionComboBox.Items[i]) > Controller.GetLeitungsQuerschnittAc())
				{
					acCrossSectionComboBox.SelectedIndex = i;
					return;
				}
			}
			acCrossSectionComboBox.SelectedIndex = acCrossSectionComboBox.Items.Count - 1;
		}

		/// <summary>
		/// Requires at least one cable with at least one string cable. Captions and limits are set
		/// under isUpdating, so their change events do not refresh the losses.
		/// </summary>
		private void ShowFirstCable()
		{
			isUpdating = true;
			mainCable = Data.ErweiterungDerKabel[0];
			stringCable = mainCable.ErweiterungDerStringKabel[0];
			Controller.AktMppKabel = stringCable;
			SetCaptionsAndLimits();
			isUpdating = false;
			FillCableTree();
			ShowCable();
			// Setting Checked raises CheckedChanged only when the state changes, which writes the
			// same value back; the following call covers the unchanged case.
			totalLossCheckBox.Checked = Data.Model.IsGesamtverlust;
			UpdateTotalLossDisplay();
		}

		private void SelectDcCrossSection()
		{
			for (int i = 0; i < dcCrossSectionComboBox.Items.Count; i++)
			{
				if (ParseCrossSection(dcCrossSectionComboBox.Items[i]) > Controller.GetLeitungsQuerschnittDc())
				{
					dcCrossSectionComboBox.SelectedIndex = i;
					return;
				}
			}
			dcCrossSectionComboBox.SelectedIndex = dcCrossSectionComboBox.Items.Count - 1;
		}

		/// <summary>
		/// Clearing the tracker list resets its index to -1, so setting it to 0 raises
		/// OnMppTrackerSelected, which loads the first filtered string cable. At least one tracker
		/// must have modules in series, or that assignment throws. Losses are refreshed once, after
		/// isUpdating is reset.
		/// </summary>
		private void ShowCable()
		{
			isUpdating = true;
			acCrossSectionComboBox.SelectedItem = FindCrossSectionItem(mainCable.Model.QuerschnittAc.Value);
			acLengthEditor.Value = ToDisplayLength(mainCable.Model.KabellaengeAc.Value);
			mppTrackerComboBox.Items.Clear();
			foreach (EinStringKabelToCalculate item in mainCable.ErweiterungDerStringKabel.Where(HasModulesInSeries))
			{
				mppTrackerComboBox.Items.Add(string.Format(mppTrackerFormat, item.BezugsText));
			}
			mppTrackerComboBox.SelectedIndex = 0;
			isUpdating = false;
			RefreshLosses();
		}

		/// <summary>
		/// When called from ShowCable, the RefreshLosses at the end is skipped because isUpdating
		/// is still set.
		/// </summary>
		private void ShowStringCable()
		{
			stringLengthEditor.Value = ToDisplayLength(stringCable.Model.KabellaengeString.Value);
			dcLengthEditor.Value = ToDisplayLength(stringCable.Model.KabellaengeDc.Value);
			stringCrossSectionComboBox.SelectedItem = FindCrossSectionItem(stringCable.Model.QuerschnittString.Value);
			dcCrossSectionComboBox.SelectedItem = FindCrossSectionItem(stringCable.Model.QuerschnittDc.Value);
			stringTextLabel.Text = stringCable.GetStringText();
			totalLengthLabel.Text = string.Format(Resources.RS_RechenweiseGesamtlaenge, ToDisplayLength(stringCable.GetGesamtlaengeStr()), lengthUnitText);
			RefreshLosses();
		}

		/// <summary>
		/// Units must be chosen first, because the list fill, the unit texts and the length limits
		/// read the fields that InitializeUnits sets.
		/// </summary>
		private void InitializeData()
		{
			SetPasteEnabled(false);
			InitializeUnits();
			acCrossSectionComboBox.Items.Clear();
			acCrossSectionComboBox.Items.AddRange(crossSections);
			dcCrossSectionComboBox.Items.Clear();
			dcCrossSectionComboBox.Items.AddRange(crossSections);
			stringCrossSectionComboBox.Items.Clear();
			stringCrossSectionComboBox.Items.AddRange(crossSections);
			ShowFirstCable();
		}

		/// <summary>
		/// Captions and editor limits come from the first string cable of the current cable,
		/// converted to display units. Total-loss limits are multiplied by 100 because the model
		/// holds a fraction, so a maximum of 0.1 shows as 10. Copy is enabled only when more than
		/// one cable exists.
		/// </summary>
		private void SetCaptionsAndLimits()
		{
			stringCrossSectionCaptionLabel.Text = mainCable.ErweiterungDerStringKabel[0].Model.QuerschnittString.ShortCaption;
			stringCrossSectionUnitLabel.Text = crossSectionUnitText;
			dcCrossSectionUnitLabel.Text = crossSectionUnitText;
			acCrossSectionUnitLabel.Text = crossSectionUnitText;
			stringLengthCaptionLabel.Text = mainCable.ErweiterungDerStringKabel[0].Model.KabellaengeString.Caption;
			stringLengthUnitLabel.Text = lengthUnitText;
			dcLengthUnitLabel.Text = lengthUnitText;
			acLengthUnitLabel.Text = lengthUnitText;
			stringLengthEditor.MinValue = ToDisplayLength(mainCable.ErweiterungDerStringKabel[0].Model.KabellaengeString.Min.ToDouble());
			stringLengthEditor.MaxValue = ToDisplayLength(mainCable.ErweiterungDerStringKabel[0].Model.KabellaengeString.Max.ToDouble());
			dcLengthEditor.MinValue = ToDisplayLength(mainCable.ErweiterungDerStringKabel[0].Model.KabellaengeDc.Min.ToDouble());
			dcLengthEditor.MaxValue = ToDisplayLength(mainCable.ErweiterungDerStringKabel[0].Model.KabellaengeDc.Max.ToDouble());
			acLengthEditor.MinValue = ToDisplayLength(mainCable.Model.KabellaengeAc.Min.ToDouble());
			acLengthEditor.MaxValue = ToDisplayLength(mainCable.Model.KabellaengeAc.Max.ToDouble());
			lossHeaderLabel.Text = string.Format(Resources.RS_KabelverlusteInWasserJahr, Data.Model.Gesamtverlust.Caption);
			totalLossUnitLabel.Text = Data.Model.Gesamtverlust.Unit;
			totalLossEditor.MinValue = Data.Model.Gesamtverlust.Min.ToDouble() * 100.0;
			totalLossEditor.MaxValue = Data.Model.Gesamtverlust.Max.ToDouble() * 100.0;
			SetCopyEnabled(Data.ErweiterungDerKabel.Count > 1);
		}

		private void SelectStringCrossSection()
		{
			for (int i = 0; i < stringCrossSectionComboBox.Items.Count; i++)
			{
				if (ParseCrossSection(stringCrossSectionComboBox.Items[i]) > Controller.GetLeitungsQuerschnittStrang())
				{
					stringCrossSectionComboBox.SelectedIndex = i;
					return;
				}
			}
			stringCrossSectionComboBox.SelectedIndex = dcCrossSectionComboBox.Items.Count - 1;
		}

		/// <summary>
		/// Creates one root node per module field id, keyed by the id string, so cables of the same
		/// field share a parent. Each cable child is keyed by its index, and its Tag holds the
		/// cable for OnCableTreeAfterSelect. The node of mainCable is marked as selected.
		/// </summary>
		private void FillCableTree()
		{
			cableTree.Nodes.Clear();
			for (int i = 0; i < Data.ErweiterungDerKabel.Count; i++)
			{
				EinKabelToCalculate einKabelToCalculate = Data.ErweiterungDerKabel[i];
				Guid modulfeldId = einKabelToCalculate.ModulfeldId;
				UltraTreeNode ultraTreeNode;
				if (cableTree.Nodes.Exists(modulfeldId.ToString()))
				{
					ultraTreeNode = cableTree.Nodes[modulfeldId.ToString()];
				}
				else
				{
					string modulfeldName = einKabelToCalculate.ModulfeldName;
					ultraTreeNode = cableTree.Nodes.Add(einKabelToCalculate.ModulfeldId.ToString(), modulfeldName);
					ultraTreeNode.Expanded = true;
					ultraTreeNode.LeftImages.Add(Images.modulflaeche);
				}
				string text = Resources.RS_KabelZu + " " + einKabelToCalculate.VerschaltungsText;
				UltraTreeNode ultraTreeNode2 = ultraTreeNode.Nodes.Add(i.ToString(), text);
				ultraTreeNode2.Override.ColumnSet = cableTree.ColumnSettings.ColumnSets[0];
				ultraTreeNode2.Cells[0].Value = text;
				ultraTreeNode2.Cells[0].Appearance.Image = Images.kabel;
				ultraTreeNode2.Tag = einKabelToCalculate;
				ultraTreeNode2.Selected = einKabelToCalculate == mainCable;
			}
			GuiConfig.SizeUltraTree(cableTree);
		}

		/// <summary>
		/// Turns each KabelUebersicht pair (cross-section, length) into a two-column row and shows
		/// the rows modally in FormKabel. In metric mode, 4.04 and 123.46 become "4" and "123.5"
		/// with the first cable's AC units. In AWG mode the gauge label replaces the cross-section,
		/// and in imperial mode the converted length is shown without a unit.
		/// </summary>
		private void OnInfoClicked(object sender, EventArgs e)
		{
			List<List<string>> list = new List<List<string>>();
			foreach (KeyValuePair<double, double> keyValuePair in Controller.KabelUebersicht)
			{
				List<string> list2 = new List<string>();
				string item = $"{Resources.RS_Kabel} ({Math.Round(keyValuePair.Key, 1)} {Data.ErweiterungDerKabel[0].Model.QuerschnittAc.Unit})";
				if (useAwg)
				{
					item = $"{Resources.RS_Kabel} {FindCrossSectionItem(keyValuePair.Key)}";
				}
				list2.Add(item);
				string item2 = $"{Math.Round(keyValuePair.Value, 1)} {Data.ErweiterungDerKabel[0].Model.KabellaengeAc.Unit}";
				if (useImperialUnits)
				{
					item2 = $"{ToDisplayLength(keyValuePair.Value)}";
				}
				list2.Add(item2);
				list.Add(list2);
			}
			new FormKabel(list).ShowDialog();
		}

		/// <summary>
		/// In total-loss mode the cable group is disabled, and an editable percentage replaces the
		/// computed percentage label. The model fraction is shown multiplied by 100.
		/// </summary>
		private void UpdateTotalLossDisplay()
		{
			bool isGesamtverlust = Data.Model.IsGesamtverlust;
			totalLossEditor.Value = Data.Model.Gesamtverlust.Value * 100.0;
			cablesGroupBox.Enabled = !isGesamtverlust;
			totalLossEditor.Visible = isGesamtverlust;
			totalLossUnitLabel.Visible = isGesamtverlust;
			lossPercentLabel.Visible = !isGesamtverlust;
			lossPowerLabel.Text = Controller.GesamtVerlustLeistungText;
			infoPictureBox.Enabled = !isGesamtverlust;
			infoLabel.Enabled = !isGesamtverlust;
			infoPictureBox.Image = (isGesamtverlust ? Images.meldungen_infoDisabled : Images.meldungen_info);
		}

		/// <summary>
		/// Starts from metric and switches according to UnitExtension: AWG selects the gauge list
		/// and its caption, and imperial switches the length texts and conversions.
		/// </summary>
		private void InitializeUnits()
		{
			crossSectionUnitText = Resources.RS_Rechenweise;
			crossSections = Data.Querschnitte;
			lengthUnitText = Resources.RS_Grad_CelsiusB;
			useAwg = false;
			useImperialUnits = false;
			if (UnitExtension.Instance.IsAWG())
			{
				useAwg = true;
				crossSectionUnitText = Resources.RS_RechenweiseAWG;
				crossSections = Data.QuerschnitteGauge;
			}
			if (UnitExtension.Instance.CurrentSystem == UnitEnum.Imperial)
			{
				useImperialUnits = true;
				lengthUnitText = Resources.RS_Grad_Fahrenheit;
			}
		}

		/// <summary>
		/// Builds an empty cable with one placeholder string cable for each string cable of
		/// mainCable, so Copy has matching targets for the values.
		/// </summary>
		private void OnCopyClicked(object sender, EventArgs e)
		{
			copiedCable = new EinKabelToCalculate(new AKabel());
			for (int i = 0; i < mainCable.ErweiterungDerStringKabel.Count; i++)
			{
				EinStringKabelToCalculate item = new EinStringKabelToCalculate(new MppKabel());
				copiedCable.ErweiterungDerStringKabel.Add(item);
			}
			copiedCable.Copy(mainCable);
			SetPasteEnabled(true);
		}

		/// <summary>
		/// Overwrites the current cable's values with the copied ones, then redisplays it, which
		/// also refreshes the losses.
		/// </summary>
		private void OnPasteClicked(object sender, EventArgs e)
		{
			if (!(copiedCable == null))
			{
				mainCable.Copy(copiedCable);
				ShowCable();
			}
		}

		private void OnDcLengthChanged(object sender, EventArgs e)
		{
			stringCable.Model.KabellaengeDc.Value = FromDisplayLength(dcLengthEditor.Value);
			RefreshLosses();
		}

		private void OnStringLengthChanged(object sender, EventArgs e)
		{
			stringCable.Model.KabellaengeString.Value = FromDisplayLength(stringLengthEditor.Value);
			stringTextLabel.Text = stringCable.GetStringText();
			totalLengthLabel.Text = string.Format(Resources.RS_RechenweiseGesamtlaenge, ToDisplayLength(stringCable.GetGesamtlaengeStr()), lengthUnitText);
			RefreshLosses();
		}

		/// <summary>
		/// Converts the editor's percentage back to a fraction, for example 2.5 becomes 0.025. Only
		/// the loss power label and the status are refreshed, not the per-cable labels.
		/// </summary>
		private void OnTotalLossChanged(object sender, EventArgs e)
		{
			Data.Model.Gesamtverlust.Value = Convert.ToDouble(totalLossEditor.Value) / 100.0;
			lossPowerLabel.Text = Controller.GesamtVerlustLeistungText;
			UpdateStatus();
		}

		private void OnAcLengthChanged(object sender, EventArgs e)
		{
			mainCable.Model.KabellaengeAc.Value = FromDisplayLength(acLengthEditor.Value);
			RefreshLosses();
		}

		/// <summary>
		/// Selecting a module-field node moves the selection to its first cable, so mainCable is
		/// taken only from a cable node's Tag.
		/// </summary>
		private void OnCableTreeAfterSelect(object sender, SelectEventArgs e)
		{
			if (cableTree.SelectedNodes.Count == 0)
			{
				return;
			}
			UltraTreeNode ultraTreeNode = cableTree.SelectedNodes[0];
			if (ultraTreeNode.Level == 0)
			{
				ultraTreeNode.Selected = false;
				ultraTreeNode = ultraTreeNode.Nodes[0];
				ultraTreeNode.Selected = true;
			}
			mainCable = (EinKabelToCalculate)ultraTreeNode.Tag;
			Controller.AktKabel = mainCable;
			ShowCable();
		}

		/// <summary>
		/// Reads every loss text from the controller, which works on its current AktKabel and
		/// AktMppKabel, then updates the page status.
		/// </summary>
		private void RefreshLosses()
		{
			if (!isUpdating)
			{
				inverterLossLabel.Text = Controller.GetVerlustWrText();
				acLossLabel.Text = Controller.GetLeitungsVerlustAcText();
				stringLossLabel.Text = Controller.GetLeitungsVerlustStrangText();
				dcLossLabel.Text = Controller.GetLeitungsVerlustDcText();
				lossPercentLabel.Text = Controller.GesamtVerlustProText;
				lossPowerLabel.Text = Controller.GesamtVerlustLeistungText;
				UpdateStatus();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The placeholder combo items and the three sample tree nodes are
		/// replaced at load by InitializeData and FillCableTree, and all edit event handlers are
		/// wired here.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ucCable));
			Appearance appearance = new Appearance();
			Appearance appearance2 = new Appearance();
			UltraTreeColumnSet ultraTreeColumnSet = new UltraTreeColumnSet();
			Appearance appearance3 = new Appearance();
			UltraTreeNodeColumn ultraTreeNodeColumn = new UltraTreeNodeColumn();
			Appearance appearance4 = new Appearance();
			UltraTreeColumnSet ultraTreeColumnSet2 = new UltraTreeColumnSet();
			UltraTreeNode ultraTreeNode = new UltraTreeNode();
			UltraTreeNode ultraTreeNode2 = new UltraTreeNode();
			UltraTreeNode ultraTreeNode3 = new UltraTreeNode();
			Override @override = new Override();
			Appearance appearance5 = new Appearance();
			Appearance appearance6 = new Appearance();
			copyToolButton = new ToolStripButton();
			pasteToolButton = new ToolStripButton();
			deleteToolButton = new ToolStripButton();
			toolSeparator = new ToolStripSeparator();
			infoToolButton = new ToolStripButton();
			mainLayout = new TableLayoutPanel();
			cablesGroupBox = new UltraGroupBox();
			wiringSplitContainer = new SplitContainer();
			cableTree = new UltraTree();
			cableToolStrip = new ToolStrip();
			copyButton = new ToolStripButton();
			pasteButton = new ToolStripButton();
			cableDetailsPanel = new Panel();
			cableLayout = new TableLayoutPanel();
			acCrossSectionPanel = new Panel();
			acCrossSectionComboBox = new ComboBox();
			acCrossSectionUnitLabel = new Label();
			acLengthPanel = new Panel();
			acLengthLabel = new Label();
			acLengthEditor = new UltraNumericEditor();
			acLengthUnitLabel = new Label();
			stringLengthCaptionLabel = new Label();
			acLossLabel = new Label();
			headerPanel = new Panel();
			stringCableGroupBox = new UltraGroupBox();
			firstCaptionLabel = new Label();
			secondCaptionLabel = new Label();
			totalLengthLabel = new Label();
			stringTextLabel = new Label();
			mppTrackerComboBox = new ComboBox();
			stringPanel = new Panel();
			dcPanel = new Panel();
			dcLengthUnitLabel = new Label();
			dcLengthEditor = new UltraNumericEditor();
			dcCrossSectionUnitLabel = new Label();
			dcCrossSectionComboBox = new ComboBox();
			stringLengthUnitLabel = new Label();
			stringLengthEditor = new UltraNumericEditor();
			stringCrossSectionComboBox = new ComboBox();
			stringCrossSectionUnitLabel = new Label();
			dcLossLabel = new Label();
			stringLossLabel = new Label();
			formulaPanel = new Panel();
			hintPanel = new Panel();
			hintTextLabel = new Label();
			formulaHeaderPanel = new Panel();
			formulaLabel1 = new Label();
			formulaLabel2 = new Label();
			stringCrossSectionCaptionLabel = new Label();
			inverterLossCaptionLabel = new Label();
			inverterLossLabel = new Label();
			hintLinkPanel = new Panel();
			hintLabel = new Label();
			suggestLinkLabel = new LinkLabel();
			lossGroupBox = new UltraGroupBox();
			infoPictureBox = new PictureBox();
			infoLabel = new Label();
			totalLossCheckBox = new CheckBox();
			lossPowerLabel = new Label();
			totalLossUnitLabel = new Label();
			lossPercentLabel = new Label();
			totalLossEditor = new UltraNumericEditor();
			lossHeaderLabel = new Label();
			cableContextMenu = new ContextMenuStrip(components);
			copyToAllTrackersMenuItem = new ToolStripMenuItem();
			showAllCablesMenuItem = new ToolStripMenuItem();
			imageList = new ImageList(components);
			toolTip = new ToolTip(components);
			mainLayout.SuspendLayout();
			((ISupportInitialize)cablesGroupBox).BeginInit();
			cablesGroupBox.SuspendLayout();
			((ISupportInitialize)wiringSplitContainer).BeginInit();
			wiringSplitContainer.Panel1.SuspendLayout();
			wiringSplitContainer.Panel2.SuspendLayout();
			wiringSplitContainer.SuspendLayout();
			((ISupportInitialize)cableTree).BeginInit();
			cableToolStrip.SuspendLayout();
			cableDetailsPanel.SuspendLayout();
			cableLayout.SuspendLayout();
			acCrossSectionPanel.SuspendLayout();
			acLengthPanel.SuspendLayout();
			((ISupportInitialize)acLengthEditor).BeginInit();
			((ISupportInitialize)stringCableGroupBox).BeginInit();
			stringCableGroupBox.SuspendLayout();
			((ISupportInitialize)dcLengthEditor).BeginInit();
			((ISupportInitialize)stringLengthEditor).BeginInit();
			formulaPanel.SuspendLayout();
			hintLinkPanel.SuspendLayout();
			((ISupportInitialize)lossGroupBox).BeginInit();
			lossGroupBox.SuspendLayout();
			((ISupportInitialize)infoPictureBox).BeginInit();
			((ISupportInitialize)totalLossEditor).BeginInit();
			cableContextMenu.SuspendLayout();
			SuspendLayout();
			copyToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(copyToolButton, "tsb_Copy");
			copyToolButton.Name = "tsb_Copy";
			pasteToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(pasteToolButton, "tsb_Paste");
			pasteToolButton.Name = "tsb_Paste";
			deleteToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(deleteToolButton, "tsb_Delete");
			deleteToolButton.Name = "tsb_Delete";
			toolSeparator.Name = "toolStripSeparator";
			resources.ApplyResources(toolSeparator, "toolStripSeparator");
			infoToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(infoToolButton, "tsb_Info");
			infoToolButton.Name = "tsb_Info";
			resources.ApplyResources(mainLayout, "tableLayoutPanel_Cables");
			mainLayout.Controls.Add(cablesGroupBox, 1, 1);
			mainLayout.Controls.Add(lossGroupBox, 1, 2);
			mainLayout.Name = "tableLayoutPanel_Cables";
			cablesGroupBox.BorderStyle = GroupBoxBorderStyle.HeaderSolid;
			cablesGroupBox.Controls.Add(wiringSplitContainer);
			resources.ApplyResources(cablesGroupBox, "groupBox_DirectCurrent");
			cablesGroupBox.Name = "groupBox_DirectCurrent";
			cablesGroupBox.UseAppStyling = false;
			wiringSplitContainer.BackColor = SystemColors.Control;
			resources.ApplyResources(wiringSplitContainer, "SplitContainer_Wiring");
			wiringSplitContainer.Name = "SplitContainer_Wiring";
			wiringSplitContainer.Panel1.BackColor = Color.White;
			wiringSplitContainer.Panel1.Controls.Add(cableTree);
			wiringSplitContainer.Panel1.Controls.Add(cableToolStrip);
			wiringSplitContainer.Panel2.BackColor = Color.White;
			wiringSplitContainer.Panel2.Controls.Add(cableDetailsPanel);
			appearance.ForeColor = Color.Black;
			resources.ApplyResources(appearance.FontData, "yX.Appearance.FontData");
			resources.ApplyResources(appearance, "appearance11");
			appearance.ForceApplyResources = "";
			cableTree.Appearance = appearance;
			cableTree.BorderStyle = UIElementBorderStyle.None;
			cableTree.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
			cableTree.ColumnSettings.AllowSorting = DefaultableBoolean.False;
			cableTree.ColumnSettings.BorderStyleCell = UIElementBorderStyle.Etched;
			cableTree.ColumnSettings.BorderStyleColumnHeader = UIElementBorderStyle.None;
			appearance2.BackColor = Color.White;
			appearance2.BackColor2 = Color.White;
			appearance2.BorderColor = Color.White;
			appearance2.BorderColor2 = Color.White;
			appearance2.BorderColor3DBase = Color.White;
			appearance2.ForeColor = Color.White;
			resources.ApplyResources(appearance2.FontData, "yX.ColumnSettings.ColumnHeaderAppearance.FontData");
			resources.ApplyResources(appearance2, "appearance2");
			appearance2.ForceApplyResources = "";
			cableTree.ColumnSettings.ColumnHeaderAppearance = appearance2;
			appearance3.BorderColor = Color.Transparent;
			resources.ApplyResources(appearance3.FontData, "yX.ColumnSettings.ColumnSets.FontData");
			resources.ApplyResources(appearance3, "appearance1");
			appearance3.ForceApplyResources = "";
			ultraTreeColumnSet.CellAppearance = appearance3;
			ultraTreeColumnSet.ColumnAutoSizeMode = ColumnAutoSizeMode.AllNodes;
			ultraTreeNodeColumn.AutoSizeMode = ColumnAutoSizeMode.AllNodes;
			appearance4.BorderColor = Color.Transparent;
			resources.ApplyResources(appearance4.FontData, "yX.ColumnSettings.ColumnSets.Columns.FontData");
			resources.ApplyResources(appearance4, "appearance13");
			appearance4.ForceApplyResources = "";
			ultraTreeNodeColumn.CellAppearance = appearance4;
			ultraTreeNodeColumn.Key = "Nodes";
			ultraTreeNodeColumn.LayoutInfo.AllowCellSizing = LayoutSizing.Vertical;
			ultraTreeNodeColumn.LayoutInfo.PreferredCellSize = new Size(200, 0);
			ultraTreeNodeColumn.MaxLength = 300;
			ultraTreeColumnSet.Columns.Add(ultraTreeNodeColumn);
			ultraTreeColumnSet.Key = "columnSet";
			cableTree.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet);
			cableTree.ColumnSettings.HeaderStyle = HeaderStyle.XPThemed;
			cableTree.ColumnSettings.LabelPosition = NodeLayoutLabelPosition.None;
			ultraTreeColumnSet2.BorderStyleCell = UIElementBorderStyle.None;
			ultraTreeColumnSet2.BorderStyleColumnHeader = UIElementBorderStyle.None;
			ultraTreeColumnSet2.HeaderStyle = HeaderStyle.XPThemed;
			ultraTreeColumnSet2.ShowSortIndicators = DefaultableBoolean.False;
			cableTree.ColumnSettings.RootColumnSet = ultraTreeColumnSet2;
			cableTree.ColumnSettings.ShowBandNodes = ShowBandNodes.Always;
			cableTree.ColumnSettings.ShowSortIndicators = DefaultableBoolean.False;
			resources.ApplyResources(cableTree, "uTree_Cables");
			cableTree.FullRowSelect = true;
			cableTree.HideSelection = false;
			cableTree.ImageTransparentColor = Color.Transparent;
			cableTree.Name = "uTree_Cables";
			cableTree.NodeConnectorColor = SystemColors.ControlDark;
			cableTree.NodeConnectorStyle = NodeConnectorStyle.Dotted;
			ultraTreeNode.AllowCellEdit = AllowCellEdit.Disabled;
			ultraTreeNode.LeftImages.Add("resource.LeftImages");
			resources.ApplyResources(ultraTreeNode, "uTN_DOStrings");
			ultraTreeNode.ForceApplyResources = "";
			ultraTreeNode2.LeftImages.Add("resource.LeftImages1");
			resources.ApplyResources(ultraTreeNode2, "uTN_WR");
			ultraTreeNode2.ForceApplyResources = "";
			ultraTreeNode3.LeftImages.Add(resources.GetObject("resource.LeftImages2"));
			resources.ApplyResources(ultraTreeNode3, "uTN_AC");
			ultraTreeNode3.ForceApplyResources = "";
			cableTree.Nodes.AddRange(new UltraTreeNode[3]
			{
				ultraTreeNode,
				ultraTreeNode2,
				ultraTreeNode3
			});
			appearance5.ForeColor = Color.Black;
			resources.ApplyResources(appearance5.FontData, "yX.Override.ActiveNodeAppearance.FontData");
			resources.ApplyResources(appearance5, "appearance8");
			appearance5.ForceApplyResources = "";
			@override.ActiveNodeAppearance = appearance5;
			@override.BorderStyleNode = UIElementBorderStyle.None;
			@override.CellClickAction = CellClickAction.SelectNodeOnly;
			appearance6.ForeColor = Color.Black;
			resources.ApplyResources(appearance6.FontData, "yX.Override.SelectedNodeAppearance.FontData");
			resources.ApplyResources(appearance6, "appearance7");
			appearance6.ForceApplyResources = "";
			@override.SelectedNodeAppearance = appearance6;
			cableTree.Override = @override;
			cableTree.SelectionBehavior = SelectionBehavior.SingleSet;
			cableTree.ViewStyle = ViewStyle.OutlookExpress;
			cableTree.AfterSelect += OnCableTreeAfterSelect;
			cableToolStrip.BackColor = Color.White;
			cableToolStrip.Items.AddRange(new ToolStripItem[2]
			{
				copyButton,
				pasteButton
			});
			cableToolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
			resources.ApplyResources(cableToolStrip, "tS_DOToolbar");
			cableToolStrip.Name = "tS_DOToolbar";
			cableToolStrip.RenderMode = ToolStripRenderMode.System;
			cableToolStrip.TabStop = true;
			copyButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			copyButton.Image = Images.kopieren;
			resources.ApplyResources(copyButton, "tsbtn_copy");
			copyButton.Name = "tsbtn_copy";
			copyButton.Click += OnCopyClicked;
			pasteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			pasteButton.Image = Images.einfuegen;
			resources.ApplyResources(pasteButton, "tsbtn_paste");
			pasteButton.Name = "tsbtn_paste";
			pasteButton.Click += OnPasteClicked;
			cableDetailsPanel.Controls.Add(cableLayout);
			resources.ApplyResources(cableDetailsPanel, "DC_Alle_DODefault");
			cableDetailsPanel.Name = "DC_Alle_DODefault";
			resources.ApplyResources(cableLayout, "tableLayoutPanel_cableLayout");
			cableLayout.Controls.Add(acCrossSectionPanel, 5, 3);
			cableLayout.Controls.Add(acLengthPanel, 5, 4);
			cableLayout.Controls.Add(stringLengthCaptionLabel, 0, 4);
			cableLayout.Controls.Add(acLossLabel, 5, 6);
			cableLayout.Controls.Add(headerPanel, 0, 0);
			cableLayout.Controls.Add(stringCableGroupBox, 1, 2);
			cableLayout.Controls.Add(formulaPanel, 1, 1);
			cableLayout.Controls.Add(stringCrossSectionCaptionLabel, 0, 3);
			cableLayout.Controls.Add(inverterLossCaptionLabel, 0, 7);
			cableLayout.Controls.Add(inverterLossLabel, 3, 7);
			cableLayout.Controls.Add(hintLinkPanel, 0, 6);
			cableLayout.Name = "tableLayoutPanel_cableLayout";
			acCrossSectionPanel.Controls.Add(acCrossSectionComboBox);
			acCrossSectionPanel.Controls.Add(acCrossSectionUnitLabel);
			resources.ApplyResources(acCrossSectionPanel, "panel18");
			acCrossSectionPanel.Name = "panel18";
			resources.ApplyResources(acCrossSectionComboBox, "cbx_MLQuerschnitt");
			acCrossSectionComboBox.FormattingEnabled = true;
			acCrossSectionComboBox.Items.AddRange(new object[11]
			{
				resources.GetString("cbx_MLQuerschnitt.Items"),
				resources.GetString("cbx_MLQuerschnitt.Items1"),
				resources.GetString("cbx_MLQuerschnitt.Items2"),
				resources.GetString("cbx_MLQuerschnitt.Items3"),
				resources.GetString("cbx_MLQuerschnitt.Items4"),
				resources.GetString("cbx_MLQuerschnitt.Items5"),
				resources.GetString("cbx_MLQuerschnitt.Items6"),
				resources.GetString("cbx_MLQuerschnitt.Items7"),
				resources.GetString("cbx_MLQuerschnitt.Items8"),
				resources.GetString("cbx_MLQuerschnitt.Items9"),
				resources.GetString("cbx_MLQuerschnitt.Items10")
			});
			acCrossSectionComboBox.Name = "cbx_MLQuerschnitt";
			acCrossSectionComboBox.SelectedIndexChanged += OnAcCrossSectionChanged;
			resources.ApplyResources(acCrossSectionUnitLabel, "label34");
			acCrossSectionUnitLabel.Name = "label34";
			acLengthPanel.Controls.Add(acLengthLabel);
			acLengthPanel.Controls.Add(acLengthEditor);
			acLengthPanel.Controls.Add(acLengthUnitLabel);
			resources.ApplyResources(acLengthPanel, "panel19");
			acLengthPanel.Name = "panel19";
			cableLayout.SetRowSpan(acLengthPanel, 2);
			resources.ApplyResources(acLengthLabel, "label1");
			acLengthLabel.Name = "label1";
			resources.ApplyResources(acLengthEditor, "UENEdbl_l_ac");
			acLengthEditor.MaskInput = "nnnn.nn";
			acLengthEditor.Name = "UENEdbl_l_ac";
			acLengthEditor.NumericType = NumericType.Double;
			acLengthEditor.PromptChar = ' ';
			acLengthEditor.ValueChanged += OnAcLengthChanged;
			resources.ApplyResources(acLengthUnitLabel, "label27");
			acLengthUnitLabel.Name = "label27";
			resources.ApplyResources(stringLengthCaptionLabel, "label33");
			stringLengthCaptionLabel.Name = "label33";
			resources.ApplyResources(acLossLabel, "label28");
			acLossLabel.Name = "label28";
			resources.ApplyResources(headerPanel, "panel22");
			cableLayout.SetColumnSpan(headerPanel, 6);
			headerPanel.Name = "panel22";
			resources.ApplyResources(stringCableGroupBox, "qippWrKabel");
			stringCableGroupBox.BorderStyle = GroupBoxBorderStyle.HeaderSolid;
			cableLayout.SetColumnSpan(stringCableGroupBox, 4);
			stringCableGroupBox.Controls.Add(firstCaptionLabel);
			stringCableGroupBox.Controls.Add(secondCaptionLabel);
			stringCableGroupBox.Controls.Add(totalLengthLabel);
			stringCableGroupBox.Controls.Add(stringTextLabel);
			stringCableGroupBox.Controls.Add(mppTrackerComboBox);
			stringCableGroupBox.Controls.Add(stringPanel);
			stringCableGroupBox.Controls.Add(dcPanel);
			stringCableGroupBox.Controls.Add(dcLengthUnitLabel);
			stringCableGroupBox.Controls.Add(dcLengthEditor);
			stringCableGroupBox.Controls.Add(dcCrossSectionUnitLabel);
			stringCableGroupBox.Controls.Add(dcCrossSectionComboBox);
			stringCableGroupBox.Controls.Add(stringLengthUnitLabel);
			stringCableGroupBox.Controls.Add(stringLengthEditor);
			stringCableGroupBox.Controls.Add(stringCrossSectionComboBox);
			stringCableGroupBox.Controls.Add(stringCrossSectionUnitLabel);
			stringCableGroupBox.Controls.Add(dcLossLabel);
			stringCableGroupBox.Controls.Add(stringLossLabel);
			stringCableGroupBox.Name = "qippWrKabel";
			cableLayout.SetRowSpan(stringCableGroupBox, 5);
			stringCableGroupBox.UseAppStyling = false;
			resources.ApplyResources(firstCaptionLabel, "firstCaptionLabel");
			firstCaptionLabel.Name = "firstCaptionLabel";
			resources.ApplyResources(secondCaptionLabel, "secondCaptionLabel");
			secondCaptionLabel.Name = "secondCaptionLabel";
			resources.ApplyResources(totalLengthLabel, "totalLengthLabel");
			totalLengthLabel.Name = "totalLengthLabel";
			resources.ApplyResources(stringTextLabel, "stringTextLabel");
			stringTextLabel.Name = "stringTextLabel";
			resources.ApplyResources(mppTrackerComboBox, "cbx_DO");
			mppTrackerComboBox.FormattingEnabled = true;
			mppTrackerComboBox.Items.AddRange(new object[3]
			{
				resources.GetString("cbx_DO.Items"),
				resources.GetString("cbx_DO.Items1"),
				resources.GetString("cbx_DO.Items2")
			});
			mppTrackerComboBox.Name = "cbx_DO";
			mppTrackerComboBox.SelectedIndexChanged += OnMppTrackerSelected;
			resources.ApplyResources(stringPanel, "panel24");
			stringPanel.Name = "panel24";
			resources.ApplyResources(dcPanel, "panel9");
			dcPanel.Name = "panel9";
			resources.ApplyResources(dcLengthUnitLabel, "label31");
			dcLengthUnitLabel.Name = "label31";
			resources.ApplyResources(dcLengthEditor, "kubelDC_Zeile");
			dcLengthEditor.MaskInput = "nnnn.nn";
			dcLengthEditor.Name = "kubelDC_Zeile";
			dcLengthEditor.NumericType = NumericType.Double;
			dcLengthEditor.PromptChar = ' ';
			dcLengthEditor.ValueChanged += OnDcLengthChanged;
			resources.ApplyResources(dcCrossSectionUnitLabel, "kubelandc");
			dcCrossSectionUnitLabel.Name = "kubelandc";
			resources.ApplyResources(dcCrossSectionComboBox, "PCKB_QS_String");
			dcCrossSectionComboBox.FormattingEnabled = true;
			dcCrossSectionComboBox.Items.AddRange(new object[11]
			{
				resources.GetString("cbx_MLQuerschnitt.Items33"),
				resources.GetString("cbx_MLQuerschnitt.Items34"),
				resources.GetString("cbx_MLQuerschnitt.Items35"),
				resources.GetString("cbx_MLQuerschnitt.Items36"),
				resources.GetString("cbx_MLQuerschnitt.Items37"),
				resources.GetString("cbx_MLQuerschnitt.Items38"),
				resources.GetString("cbx_MLQuerschnitt.Items39"),
				resources.GetString("cbx_MLQuerschnitt.Items40"),
				resources.GetString("cbx_MLQuerschnitt.Items41"),
				resources.GetString("cbx_MLQuerschnitt.Items42"),
				resources.GetString("cbx_MLQuerschnitt.Items43")
			});
			dcCrossSectionComboBox.Name = "PCKB_QS_String";
			dcCrossSectionComboBox.SelectedIndexChanged += OnDcCrossSectionChanged;
			resources.ApplyResources(stringLengthUnitLabel, "stringLengthUnitLabel");
			stringLengthUnitLabel.Name = "stringLengthUnitLabel";
			resources.ApplyResources(stringLengthEditor, "kubelAC_Zeile");
			stringLengthEditor.MaskInput = "nnnn.nn";
			stringLengthEditor.Name = "kubelAC_Zeile";
			stringLengthEditor.NumericType = NumericType.Double;
			stringLengthEditor.PromptChar = ' ';
			stringLengthEditor.ValueChanged += OnStringLengthChanged;
			resources.ApplyResources(stringCrossSectionComboBox, "PCKB_QS_String");
			stringCrossSectionComboBox.FormattingEnabled = true;
			stringCrossSectionComboBox.Items.AddRange(new object[11]
			{
				resources.GetString("cbx_MLQuerschnitt.Items22"),
				resources.GetString("cbx_MLQuerschnitt.Items23"),
				resources.GetString("cbx_MLQuerschnitt.Items24"),
				resources.GetString("cbx_MLQuerschnitt.Items25"),
				resources.GetString("cbx_MLQuerschnitt.Items26"),
				resources.GetString("cbx_MLQuerschnitt.Items27"),
				resources.GetString("cbx_MLQuerschnitt.Items28"),
				resources.GetString("cbx_MLQuerschnitt.Items29"),
				resources.GetString("cbx_MLQuerschnitt.Items30"),
				resources.GetString("cbx_MLQuerschnitt.Items31"),
				resources.GetString("cbx_MLQuerschnitt.Items32")
			});
			stringCrossSectionComboBox.Name = "PCKB_QS_String";
			stringCrossSectionComboBox.SelectedIndexChanged += OnStringCrossSectionChanged;
			resources.ApplyResources(stringCrossSectionUnitLabel, "lahrOHMAC");
			stringCrossSectionUnitLabel.Name = "lahrOHMAC";
			resources.ApplyResources(dcLossLabel, "dcLossLabel");
			dcLossLabel.Name = "dcLossLabel";
			resources.ApplyResources(stringLossLabel, "stringLossLabel");
			stringLossLabel.Name = "stringLossLabel";
			cableLayout.SetColumnSpan(formulaPanel, 5);
			formulaPanel.Controls.Add(hintPanel);
			formulaPanel.Controls.Add(hintTextLabel);
			formulaPanel.Controls.Add(formulaHeaderPanel);
			formulaPanel.Controls.Add(formulaLabel1);
			formulaPanel.Controls.Add(formulaLabel2);
			resources.ApplyResources(formulaPanel, "los_formel_DO");
			formulaPanel.Name = "los_formel_DO";
			resources.ApplyResources(hintPanel, "los_Hinweis");
			hintPanel.Name = "los_Hinweis";
			resources.ApplyResources(hintTextLabel, "lab_Hinweis");
			hintTextLabel.Name = "lab_Hinweis";
			resources.ApplyResources(formulaHeaderPanel, "hipwspiGBS");
			formulaHeaderPanel.Name = "hipwspiGBS";
			resources.ApplyResources(formulaLabel1, "Vlabel");
			formulaLabel1.Name = "Vlabel";
			resources.ApplyResources(formulaLabel2, "label36");
			formulaLabel2.Name = "label36";
			resources.ApplyResources(stringCrossSectionCaptionLabel, "label2");
			stringCrossSectionCaptionLabel.Name = "label2";
			resources.ApplyResources(inverterLossCaptionLabel, "einhkWpJAHRD");
			cableLayout.SetColumnSpan(inverterLossCaptionLabel, 2);
			inverterLossCaptionLabel.Name = "einhkWpJAHRD";
			resources.ApplyResources(inverterLossLabel, "lahrOHMGS");
			inverterLossLabel.Name = "lahrOHMGS";
			hintLinkPanel.Controls.Add(hintLabel);
			hintLinkPanel.Controls.Add(suggestLinkLabel);
			resources.ApplyResources(hintLinkPanel, "panel3");
			hintLinkPanel.Name = "panel3";
			resources.ApplyResources(hintLabel, "lab_hinwzusKabel");
			hintLabel.Name = "lab_hinwzusKabel";
			resources.ApplyResources(suggestLinkLabel, "linkLab_hinwzusKabel");
			suggestLinkLabel.Name = "linkLab_hinwzusKabel";
			suggestLinkLabel.TabStop = true;
			suggestLinkLabel.LinkClicked += OnSuggestCrossSectionsClicked;
			lossGroupBox.BorderStyle = GroupBoxBorderStyle.HeaderSolid;
			lossGroupBox.Controls.Add(infoPictureBox);
			lossGroupBox.Controls.Add(infoLabel);
			lossGroupBox.Controls.Add(totalLossCheckBox);
			lossGroupBox.Controls.Add(lossPowerLabel);
			lossGroupBox.Controls.Add(totalLossUnitLabel);
			lossGroupBox.Controls.Add(lossPercentLabel);
			lossGroupBox.Controls.Add(totalLossEditor);
			lossGroupBox.Controls.Add(lossHeaderLabel);
			resources.ApplyResources(lossGroupBox, "uGB_DOVerlust");
			lossGroupBox.Name = "uGB_DOVerlust";
			lossGroupBox.UseAppStyling = false;
			resources.ApplyResources(infoPictureBox, "pBox_info_DOV");
			infoPictureBox.Cursor = Cursors.Hand;
			infoPictureBox.Name = "pBox_info_DOV";
			infoPictureBox.TabStop = false;
			infoPictureBox.Click += OnInfoClicked;
			resources.ApplyResources(infoLabel, "label25");
			infoLabel.Name = "label25";
			resources.ApplyResources(totalLossCheckBox, "checkB_DOV");
			totalLossCheckBox.Name = "checkB_DOV";
			totalLossCheckBox.UseVisualStyleBackColor = true;
			totalLossCheckBox.CheckedChanged += OnTotalLossCheckedChanged;
			resources.ApplyResources(lossPowerLabel, "leistungsverlustewr");
			lossPowerLabel.Name = "leistungsverlustewr";
			resources.ApplyResources(totalLossUnitLabel, "leistungsverlusteprozentualDC");
			totalLossUnitLabel.Name = "leistungsverlusteprozentualDC";
			resources.ApplyResources(lossPercentLabel, "label26");
			lossPercentLabel.Name = "label26";
			resources.ApplyResources(totalLossEditor, "numedit_hQN");
			totalLossEditor.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			totalLossEditor.MaskInput = "nn.nnn";
			totalLossEditor.MaxValue = 100.0;
			totalLossEditor.MinValue = 0.0;
			totalLossEditor.Name = "numedit_hQN";
			totalLossEditor.NullText = "0.000";
			totalLossEditor.NumericType = NumericType.Double;
			totalLossEditor.PromptChar = ' ';
			totalLossEditor.ValueChanged += OnTotalLossChanged;
			resources.ApplyResources(lossHeaderLabel, "lossHeaderLabel");
			lossHeaderLabel.Name = "lossHeaderLabel";
			cableContextMenu.Items.AddRange(new ToolStripItem[2]
			{
				copyToAllTrackersMenuItem,
				showAllCablesMenuItem
			});
			cableContextMenu.Name = "contextMenuWiring";
			resources.ApplyResources(cableContextMenu, "contextMenuWiring");
			copyToAllTrackersMenuItem.Name = "copyToAllTrackersToolStripMenuItem";
			resources.ApplyResources(copyToAllTrackersMenuItem, "copyToAllTrackersToolStripMenuItem");
			showAllCablesMenuItem.Name = "showAllCablesToolStripMenuItem";
			resources.ApplyResources(showAllCablesMenuItem, "showAllCablesToolStripMenuItem");
			imageList.ImageStream = (ImageListStreamer)resources.GetObject("Lt9.ImageStream");
			imageList.TransparentColor = Color.Transparent;
			imageList.Images.SetKeyName(0, "ic_plus_white_18dp.png");
			toolTip.AutomaticDelay = 300;
			toolTip.AutoPopDelay = 20000;
			toolTip.InitialDelay = 300;
			toolTip.ReshowDelay = 0;
			toolTip.ToolTipTitle = "Hinweis";
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = SystemColors.HighlightText;
			Controls.Add(mainLayout);
			Name = "DCKabel";
			Tag = "DCKabel";
			mainLayout.ResumeLayout(false);
			((ISupportInitialize)cablesGroupBox).EndInit();
			cablesGroupBox.ResumeLayout(false);
			wiringSplitContainer.Panel1.ResumeLayout(false);
			wiringSplitContainer.Panel1.PerformLayout();
			wiringSplitContainer.Panel2.ResumeLayout(false);
			((ISupportInitialize)wiringSplitContainer).EndInit();
			wiringSplitContainer.ResumeLayout(false);
			((ISupportInitialize)cableTree).EndInit();
			cableToolStrip.ResumeLayout(false);
			cableToolStrip.PerformLayout();
			cableDetailsPanel.ResumeLayout(false);
			cableLayout.ResumeLayout(false);
			cableLayout.PerformLayout();
			acCrossSectionPanel.ResumeLayout(false);
			acCrossSectionPanel.PerformLayout();
			acLengthPanel.ResumeLayout(false);
			acLengthPanel.PerformLayout();
			((ISupportInitialize)acLengthEditor).EndInit();
			((ISupportInitialize)stringCableGroupBox).EndInit();
			stringCableGroupBox.ResumeLayout(false);
			stringCableGroupBox.PerformLayout();
			((ISupportInitialize)dcLengthEditor).EndInit();
			((ISupportInitialize)stringLengthEditor).EndInit();
			formulaPanel.ResumeLayout(false);
			formulaPanel.PerformLayout();
			hintLinkPanel.ResumeLayout(false);
			hintLinkPanel.PerformLayout();
			((ISupportInitialize)lossGroupBox).EndInit();
			lossGroupBox.ResumeLayout(false);
			lossGroupBox.PerformLayout();
			((ISupportInitialize)infoPictureBox).EndInit();
			((ISupportInitialize)totalLossEditor).EndInit();
			cableContextMenu.ResumeLayout(false);
			ResumeLayout(false);
		}

		/// <summary>
		/// Trackers with no modules in series are hidden. ShowCable and OnMppTrackerSelected both
		/// use this filter, which keeps the combo indices aligned with the cables.
		/// </summary>
		private static bool HasModulesInSeries(EinStringKabelToCalculate cable)
		{
			return cable.Model.MppTracker.NumberInSeries != 0;
		}
	}
}
