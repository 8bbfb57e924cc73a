namespace QuareTix.PVSOL.Services
{
    /// <summary>
    /// Where a data set came from; TariffService names the imported ones it leaves out.
    /// </summary>
    public enum OriginOfInformation
    {
        ImportedFromVitoControl1
    }
}
