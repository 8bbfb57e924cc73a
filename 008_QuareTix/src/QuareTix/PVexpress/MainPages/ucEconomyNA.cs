/*
 * Editing page for an economy model, which it writes back to field by field as the user changes
 * the editors. LoadPage binds the page to a model and fills every control from it through
 * init_Controls. The utility and rate combos come from a lookup keyed by the project ZIP code, run
 * through a progress presenter. The shared flag CombosInitialisieren makes the combo, radio and
 * REC handlers return early while the code itself is changing those controls, so programmatic
 * fills do not overwrite model indexes or start another lookup.
 */
namespace QuareTix.PVexpress.MainPages
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;
	using QuareTix.Common;

	/// <summary>
	/// Workflow page; the workflow calls LoadPage to bind it to a model before use, and every
	/// handler below reads and writes through Data.
	/// </summary>
	public class ucEconomyNA : WorkflowManager.Page
	{
		/// <summary>
		/// While true, the handlers for rate, tax status, utility, customer type, consumption mode
		/// and REC return at once. The value editors, chLoan and the optional-incentives handlers
		/// ignore it. It is a plain bool, not a counter, so a nested method that sets it false also
		/// ends suppression for its caller.
		/// </summary>
		private bool CombosInitialisieren;

		/// <summary>
		/// Rate names for the selected utility, bound as cbMaxRate's DataSource; the lookups
		/// replace it through TryGetValue's out parameter.
		/// </summary>
		private List<string> CbUtility;

		/// <summary>
		/// ZIP code taken from the project data in init_Controls; it is the key for the utility
		/// lookups and is shown in the utility label.
		/// </summary>
		private string PostleitzahlAlt;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private System.Windows.Forms.Label labCBUtility;
		private System.Windows.Forms.Label labUtilityInfo;
		private System.Windows.Forms.PictureBox pbElectricity;
		private System.Windows.Forms.GroupBox gbElectricity;
		private System.Windows.Forms.LinkLabel linkLabel;
		private System.Windows.Forms.Label labRate;
		private System.Windows.Forms.TableLayoutPanel tlpElectricityBill;
		private System.Windows.Forms.TableLayoutPanel tlpPriceEscalation;
		private System.Windows.Forms.Label labPriceEscalationUnit;
		private System.Windows.Forms.Label labPriceEscalation;
		private System.Windows.Forms.Button btConsumption;
		private System.Windows.Forms.GroupBox gbCosts;
		private System.Windows.Forms.TableLayoutPanel tlpSystemLive;
		private System.Windows.Forms.Label labYears;
		private System.Windows.Forms.Label labYearsUnit;
		private System.Windows.Forms.TableLayoutPanel tlpMaintenanceCosts;
		private System.Windows.Forms.Label labBetriebskosten;
		private System.Windows.Forms.Label labBillingPeriod;
		private System.Windows.Forms.TableLayoutPanel tlpSystemCosts;
		private System.Windows.Forms.Label labBruttoinv;
		private System.Windows.Forms.Label labCosts;
		private System.Windows.Forms.PictureBox pbCosts;
		private System.Windows.Forms.Button btLoan;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chLoan;
		private System.Windows.Forms.GroupBox gbIncentives;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chbOptionalIncentives;
		private System.Windows.Forms.Label labTaxStatus;
		private System.Windows.Forms.TableLayoutPanel tlpYearlyIncome;
		private System.Windows.Forms.Label labYearlyIncome;
		private System.Windows.Forms.Label labIncentives;
		private System.Windows.Forms.RadioButton rbPrivate;
		private System.Windows.Forms.RadioButton rbCommercial;
		private System.Windows.Forms.Label labCustomerType;
		private System.Windows.Forms.TableLayoutPanel tlpCustomerType;
		private System.Windows.Forms.TableLayoutPanel tlpReplacementCycle;
		private System.Windows.Forms.Label labReplacementCycle;
		private System.Windows.Forms.Label labReplacementCycleUnit;
		private System.Windows.Forms.TableLayoutPanel tlpReplacementCosts;
		private System.Windows.Forms.Label labReplacementCosts;
		private System.Windows.Forms.ComboBox cbMaxRate;
		private System.Windows.Forms.ComboBox cbMaxUtility;
		private System.Windows.Forms.ComboBox cbMaxTaxStatus;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor udElectricityBill;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor udReplacementCosts;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor udMaitainanceCosts;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor ucSystemCosts;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor udYearlyIncome;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ucPriceEscalation;
		private System.Windows.Forms.BindingSource taxStatusBindingSource;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucRECsAnticipated;
		private System.Windows.Forms.Button btREC;
		private System.Windows.Forms.RadioButton rbManualConsumption;
		private System.Windows.Forms.RadioButton rbElectricityBill;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor udReplacementCycle;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ucSystemLive;

		/// <summary>
		/// Backing field of Data.
		/// </summary>
		private CPR_WebService.EconomyNAModel datasrc;

		/// <summary>
		/// Builds the controls, binds to the shared model instance, then sets editor ranges that
		/// replace designer values, e.g. price escalation -100 to 1000 and system life at most 30.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ucEconomyNA( string anIdentifier, TelriLor.IUpdateStatus obsStatus, Contracts.IFeaturesManager featuresManager )
			: base( anIdentifier, obsStatus, featuresManager )
		{
			CbUtility = new List<string>();
			InitializeComponent();
			Data = Deklarationen.ModelClass.Instance.EconomyNAModel;
			ucSystemCosts.MaxValue = new decimal( 1000000000 );
			ucSystemLive.MaxValue = 30;
			udMaitainanceCosts.MaxValue = new decimal( 1000000 );
			udReplacementCosts.MaxValue = new decimal( 1000000000 );
			udElectricityBill.MaxValue = new decimal( 1000000000 );
			ucPriceEscalation.MaxValue = 1000;
			ucPriceEscalation.MinValue = -100;
			udYearlyIncome.MaxValue = new decimal( 100000000000 );
		}

		public CPR_WebService.EconomyNAModel Data
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				CPR_WebService.EconomyNAModel loader = datasrc;
				return loader;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				datasrc = value;
			}
		}

		/// <summary>
		/// Returns the registration state; when registered it also stores the serial number in
		/// CPR_Calls.SNR. getECMandPostleitzahl calls this first on every lookup, because the
		/// &amp;&amp; only evaluates NeedNewRates afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool check_ID_string()
		{
			bool flag = new KsModel( PVSOL.Configuration.ProgramInfo.DomainPv ).IsRegistered;
			KsWrapper wrapper;
			bool result;

			if( flag )
			{
				wrapper = new KsWrapper( PVSOL.Configuration.ProgramInfo.DomainPv );
				CPR_WebService.CPR_Calls.SNR = wrapper.GetSerialNumber();
			}

			result = flag;
			return result;
		}

		/// <summary>
		/// Order matters here: Data is switched to the new model first, Retranslate runs before the
		/// controls read it, and the flag is raised around init_Controls so the combo and radio
		/// setters there are not taken as user edits. UpdateStatus runs last, with the page already
		/// filled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void LoadPage( Deklarationen.ModelClass data )
		{
			Data = data.EconomyNAModel;
			labBillingPeriod.Text = StringTable.StringTable.GetString2( 189540 ) + Properties.Resources.RS_Jahr;
			labBruttoinv.Text = Properties.Resources.RS_BruttoInvestitionskosten;
			labBetriebskosten.Text = Properties.Resources.RS_JaehrlicheBetriebskosten;
			labYears.Text = Properties.Resources.RS_Betrachtungszeitraum;
			rbElectricityBill.Text = Properties.Resources.RS_JaehrlicheStromkosten;
			CombosInitialisieren = true;
			data.EconomyNAModel.Retranslate();
			this.init_Controls();
			CombosInitialisieren = false;
			this.UpdateStatus();
		}

		/// <summary>
		/// Opens the consumption dialog modally on the model's Consumption object; the dialog
		/// result is not read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btConsumption_Click( object sender, EventArgs e )
		{
			Forms.FormConsumtion btLightForm = new Forms.FormConsumtion( Data.Consumption );
			btLightForm.ShowDialog();
		}

		/// <summary>
		/// Passes the loan object together with the current system life and customer type as they
		/// are at the moment of the click.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btLoan_Click( object sender, EventArgs e )
		{
			Forms.FormLoan btLoanForm = new Forms.FormLoan( Data.Loan, Data.SystemLive, Data.Residential );
			btLoanForm.ShowDialog();
		}

		/// <summary>
		/// SelectedIndex is -1 while the combo has no selection, e.g. during rebinding; that case
		/// is skipped so the stored rate keeps its index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cbMaxRate_SelectedIndexChanged( object sender, EventArgs e )
		{
            if (CombosInitialisieren)
            { return; }
			else
            {
                if (cbMaxRate.SelectedIndex >= 0)
                {
                    Data.Rate = cbMaxRate.SelectedIndex;
                }
            }
		}

		/// <summary>
		/// Same pattern as the rate combo: only a real selection index is stored in the model.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cbMaxTaxStatus_SelectedIndexChanged( object sender, EventArgs e )
		{
            if (CombosInitialisieren)
            { return; }
            else
            {
                if (cbMaxTaxStatus.SelectedIndex >= 0)
                {
                    Data.TaxStatus = cbMaxTaxStatus.SelectedIndex;
                }
            }
		}

		/// <summary>
		/// The user picked a utility: its index is stored and the rate list is reloaded for that
		/// utility's name from the residential or commercial lookup for PostleitzahlAlt.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cbMaxUtility_SelectedIndexChanged( object sender, EventArgs e )
		{
			string stromanbieter;

            if (CombosInitialisieren)
            { return; }
            else
            {
                Data.Utility = cbMaxUtility.SelectedIndex;

                // Raised so that binding a new DataSource to cbMaxRate, which fires its
                // SelectedIndexChanged, does not write a transient index; Data.Rate is set once
                // below instead.
                CombosInitialisieren = true;
                stromanbieter = cbMaxUtility.SelectedItem.ToString();

                try
                {
                    if (Data.Residential)
                    {
                        Data.ResidentialUtilitiesNames(PostleitzahlAlt).TryGetValue(stromanbieter, out CbUtility);
                    }
                    else
                    {
                        Data.CommercialUtilitiesNames(PostleitzahlAlt).TryGetValue(stromanbieter, out CbUtility);
                    }
                }
                catch (CPR_WebService.WebServiceException ex)
                {
                    MessageBox.Show(Properties.Resources.RS_InternetPruefen + " " +
                                    Properties.Resources.RS_KeineTarifeErmittelt);
                }

                // TryGetValue yields null when the name is missing, so the combo gets a single
                // placeholder entry and still has one selectable item.
                if (CbUtility == null)
                {
                    CbUtility = new List<string>();
                    CbUtility.Add(Properties.Resources.RS_KeineTarife);
                }
                cbMaxRate.DataSource = CbUtility;

                if (cbMaxRate.Items.Count > 0)
                {
                    Data.Rate = cbMaxRate.SelectedIndex;
                }
                else
                {
                    Data.Rate = 0;
                }

                CombosInitialisieren = false;
            }
		}

		/// <summary>
		/// Opens the resource's address through FileFunctions.StartInternet.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void linkLabel_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			FileFunctions.StartInternet( Properties.Resources.RS_HomeEnergyServer );
		}

		/// <summary>
		/// Rebinds the tax status list for the current customer type and resets the stored index to
		/// 0, so an index from the previous list is not carried over.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void dataChangedAlgorithm()
		{
            if (CombosInitialisieren)
            { return; }
            else
            {
                if (rbPrivate.Checked)
                {
                    cbMaxTaxStatus.DataSource = Data.TaxStatusesResidential;
                }
                else
                {
                    cbMaxTaxStatus.DataSource = Data.TaxStatusesCommercial;
                }

                Data.TaxStatus = 0;
            }
		}

		/// <summary>
		/// Copies the model into the controls. The value editor setters run before the flag is
		/// raised here, and their handlers write the same values back to Data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void init_Controls()
		{
			ucSystemCosts.Value = (decimal)Data.SystemCosts;
			udYearlyIncome.Value = (decimal)Data.YearlyIncome;
			udMaitainanceCosts.Value = (decimal)Data.MaitainanceCosts;
			udReplacementCosts.Value = (decimal)Data.ReplacementCosts;
			udElectricityBill.Value = (decimal)Data.ElecricityBill;

			// Setting system life fires Control_luDauer_ValueChanged, which sets
			// udReplacementCycle's maximum before the cycle value is assigned; e.g. life 20 gives
			// a maximum of 19.
			ucSystemLive.Value = Data.SystemLive;
			udReplacementCycle.Value = Data.ReplacementCycle;
			ucPriceEscalation.Value = Data.PriceEscalation;

			// Read from the global project instance, not from the data passed to LoadPage.
			PostleitzahlAlt = Deklarationen.ModelClass.Instance.ProjectData.AnlagenStandort.ZIPCode.Value;
			String labText = String.Format( Properties.Resources.RS_Stromanbieter_Mitr_Postleitzahl, PostleitzahlAlt );
			labCBUtility.Text = labText;

			CombosInitialisieren = true;

			// chLoan's handler ignores the flag, so this also writes PayedCash back and sets
			// btLoan's enabled state.
			chLoan.Checked = Data.PayedCash;

			// Checking a customer radio fires buildUtilitiesCombo, which returns because of the
			// flag; the lookup runs once below instead.
			if( Data.Residential )
			{
				rbPrivate.Checked = true;
				cbMaxTaxStatus.DataSource = Data.TaxStatusesResidential;
			}
			else
			{
				rbCommercial.Checked = true;
				cbMaxTaxStatus.DataSource = Data.TaxStatusesCommercial;
			}

			// The replacement cycle must stay below system life; e.g. life 25 gives a maximum of
			// 24, and a stored cycle of 30 is cut to 24 in the model.
			udReplacementCycle.MaxValue = Data.SystemLive - 1;

			if( Data.ReplacementCycle > Data.SystemLive - 1 )
				Data.ReplacementCycle = Data.SystemLive - 1;

			// True means the yearly bill is entered directly, so the bill editor is enabled and
			// the consumption dialog button is disabled; btnVerb_Click keeps the same pairing.
			if( Data.KeineVerbrauchseingabe )
			{
				rbElectricityBill.Checked = true;
				btConsumption.Enabled = false;
				udElectricityBill.Enabled = true;
			}
			else
			{
				rbManualConsumption.Checked = true;
				udElectricityBill.Enabled = false;
				btConsumption.Enabled = true;
			}

			getECMandPostleitzahl( Data.Residential );
			// The stored index may be out of range for the newly bound list; the model then falls
			// back to 0.
			try
			{
				cbMaxTaxStatus.SelectedIndex = Data.TaxStatus;
			}
			catch
			{
				Data.TaxStatus = 0;
			}

			chbOptionalIncentives.Checked = Data.OptionalIncentives;

			// The REC button is usable only while RECs are anticipated; ucREC_CheckedChanged keeps
			// the same rule.
			if( Data.RECsAnticipated )
			{
				ucRECsAnticipated.Checked = true;
				btREC.Enabled = true;
			}
			else
			{
				ucRECsAnticipated.Checked = false;
				btREC.Enabled = false;
			}

			CombosInitialisieren = false;
		}

		/// <summary>
		/// Adapter matching the BackgroundProcess shape, object in and object out; the input is the
		/// ZIP code and is turned into a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private object getWeiter( object zeitzone )
		{
			object return_;
			return_ = Data.ResidentialUtilitiesNames( zeitzone.ToString() );
			return return_;
		}

		/// <summary>
		/// Commercial counterpart of getWeiter with the same signature.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private object getgewerbe( object zeitzone )
		{
			object return_;
			return_ = Data.CommercialUtilitiesNames( zeitzone.ToString() );
			return return_;
		}
        
		/// <summary>
		/// zeitzone is true for residential customers; both callers pass Data.Residential. The
		/// outcome is either placeholder entries or a utility list with the stored utility and rate
		/// reselected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getECMandPostleitzahl( bool zeitzone )
		{
            // Unregistered copies that need new rates for this ZIP get the demo message and
            // placeholder combos without a lookup.
            if (!check_ID_string() && Data.NeedNewRates(PostleitzahlAlt))
            {
                MessageBox.Show(Properties.Resources.RS_TarifeDemo);
                CombosInitialisieren = true;
                getTariffTemplate();
                CombosInitialisieren = false;
            }
            else
            {
		        CPR_WebService.BackgroundProcess _Func;
                Dictionary<string, List<string>> dictECM = new Dictionary<string, List<string>>();

                try
                {
                    string vordergtext = String.Format(Properties.Resources.RS_Hole_Stromanbieter_Fuer_Postleitzahl, PostleitzahlAlt);

                    if (zeitzone)
                    {
                        _Func = new CPR_WebService.BackgroundProcess(getWeiter);
                    }
                    else
                    {
                        _Func = new CPR_WebService.BackgroundProcess(getgewerbe);
                    }

                    // Runs the chosen lookup behind a progress view with the ZIP as input and
                    // casts its result to the name-to-rates dictionary.
                    dictECM = (Dictionary<string, List<string>>) Backgroundtext(_Func, PostleitzahlAlt, vordergtext);
                }
                catch (CPR_WebService.WebServiceException ex)
                {
                    MessageBox.Show(Properties.Resources.RS_InternetPruefen + " " +
                                    Properties.Resources.RS_KeineTarifeErmittelt);
                    CombosInitialisieren = true;
                    getTariffTemplate();
                    CombosInitialisieren = false;
                }


                cbMaxUtility.Items.Clear();

                // Utility names appear in the order of the dictionary's keys, and the stored
                // Utility index refers to that order.
                foreach (string utility in dictECM.Keys)
                {

                    cbMaxUtility.Items.Add(utility);
                }

                // No utilities: one placeholder entry in each combo, set under the flag so the
                // index changes do not reach the model.
                if (cbMaxUtility.Items.Count == 0)
                {
                    CombosInitialisieren = true;
                    cbMaxUtility.Items.Add(Properties.Resources.RS_KeineStromanbieter);
                    List<String> futility = new List<string>();
                    futility.Add(Properties.Resources.RS_KeineTarife);
                    cbMaxRate.DataSource = null;
                    cbMaxRate.DataSource = futility;
                    cbMaxUtility.SelectedIndex = 0;
                    cbMaxRate.SelectedIndex = 0;
                    CombosInitialisieren = false;
                }
                else
                {
                    // Restores the stored utility and rate by index. If the flag is false here, as
                    // when called from buildUtilitiesCombo, this setter runs
                    // cbMaxUtility_SelectedIndexChanged, which does its own rate lookup. Any
                    // exception resets both model indexes to 0 without changing the combos.
                    try
                    {
                        cbMaxUtility.SelectedIndex = Data.Utility;
                        string stromanbieter = cbMaxUtility.SelectedItem.ToString();
                        dictECM.TryGetValue(stromanbieter, out CbUtility);

                        if (CbUtility.Count == 0)
                        {
                            CbUtility = new List<string>();
                            CbUtility.Add(Properties.Resources.RS_KeineTarife);
                        }
                            
                        // Setting DataSource to null first drops the old binding before the new
                        // rate list is attached.
                        cbMaxRate.DataSource = null;
                        cbMaxRate.DataSource = CbUtility;
                        cbMaxRate.SelectedIndex = Data.Rate;
                    }
                    catch
                    {
                        Data.Utility = 0;
                        Data.Rate = 0;
                    }
                }
            }
		}

		/// <summary>
		/// Wired only to rbPrivate.CheckedChanged, which fires on both check and uncheck, so
		/// switching to commercial also lands here. The utility and rate indexes are reset because
		/// they belonged to the other customer type's list. The lookup runs before the tax status
		/// list is rebound.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildUtilitiesCombo( object sender, EventArgs e )
		{
		    if (CombosInitialisieren)
		    { return; }
            else
            {
                this.Data.Residential = rbPrivate.Checked;
                Data.Utility = 0;
                Data.Rate = 0;
                getECMandPostleitzahl( Data.Residential );
                dataChangedAlgorithm();
                this.Refresh();
            }            
		}

		/// <summary>
		/// Checked means paid in cash: PayedCash becomes true and the loan button is disabled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chLoan_CheckedChanged( object sender, EventArgs e )
		{
            if (chLoan.Checked)
            {
                btLoan.Enabled = false;
            }
            else
            {
                btLoan.Enabled = true;                
            }
            Data.PayedCash = chLoan.Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chbOptionalIncentives_CheckedChanged( object sender, EventArgs e )
		{
			Data.OptionalIncentives = chbOptionalIncentives.Checked;
		}


		/// <summary>
		/// Wired only to rbManualConsumption.CheckedChanged, which fires in both directions, so
		/// choosing the bill radio is handled here too. The model flag stores the inverse of manual
		/// entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnVerb_Click( object sender, EventArgs e )
		{
            if (CombosInitialisieren)
            { return; }
            else
            {
                if (rbManualConsumption.Checked)
                {
                    btConsumption.Enabled = true;
                    udElectricityBill.Enabled = false;
                }
                else
                {
                    btConsumption.Enabled = false;
                    udElectricityBill.Enabled = true;
                }

                Data.KeineVerbrauchseingabe = !rbManualConsumption.Checked;
            }
		}

		/// <summary>
		/// Keeps the replacement cycle at most life minus 1; e.g. life 10 with a cycle of 12 stores
		/// 9 and sets the editor maximum to 9. The minimum life of 1 gives a maximum of 0, the
		/// editor's minimum.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Control_luDauer_ValueChanged( object sender, EventArgs e )
		{
			Data.SystemLive = ucSystemLive.Value.ToInt();

			if( Data.ReplacementCycle > ucSystemLive.Value.ToInt() - 1 )
				Data.ReplacementCycle = ucSystemLive.Value.ToInt() - 1;

			udReplacementCycle.MaxValue = ucSystemLive.Value.ToInt() - 1;
		}

		/// <summary>
		/// Fills both combos with single placeholder entries; callers raise the flag around it so
		/// the index changes are not stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getTariffTemplate()
		{
			cbMaxUtility.Items.Clear();
			cbMaxUtility.Items.Add( Properties.Resources.RS_KeineStromanbieter );

			List<String> futility = new List<string>();
			futility.Add( Properties.Resources.RS_KeineTarife );
			cbMaxRate.DataSource = null;
			cbMaxRate.DataSource = futility;
			cbMaxUtility.SelectedIndex = 0;
			cbMaxRate.SelectedIndex = 0;
		}

		/// <summary>
		/// Stores the REC choice and enables the REC button only while it is checked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ucREC_CheckedChanged( object sender, EventArgs e )
		{
            if (CombosInitialisieren)
            { return; }
            else
            {
                if (ucRECsAnticipated.Checked)
                {
                    btREC.Enabled = true;
                }
                else
                {
                    btREC.Enabled = false;
                }

                Data.RECsAnticipated = ucRECsAnticipated.Checked;
            }
		}

		/// <summary>
		/// Opens the REC dialog modally with the current system life; the dialog result is not
		/// read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void bt_rec_Click( object sender, EventArgs e )
		{
			Forms.FormRec ucRECForm = new Forms.FormRec( Data.REC, Data.SystemLive );
			ucRECForm.ShowDialog();
		}

		/// <summary>
		/// Builds a progress view with the given message, hands the function and input to the
		/// presenter, and reads Output as soon as Activate returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private object Backgroundtext( CPR_WebService.BackgroundProcess func, object input, string vordergtext )
		{
			CPR_WebService.ProgressView pV = new CPR_WebService.ProgressView( vordergtext );
			CPR_WebService.ProgressPresenter st = new CPR_WebService.ProgressPresenter( pV );
			st.BackgroundProcess = func;
			st.Input = input;
			st.Activate();
			object output = st.Output;

			return output;
		}

		/// <summary>
		/// Each value editor writes its converted value straight into the model; these handlers do
		/// not check the flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ucSystemCosts_ValueChanged( object sender, EventArgs e )
		{
			Data.SystemCosts = ucSystemCosts.Value.ToFloat();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void udYearlyIncome_ValueChanged( object sender, EventArgs e )
		{
			Data.YearlyIncome = udYearlyIncome.Value.ToFloat();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void udMaitainanceCosts_ValueChanged( object sender, EventArgs e )
		{
			Data.MaitainanceCosts = udMaitainanceCosts.Value.ToFloat();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void udReplacementCosts_ValueChanged( object sender, EventArgs e )
		{
			Data.ReplacementCosts = udReplacementCosts.Value.ToFloat();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void udElectricityBill_ValueChanged( object sender, EventArgs e )
		{
			Data.ElecricityBill = udElectricityBill.Value.ToFloat();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ucPriceEscalation_ValueChanged( object sender, EventArgs e )
		{
			Data.PriceEscalation = ucPriceEscalation.Value.ToFloat();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void udReplacementCycle_ValueChanged( object sender, EventArgs e )
		{
			Data.ReplacementCycle = udReplacementCycle.Value.ToInt();
		}

		/// <summary>
		/// Disposes the designer container's components, such as the binding source, before the
		/// base cleanup.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if( components != null )
					components.Dispose();
			base.Dispose( disposing );
		}

		private bool _GesamtverbrauchIstErgebnis;
		public bool IstGesamtverbrauch
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool IstGesamtverbrauch = _GesamtverbrauchIstErgebnis;
				return IstGesamtverbrauch;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_GesamtverbrauchIstErgebnis = value;
			}
		}
		private double _GesamtverbrauchVorgabe;
		public double Gesamtverbrauch
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double Gesamtverbrauch = _GesamtverbrauchVorgabe;
				return Gesamtverbrauch;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_GesamtverbrauchVorgabe = value;
			}
		}

		/// <summary>
		/// Builds and lays out all controls with layout suspended and applies resources under names
		/// from the string table. It wires the event handlers: buildUtilitiesCombo only to
		/// rbPrivate and btnVerb_Click only to rbManualConsumption. The designer ranges for system
		/// life and replacement cycle are later replaced by the constructor and init_Controls.
		/// cbMaxTaxStatus starts bound to a TaxStatus binding source and is rebound to the model's
		/// lists at run time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ucEconomyNA ) );
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.gbElectricity = new System.Windows.Forms.GroupBox();
			this.rbManualConsumption = new System.Windows.Forms.RadioButton();
			this.rbElectricityBill = new System.Windows.Forms.RadioButton();
			this.cbMaxUtility = new System.Windows.Forms.ComboBox();
			this.cbMaxRate = new System.Windows.Forms.ComboBox();
			this.btConsumption = new System.Windows.Forms.Button();
			this.tlpPriceEscalation = new System.Windows.Forms.TableLayoutPanel();
			this.labPriceEscalationUnit = new System.Windows.Forms.Label();
			this.ucPriceEscalation = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.labPriceEscalation = new System.Windows.Forms.Label();
			this.tlpElectricityBill = new System.Windows.Forms.TableLayoutPanel();
			this.udElectricityBill = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.labRate = new System.Windows.Forms.Label();
			this.linkLabel = new System.Windows.Forms.LinkLabel();
			this.labUtilityInfo = new System.Windows.Forms.Label();
			this.labCBUtility = new System.Windows.Forms.Label();
			this.pbElectricity = new System.Windows.Forms.PictureBox();
			this.gbCosts = new System.Windows.Forms.GroupBox();
			this.tlpReplacementCycle = new System.Windows.Forms.TableLayoutPanel();
			this.udReplacementCycle = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.labReplacementCycle = new System.Windows.Forms.Label();
			this.labReplacementCycleUnit = new System.Windows.Forms.Label();
			this.tlpReplacementCosts = new System.Windows.Forms.TableLayoutPanel();
			this.udReplacementCosts = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.labReplacementCosts = new System.Windows.Forms.Label();
			this.btLoan = new System.Windows.Forms.Button();
			this.chLoan = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.tlpSystemLive = new System.Windows.Forms.TableLayoutPanel();
			this.ucSystemLive = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.labYears = new System.Windows.Forms.Label();
			this.labYearsUnit = new System.Windows.Forms.Label();
			this.tlpMaintenanceCosts = new System.Windows.Forms.TableLayoutPanel();
			this.udMaitainanceCosts = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.labBetriebskosten = new System.Windows.Forms.Label();
			this.labBillingPeriod = new System.Windows.Forms.Label();
			this.tlpSystemCosts = new System.Windows.Forms.TableLayoutPanel();
			this.labBruttoinv = new System.Windows.Forms.Label();
			this.ucSystemCosts = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.labCosts = new System.Windows.Forms.Label();
			this.pbCosts = new System.Windows.Forms.PictureBox();
			this.gbIncentives = new System.Windows.Forms.GroupBox();
			this.ucRECsAnticipated = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.btREC = new System.Windows.Forms.Button();
			this.cbMaxTaxStatus = new System.Windows.Forms.ComboBox();
			this.taxStatusBindingSource = new System.Windows.Forms.BindingSource( this.components );
			this.chbOptionalIncentives = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.labTaxStatus = new System.Windows.Forms.Label();
			this.tlpYearlyIncome = new System.Windows.Forms.TableLayoutPanel();
			this.udYearlyIncome = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.labYearlyIncome = new System.Windows.Forms.Label();
			this.labIncentives = new System.Windows.Forms.Label();
			this.tlpCustomerType = new System.Windows.Forms.TableLayoutPanel();
			this.rbCommercial = new System.Windows.Forms.RadioButton();
			this.rbPrivate = new System.Windows.Forms.RadioButton();
			this.labCustomerType = new System.Windows.Forms.Label();
			this.tlpMain.SuspendLayout();
			this.gbElectricity.SuspendLayout();
			this.tlpPriceEscalation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)( this.ucPriceEscalation )).BeginInit();
			this.tlpElectricityBill.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)( this.udElectricityBill )).BeginInit();
			((System.ComponentModel.ISupportInitialize)( this.pbElectricity )).BeginInit();
			this.gbCosts.SuspendLayout();
			this.tlpReplacementCycle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)( this.udReplacementCycle )).BeginInit();
			this.tlpReplacementCosts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)( this.udReplacementCosts )).BeginInit();
			((System.ComponentModel.ISupportInitialize)( this.chLoan )).BeginInit();
			this.tlpSystemLive.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)( this.ucSystemLive )).BeginInit();
			this.tlpMaintenanceCosts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)( this.udMaitainanceCosts )).BeginInit();
			this.tlpSystemCosts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)( this.ucSystemCosts )).BeginInit();
			((System.ComponentModel.ISupportInitialize)( this.pbCosts )).BeginInit();
			this.gbIncentives.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)( this.ucRECsAnticipated )).BeginInit();
			((System.ComponentModel.ISupportInitialize)( this.taxStatusBindingSource )).BeginInit();
			((System.ComponentModel.ISupportInitialize)( this.chbOptionalIncentives )).BeginInit();
			this.tlpYearlyIncome.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)( this.udYearlyIncome )).BeginInit();
			this.tlpCustomerType.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpMain
			// 
			resources.ApplyResources( this.tlpMain, StringTable.StringTable.GetString2( 189560 ) );
			this.tlpMain.Controls.Add( this.gbElectricity, 1, 3 );
			this.tlpMain.Controls.Add( this.gbCosts, 1, 2 );
			this.tlpMain.Controls.Add( this.gbIncentives, 1, 4 );
			this.tlpMain.Controls.Add( this.tlpCustomerType, 1, 1 );
			this.tlpMain.Name = StringTable.StringTable.GetString2( 189598 );
			// 
			// gbElectricity
			// 
			resources.ApplyResources( this.gbElectricity, StringTable.StringTable.GetString2( 189636 ) );
			this.gbElectricity.Controls.Add( this.rbManualConsumption );
			this.gbElectricity.Controls.Add( this.rbElectricityBill );
			this.gbElectricity.Controls.Add( this.cbMaxUtility );
			this.gbElectricity.Controls.Add( this.cbMaxRate );
			this.gbElectricity.Controls.Add( this.btConsumption );
			this.gbElectricity.Controls.Add( this.tlpPriceEscalation );
			this.gbElectricity.Controls.Add( this.tlpElectricityBill );
			this.gbElectricity.Controls.Add( this.labRate );
			this.gbElectricity.Controls.Add( this.linkLabel );
			this.gbElectricity.Controls.Add( this.labUtilityInfo );
			this.gbElectricity.Controls.Add( this.labCBUtility );
			this.gbElectricity.Controls.Add( this.pbElectricity );
			this.gbElectricity.Name = StringTable.StringTable.GetString2( 189668 );
			this.gbElectricity.TabStop = false;
			// 
			// rbManualConsumption
			// 
			resources.ApplyResources( this.rbManualConsumption, StringTable.StringTable.GetString2( 189700 ) );
			this.rbManualConsumption.Name = StringTable.StringTable.GetString2( 189732 );
			this.rbManualConsumption.TabStop = true;
			this.rbManualConsumption.UseVisualStyleBackColor = true;
			this.rbManualConsumption.CheckedChanged += new System.EventHandler( this.btnVerb_Click );
			// 
			// rbElectricityBill
			// 
			resources.ApplyResources( this.rbElectricityBill, StringTable.StringTable.GetString2( 189764 ) );
			this.rbElectricityBill.Name = StringTable.StringTable.GetString2( 189800 );
			this.rbElectricityBill.TabStop = true;
			this.rbElectricityBill.UseVisualStyleBackColor = true;
			// 
			// cbMaxUtility
			// 
			this.cbMaxUtility.FormattingEnabled = true;
			resources.ApplyResources( this.cbMaxUtility, StringTable.StringTable.GetString2( 189836 ) );
			this.cbMaxUtility.Name = StringTable.StringTable.GetString2( 189870 );
			this.cbMaxUtility.SelectedIndexChanged += new System.EventHandler( this.cbMaxUtility_SelectedIndexChanged );
			// 
			// cbMaxRate
			// 
			this.cbMaxRate.FormattingEnabled = true;
			resources.ApplyResources( this.cbMaxRate, StringTable.StringTable.GetString2( 189904 ) );
			this.cbMaxRate.Name = StringTable.StringTable.GetString2( 189934 );
			this.cbMaxRate.SelectedIndexChanged += new System.EventHandler( this.cbMaxRate_SelectedIndexChanged );
			// 
			// btConsumption
			// 
			resources.ApplyResources( this.btConsumption, StringTable.StringTable.GetString2( 189964 ) );
			this.btConsumption.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btConsumption.Image = Images.bearbeiten;
			this.btConsumption.Name = StringTable.StringTable.GetString2( 190002 );
			this.btConsumption.UseVisualStyleBackColor = true;
			this.btConsumption.Click += new System.EventHandler( this.btConsumption_Click );
			// 
			// tlpPriceEscalation
			// 
			resources.ApplyResources( this.tlpPriceEscalation, StringTable.StringTable.GetString2( 190040 ) );
			this.tlpPriceEscalation.Controls.Add( this.labPriceEscalationUnit, 2, 0 );
			this.tlpPriceEscalation.Controls.Add( this.ucPriceEscalation, 1, 0 );
			this.tlpPriceEscalation.Controls.Add( this.labPriceEscalation, 0, 0 );
			this.tlpPriceEscalation.Name = StringTable.StringTable.GetString2( 190078 );
			// 
			// labPriceEscalationUnit
			// 
			resources.ApplyResources( this.labPriceEscalationUnit, StringTable.StringTable.GetString2( 190116 ) );
			this.labPriceEscalationUnit.Name = StringTable.StringTable.GetString2( 190132 );
			// 
			// ucPriceEscalation
			// 
			resources.ApplyResources( this.ucPriceEscalation, StringTable.StringTable.GetString2( 190148 ) );
			this.ucPriceEscalation.Name = StringTable.StringTable.GetString2( 190180 );
			this.ucPriceEscalation.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.ucPriceEscalation.PromptChar = ' ';
			this.ucPriceEscalation.ValueChanged += new System.EventHandler( this.ucPriceEscalation_ValueChanged );
			// 
			// labPriceEscalation
			// 
			resources.ApplyResources( this.labPriceEscalation, StringTable.StringTable.GetString2( 190212 ) );
			this.labPriceEscalation.Name = StringTable.StringTable.GetString2( 190254 );
			// 
			// tlpElectricityBill
			// 
			resources.ApplyResources( this.tlpElectricityBill, StringTable.StringTable.GetString2( 190296 ) );
			this.tlpElectricityBill.Controls.Add( this.udElectricityBill, 0, 0 );
			this.tlpElectricityBill.Name = StringTable.StringTable.GetString2( 190334 );
			// 
			// udElectricityBill
			// 
			resources.ApplyResources( this.udElectricityBill, StringTable.StringTable.GetString2( 190372 ) );
			this.udElectricityBill.MinValue = new decimal( new int[] { 0, 0, 0, 0 } );
			this.udElectricityBill.Name = StringTable.StringTable.GetString2( 190392 );
			this.udElectricityBill.ValueChanged += new System.EventHandler( this.udElectricityBill_ValueChanged );
			// 
			// labRate
			// 
			resources.ApplyResources( this.labRate, StringTable.StringTable.GetString2( 190412 ) );
			this.labRate.Name = StringTable.StringTable.GetString2( 190428 );
			// 
			// linkLabel
			// 
			resources.ApplyResources( this.linkLabel, StringTable.StringTable.GetString2( 190444 ) );
			this.linkLabel.Name = StringTable.StringTable.GetString2( 190468 );
			this.linkLabel.TabStop = true;
			this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabel_LinkClicked );
			// 
			// labUtilityInfo
			// 
			resources.ApplyResources( this.labUtilityInfo, StringTable.StringTable.GetString2( 190492 ) );
			this.labUtilityInfo.Name = StringTable.StringTable.GetString2( 190516 );
			// 
			// labCBUtility
			// 
			resources.ApplyResources( this.labCBUtility, StringTable.StringTable.GetString2( 190540 ) );
			this.labCBUtility.Name = StringTable.StringTable.GetString2( 190584 );
			// 
			// pbElectricity
			// 
			resources.ApplyResources( this.pbElectricity, StringTable.StringTable.GetString2( 190628 ) );
			this.pbElectricity.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbElectricity.Name = StringTable.StringTable.GetString2( 190656 );
			this.pbElectricity.TabStop = false;
			// 
			// gbCosts
			// 
			resources.ApplyResources( this.gbCosts, StringTable.StringTable.GetString2( 190684 ) );
			this.gbCosts.Controls.Add( this.tlpReplacementCycle );
			this.gbCosts.Controls.Add( this.tlpReplacementCosts );
			this.gbCosts.Controls.Add( this.btLoan );
			this.gbCosts.Controls.Add( this.chLoan );
			this.gbCosts.Controls.Add( this.tlpSystemLive );
			this.gbCosts.Controls.Add( this.tlpMaintenanceCosts );
			this.gbCosts.Controls.Add( this.tlpSystemCosts );
			this.gbCosts.Controls.Add( this.labCosts );
			this.gbCosts.Controls.Add( this.pbCosts );
			this.gbCosts.Name = StringTable.StringTable.GetString2( 190706 );
			this.gbCosts.TabStop = false;
			// 
			// tlpReplacementCycle
			// 
			resources.ApplyResources( this.tlpReplacementCycle, StringTable.StringTable.GetString2( 190728 ) );
			this.tlpReplacementCycle.Controls.Add( this.udReplacementCycle, 0, 0 );
			this.tlpReplacementCycle.Controls.Add( this.labReplacementCycle, 0, 0 );
			this.tlpReplacementCycle.Controls.Add( this.labReplacementCycleUnit, 2, 0 );
			this.tlpReplacementCycle.Name = StringTable.StringTable.GetString2( 190766 );
			// 
			// udReplacementCycle
			// 
			resources.ApplyResources( this.udReplacementCycle, StringTable.StringTable.GetString2( 190804 ) );
			this.udReplacementCycle.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.udReplacementCycle.MaxValue = 6;
			this.udReplacementCycle.MinValue = 0;
			this.udReplacementCycle.Name = StringTable.StringTable.GetString2( 190846 );
			this.udReplacementCycle.PromptChar = ' ';
			this.udReplacementCycle.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.udReplacementCycle.ValueChanged += new System.EventHandler( this.udReplacementCycle_ValueChanged );
			// 
			// labReplacementCycle
			// 
			resources.ApplyResources( this.labReplacementCycle, StringTable.StringTable.GetString2( 190888 ) );
			this.labReplacementCycle.Name = StringTable.StringTable.GetString2( 190904 );
			// 
			// labReplacementCycleUnit
			// 
			resources.ApplyResources( this.labReplacementCycleUnit, StringTable.StringTable.GetString2( 190920 ) );
			this.labReplacementCycleUnit.Name = StringTable.StringTable.GetString2( 190974 );
			// 
			// tlpReplacementCosts
			// 
			resources.ApplyResources( this.tlpReplacementCosts, StringTable.StringTable.GetString2( 191028 ) );
			this.tlpReplacementCosts.Controls.Add( this.udReplacementCosts, 0, 0 );
			this.tlpReplacementCosts.Controls.Add( this.labReplacementCosts, 0, 0 );
			this.tlpReplacementCosts.Name = StringTable.StringTable.GetString2( 191084 );
			// 
			// udReplacementCosts
			// 
			resources.ApplyResources( this.udReplacementCosts, StringTable.StringTable.GetString2( 191140 ) );
			this.udReplacementCosts.MinValue = new decimal( new int[] { 0, 0, 0, 0 } );
			this.udReplacementCosts.Name = StringTable.StringTable.GetString2( 191174 );
			this.udReplacementCosts.ValueChanged += new System.EventHandler( this.udReplacementCosts_ValueChanged );
			// 
			// labReplacementCosts
			// 
			resources.ApplyResources( this.labReplacementCosts, StringTable.StringTable.GetString2( 191208 ) );
			this.labReplacementCosts.Name = StringTable.StringTable.GetString2( 191254 );
			// 
			// btLoan
			// 
			resources.ApplyResources( this.btLoan, StringTable.StringTable.GetString2( 191300 ) );
			this.btLoan.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btLoan.Image = Images.bearbeiten;
			this.btLoan.Name = StringTable.StringTable.GetString2( 191324 );
			this.btLoan.UseVisualStyleBackColor = true;
			this.btLoan.Click += new System.EventHandler( this.btLoan_Click );
			// 
			// chLoan
			// 
			resources.ApplyResources( this.chLoan, StringTable.StringTable.GetString2( 191348 ) );
			this.chLoan.Name = StringTable.StringTable.GetString2( 191402 );
			this.chLoan.TabStop = false;
			this.chLoan.CheckedChanged += new System.EventHandler( this.chLoan_CheckedChanged );
			// 
			// tlpSystemLive
			// 
			resources.ApplyResources( this.tlpSystemLive, StringTable.StringTable.GetString2( 191456 ) );
			this.tlpSystemLive.Controls.Add( this.ucSystemLive, 0, 0 );
			this.tlpSystemLive.Controls.Add( this.labYears, 0, 0 );
			this.tlpSystemLive.Controls.Add( this.labYearsUnit, 2, 0 );
			this.tlpSystemLive.Name = StringTable.StringTable.GetString2( 191494 );
			// 
			// ucSystemLive
			// 
			resources.ApplyResources( this.ucSystemLive, StringTable.StringTable.GetString2( 191532 ) );
			this.ucSystemLive.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.ucSystemLive.MaxValue = 30;
			this.ucSystemLive.MinValue = 1;
			this.ucSystemLive.Name = StringTable.StringTable.GetString2( 191562 );
			this.ucSystemLive.PromptChar = ' ';
			this.ucSystemLive.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.ucSystemLive.ValueChanged += new System.EventHandler( this.Control_luDauer_ValueChanged );
			// 
			// labYears
			// 
			resources.ApplyResources( this.labYears, StringTable.StringTable.GetString2( 191592 ) );
			this.labYears.Name = StringTable.StringTable.GetString2( 191624 );
			// 
			// labYearsUnit
			// 
			resources.ApplyResources( this.labYearsUnit, StringTable.StringTable.GetString2( 191656 ) );
			this.labYearsUnit.Name = StringTable.StringTable.GetString2( 191696 );
			// 
			// tlpMaintenanceCosts
			// 
			resources.ApplyResources( this.tlpMaintenanceCosts, StringTable.StringTable.GetString2( 191736 ) );
			this.tlpMaintenanceCosts.Controls.Add( this.udMaitainanceCosts, 0, 0 );
			this.tlpMaintenanceCosts.Controls.Add( this.labBetriebskosten, 0, 0 );
			this.tlpMaintenanceCosts.Controls.Add( this.labBillingPeriod, 2, 0 );
			this.tlpMaintenanceCosts.Name = StringTable.StringTable.GetString2( 191774 );
			// 
			// udMaitainanceCosts
			// 
			resources.ApplyResources( this.udMaitainanceCosts, StringTable.StringTable.GetString2( 191812 ) );
			this.udMaitainanceCosts.MinValue = new decimal( new int[] { 0, 0, 0, 0 } );
			this.udMaitainanceCosts.Name = StringTable.StringTable.GetString2( 191828 );
			this.udMaitainanceCosts.ValueChanged += new System.EventHandler( this.udMaitainanceCosts_ValueChanged );
			// 
			// labBetriebskosten
			// 
			resources.ApplyResources( this.labBetriebskosten, StringTable.StringTable.GetString2( 191844 ) );
			this.labBetriebskosten.Name = StringTable.StringTable.GetString2( 191872 );
			// 
			// labBillingPeriod
			// 
			resources.ApplyResources( this.labBillingPeriod, StringTable.StringTable.GetString2( 191900 ) );
			this.labBillingPeriod.Name = StringTable.StringTable.GetString2( 191950 );
			// 
			// tlpSystemCosts
			// 
			resources.ApplyResources( this.tlpSystemCosts, StringTable.StringTable.GetString2( 192000 ) );
			this.tlpSystemCosts.Controls.Add( this.labBruttoinv, 0, 0 );
			this.tlpSystemCosts.Controls.Add( this.ucSystemCosts, 1, 0 );
			this.tlpSystemCosts.Name = StringTable.StringTable.GetString2( 192038 );
			// 
			// labBruttoinv
			// 
			resources.ApplyResources( this.labBruttoinv, StringTable.StringTable.GetString2( 192076 ) );
			this.labBruttoinv.Name = StringTable.StringTable.GetString2( 192110 );
			// 
			// ucSystemCosts
			// 
			resources.ApplyResources( this.ucSystemCosts, StringTable.StringTable.GetString2( 192144 ) );
			this.ucSystemCosts.MinValue = new decimal( new int[] { 0, 0, 0, 0 } );
			this.ucSystemCosts.Name = StringTable.StringTable.GetString2( 192168 );
			this.ucSystemCosts.ValueChanged += new System.EventHandler( this.ucSystemCosts_ValueChanged );
			// 
			// labCosts
			// 
			resources.ApplyResources( this.labCosts, StringTable.StringTable.GetString2( 192192 ) );
			this.labCosts.Name = StringTable.StringTable.GetString2( 192210 );
			// 
			// pbCosts
			// 
			resources.ApplyResources( this.pbCosts, StringTable.StringTable.GetString2( 192228 ) );
			this.pbCosts.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbCosts.Name = StringTable.StringTable.GetString2( 192254 );
			this.pbCosts.TabStop = false;
			// 
			// gbIncentives
			// 
			resources.ApplyResources( this.gbIncentives, StringTable.StringTable.GetString2( 192280 ) );
			this.gbIncentives.Controls.Add( this.ucRECsAnticipated );
			this.gbIncentives.Controls.Add( this.btREC );
			this.gbIncentives.Controls.Add( this.cbMaxTaxStatus );
			this.gbIncentives.Controls.Add( this.chbOptionalIncentives );
			this.gbIncentives.Controls.Add( this.labTaxStatus );
			this.gbIncentives.Controls.Add( this.tlpYearlyIncome );
			this.gbIncentives.Controls.Add( this.labIncentives );
			this.gbIncentives.Name = StringTable.StringTable.GetString2( 192302 );
			this.gbIncentives.TabStop = false;
			// 
			// ucRECsAnticipated
			// 
			resources.ApplyResources( this.ucRECsAnticipated, StringTable.StringTable.GetString2( 192324 ) );
			this.ucRECsAnticipated.Name = StringTable.StringTable.GetString2( 192344 );
			this.ucRECsAnticipated.TabStop = false;
			this.ucRECsAnticipated.CheckedChanged += new System.EventHandler( this.ucREC_CheckedChanged );
			// 
			// btREC
			// 
			resources.ApplyResources( this.btREC, StringTable.StringTable.GetString2( 192364 ) );
			this.btREC.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btREC.Image = Images.bearbeiten;
			this.btREC.Name = StringTable.StringTable.GetString2( 192386 );
			this.btREC.UseVisualStyleBackColor = true;
			this.btREC.Click += new System.EventHandler( this.bt_rec_Click );
			// 
			// cbMaxTaxStatus
			// 
			this.cbMaxTaxStatus.DataSource = this.taxStatusBindingSource;
			this.cbMaxTaxStatus.DisplayMember = StringTable.StringTable.GetString2( 192408 );
			this.cbMaxTaxStatus.FormattingEnabled = true;
			resources.ApplyResources( this.cbMaxTaxStatus, StringTable.StringTable.GetString2( 192420 ) );
			this.cbMaxTaxStatus.Name = StringTable.StringTable.GetString2( 192446 );
			this.cbMaxTaxStatus.SelectedIndexChanged += new System.EventHandler( this.cbMaxTaxStatus_SelectedIndexChanged );
			// 
			// taxStatusBindingSource
			// 
			this.taxStatusBindingSource.DataSource = typeof( CPR_WebService.TaxStatus );
			// 
			// chbOptionalIncentives
			// 
			resources.ApplyResources( this.chbOptionalIncentives, StringTable.StringTable.GetString2( 192472 ) );
			this.chbOptionalIncentives.Name = StringTable.StringTable.GetString2( 192520 );
			this.chbOptionalIncentives.TabStop = false;
			this.chbOptionalIncentives.CheckedChanged += new System.EventHandler( this.chbOptionalIncentives_CheckedChanged );
			// 
			// labTaxStatus
			// 
			resources.ApplyResources( this.labTaxStatus, StringTable.StringTable.GetString2( 192568 ) );
			this.labTaxStatus.Name = StringTable.StringTable.GetString2( 192598 );
			// 
			// tlpYearlyIncome
			// 
			resources.ApplyResources( this.tlpYearlyIncome, StringTable.StringTable.GetString2( 192628 ) );
			this.tlpYearlyIncome.Controls.Add( this.udYearlyIncome, 0, 0 );
			this.tlpYearlyIncome.Controls.Add( this.labYearlyIncome, 0, 0 );
			this.tlpYearlyIncome.Name = StringTable.StringTable.GetString2( 192668 );
			// 
			// udYearlyIncome
			// 
			resources.ApplyResources( this.udYearlyIncome, StringTable.StringTable.GetString2( 192708 ) );
			this.udYearlyIncome.MinValue = new decimal( new int[] { 0, 0, 0, 0 } );
			this.udYearlyIncome.Name = StringTable.StringTable.GetString2( 192732 );
			this.udYearlyIncome.ValueChanged += new System.EventHandler( this.udYearlyIncome_ValueChanged );
			// 
			// labYearlyIncome
			// 
			resources.ApplyResources( this.labYearlyIncome, StringTable.StringTable.GetString2( 192756 ) );
			this.labYearlyIncome.Name = StringTable.StringTable.GetString2( 192780 );
			// 
			// labIncentives
			// 
			resources.ApplyResources( this.labIncentives, StringTable.StringTable.GetString2( 192804 ) );
			this.labIncentives.Name = StringTable.StringTable.GetString2( 192822 );
			// 
			// tlpCustomerType
			// 
			resources.ApplyResources( this.tlpCustomerType, StringTable.StringTable.GetString2( 192840 ) );
			this.tlpCustomerType.Controls.Add( this.rbCommercial, 3, 0 );
			this.tlpCustomerType.Controls.Add( this.rbPrivate, 2, 0 );
			this.tlpCustomerType.Controls.Add( this.labCustomerType, 1, 0 );
			this.tlpCustomerType.Name = StringTable.StringTable.GetString2( 192878 );
			// 
			// rbCommercial
			// 
			resources.ApplyResources( this.rbCommercial, StringTable.StringTable.GetString2( 192916 ) );
			this.rbCommercial.Name = StringTable.StringTable.GetString2( 192962 );
			this.rbCommercial.TabStop = true;
			this.rbCommercial.UseVisualStyleBackColor = true;
			// 
			// rbPrivate
			// 
			resources.ApplyResources( this.rbPrivate, StringTable.StringTable.GetString2( 193008 ) );
			this.rbPrivate.Name = StringTable.StringTable.GetString2( 193056 );
			this.rbPrivate.TabStop = true;
			this.rbPrivate.UseVisualStyleBackColor = true;
			this.rbPrivate.CheckedChanged += new System.EventHandler( this.buildUtilitiesCombo );
			// 
			// labCustomerType
			// 
			resources.ApplyResources( this.labCustomerType, StringTable.StringTable.GetString2( 193104 ) );
			this.labCustomerType.Name = StringTable.StringTable.GetString2( 193120 );
			// 
			// ucEconomyNA
			// 
			resources.ApplyResources( this, StringTable.StringTable.GetString2( 193136 ) );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add( this.tlpMain );
			this.Name = StringTable.StringTable.GetString2( 193150 );
			this.Tag = StringTable.StringTable.GetString2( 193176 );
			this.tlpMain.ResumeLayout( false );
			this.gbElectricity.ResumeLayout( false );
			this.gbElectricity.PerformLayout();
			this.tlpPriceEscalation.ResumeLayout( false );
			this.tlpPriceEscalation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)( this.ucPriceEscalation )).EndInit();
			this.tlpElectricityBill.ResumeLayout( false );
			this.tlpElectricityBill.PerformLayout();
			((System.ComponentModel.ISupportInitialize)( this.udElectricityBill )).EndInit();
			((System.ComponentModel.ISupportInitialize)( this.pbElectricity )).EndInit();
			this.gbCosts.ResumeLayout( false );
			this.gbCosts.PerformLayout();
			this.tlpReplacementCycle.ResumeLayout( false );
			this.tlpReplacementCycle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)( this.udReplacementCycle )).EndInit();
			this.tlpReplacementCosts.ResumeLayout( false );
			this.tlpReplacementCosts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)( this.udReplacementCosts )).EndInit();
			((System.ComponentModel.ISupportInitialize)( this.chLoan )).EndInit();
			this.tlpSystemLive.ResumeLayout( false );
			this.tlpSystemLive.PerformLayout();
			((System.ComponentModel.ISupportInitialize)( this.ucSystemLive )).EndInit();
			this.tlpMaintenanceCosts.ResumeLayout( false );
			this.tlpMaintenanceCosts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)( this.udMaitainanceCosts )).EndInit();
			this.tlpSystemCosts.ResumeLayout( false );
			this.tlpSystemCosts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)( this.ucSystemCosts )).EndInit();
			((System.ComponentModel.ISupportInitialize)( this.pbCosts )).EndInit();
			this.gbIncentives.ResumeLayout( false );
			this.gbIncentives.PerformLayout();
			((System.ComponentModel.ISupportInitialize)( this.ucRECsAnticipated )).EndInit();
			((System.ComponentModel.ISupportInitialize)( this.taxStatusBindingSource )).EndInit();
			((System.ComponentModel.ISupportInitialize)( this.chbOptionalIncentives )).EndInit();
			this.tlpYearlyIncome.ResumeLayout( false );
			this.tlpYearlyIncome.PerformLayout();
			((System.ComponentModel.ISupportInitialize)( this.udYearlyIncome )).EndInit();
			this.tlpCustomerType.ResumeLayout( false );
			this.tlpCustomerType.PerformLayout();
			this.ResumeLayout( false );
		}
	}
}
