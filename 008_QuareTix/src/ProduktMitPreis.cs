/*
 * Models one product line with unit cost, lifetime and installed count, and derives from these the
 * cost of the first installation, the number of units needed over a study period, and the cost
 * that falls in a single year. KostenLebensdauer builds on AnzahlLebensdauer, and CostsInYear
 * charges Installationskosten, so a Lebensdauer of zero or less means no replacements.
 */
using System;

public class ProduktMitPreis
{
    private TypeOfProduct typeOfProduct;
    private string productName;
    private double kosten;
    private double lebensdauer;
    private int installedElements;

    public ProduktMitPreis()
    {
    }

    /// <summary>
    /// Leaves InstalledElements at 0, so every derived cost below stays 0 until it is set.
    /// </summary>
    public ProduktMitPreis(TypeOfProduct Komponente, string Typ, double Kosten, double Lebensdauer)
    {
        this.TypeOfProduct = Komponente;
        this.ProductName = Typ;
        this.Kosten = Kosten;
        this.Lebensdauer = Lebensdauer;
    }

    public ProduktMitPreis(TypeOfProduct Komponente, string Typ, double Kosten, double Lebensdauer, int InstalledElements)
    {
        this.TypeOfProduct = Komponente;
        this.ProductName = Typ;
        this.Kosten = Kosten;
        this.Lebensdauer = Lebensdauer;
        this.InstalledElements = InstalledElements;
    }

    public TypeOfProduct TypeOfProduct
    {
        get
        {
            return this.typeOfProduct;
        }
        set
        {
            this.typeOfProduct = value;
        }
    }

    public string ProductName
    {
        get
        {
            return this.productName;
        }
        set
        {
            this.productName = value;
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

    public int InstalledElements
    {
        get
        {
            return this.installedElements;
        }
        set
        {
            this.installedElements = value;
        }
    }

    public double Installationskosten
    {
        get
        {
            return this.InstalledElements * this.Kosten;
        }
    }

    /// <summary>
    /// Units needed over the period are the installed count times the rounded-up number of
    /// lifetimes the period spans; e.g. 3 units, Lebensdauer 8, period 20 gives 3 × ceil(2.5) = 9.
    /// </summary>
    public int AnzahlLebensdauer(int betrachtungszeitraum)
    {
        return (this.Lebensdauer <= 0.0) ? 0 : Convert.ToInt32(this.InstalledElements * Math.Ceiling(betrachtungszeitraum / this.Lebensdauer));
    }

    public double KostenLebensdauer(int betrachtungszeitraum)
    {
        return this.Kosten * this.AnzahlLebensdauer(betrachtungszeitraum);
    }

    /// <summary>
    /// Year 0 always charges the full installation, even when Lebensdauer is 0. A later year
    /// charges it again only when the year lies less than one year after a whole multiple of
    /// Lebensdauer; e.g. with Lebensdauer 7.5, years 8 and 15 are charged.
    /// </summary>
    public double CostsInYear(int year, int betrachtungszeitraum)
    {
        double lebensdauer;
        double getResult;
        if (year == 0)
        {
            getResult = this.Installationskosten;
        }
        else if (this.Lebensdauer <= 0.0)
        {
            getResult = 0.0;
        }
        else
        {
            getResult = 0.0;
            lebensdauer = this.Lebensdauer;
            while (lebensdauer <= year)
            {
                if (year - lebensdauer < 1.0 && year - lebensdauer >= 0.0)
                {
                    getResult = this.Installationskosten;
                    break;
                }
                lebensdauer += this.Lebensdauer;
                // Stops once the next replacement lies past the period. E.g. Lebensdauer 6, period
                // 20, year 19: the multiples 6, 12 and 18 all miss the one-year window, and 24 >
                // 20 ends with 0.
                if (lebensdauer > betrachtungszeitraum)
                {
                    getResult = 0.0;
                    break;
                }
            }
        }
        return getResult;
    }
}
