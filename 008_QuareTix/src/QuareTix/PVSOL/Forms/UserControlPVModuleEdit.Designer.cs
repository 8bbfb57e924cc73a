using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using QuareTix.Common;
using System.Windows.Forms;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.Layout;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinMaskedEdit;
using QuareTix.PVSOL.Configuration.Localization;


namespace QuareTix.PVSOL.Forms
{
	public partial class UserControlPVModuleEdit : UserControl, QuareTix.DB.IDbEditView<QuareTix.ViewModels.DbPvModuleViewModel>
    {
        /// <summary>
        /// The new color
        /// </summary>
		private readonly Color DefaultBackColor = Color.White;

        /// <summary>
        /// The new color2
        /// </summary>
		private readonly Color ErrorFontColor = QuareTix.PVSOL.Configuration.ColorsPV.RedFont;

        /// <summary>
        /// The new IContainer
        /// </summary>
		private IContainer components = null;

        private UltraTabControl MainTabControl;
        private UltraTabSharedControlsPage MainSharedControlsPage;
        private UltraTabPageControl TechnicalDataTabPage;
        private UltraTabPageControl ElectricalDataTabPage;
        private UltraTabPageControl CellDataTabPage;
        private UltraTabPageControl TemperatureTabPage;
        private UltraTabPageControl PartLoadTabPage;
        private UltraTabPageControl StcTabPage;
        private UltraTabPageControl CharacteristicsTabPage;
        private TableLayoutPanel TechnicalDataLayout;
        private UltraNumericEditor TechnicalDataNumeric1;
        private UltraNumericEditor TechnicalDataNumeric2;
        private UltraNumericEditor TechnicalDataNumeric3;
        private UltraLabel TechnicalDataLabel1;
        private UltraLabel TechnicalDataLabel2;
        private UltraLabel TechnicalDataLabel3;
        private UltraLabel TechnicalDataLabel4;
        private UltraLabel TechnicalDataLabel5;
        private UltraNumericEditor TechnicalDataNumeric4;
        private UltraLabel TechnicalDataLabel6;
        private UltraNumericEditor TechnicalDataNumeric5;
        private TableLayoutPanel ElectricalDataLayout;
        private UltraLabel ElectricalDataLabel1;
        private UltraLabel ElectricalDataLabel2;
        private UltraLabel ElectricalDataLabel3;
        private UltraLabel ElectricalDataLabel4;
        private CheckBox ElectricalDataCheckBox;
        private ComboBox ElectricalDataComboBox;
        private RadioButton ElectricalDataRadioButton1;
        private RadioButton ElectricalDataRadioButton2;
        private UltraNumericEditor ElectricalDataNumeric1;
        private UltraNumericEditor ElectricalDataNumeric2;
        private TableLayoutPanel CellDataLayout;
        private UltraNumericEditor CellDataNumeric1;
        private UltraNumericEditor CellDataNumeric2;
        private UltraNumericEditor CellDataNumeric3;
        private UltraNumericEditor CellDataNumeric4;
        private UltraNumericEditor CellDataNumeric5;
        private UltraLabel CellDataLabel1;
        private UltraNumericEditor CellDataNumeric6;
        private UltraLabel CellDataLabel2;
        private UltraLabel CellDataLabel3;
        private UltraLabel CellDataLabel4;
        private UltraLabel StcFillFactorLabel;
        private UltraLabel CellDataLabel5;
        private UltraLabel CellDataLabel6;
        private UltraLabel CellDataLabel7;
        private UltraLabel CellDataLabel8;
        private TableLayoutPanel PartLoadLayout;
        private Infragistics.Win.Misc.UltraLabel PartLoadTitleLabel;
        private TableLayoutPanel CharacteristicsPageLayout;
        private UltraNumericEditor PartLoadNumeric1;
        private UltraNumericEditor PartLoadNumeric2;
        private UltraNumericEditor PartLoadNumeric3;
        private UltraNumericEditor PartLoadNumeric4;
        private UltraNumericEditor PartLoadNumeric5;
        private UltraLabel PartLoadLabel1;
        private UltraLabel PartLoadLabel2;
        private UltraLabel PartLoadLabel3;
        private UltraLabel PartLoadLabel4;
        private UltraLabel PartLoadLabel5;
        private UltraLabel PartLoadLabel6;
        private UltraLabel PartLoadLabel7;
        private UltraLabel PartLoadLabel8;
        private UltraLabel PartLoadLabel9;
        private UltraLabel PartLoadFillFactorLabel;
        private UltraLabel PartLoadFillFactorValueLabel;
        private UltraLabel PartLoadLabel10;
        private UltraLabel PartLoadEtaLabel;
        private UltraLabel PartLoadLabel11;
        private CheckBox PartLoadCheckBox;
        private UltraLabel StcLabel1;
        private UltraLabel StcMppVoltageLabel;
        private UltraLabel StcOpenCircuitVoltageLabel;
        private UltraLabel StcFillFactorValueLabel;
        private UltraLabel StcMppCurrentLabel;
        private UltraLabel StcShortCircuitCurrentLabel;
        private UltraLabel StcEta1000Label;
        private UltraLabel StcLabel3;
        private UltraLabel StcLabel4;
        private UltraLabel StcLabel5;
        private TableLayoutPanel StcLayout;
        private UltraLabel StcLabel6;
        private UltraNumericEditor StcNumeric1;
        private UltraLabel StcLabel7;
        private UltraLabel StcLabel8;
        private UltraLabel StcLabel9;
        private UltraLabel StcLabel10;
        private UltraLabel StcLabel11;
        private UltraLabel StcLabel12;
        private GroupBox TemperatureGroupBox;
        private TableLayoutPanel TemperatureLayout;
        private RadioButton TemperatureRadioButton1;
        private UltraNumericEditor TemperatureNumeric1;
        private UltraNumericEditor TemperatureNumeric2;
        private RadioButton TemperatureRadioButton2;
        private GroupBox CharacteristicsGroupBox;
        private TableLayoutPanel CharacteristicsLayout;
        private RadioButton CharacteristicsRadioButton1;
        private RadioButton CharacteristicsRadioButton2;
        private UltraNumericEditor CharacteristicsNumeric1;
        private UltraNumericEditor TemperatureCoefficientNumeric;
        private UltraLabel CharacteristicsLabel1;
        private UltraNumericEditor CharacteristicsNumeric2;
        private UltraNumericEditor CharacteristicsNumeric3;
        private UltraNumericEditor CharacteristicsNumeric4;
        private UltraNumericEditor CharacteristicsNumeric5;
        private UltraNumericEditor CharacteristicsNumeric6;
        private TableLayoutPanel GraphLayout;
        private UltraTabControl GraphTabControl;
        private UltraTabSharedControlsPage GraphSharedControlsPage;
        private UltraTabPageControl GraphTabPage1;
        private UltraTabPageControl GraphTabPage2;
        private UltraTabPageControl GraphTabPage3;
        private UltraTabPageControl GraphTabPage4;
        private TableLayoutPanel GraphOptionsLayout;
        private RadioButton GraphRadioButton1;
        private RadioButton GraphRadioButton2;
        private RadioButton GraphRadioButton3;
        private UltraNumericEditor GraphNumeric1;
        private UltraNumericEditor GraphNumeric2;
        private UltraNumericEditor GraphNumeric3;
        private UltraNumericEditor GraphNumeric4;
        private UltraLabel GraphLabel;
        private CheckBox GraphCheckBox;
        private UltraPictureBox ModuleImagePictureBox;
        private UltraPictureBox DiagramPictureBox;
        private System.Windows.Forms.Label ImageCaptionLabel;
        private UltraChart GraphChart;


        /// <summary>
        /// Initializes a new instance of the <see cref="UserControlPVModuleEdit"/> class.
        /// </summary>
        public UserControlPVModuleEdit()
        {
            InitializeComponent();
            QuareTix.Common.GuiConfig.Instance.ConfigureControls(this);
            DiagramPictureBox.BorderStyle = UIElementBorderStyle.None;
            ModuleImagePictureBox.BorderStyle = UIElementBorderStyle.None;
        }

        /// <summary>
        /// Gets or sets the active page.
        /// </summary>
        /// <value>
        /// The active page.
        /// </value>
        public int ActivePage
        {
            get
            {
                int index = MainTabControl.Tabs.IndexOf(MainTabControl.SelectedTab);
                return index;
            }
            set
            {
                MainTabControl.SelectedTab = MainTabControl.Tabs[value];
            }
        }

        #region State handling

        #region View model management

		/// <summary>
		/// Holds the new ViewModel that will hold all the bindings of the data to the content inside this class
		/// </summary>
		private ViewModels.DbPvModuleViewModel viewModel;

		/// <summary>
		/// Gets the ViewModel that will hold all the bindings of the data to the content inside this class
		/// </summary>
        public QuareTix.ViewModels.DbPvModuleViewModel ViewModel
        {
            get
            {
                QuareTix.ViewModels.DbPvModuleViewModel result = viewModel;
                return result;
            }
            set
            {
                viewModel = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [read only].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [read only]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsReadOnly()
        {
            bool readOnly = ViewModel.ReadOnly;
            return readOnly;
        }

        /// <summary>
        /// Enables or disables all controls except labels.
        /// </summary>
        /// <param name="value"><c>true</c> to disable the controls; otherwise, <c>false</c>.</param>
        private void SetControlsEnabled(bool value)
        {
            IEnumerable<Control> controls = GuiConfig.GetAllControls(this);
            foreach (Control control in controls)
            {
                if (control is Label) continue;
                control.Enabled = !value;
            }
        }

		/// <summary>
		/// Enables the part load GUI.
		/// </summary>
        public void EnablePartLoadGui()
        {
            bool enabled = !ViewModel.StandardPartLoadOperation;
            PartLoadNumeric5.Enabled = enabled;
            PartLoadNumeric4.Enabled = enabled;
            PartLoadNumeric3.Enabled = enabled;
            PartLoadNumeric2.Enabled = enabled;
            PartLoadNumeric1.Enabled = enabled;
        }

		/// <summary>
		/// Sets the part load labels.
		/// </summary>
        public void SetPartLoadLabels()
        {
            PartLoadFillFactorValueLabel.Text = ViewModel.FillFactorPartLoadAsString();
            PartLoadEtaLabel.Text = string.Format(GeneralText.Eta1000STC, ViewModel.Eta_PartLoad);
        }

		/// <summary>
		/// Sets the STC labels.
		/// </summary>
        public void SetStcLabels()
        {
            StcMppVoltageLabel.Text = string.Format(GeneralText.MPP15C, ViewModel.MPP_Voltage);
            StcOpenCircuitVoltageLabel.Text = string.Format(GeneralText.OcVoltage15C, ViewModel.OpenCircuitVoltage);
            StcFillFactorLabel.Text = ViewModel.FillFactorStcAsString();
            StcFillFactorValueLabel.Text = ViewModel.FillFactorStcAsString();
            StcMppCurrentLabel.Text = string.Format(GeneralText.MPP15C, ViewModel.MPP_Current);
            StcShortCircuitCurrentLabel.Text = string.Format(GeneralText.ScCurrent15C, ViewModel.ShortCircuitCurrent);
            StcEta1000Label.Text = string.Format(GeneralText.Eta1000STC, ViewModel.Eta1000Stc);
        }

		/// <summary>
		/// Initializes this instance.
		/// </summary>
        public void Initialize()
        {
            BindViewModelFields();
            UpdateCellPictures();
        }

		/// <summary>
		/// Adds the given base data control to the first tab page.
		/// </summary>
		/// <param name="b">The base data control.</param>
        internal void AddGrundDatenTab(UserControlDBGrundDaten b)
        {
            #region Construct First tabpage from UserControlDbEdit
            this.MainTabControl.Tabs[0].TabPage.Controls.Add(b);
            #endregion
        }
		
        /// <summary>
        /// Determines whether the specified object type is one of the listed module types.
        /// </summary>
        /// <param name="objectType">Object type.</param>
        /// <returns>
        ///   <c>true</c> if the object type is one of the listed types; otherwise, <c>false</c>.
        /// </returns>
        private bool IsNotKnownGuid(Guid objectType)
        {
            bool notListed = objectType != new Guid("85C10718-4B9E-4b18-B332-BF37F63DE83A") &&
                              objectType != new Guid("B670E5E6-3F7F-4308-AFB2-BBDD6AC10CE5") &&
                              objectType != new Guid("C49EA155-076E-4081-845C-A45F947D4ED3") &&
                              objectType != new Guid("BB75A623-7CD2-41b9-AA95-1A059C16627D") &&
                              objectType != new Guid("7F707BD3-8E08-4c2d-ACC0-DC4DDD295902") &&
                              objectType != new Guid("00000000-0000-0000-0000-000000000001");
            if (!notListed)
            {
                return true;
            }
            return false;
        }
        
        #endregion

        #region Validation and Binding

        /// <summary>
        /// Reads the value.
        /// </summary>
        /// <param name="c">The c.</param>
        private void ReadDataBindings(Control c)
        {
            foreach (Binding binding in c.DataBindings)
            {
                binding.ReadValue();
            }
        }

        #region Initialize range not restricted controls via binding

        /// <summary>
        /// Binds this instance.
        /// </summary>
        private void ConfigureNumericEditors()
        {
            #region UltraPremiumUMpp
            this.TemperatureNumeric2.NumericType = NumericType.Double;
            this.TemperatureNumeric2.MinValue = -9999f;
            this.TemperatureNumeric2.MaxValue = 0;
            this.TemperatureNumeric2.MaskInput = "nnn.nn";
            this.TemperatureNumeric2.PromptChar = ' ';
            this.TemperatureNumeric2.Enabled = false;
            #endregion
            #region UltraPremiumIMpp
            this.TemperatureCoefficientNumeric.NumericType = NumericType.Double;
            this.TemperatureCoefficientNumeric.MinValue = -10f;
            this.TemperatureCoefficientNumeric.MaxValue = 90;
            this.TemperatureCoefficientNumeric.MaskInput = "nn.nn";
            this.TemperatureCoefficientNumeric.PromptChar = ' ';
            this.TemperatureCoefficientNumeric.Enabled = false;
            #endregion
            #region UltraPremiumUOc
            this.TemperatureNumeric2.DataBindings.Add(new Binding("Value", this.ViewModel, this.ViewModel.FieldName(vm => vm.UocdT), true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            #endregion
            #region UltraPremiumISC
            this.TemperatureCoefficientNumeric.DataBindings.Add(new Binding("Value", this.ViewModel, this.ViewModel.FieldName(vm => vm.IscdT), true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            #endregion
        }

        #endregion Initialize range not restricted controls via binding

        #endregion

        #endregion
    }
}
