namespace QuareTix.CPR_WebService.Properties
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources()
		{
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuareTix.CPR_WebService.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static string RS_Depreciation
		{
			get
			{
				return ResourceManager.GetString("RS_Depreciation", resourceCulture);
			}
		}

		internal static string RS_Incentive
		{
			get
			{
				return ResourceManager.GetString("RS_Incentive", resourceCulture);
			}
		}

		internal static string RS_IncentiveTax
		{
			get
			{
				return ResourceManager.GetString("RS_IncentiveTax", resourceCulture);
			}
		}

		internal static string RS_Jahre
		{
			get
			{
				return ResourceManager.GetString("RS_Jahre", resourceCulture);
			}
		}

		internal static string RS_KeineNeuenErgebnisseWirtschaftlichkeit
		{
			get
			{
				return ResourceManager.GetString("RS_KeineNeuenErgebnisseWirtschaftlichkeit", resourceCulture);
			}
		}

		internal static string RS_LoanPayment
		{
			get
			{
				return ResourceManager.GetString("RS_LoanPayment", resourceCulture);
			}
		}

		internal static string RS_LoanTaxSavings
		{
			get
			{
				return ResourceManager.GetString("RS_LoanTaxSavings", resourceCulture);
			}
		}

		internal static string RS_NewHomeLoan
		{
			get
			{
				return ResourceManager.GetString("RS_NewHomeLoan", resourceCulture);
			}
		}

		internal static string RS_NoResult
		{
			get
			{
				return ResourceManager.GetString("RS_NoResult", resourceCulture);
			}
		}

		internal static string RS_OMCosts
		{
			get
			{
				return ResourceManager.GetString("RS_OMCosts", resourceCulture);
			}
		}

		internal static string RS_OMCostsTax
		{
			get
			{
				return ResourceManager.GetString("RS_OMCostsTax", resourceCulture);
			}
		}

		internal static string RS_PVSystemCosts
		{
			get
			{
				return ResourceManager.GetString("RS_PVSystemCosts", resourceCulture);
			}
		}

		internal static string RS_Refinance
		{
			get
			{
				return ResourceManager.GetString("RS_Refinance", resourceCulture);
			}
		}

		internal static string RS_SecuredLoan
		{
			get
			{
				return ResourceManager.GetString("RS_SecuredLoan", resourceCulture);
			}
		}

		internal static string RS_SnrBlocked
		{
			get
			{
				return ResourceManager.GetString("RS_SnrBlocked", resourceCulture);
			}
		}

		internal static string RS_SREC
		{
			get
			{
				return ResourceManager.GetString("RS_SREC", resourceCulture);
			}
		}

		internal static string RS_SRECTax
		{
			get
			{
				return ResourceManager.GetString("RS_SRECTax", resourceCulture);
			}
		}

		internal static string RS_Tax_Corporation
		{
			get
			{
				return ResourceManager.GetString("RS_Tax_Corporation", resourceCulture);
			}
		}

		internal static string RS_Tax_FillingJoint
		{
			get
			{
				return ResourceManager.GetString("RS_Tax_FillingJoint", resourceCulture);
			}
		}

		internal static string RS_Tax_FillingSeparate
		{
			get
			{
				return ResourceManager.GetString("RS_Tax_FillingSeparate", resourceCulture);
			}
		}

		internal static string RS_Tax_HouseholdHead
		{
			get
			{
				return ResourceManager.GetString("RS_Tax_HouseholdHead", resourceCulture);
			}
		}

		internal static string RS_Tax_NonProfit
		{
			get
			{
				return ResourceManager.GetString("RS_Tax_NonProfit", resourceCulture);
			}
		}

		internal static string RS_Tax_Single
		{
			get
			{
				return ResourceManager.GetString("RS_Tax_Single", resourceCulture);
			}
		}

		internal static string RS_ToProduction
		{
			get
			{
				return ResourceManager.GetString("RS_ToProduction", resourceCulture);
			}
		}

		internal static string RS_UnsecuredLoan
		{
			get
			{
				return ResourceManager.GetString("RS_UnsecuredLoan", resourceCulture);
			}
		}

		internal static string RS_UtilitySavings
		{
			get
			{
				return ResourceManager.GetString("RS_UtilitySavings", resourceCulture);
			}
		}

		internal static string RS_UtilitySavingsTax
		{
			get
			{
				return ResourceManager.GetString("RS_UtilitySavingsTax", resourceCulture);
			}
		}

		internal static string RS_Wirtschaftlichkeit_wird_abgefragt
		{
			get
			{
				return ResourceManager.GetString("RS_Wirtschaftlichkeit_wird_abgefragt", resourceCulture);
			}
		}
	}
}
