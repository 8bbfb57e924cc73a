/*
 * A dialog that lets the user edit a renewable energy credit object passed in by the caller. The
 * constructor builds the controls, then copies the object's amount, life, degradation and taxable
 * flag into the editors, clamping the life to the system life. Only the OK button's handler writes
 * the edited values back into the same object. Cancel closes the dialog through its DialogResult
 * without writing anything back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.CPR_WebService;
using QuareTix.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace QuareTix.PVexpress.Forms
{
    /// <summary>
    /// Dialog for editing REC data
    /// </summary>
    public class FormRec : Form
    {
        /// <summary>
        /// Renewable Energy Credit data edited by this form
        /// </summary>
        private readonly RenewableEnergyCredit _renewableEnergyCredit;

        /// <summary>
        /// Owns the two binding sources created in InitializeComponent, so Dispose can release
        /// them.
        /// </summary>
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanelMain;
        private Panel panelButtons;
        private Button cancelButton;
        private Button okButton;
        private TableLayoutPanel tableLayoutPanelData;
        private Label labelYears;
        private Label labelDegradation;
        private BindingSource bindingSource;
        private UltraNumericEditor editorDegradation;
        private Label labelDegradationUnit;
        private UltraCurrencyEditor editorAmount;
        private Label labelYearsUnit;
        private BindingSource loanTypeBindingSource;
        private Label labelAmount;
        private CheckBox checkBoxSalesTaxable;
        private Label labelAmountUnit;
        private UltraNumericEditor editorYears;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormRec" /> class.
        /// </summary>
        /// <param name="data">Renewable Energy Credit data to be edited by this form</param>
        /// <param name="systemLife">system life, years</param>
        public FormRec( RenewableEnergyCredit data, int systemLife )
        {
            // Must run first because it creates the editors that GuiConfig and
            // copyInDataButton_Click use.
            InitializeComponent();

            GuiConfig.Instance.ConfigureControls( this );

            // okButton_Click writes the edits back into this object.
            _renewableEnergyCredit = data;

            // Copy in the form data
            copyInDataButton_Click( systemLife );
        }

        /// <summary>
        /// First copy all the data into the form
        /// </summary>
        /// <param name="systemLife">System life, years</param>
        private void copyInDataButton_Click( int systemLife )
        {
            editorAmount.Value = Convert.ToDecimal( _renewableEnergyCredit.AmountPerkWh );

            // This clamp changes the caller's object even if the dialog is later cancelled; for
            // example, Life 30 with systemLife 25 leaves Life at 25.
            if ( _renewableEnergyCredit.Life > systemLife )
            {
                _renewableEnergyCredit.Life = systemLife;
            }

            // Set the Max before setting Value
            editorYears.MaxValue = systemLife;
            // The designer sets the editor's minimum to 1 year.
            editorYears.Value = _renewableEnergyCredit.Life;
            // Stored as a fraction but shown as a percent, so 0.005 displays as 0.5; the editor
            // accepts -100 to 100.
            editorDegradation.Value = _renewableEnergyCredit.Degradation * 100;
            checkBoxSalesTaxable.Checked = _renewableEnergyCredit.Taxable;
        }

        /// <summary>
        /// Handles getting data from the form
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">event parameters</param>
        private void okButton_Click( object sender, EventArgs e )
        {
            _renewableEnergyCredit.AmountPerkWh = editorAmount.Value.ToFloat();
            // The editor's maximum keeps this value no greater than the system life passed to the
            // constructor.
            _renewableEnergyCredit.Life = editorYears.Value.ToInt();
            // Converts percent back to a fraction rounded to four decimals, so 0.5 becomes 0.005.
            _renewableEnergyCredit.Degradation = Math.Round( editorDegradation.Value.ToFloat() / 100d, 4 ).ToFloat();
            _renewableEnergyCredit.Taxable = checkBoxSalesTaxable.Checked;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // components is null only if InitializeComponent has not run.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormRec ) );
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.tableLayoutPanelData = new System.Windows.Forms.TableLayoutPanel();
            this.labelYears = new System.Windows.Forms.Label();
            this.labelDegradation = new System.Windows.Forms.Label();
            this.editorDegradation = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelDegradationUnit = new System.Windows.Forms.Label();
            this.editorAmount = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.labelYearsUnit = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
            this.labelAmountUnit = new System.Windows.Forms.Label();
            this.checkBoxSalesTaxable = new System.Windows.Forms.CheckBox();
            this.editorYears = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.loanTypeBindingSource = new System.Windows.Forms.BindingSource( this.components );
            this.bindingSource = new System.Windows.Forms.BindingSource( this.components );
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.tableLayoutPanelData.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.editorDegradation ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.editorAmount ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.editorYears ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.loanTypeBindingSource ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.bindingSource ) ).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources( this.tableLayoutPanelMain, global::StringTable.StringTable.GetString2( 60542 ) );
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelMain.Controls.Add( this.panelButtons, 0, 1 );
            this.tableLayoutPanelMain.Controls.Add( this.tableLayoutPanelData, 0, 0 );
            this.tableLayoutPanelMain.Name = global::StringTable.StringTable.GetString2( 60580 );
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add( this.cancelButton );
            this.panelButtons.Controls.Add( this.okButton );
            resources.ApplyResources( this.panelButtons, global::StringTable.StringTable.GetString2( 60618 ) );
            this.panelButtons.Name = global::StringTable.StringTable.GetString2( 60644 );
            // 
            // cancelButton
            // 
            resources.ApplyResources( this.cancelButton, global::StringTable.StringTable.GetString2( 60670 ) );
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = global::StringTable.StringTable.GetString2( 60698 );
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            resources.ApplyResources( this.okButton, global::StringTable.StringTable.GetString2( 60726 ) );
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = global::StringTable.StringTable.GetString2( 60740 );
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler( this.okButton_Click );
            // 
            // tableLayoutPanelData
            // 
            resources.ApplyResources( this.tableLayoutPanelData, global::StringTable.StringTable.GetString2( 60754 ) );
            this.tableLayoutPanelData.Controls.Add( this.labelYears, 1, 2 );
            this.tableLayoutPanelData.Controls.Add( this.labelDegradation, 1, 3 );
            this.tableLayoutPanelData.Controls.Add( this.editorDegradation, 2, 3 );
            this.tableLayoutPanelData.Controls.Add( this.labelDegradationUnit, 3, 3 );
            this.tableLayoutPanelData.Controls.Add( this.editorAmount, 2, 1 );
            this.tableLayoutPanelData.Controls.Add( this.labelYearsUnit, 3, 2 );
            this.tableLayoutPanelData.Controls.Add( this.labelAmount, 1, 1 );
            this.tableLayoutPanelData.Controls.Add( this.labelAmountUnit, 3, 1 );
            this.tableLayoutPanelData.Controls.Add( this.checkBoxSalesTaxable, 1, 4 );
            this.tableLayoutPanelData.Controls.Add( this.editorYears, 2, 2 );
            this.tableLayoutPanelData.Name = global::StringTable.StringTable.GetString2( 60804 );
            // 
            // labelYears
            // 
            resources.ApplyResources( this.labelYears, global::StringTable.StringTable.GetString2( 60854 ) );
            this.labelYears.Name = global::StringTable.StringTable.GetString2( 60880 );
            // 
            // labelDegradation
            // 
            resources.ApplyResources( this.labelDegradation, global::StringTable.StringTable.GetString2( 60906 ) );
            this.labelDegradation.Name = global::StringTable.StringTable.GetString2( 60938 );
            // 
            // editorDegradation
            // 
            resources.ApplyResources( this.editorDegradation, global::StringTable.StringTable.GetString2( 60970 ) );
            this.editorDegradation.MaxValue = 100;
            this.editorDegradation.MinValue = -100d;
            this.editorDegradation.Name = global::StringTable.StringTable.GetString2( 61006 );
            this.editorDegradation.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // labelDegradationUnit
            // 
            resources.ApplyResources( this.labelDegradationUnit, global::StringTable.StringTable.GetString2( 61042 ) );
            this.labelDegradationUnit.Name = global::StringTable.StringTable.GetString2( 61082 );
            this.labelDegradationUnit.Tag = global::StringTable.StringTable.GetString2( 61122 );
            // 
            // editorAmount
            // 
            resources.ApplyResources( this.editorAmount, global::StringTable.StringTable.GetString2( 61140 ) );
            this.editorAmount.MaxValue = new decimal( new int[] {
            1874919424,
            2328306,
            0,
            0} );
            this.editorAmount.MinValue = new decimal( new int[] {
            0,
            0,
            0,
            0} );
            this.editorAmount.Name = global::StringTable.StringTable.GetString2( 61168 );
            this.editorAmount.PromptChar = ' ';
            // 
            // labelYearsUnit
            // 
            resources.ApplyResources( this.labelYearsUnit, global::StringTable.StringTable.GetString2( 61196 ) );
            this.labelYearsUnit.Name = global::StringTable.StringTable.GetString2( 61216 );
            // 
            // labelAmount
            // 
            resources.ApplyResources( this.labelAmount, global::StringTable.StringTable.GetString2( 61236 ) );
            this.labelAmount.Name = global::StringTable.StringTable.GetString2( 61252 );
            // 
            // labelAmountUnit
            // 
            resources.ApplyResources( this.labelAmountUnit, global::StringTable.StringTable.GetString2( 61268 ) );
            this.labelAmountUnit.Name = global::StringTable.StringTable.GetString2( 61294 );
            // 
            // checkBoxSalesTaxable
            // 
            resources.ApplyResources( this.checkBoxSalesTaxable, global::StringTable.StringTable.GetString2( 61320 ) );
            this.tableLayoutPanelData.SetColumnSpan( this.checkBoxSalesTaxable, 2 );
            this.checkBoxSalesTaxable.Name = global::StringTable.StringTable.GetString2( 61348 );
            this.checkBoxSalesTaxable.UseVisualStyleBackColor = true;
            // 
            // editorYears
            // 
            resources.ApplyResources( this.editorYears, global::StringTable.StringTable.GetString2( 61376 ) );
            this.editorYears.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.editorYears.MaxValue = 100;
            this.editorYears.MinValue = 1;
            this.editorYears.Name = global::StringTable.StringTable.GetString2( 61402 );
            this.editorYears.PromptChar = ' ';
            this.editorYears.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            // 
            // loanTypeBindingSource
            // 
            this.loanTypeBindingSource.DataSource = typeof( QuareTix.CPR_WebService.LoanType );
            // 
            // FormRec
            // 
            resources.ApplyResources( this, global::StringTable.StringTable.GetString2( 61428 ) );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add( this.tableLayoutPanelMain );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = global::StringTable.StringTable.GetString2( 61442 );
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanelMain.ResumeLayout( false );
            this.panelButtons.ResumeLayout( false );
            this.tableLayoutPanelData.ResumeLayout( false );
            this.tableLayoutPanelData.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.editorDegradation ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.editorAmount ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.editorYears ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.loanTypeBindingSource ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.bindingSource ) ).EndInit();
            this.ResumeLayout( false );
        }
    }
}
