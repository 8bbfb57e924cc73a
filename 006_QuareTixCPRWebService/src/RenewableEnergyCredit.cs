/*
 * Plain settings holder for a renewable energy credit, starting at amount 0, a Life of 20,
 * degradation 0 and not taxable.
 */
namespace QuareTix.CPR_WebService
{
	public class RenewableEnergyCredit
	{
		private float mAmountPerkWh;
		private float mDegradation;
		private int mLife;
		private bool mTaxable;

		public float AmountPerkWh
		{
			get { return mAmountPerkWh; }
			set { mAmountPerkWh = value; }
		}

		public int Life
		{
			get { return mLife; }
			set { mLife = value; }
		}

		public float Degradation
		{
			get { return mDegradation; }
			set
			{
				mDegradation = value;

				// Degradation is clamped to the range -1 to 1, so 1.5 is stored as 1.0 and -2 as
				// -1.0.
				if (mDegradation > 1.0f)
					mDegradation = 1.0f;
				else if (mDegradation < -1.0f)
					mDegradation = -1.0f;
			}
		}

		public bool Taxable
		{
			get { return mTaxable; }
			set { mTaxable = value; }
		}

		public RenewableEnergyCredit()
		{
			AmountPerkWh = 0;
			Life = 20;
			Degradation = 0;
			Taxable = false;
		}
	}
}
