/*
 * A settings panel where the user picks the display unit system, country, climate data file and
 * regional template for new projects. The constructor clones the current new-project settings into
 * _originalProject, and every edit goes into that copy. LoadData fills the controls from the copy
 * and from the feature flags. SaveData writes the choices back into the copy and then stores a
 * clone of it as IniObj.Instance.ProjectNew. LoadData must run before SaveData, because SaveData
 * and the template handler index into _allRegionalTemplates, which LoadData fills.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.BinFiles;
using QuareTix.Contracts;
using QuareTix.DB;
using QuareTix.Deklarationen;
using QuareTix.PVSOL.Configuration;
using QuareTix.Properties;
using QuareTix.Source.Deklarationen;
using Infragistics.Win.UltraWinEditors;

namespace QuareTix.PVexpress.Forms
{
    public class ucRegionalSettings : UserControl
    {
        private readonly IMenuFeatureManager _menuFeatureManager;
        /// <summary>
        /// Set while the climate dialogs are open, so further clicks on btn_Change are ignored.
        /// </summary>
        private bool _findingMeteo;

        /// <summary>
        /// Same order as the items in cmb_RegionalTemplate, so a combo index is also a list index.
        /// </summary>
        private List<RegionalTemplate> _allRegionalTemplates;
        /// <summary>
        /// Working copy edited by this control; it reaches the shared settings only through
        /// SaveData.
        /// </summary>
        private readonly IniObj.ProjectNewConfig _originalProject;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel;
        private Label lblRegionalTemplate;
        private Label lblClimate;
        private Label lblCountry;
        private ComboBox comb_Countries;
        private ComboBox cmb_Units;
        private Label lblDisplayUnits;
        private Button btn_Change;
        private UltraTextEditor txt_climate;
        private BindingSource systemTypeBindingSource;
        private Label lblHeader;
        private Label lblNote;
        private BindingSource projectTypeBindingSource;
        private ComboBox cmb_RegionalTemplate;
        private RichTextBox txt_regionalTemplateDesc;
        private BindingSource projectNewConfigBindingSource;

        public ucRegionalSettings(IMenuFeatureManager menuFeatureManager)
        {
            _menuFeatureManager = menuFeatureManager;
            InitializeComponent();
            btn_Change.Image = Images.neu;
            GuiConfig.Instance.ConfigureControls(this);

            // With unit selection turned off, the unit row stays hidden and is neither filled nor
            // saved.
            if (!menuFeatureManager.UnitsSelection)
            {
                cmb_Units.Visible = false;
                lblDisplayUnits.Visible = false;
            }

            _originalProject = IniObj.Instance.ProjectNew.Clone();
        }

        public void LoadData()
        {
            if (_menuFeatureManager.UnitsSelection)
            {
                ConfigureUnitSelectionComboBox();
            }

            ConfigureCountriesSelectionComboBox();

            // Shows the name of the stored climate file; btn_Change_Click updates it.
            txt_climate.Text = new MeteoSynPresenter().GetMeteoName(_originalProject.ClimateData);
            ConfigureReagionalTemplateComboBox();
        }

        private void ConfigureReagionalTemplateComboBox()
        {
            // The list is assigned before SelectedIndex is set below, because setting the index
            // raises cmb_RegionalTemplate_SelectedIndexChanged, which reads this list.
            _allRegionalTemplates = IniObj.ProjectNewConfig.AvailableTemplates;
            foreach (var template in _allRegionalTemplates)
            {
                cmb_RegionalTemplate.Items.Add(template.LocalizedTitel());
            }
            // Selects the stored template's position (for example, 2 if it is third in the list),
            // or falls back to the first entry when the stored template is not in the list.
            cmb_RegionalTemplate.SelectedIndex = _allRegionalTemplates.Contains(_originalProject.RegionalTemplate) ? _allRegionalTemplates.IndexOf(_originalProject.RegionalTemplate) : 0;
        }

        public bool SaveData()
        {
            // Changing the template discards the user's saved default values, so the user is asked
            // first.
            if (_originalProject.RegionalTemplate != _allRegionalTemplates[cmb_RegionalTemplate.SelectedIndex])
            {
                if (File.Exists(ConfigInfo.DefaultValuesUserPath))
                {
                    var result = MessageBox.Show(Resources.RS_Standardwerte_werden_überschrieben, ProgramInfo.ProductName, MessageBoxButtons.OKCancel);
                    if (result == DialogResult.Cancel)
                    {
                        // Cancelling stores nothing and leaves the file in place; false tells the
                        // caller the save did not happen.
                        return false;
                    }

                    File.Delete(ConfigInfo.DefaultValuesUserPath);
                }

                _originalProject.RegionalTemplate = _allRegionalTemplates[cmb_RegionalTemplate.SelectedIndex];
            }

            if (_menuFeatureManager.UnitsSelection)
            {
                if (cmb_Units.SelectedItem != null)
                {
                    var unitSystem = (UnitSystem)cmb_Units.SelectedItem;
                    // Stored as the ID string, the same form ConfigureUnitSelectionComboBox
                    // compares against when it preselects a unit.
                    IniObj.Instance.UserUnitSystem = unitSystem.ID.ToString();
                }
            }

            _originalProject.Country = (comb_Countries.SelectedItem as ICountry).IsoCode;

            // Stores a clone rather than the working object, so this control and the shared
            // settings do not hold the same instance.
            IniObj.Instance.ProjectNew = _originalProject.Clone();

            // Runs only after the new settings have been stored.
            new ConfigController().SetDefaultTemplatePath();

            return true;
        }

        private void ConfigureCountriesSelectionComboBox()
        {
            var countriesPresenter = new CountriesPresenter();
            comb_Countries.DataSource = countriesPresenter.GetTranslatedCountries();
            // The autocomplete list is built from the combo's displayed texts and uses the
            // presenter's country count as its length.
            var countryNames = new string[countriesPresenter.Countries.Count];
            for (var index = 0; index < countriesPresenter.Countries.Count; index++)
            {
                countryNames[index] = comb_Countries.Items[index].ToString();
            }
            comb_Countries.AutoCompleteCustomSource = new AutoCompleteStringCollection();
            comb_Countries.AutoCompleteCustomSource.AddRange(countryNames);
            
            // Preselects the country whose ISO code matches the stored one; with no match, the
            // combo keeps its default selection.
            foreach (ICountry country in comb_Countries.Items)
            {
                if (country.IsoCode == _originalProject.Country)
                {
                    comb_Countries.SelectedItem = country;
                    break;
                }
            }
        }

        private void ConfigureUnitSelectionComboBox()
        {
            // Gives the shared unit system objects localized names before they are shown.
            foreach (var item in UnitExtension.Instance.Systems)
            {
                if (item.System == UnitEnum.US)
                {
                    item.Name = Resources.RS_UnitSystem_US;
                }
                else if (item.System == UnitEnum.USMetric)
                {
                    item.Name = Resources.RS_UnitSystem_USmetric;
                }
                else if (item.System == UnitEnum.Metric)
                {
                    item.Name = Resources.RS_UnitSystem_Metric;
                }
            }

            // The offered systems follow a fixed order, Metric, then US, then USMetric, each
            // included only when its feature flag is on.
            var unitSystems = new List<UnitSystem>();
            if (_menuFeatureManager.PVSOLUnits)
            {
                unitSystems.Add(UnitExtension.Instance.Systems.First(b => b.System == UnitEnum.Metric));
            }
            if (_menuFeatureManager.USUnits)
            {
                unitSystems.Add(UnitExtension.Instance.Systems.First(b => b.System == UnitEnum.US));
            }
            if (_menuFeatureManager.USMetricUnits)
            {
                unitSystems.Add(UnitExtension.Instance.Systems.First(b => b.System == UnitEnum.USMetric));
            }

            cmb_Units.DataSource = unitSystems;
            foreach (UnitSystem unit in cmb_Units.Items)
            {
                if (unit.ID.ToString() == IniObj.Instance.UserUnitSystem)
                {
                    cmb_Units.SelectedItem = unit;
                    break;
                }
            }
        }

        private void btn_Change_Click(object sender, EventArgs e)
        {
            if (_findingMeteo)
            {
                return;
            }

            // The flag and the disabled button together block a second lookup while dialogs are
            // open.
            _findingMeteo = true;
            btn_Change.Enabled = false;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            var meteoSynPresenter = new MeteoSynPresenter();
            try
            {
                string fileName;
                // A false result leaves ClimateData unchanged and only shows a not-found message.
                if (meteoSynPresenter.ShowMeteoSyn(_originalProject.ClimateData, out fileName))
                {
                    var ksViewLoader = new KsViewLoader(ProgramInfo.DomainPv);
                    var defaultMeteo = new KeyValuePair<string, string>(
                        ConfigInfo.MeteoDefaultPath, meteoSynPresenter.GetMeteoName(ConfigInfo.MeteoDefaultPath));
                    // A second dialog may replace the chosen file, offering the default meteo file
                    // alongside the demo directory.
                    fileName = ksViewLoader.ShowDemoClimateDlg(fileName, ConfigInfo.DemoMeteoDir, defaultMeteo);

                    // A null result means the dialog was dismissed; the stored climate stays as it
                    // was, and the finally block still resets the cursor.
                    if (fileName == null)
                    {
                        _findingMeteo = false;
                        btn_Change.Enabled = true;
                        return;
                    }

                    _originalProject.ClimateData = fileName;
                    txt_climate.Text = meteoSynPresenter.GetMeteoName(fileName);
                }
                else
                {
                    txt_climate.Text = Resources.RS_KlimadatenKonntenNichtGefundenWerden;
                }
            }
            finally
            {
                // Restores the cursor even when a dialog throws.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            _findingMeteo = false;
            btn_Change.Enabled = true;
        }

        private void cmb_RegionalTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works because the combo items were added in the same order as _allRegionalTemplates.
            txt_regionalTemplateDesc.Text = _allRegionalTemplates[(sender as ComboBox).SelectedIndex].LocalizedHint();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // The container owns the binding sources created in InitializeComponent.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with the table panel suspended; controls are placed by (column, row),
        /// and the column spans let combos and labels stretch across the columns to their right.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(ucRegionalSettings));
            tableLayoutPanel = new TableLayoutPanel();
            cmb_RegionalTemplate = new ComboBox();
            lblDisplayUnits = new Label();
            cmb_Units = new ComboBox();
            lblHeader = new Label();
            lblCountry = new Label();
            comb_Countries = new ComboBox();
            lblClimate = new Label();
            txt_climate = new UltraTextEditor();
            btn_Change = new Button();
            lblNote = new Label();
            lblRegionalTemplate = new Label();
            txt_regionalTemplateDesc = new RichTextBox();
            projectTypeBindingSource = new BindingSource(components);
            systemTypeBindingSource = new BindingSource(components);
            projectNewConfigBindingSource = new BindingSource(components);
            tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)txt_climate).BeginInit();
            ((ISupportInitialize)projectTypeBindingSource).BeginInit();
            ((ISupportInitialize)systemTypeBindingSource).BeginInit();
            ((ISupportInitialize)projectNewConfigBindingSource).BeginInit();
            SuspendLayout();

            tableLayoutPanel.BackColor = Color.Transparent;
            resources.ApplyResources(tableLayoutPanel, StringTable.StringTable.GetString2(49192));
            tableLayoutPanel.Controls.Add(cmb_RegionalTemplate, 2, 7);
            tableLayoutPanel.Controls.Add(lblDisplayUnits, 1, 1);
            tableLayoutPanel.Controls.Add(cmb_Units, 2, 1);
            tableLayoutPanel.Controls.Add(lblHeader, 1, 3);
            tableLayoutPanel.Controls.Add(lblCountry, 1, 4);
            tableLayoutPanel.Controls.Add(comb_Countries, 2, 4);
            tableLayoutPanel.Controls.Add(lblClimate, 1, 5);
            tableLayoutPanel.Controls.Add(txt_climate, 2, 5);
            tableLayoutPanel.Controls.Add(btn_Change, 3, 5);
            tableLayoutPanel.Controls.Add(lblNote, 1, 9);
            tableLayoutPanel.Controls.Add(lblRegionalTemplate, 1, 7);
            tableLayoutPanel.Controls.Add(txt_regionalTemplateDesc, 2, 8);
            tableLayoutPanel.Name = StringTable.StringTable.GetString2(49218);

            resources.ApplyResources(cmb_RegionalTemplate, StringTable.StringTable.GetString2(49244));
            tableLayoutPanel.SetColumnSpan(cmb_RegionalTemplate, 2);
            cmb_RegionalTemplate.DisplayMember = StringTable.StringTable.GetString2(49274);
            cmb_RegionalTemplate.FormattingEnabled = true;
            cmb_RegionalTemplate.Name = StringTable.StringTable.GetString2(49290);
            cmb_RegionalTemplate.ValueMember = StringTable.StringTable.GetString2(49320);
            cmb_RegionalTemplate.SelectedIndexChanged += cmb_RegionalTemplate_SelectedIndexChanged;

            resources.ApplyResources(lblDisplayUnits, StringTable.StringTable.GetString2(49336));
            lblDisplayUnits.Name = StringTable.StringTable.GetString2(49370);

            resources.ApplyResources(cmb_Units, StringTable.StringTable.GetString2(49404));
            tableLayoutPanel.SetColumnSpan(cmb_Units, 2);
            cmb_Units.DisplayMember = StringTable.StringTable.GetString2(49438);
            cmb_Units.FormattingEnabled = true;
            cmb_Units.Name = StringTable.StringTable.GetString2(49450);
            cmb_Units.ValueMember = StringTable.StringTable.GetString2(49484);

            resources.ApplyResources(lblHeader, StringTable.StringTable.GetString2(49500));
            tableLayoutPanel.SetColumnSpan(lblHeader, 3);
            lblHeader.Name = StringTable.StringTable.GetString2(49542);

            resources.ApplyResources(lblCountry, StringTable.StringTable.GetString2(49584));
            lblCountry.Name = StringTable.StringTable.GetString2(49606);

            resources.ApplyResources(comb_Countries, StringTable.StringTable.GetString2(49628));
            tableLayoutPanel.SetColumnSpan(comb_Countries, 2);
            comb_Countries.DisplayMember = StringTable.StringTable.GetString2(49656);
            comb_Countries.FormattingEnabled = true;
            comb_Countries.Name = StringTable.StringTable.GetString2(49668);

            resources.ApplyResources(lblClimate, StringTable.StringTable.GetString2(49696));
            lblClimate.Name = StringTable.StringTable.GetString2(49720);

            resources.ApplyResources(txt_climate, StringTable.StringTable.GetString2(49744));
            txt_climate.Name = StringTable.StringTable.GetString2(49772);
            txt_climate.ReadOnly = true;
            txt_climate.TabStop = false;
            txt_climate.Tag = StringTable.StringTable.GetString2(49800);

            resources.ApplyResources(btn_Change, StringTable.StringTable.GetString2(49812));
            btn_Change.Name = StringTable.StringTable.GetString2(49852);
            btn_Change.UseVisualStyleBackColor = true;
            btn_Change.Click += btn_Change_Click;

            resources.ApplyResources(lblNote, StringTable.StringTable.GetString2(49892));
            tableLayoutPanel.SetColumnSpan(lblNote, 3);
            lblNote.Name = StringTable.StringTable.GetString2(49928);

            resources.ApplyResources(lblRegionalTemplate, StringTable.StringTable.GetString2(49964));
            lblRegionalTemplate.Name = StringTable.StringTable.GetString2(49990);

            txt_regionalTemplateDesc.BorderStyle = BorderStyle.None;
            tableLayoutPanel.SetColumnSpan(txt_regionalTemplateDesc, 2);
            resources.ApplyResources(txt_regionalTemplateDesc, StringTable.StringTable.GetString2(50016));
            txt_regionalTemplateDesc.Name = StringTable.StringTable.GetString2(50062);
            txt_regionalTemplateDesc.ReadOnly = true;
            txt_regionalTemplateDesc.TabStop = false;

            projectTypeBindingSource.DataSource = typeof(ProjectType);
            systemTypeBindingSource.DataSource = typeof(SystemType);
            projectNewConfigBindingSource.DataSource = typeof(IniObj.ProjectNewConfig);

            resources.ApplyResources(this, StringTable.StringTable.GetString2(50108));
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel);
            Name = StringTable.StringTable.GetString2(50122);
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ((ISupportInitialize)txt_climate).EndInit();
            ((ISupportInitialize)projectTypeBindingSource).EndInit();
            ((ISupportInitialize)systemTypeBindingSource).EndInit();
            ((ISupportInitialize)projectNewConfigBindingSource).EndInit();
            ResumeLayout(false);
        }
    }
}
