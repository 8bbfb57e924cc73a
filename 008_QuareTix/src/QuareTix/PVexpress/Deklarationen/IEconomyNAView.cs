namespace QuareTix.PVexpress.Deklarationen
{
    using System.Data;

    /// <summary>
    /// Defines the <see cref="IEconomyNAView" />
    /// </summary>
    public interface IEconomyNAView
    {
        /// <summary>
        /// Sets the DiagrammCashFlowResults
        /// </summary>
        DataTable DiagrammCashFlowResults { set; }

        /// <summary>
        /// Sets the DiagrammElectrityCosts
        /// </summary>
        DataTable DiagrammElectrityCosts { set; }

        /// <summary>
        /// Sets the Rendite
        /// </summary>
        string Rendite { set; }

        /// <summary>
        /// Sets the Amortisationsdauer
        /// </summary>
        string Amortisationsdauer { set; }

        /// <summary>
        /// Sets the Kapitalwert
        /// </summary>
        string Kapitalwert { set; }
    }
}
