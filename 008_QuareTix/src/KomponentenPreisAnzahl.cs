/// <summary>
/// Holds one priced component: a product type, an identifier, a cost and a lifetime, each readable
/// and writable through plain properties with no checks and no derived values.
/// </summary>
public class KomponentenPreisAnzahl
{
    private TypeOfProduct komponente;
    private string id;
    private double kosten;
    private double lebensdauer;

    /// <summary>
    /// Assigns through the property setters, so every value is taken as given, including a null Id
    /// or a zero Lebensdauer.
    /// </summary>
    public KomponentenPreisAnzahl(TypeOfProduct Komponente, string Id, double Kosten, double Lebensdauer)
    {
        this.Komponente = Komponente;
        this.Id = Id;
        this.Kosten = Kosten;
        this.Lebensdauer = Lebensdauer;
    }

    public TypeOfProduct Komponente
    {
        get
        {
            return this.komponente;
        }
        set
        {
            this.komponente = value;
        }
    }

    public string Id
    {
        get
        {
            return this.id;
        }
        set
        {
            this.id = value;
        }
    }

    public double Kosten
    {
        get
        {
            return this.kosten;
        }
        set
        {
            this.kosten = value;
        }
    }

    public double Lebensdauer
    {
        get
        {
            return this.lebensdauer;
        }
        set
        {
            this.lebensdauer = value;
        }
    }
}
