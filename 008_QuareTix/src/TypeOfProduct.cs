/// <summary>
/// Product kinds with explicit values 0 to 4 that do not shift if members are reordered.
/// </summary>
public enum TypeOfProduct
{
    Solarwechselrichter = 0,
    Batteriewechselrichter = 1,
    Batterie = 2,
    Zusatzgenerator = 3,
    PVModule = 4
}
