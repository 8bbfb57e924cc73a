namespace QuareTix.PVSOL
{
    /// <summary>
    /// How an economy amount is given (investment, subsidies, operating costs): as a plain amount,
    /// per kWp of generator power, or as a percentage of the investment. The int value is what the
    /// economy file carries in its *spezifisch fields.
    /// </summary>
    public enum EnumSpezifisch
    {
        EUro = 0,
        EuroWp = 1,
        Prozent = 2
    }
}
