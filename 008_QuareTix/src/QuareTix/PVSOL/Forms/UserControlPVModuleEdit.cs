/*
 * Binds a PV module view model to this edit control. Each property name is taken from a selector
 * lambda and then used twice: once to caption a label and once to bind a numeric editor, so each
 * label and its editor stay tied to the same field. Radio buttons and check boxes are only
 * assigned once from current values and are not bound. After all bindings are in place, helper
 * calls refresh derived labels, read-only state, cell types and enablement in a fixed order.
 */
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.DB;
using QuareTix.ViewModels;

#pragma warning disable 1591

namespace QuareTix.PVSOL.Forms
{
    public partial class UserControlPVModuleEdit : UserControl, IDbEditView<DbPvModuleViewModel>
    {
        #region Constructor

        /// <summary>
        /// ViewModel must be assigned before this runs, because every step reads from it.
        /// </summary>
        private void BindViewModelFields()
        {
            // Reused for each property below. It holds the bound name returned by FieldName for
            // that property's selector.
            string fieldName;

            fieldName = ViewModel.FieldName(p => p.ActivePage);
            // Both sides of this binding use the same name, so the control needs its own property
            // named like the view model's ActivePage.
            DataBindings.Add(new Binding(fieldName, ViewModel, fieldName));

            #region Page1 feld

            // Labels and editors are paired by this code, not by their numeric suffixes. For
            // example, ElectricalDataLabel2 is paired with ElectricalDataNumeric1.
            fieldName = ViewModel.FieldName(p => p.CellCount);
            SetLabelText(ElectricalDataLabel2, fieldName);
            BindNumericEditor(ElectricalDataNumeric1, fieldName);

            fieldName = ViewModel.FieldName(p => p.DiodeCount);
            SetLabelText(ElectricalDataLabel1, fieldName);
            BindNumericEditor(ElectricalDataNumeric2, fieldName);

            // These are one-time assignments from the bool. Exactly one of the two buttons ends up
            // checked, and later view model changes do not reach them through this method.
            ElectricalDataRadioButton1.Checked = ViewModel.StandardCellConnection;
            ElectricalDataRadioButton2.Checked = !ViewModel.StandardCellConnection;

            // These check boxes are set once, not bound, so toggling them does nothing to the view
            // model through a binding.
            ElectricalDataCheckBox.Checked = ViewModel.OnlyTransformerInverter;
            GraphCheckBox.Checked = ViewModel.Framed;

            fieldName = ViewModel.FieldName(p => p.Width);
            SetLabelText(TechnicalDataLabel5, fieldName);
            BindNumericEditor(TechnicalDataNumeric4, fieldName);

            fieldName = ViewModel.FieldName(p => p.Height);
            SetLabelText(TechnicalDataLabel6, fieldName);
            BindNumericEditor(TechnicalDataNumeric5, fieldName);

            fieldName = ViewModel.FieldName(p => p.DepthOfPanel);
            SetLabelText(TechnicalDataLabel3, fieldName);
            BindNumericEditor(TechnicalDataNumeric1, fieldName);

            fieldName = ViewModel.FieldName(p => p.WidthOfFrame);
            SetLabelText(TechnicalDataLabel2, fieldName);
            BindNumericEditor(TechnicalDataNumeric3, fieldName);

            fieldName = ViewModel.FieldName(p => p.Weight);
            SetLabelText(TechnicalDataLabel1, fieldName);
            BindNumericEditor(TechnicalDataNumeric2, fieldName);

            fieldName = ViewModel.FieldName(p => p.MPP_Voltage);
            SetLabelText(CellDataLabel2, fieldName);
            BindNumericEditor(CellDataNumeric6, fieldName);

            fieldName = ViewModel.FieldName(p => p.MPP_Current);
            SetLabelText(CellDataLabel1, fieldName);
            BindNumericEditor(CellDataNumeric5, fieldName);

            fieldName = ViewModel.FieldName(p => p.OpenCircuitVoltage);
            SetLabelText(CellDataLabel3, fieldName);
            BindNumericEditor(CellDataNumeric4, fieldName);

            fieldName = ViewModel.FieldName(p => p.ShortCircuitCurrent);
            SetLabelText(CellDataLabel4, fieldName);
            BindNumericEditor(CellDataNumeric3, fieldName);

            fieldName = ViewModel.FieldName(p => p.IncreaseU0);
            SetLabelText(CellDataLabel5, fieldName);
            BindNumericEditor(CellDataNumeric2, fieldName);

            fieldName = ViewModel.FieldName(p => p.SpecifiedOutputPower);
            SetLabelText(CellDataLabel6, fieldName);
            BindNumericEditor(CellDataNumeric1, fieldName);

            fieldName = ViewModel.FieldName(p => p.ModuleEfficiency);
            SetLabelText(CellDataLabel7, fieldName);
            // Formatting is enabled and the null value is string.Empty, so a null efficiency shows
            // as blank text. "N5" gives five decimals: 0.1823456 displays as 0.18235, with the
            // separator depending on culture.
            var binding = new Binding("Text", ViewModel, fieldName, true,
                DataSourceUpdateMode.OnPropertyChanged, string.Empty)
            {
                FormatString = "N5"
            };
            // The efficiency is shown on a label, so it is display-only here.
            ImageCaptionLabel.DataBindings.Add(binding);

            fieldName = ViewModel.FieldName(p => p.G2);
            SetLabelText(PartLoadLabel8, fieldName);
            BindNumericEditor(PartLoadNumeric5, fieldName);

            fieldName = ViewModel.FieldName(p => p.Umpp2);
            SetLabelText(PartLoadLabel9, fieldName);
            BindNumericEditor(PartLoadNumeric4, fieldName);

            fieldName = ViewModel.FieldName(p => p.Uoc2);
            SetLabelText(PartLoadFillFactorLabel, fieldName);
            BindNumericEditor(PartLoadNumeric3, fieldName);

            fieldName = ViewModel.FieldName(p => p.Impp2);
            SetLabelText(PartLoadLabel10, fieldName);
            BindNumericEditor(PartLoadNumeric2, fieldName);

            fieldName = ViewModel.FieldName(p => p.Isc2);
            SetLabelText(PartLoadLabel11, fieldName);
            BindNumericEditor(PartLoadNumeric1, fieldName);

            // Both option pairs start on their first button no matter what the view model holds.
            TemperatureRadioButton1.Checked = true;
            TemperatureRadioButton2.Checked = false;
            CharacteristicsRadioButton1.Checked = true;
            CharacteristicsRadioButton2.Checked = false;

            // Unlike the fields above, this one and VoltageCoefficient get no SetLabelText call,
            // so their captions stay as the designer left them.
            fieldName = ViewModel.FieldName(p => p.CurrentCoefficient);
            BindNumericEditor(CharacteristicsNumeric1, fieldName);

            fieldName = ViewModel.FieldName(p => p.VoltageCoefficient);
            BindNumericEditor(TemperatureNumeric1, fieldName);

            fieldName = ViewModel.FieldName(p => p.OutputpowerCoefficient);
            SetLabelText(CharacteristicsLabel1, fieldName);
            BindNumericEditor(CharacteristicsNumeric2, fieldName);

            fieldName = ViewModel.FieldName(p => p.IAM);
            SetLabelText(StcLabel11, fieldName);
            BindNumericEditor(StcNumeric1, fieldName);

            fieldName = ViewModel.FieldName(p => p.MaxSysVoltage);
            SetLabelText(StcLabel12, fieldName);
            BindNumericEditor(CharacteristicsNumeric3, fieldName);

            fieldName = ViewModel.FieldName(p => p.ModCap);
            SetLabelText(StcLabel8, fieldName);
            BindNumericEditor(CharacteristicsNumeric4, fieldName);

            fieldName = ViewModel.FieldName(p => p.AlphaAbsorption);
            SetLabelText(StcLabel9, fieldName);
            BindNumericEditor(CharacteristicsNumeric5, fieldName);

            fieldName = ViewModel.FieldName(p => p.EpsilonEmisson);
            SetLabelText(StcLabel10, fieldName);
            BindNumericEditor(CharacteristicsNumeric6, fieldName);

            #endregion

            // These calls run after the bindings so that they read values already bound from the
            // view model.
            UpdateBruttoArea();
            SetStcLabels();
            SetPartLoadLabels();

            // UpdateCoefficientEnablement and UpdateEditorEnablement run later. Any enabled state
            // they set on the same controls replaces what this call sets.
            SetControlsEnabled(ViewModel.ReadOnly);

            // Runs before ConfigureNumericEditors and the enablement updates that follow it,
            // keeping this fixed sequence.
            BindCellTypes();
            UpdateCoefficientEnablement();
            ConfigureNumericEditors();
            UpdateStandardPartLoadCheckBox();
            UpdateEditorEnablement();
        }

        #endregion
    }
}

#pragma warning restore 1591
