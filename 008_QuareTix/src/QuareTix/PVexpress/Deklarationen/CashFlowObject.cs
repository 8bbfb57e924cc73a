/*
 * Holds cash-flow data as a list of positions plus two summary positions, one for the annual total
 * and one for the cumulative value. The constructor starts with an empty list and gives each
 * summary position its descriptive label from the resources. A new object therefore has all three
 * members set until a setter replaces them.
 */
using QuareTix.Common;
using QuareTix.Common.BinFiles;
using QuareTix.Properties;
using QuareTix.TelriLor;
using System.Collections.Generic;

namespace QuareTix.PVexpress.Deklarationen
{
    public class CashFlowObject : ICashFlowObject
    {
        private Position cumulativeCashFlow;
        private List<Position> positionsliste;
        private Position totalAnnualCashFlow;

        public CashFlowObject()
        {
            Positionsliste = new List<Position>();

            TotalAnnualCashFlow = new Position();
            TotalAnnualCashFlow.BeschreibenderText = Resources.RS_JaehrlicherCashFlow;

            CumulativeCashFlow = new Position();
            CumulativeCashFlow.BeschreibenderText = Resources.RS_KumulierterCashflow;
        }

        /// <summary>
        /// The setter replaces the whole Position, so the resource label set in the constructor
        /// goes with it.
        /// </summary>
        public Position CumulativeCashFlow
        {
            get
            {
                return this.cumulativeCashFlow;
            }
            set
            {
                this.cumulativeCashFlow = value;
            }
        }

        /// <summary>
        /// The setter swaps the whole list, and references taken earlier from the getter keep
        /// pointing at the old list.
        /// </summary>
        public List<Position> Positionsliste
        {
            get
            {
                return this.positionsliste;
            }
            set
            {
                this.positionsliste = value;
            }
        }

        public Position TotalAnnualCashFlow
        {
            get
            {
                return this.totalAnnualCashFlow;
            }
            set
            {
                this.totalAnnualCashFlow = value;
            }
        }
    }
}
