/*
 * Groups four monthly sequences (feed-in, consumption, generation and direct sale of power), all
 * sized to the same time frame at construction so that their month indices line up.
 */
namespace QuareTix.Deklarationen.Simulation
{
    public class IncentiveConcepts
    {
        public EconomySequence FeedIn { get; set; }
        public EconomySequence Consumption { get; set; }
        public EconomySequence Generation { get; set; }
        public EconomySequence DirectSaleOfPower { get; set; }

        public IncentiveConcepts(int timeFrameInMonths)
        {

            FeedIn = new EconomySequence(timeFrameInMonths);
            Consumption = new EconomySequence(timeFrameInMonths);
            Generation = new EconomySequence(timeFrameInMonths);
            DirectSaleOfPower = new EconomySequence(timeFrameInMonths);
        }
    }
}
