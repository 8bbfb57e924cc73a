/*
 * Stand-in for the native core DLL ".\DLL\Pvsoldll.dll" that 003's QuareTix.PVSOL.PVSOL_DllWrapper
 * declares. Built as libPvsoldll.so by gcc and mapped with a Mono dllmap, so the DllImport lines
 * stay as written (stdcall is the plain C convention on the machines this runs on).
 *
 * Computed for real:
 * - GetMeteoData, GetOrtsKoordinaten, GetMeteoLocation read a weather file in the WBV format of
 *   QuareTix.Common (WbvFormat.cs: UTF-8 "Key=Value" header lines, an empty line, then one
 *   "G;T;F;H" line per hour; Lon and TZone carry the opposite sign to a location, i.e. east and
 *   ahead of UTC negative).
 * - GetHoehenWinkel: the sun's elevation for the weather file's place at a given local time.
 * - StartEconomyCalculation_NET_OhneGui: the feed-in economy of the PVEconomy XML file that
 *   EconomyPersistierung.Save writes; the results go into the file's <Results>.
 * The DLL's own dialogs and settings (consumer and load-profile dialogs, roof dialog and bitmap
 * export, economy window, PVExpress import, language, help file, units, module count, meteo file
 * refresh, XML simulation) are plain stand-ins that give the "cancelled"/"not done" answer.
 */
#define _GNU_SOURCE
#include <locale.h>
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define SMALL_BUFFER 258        /* capacity of the callers' StringBuilders for single values */
#define SERIES_BUFFER 1000000   /* capacity of the callers' StringBuilders for hourly series */

/* Numbers are read and written in the invariant ("C") form whatever locale the host set. */
static locale_t c_locale(void)
{
    static locale_t c;
    if (!c)
        c = newlocale(LC_ALL_MASK, "C", (locale_t)0);
    return c;
}

static double number(const char *s)
{
    return strtod_l(s, NULL, c_locale());
}

/* Paths may come in Windows form; MONO_IOMAP maps them only for managed IO. */
static FILE *open_path(const char *path, const char *mode)
{
    char *p = strdup(path), *c;
    FILE *f;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    f = fopen(p, mode);
    free(p);
    return f;
}

/* ------------------------------------------------------------------------------------------ */
/* Weather file (WBV)                                                                          */
/* ------------------------------------------------------------------------------------------ */

typedef struct {
    char name[SMALL_BUFFER];
    double lat, lon, tzone;     /* degrees, degrees (east negative), hours (ahead of UTC negative) */
    int hours;
    double *g, *t, *f;          /* irradiation W/m², temperature °C, wind m/s */
} Wbv;

/* Reads header and hourly values; returns 0 if the file can't be opened. */
static int read_wbv(const char *path, Wbv *w)
{
    FILE *f = open_path(path, "rb");
    char *line = NULL;
    size_t cap = 0;
    ssize_t n;
    int header = 1, room = 0;
    memset(w, 0, sizeof *w);
    if (!f)
        return 0;
    while ((n = getline(&line, &cap, f)) >= 0) {
        while (n > 0 && (line[n - 1] == '\n' || line[n - 1] == '\r'))
            line[--n] = 0;
        if (header) {
            char *eq = strchr(line, '=');
            if (n == 0)
                header = 0;
            else if (eq) {
                *eq = 0;
                if (!strcmp(line, "Name"))
                    snprintf(w->name, sizeof w->name, "%s", eq + 1);
                else if (!strcmp(line, "Lat"))
                    w->lat = number(eq + 1);
                else if (!strcmp(line, "Lon"))
                    w->lon = number(eq + 1);
                else if (!strcmp(line, "TZone"))
                    w->tzone = number(eq + 1);
            }
        } else if (n > 0) {
            char *p = line;
            if (w->hours == room) {
                room = room ? 2 * room : 8760;
                w->g = realloc(w->g, room * sizeof(double));
                w->t = realloc(w->t, room * sizeof(double));
                w->f = realloc(w->f, room * sizeof(double));
            }
            w->g[w->hours] = strtod_l(p, &p, c_locale());
            w->t[w->hours] = strtod_l(p + 1, &p, c_locale());
            w->f[w->hours] = strtod_l(p + 1, &p, c_locale());
            w->hours++;
        }
    }
    free(line);
    fclose(f);
    return 1;
}

static void free_wbv(Wbv *w)
{
    free(w->g);
    free(w->t);
    free(w->f);
}

/* Writes the series as "v1;v2;…" into out (at most SERIES_BUFFER bytes), each value plus add. */
static void write_series(char *out, const double *v, int count, double add)
{
    size_t used = 0;
    out[0] = 0;
    for (int i = 0; i < count && used < SERIES_BUFFER; i++)
        used += snprintf(out + used, SERIES_BUFFER - used, i ? ";%.9g" : "%.9g", v[i] + add);
}

/*
 * The weather data as the simulation plant takes them (008 SimulationFrameworkPlantBuilder puts
 * the texts unchanged into the engine's SI parameters): latitude and longitude in radians,
 * longitude and time zone with the file's signs (what the sun position component expects: its
 * clock-to-solar-time correction is TZone - Lon/15°), the number of hours read, and the hourly
 * temperature in K, irradiation in W/m² and wind in m/s, separated by ';'.
 */
int GetMeteoData(char *selectedFilename, char *latitude, char *longitude, char *timezone,
                 char *ausMeteoSyn, char *valuesTemperature, char *valuesRadiation, char *valuesWind)
{
    Wbv w;
    locale_t old;
    if (!read_wbv(selectedFilename, &w))
        return 0;
    old = uselocale(c_locale());
    snprintf(latitude, SMALL_BUFFER, "%.9g", w.lat * M_PI / 180.0);
    snprintf(longitude, SMALL_BUFFER, "%.9g", w.lon * M_PI / 180.0);
    snprintf(timezone, SMALL_BUFFER, "%.9g", w.tzone);
    snprintf(ausMeteoSyn, SMALL_BUFFER, "%d", w.hours);
    write_series(valuesTemperature, w.t, w.hours, 273.15);
    write_series(valuesRadiation, w.g, w.hours, 0.0);
    write_series(valuesWind, w.f, w.hours, 0.0);
    uselocale(old);
    free_wbv(&w);
    return 1;
}

/* Longitude (file sign, east negative) and latitude in degrees; unchanged if the file is missing. */
void GetOrtsKoordinaten(char *selectedFilename, double *laengengrad, double *breitengrad)
{
    Wbv w;
    if (!read_wbv(selectedFilename, &w))
        return;
    *laengengrad = w.lon;
    *breitengrad = w.lat;
    free_wbv(&w);
}

/* The place's name; returns its length (0 if the file is missing). */
int GetMeteoLocation(char *selectedFilename, char *standort)
{
    Wbv w;
    if (!read_wbv(selectedFilename, &w))
        return 0;
    strcpy(standort, w.name);
    free_wbv(&w);
    return (int)strlen(standort);
}

/*
 * Sun elevation in degrees at the weather file's place, for dateTime given as an OLE Automation
 * date in the file's local (standard) time. The formulas of DIN 5034-2, as the program's own sun
 * position component (016 SonnenStand_DIN5034) uses them, with J the day of the year:
 *   w = 2π J / 365
 *   declination δ = 0.3948 - 23.2559 cos(w + 9.1°) - 0.3915 cos(2w + 5.4°) - 0.1764 cos(3w + 26°)  [°]
 *   equation of time = (0.0066 + 7.3525 cos(w + 85.9°) + 9.9359 cos(2w + 108.9°) + 0.3387 cos(3w + 105.2°)) / 60  [h]
 *   solar time = clock time + TZone - Lon/15 + equation of time   (file signs: east/ahead negative)
 *   hour angle ω = (12 - solar time) · 15°
 *   sin(elevation) = cos φ cos δ cos ω + sin φ sin δ
 * Returns 0 if the file is missing.
 */
double GetHoehenWinkel(char *selectedFilename, double dateTime)
{
    Wbv w;
    double days = floor(dateTime), hours = (dateTime - days) * 24.0;
    time_t t = (time_t)((days - 25569.0) * 86400.0);   /* 25569 = OA date of 1970-01-01 */
    struct tm tm;
    double wj, decl, eot, omega, phi, sinh;
    if (!read_wbv(selectedFilename, &w))
        return 0.0;
    gmtime_r(&t, &tm);
    wj = 2.0 * M_PI * (tm.tm_yday + 1) / 365.0;
    decl = (0.3948 - 23.2559 * cos(wj + 0.158824961931484) - 0.3915 * cos(2 * wj + 0.09424777960769379)
            - 0.1764 * cos(3 * wj + 0.4537856055185257)) * M_PI / 180.0;
    eot = (0.0066 + 7.3525 * cos(wj + 1.499237827463129) + 9.9359 * cos(2 * wj + 1.9006635554218252)
           + 0.3387 * cos(3 * wj + 1.8360863730980346)) / 60.0;
    omega = (12.0 - (hours + w.tzone - w.lon / 15.0 + eot)) * M_PI / 12.0;
    phi = w.lat * M_PI / 180.0;
    sinh = cos(phi) * cos(decl) * cos(omega) + sin(phi) * sin(decl);
    free_wbv(&w);
    return asin(sinh) * 180.0 / M_PI;
}

/* ------------------------------------------------------------------------------------------ */
/* Feed-in economy                                                                             */
/* ------------------------------------------------------------------------------------------ */

/* Values of 003's EnumSpezifisch: how an amount is given. */
#define SPEZ_EURO 0     /* a sum of money */
#define SPEZ_EUROWP 1   /* money per kWp of PV power */
/* any other value: per cent of the investment (Prozent) */

/* Start of the text of the first <tag> in doc, or NULL when absent or empty (<tag />). */
static const char *element(const char *doc, const char *tag)
{
    char open[128];
    const char *p;
    snprintf(open, sizeof open, "<%s>", tag);
    p = strstr(doc, open);
    return p ? p + strlen(open) : NULL;
}

static double value_of(const char *doc, const char *tag)
{
    const char *p = element(doc, tag);
    return p ? number(p) : 0.0;
}

static int flag_of(const char *doc, const char *tag)
{
    const char *p = element(doc, tag);
    return p && !strncmp(p, "true", 4);
}

/* The <Wert> items of the array <tag>…</tag>; returns their count, *values malloc'd. */
static int array_of(const char *doc, const char *tag, double **values)
{
    char close[128];
    const char *p = element(doc, tag), *end;
    int n = 0;
    *values = NULL;
    if (!p)
        return 0;
    snprintf(close, sizeof close, "</%s>", tag);
    end = strstr(p, close);
    while (end && (p = strstr(p, "<Wert>")) && p < end) {
        p += 6;
        *values = realloc(*values, (n + 1) * sizeof(double));
        (*values)[n++] = number(p);
    }
    return n;
}

/* Sum of the monthly values of year n (1-based): months 12(n-1) … 12n-1. */
static double year_sum(const double *monthly, int count, int n)
{
    double s = 0.0;
    for (int m = 12 * (n - 1); m < 12 * n && m < count; m++)
        s += monthly[m];
    return s;
}

/* Net present value of the cash flows cf[0..years] at rate r. */
static double npv(const double *cf, int years, double r)
{
    double s = 0.0;
    for (int n = 0; n <= years; n++)
        s += cf[n] / pow(1.0 + r, n);
    return s;
}

/*
 * Reads the <Input> of the PVEconomy file, computes and writes <Results>. Returns 0 when done,
 * 1 when the file can't be read or written or holds no <Input>, 2 when the period under review
 * (Betrachtungszeitraum) is shorter than one year.
 *
 * The calculation, year by year n = 1 … N (N = Betrachtungszeitraum), all amounts as in the file:
 *   P    = PVLeistung [kWp]
 *   I    = Investitionskosten, times P when given per kWp (Investitionskostenspezifisch)
 *   S    = Foerderungen (subsidy at the start): a sum, per kWp (times P) or per cent of I
 *   B    = Betriebskosten per year: a sum, per kWp (times P) or per cent of I (Betriebskostenspezifisch)
 *   K    = Fremdkapital, the loan, paid out in full at the start, at Kreditzins z over
 *          KreditLaufzeit L years; the first Tilgungsfrist g years pay interest only; then
 *          AnnuitaetenKredit: a constant annuity A = K z / (1 - (1+z)^-(L-g)) (K/(L-g) when z = 0),
 *                             interest z·balance, repayment A - interest;
 *          otherwise:         equal repayments K/(L-g) plus interest z·balance.
 *   d(n) = (1 - degradationproJahr/100)^(n-1), the yield left after degradation
 *   E_feed = StromEinspeisungHT + StromEinspeisungNT (stored per kWp) times P  [kWh/year]
 *   E_self = StrombezugskosteneinsparungkWh, own use of the PV power  [kWh/year]
 *   feed-in revenue V(n) = the sum of year n's MonatlicheVerguetung, which the program fills from
 *          its feed-in tariff with degradation already applied; without that series
 *          E_feed · d(n) · SolarElectricityMarketPrice
 *   saved purchase  E(n) = the sum of year n's MonatlicheEinsparungen (likewise); without that
 *          series E_self · d(n) · HT_vor (the purchase price per kWh)
 *   cash flow CF(0) = -(I - S - K)   (own capital)
 *             CF(n) = V(n) + E(n) - B - interest(n) - repayment(n)
 * Results, discounting at Kapitalzins i:
 *   ZahlungsFolgen    = the cumulated discounted cash flow at the end of each year 1 … N,
 *                       C(n) = Σ_{k=0..n} CF(k) / (1+i)^k
 *   Kapitalwert       = C(N), the net present value
 *   Rendite           = the internal rate of return r with Σ CF(k)/(1+r)^k = 0 (as a fraction,
 *                       found by bisection between -99 % and 1000 %; 0 when there is none there)
 *   Amortisationszeit = the time at which C first reaches 0, linear within the year; N + 1 when
 *                       C stays below 0 (the caller then shows "more than N years")
 *   Stromgestehungskosten = (I - S + Σ B/(1+i)^n) / Σ (E_feed + E_self) d(n)/(1+i)^n, per kWh
 *   Mindestlaufzeit   = the loan's term L (0 without a loan), which the caller compares with the
 *                       payback time
 * Not used: the tax and depreciation inputs (Abschreibung*), anlaufjahre, Auszahlungsrate,
 * Bruttoangaben/Bruttoflaeche, the tariff file name and Inbetriebnahme.
 */
int StartEconomyCalculation_NET_OhneGui(char *xmlInputFile)
{
    FILE *f = open_path(xmlInputFile, "rb");
    char *doc, *results;
    const char *input, *start, *stop;
    long size;
    double P, I, S, B, K, z, i, degr, e_feed, e_self, market, price, balance, annuity = 0.0;
    double *verg, *eins, *cf, *cum, cost_pv, energy_pv, payback, irr, lo, hi;
    int nverg, neins, N, L, g, len;
    locale_t old;

    if (!f)
        return 1;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    rewind(f);
    doc = malloc(size + 1);
    size = (long)fread(doc, 1, size, f);
    doc[size] = 0;
    fclose(f);
    input = strstr(doc, "<Input>");
    if (!input) {
        free(doc);
        return 1;
    }
    N = (int)lround(value_of(input, "Betrachtungszeitraum"));
    if (N < 1) {
        free(doc);
        return 2;
    }

    P = value_of(input, "PVLeistung");
    I = value_of(input, "Investitionskosten");
    if ((int)value_of(input, "Investitionskostenspezifisch") == SPEZ_EUROWP)
        I *= P;
    S = value_of(input, "Foerderungen");
    switch ((int)value_of(input, "Foerderungenspezifisch")) {
    case SPEZ_EURO: break;
    case SPEZ_EUROWP: S *= P; break;
    default: S = S / 100.0 * I; break;
    }
    B = value_of(input, "Betriebskosten");
    switch ((int)value_of(input, "Betriebskostenspezifisch")) {
    case SPEZ_EURO: break;
    case SPEZ_EUROWP: B *= P; break;
    default: B = B / 100.0 * I; break;
    }
    K = value_of(input, "Fremdkapital");
    z = value_of(input, "Kreditzins");
    L = (int)lround(value_of(input, "KreditLaufzeit"));
    g = (int)value_of(input, "Tilgungsfrist");
    i = value_of(input, "Kapitalzins");
    degr = value_of(input, "degradationproJahr") / 100.0;
    e_feed = (value_of(input, "StromEinspeisungHT") + value_of(input, "StromEinspeisungNT")) * P;
    e_self = value_of(input, "StrombezugskosteneinsparungkWh");
    price = value_of(input, "HT_vor");
    market = value_of(doc, "SolarElectricityMarketPrice");
    nverg = array_of(input, "MonatlicheVerguetung", &verg);
    neins = array_of(input, "MonatlicheEinsparungen", &eins);

    if (K > 0.0 && L > g && flag_of(input, "AnnuitaetenKredit")) {
        if (z == 0.0)
            annuity = K / (L - g);
        else
            annuity = K * z / (1.0 - pow(1.0 + z, -(L - g)));
    }

    cf = calloc(N + 1, sizeof(double));
    cum = calloc(N + 1, sizeof(double));
    cf[0] = -(I - S - K);
    cum[0] = cf[0];
    balance = K;
    cost_pv = energy_pv = 0.0;
    for (int n = 1; n <= N; n++) {
        double d = pow(1.0 - degr, n - 1), v = pow(1.0 + i, -n);
        double revenue = nverg ? year_sum(verg, nverg, n) : e_feed * d * market;
        double saving = neins ? year_sum(eins, neins, n) : e_self * d * price;
        double interest = balance * z, repayment = 0.0;
        if (balance > 0.0 && n > g && n <= L)
            repayment = annuity > 0.0 ? annuity - interest : K / (L - g);
        if (n == L)
            repayment = balance;    /* the last payment settles what rounding left */
        balance -= repayment;
        cf[n] = revenue + saving - B - interest - repayment;
        cum[n] = cum[n - 1] + cf[n] * v;
        cost_pv += B * v;
        energy_pv += (e_feed + e_self) * d * v;
    }

    payback = N + 1;
    if (cum[0] >= 0.0)
        payback = 0.0;
    else
        for (int n = 1; n <= N; n++)
            if (cum[n] >= 0.0) {
                payback = n - 1 + -cum[n - 1] / (cum[n] - cum[n - 1]);
                break;
            }

    irr = 0.0;
    lo = -0.99;
    hi = 10.0;
    if ((npv(cf, N, lo) > 0.0) != (npv(cf, N, hi) > 0.0)) {
        for (int k = 0; k < 200; k++) {
            irr = (lo + hi) / 2.0;
            if ((npv(cf, N, irr) > 0.0) == (npv(cf, N, lo) > 0.0))
                lo = irr;
            else
                hi = irr;
        }
    }

    /* the new <Results> element */
    old = uselocale(c_locale());
    results = malloc(1024 + 48 * (size_t)N);
    len = sprintf(results,
                  "<Results>\n"
                  "    <Amortisationszeit>%.9g</Amortisationszeit>\n"
                  "    <Mindestlaufzeit>%d</Mindestlaufzeit>\n"
                  "    <Kapitalwert>%.9g</Kapitalwert>\n"
                  "    <Rendite>%.9g</Rendite>\n"
                  "    <Stromgestehungskosten>%.9g</Stromgestehungskosten>\n"
                  "    <ZahlungsFolgen>\n",
                  payback, K > 0.0 ? L : 0, cum[N], irr,
                  energy_pv > 0.0 ? (I - S + cost_pv) / energy_pv : 0.0);
    for (int n = 1; n <= N; n++)
        len += sprintf(results + len, "      <Wert>%.9g</Wert>\n", cum[n]);
    sprintf(results + len, "    </ZahlungsFolgen>\n  </Results>");
    uselocale(old);

    /* replace the old <Results> (or <Results />), or add it before </PVEconomy> */
    start = strstr(doc, "<Results");
    if (start && (start[8] == '>' || start[8] == ' ' || start[8] == '/')) {
        stop = strchr(start, '>');
        if (stop[-1] != '/')
            stop = strstr(start, "</Results>") + strlen("</Results>") - 1;
        stop++;
    } else {
        start = stop = strstr(doc, "</PVEconomy>");
    }
    f = start ? open_path(xmlInputFile, "wb") : NULL;
    if (f) {
        fwrite(doc, 1, start - doc, f);
        fputs(results, f);
        fputs(stop, f);
        fclose(f);
    }
    free(results);
    free(cf);
    free(cum);
    free(verg);
    free(eins);
    free(doc);
    return f ? 0 : 1;
}

/* ------------------------------------------------------------------------------------------ */
/* Dialogs and settings: plain stand-ins                                                      */
/* ------------------------------------------------------------------------------------------ */

/* The dialogs answer "cancelled": 1 for the int results (the economy window's caller takes only
 * 0 as confirmed), FALSE for the bool results; nothing is written. */
int VerbraucherDialogAufrufen(char *xmlInputFile, char *dirFolderALSAVEX, char *dirFolderUSER,
                              char *meteoFile, int isEinzelverbraucher)
{
    return 1;
}

int LastgangDialogAufrufen(char *dirFolderALSAVEX, char *dirFolderUSER)
{
    return 1;
}

int StartEconomyCalculation_NET(char *xmlOeconomyFile, char *xmlProjectFile)
{
    return 1;
}

int ShowRoofDialog(char *xmlInputFile)
{
    return 0;
}

/* No roof picture is drawn. */
void Export2dRoofAsBmp(char *xmlInputFile, char *bmpFileName)
{
}

/* No simulation of an XML plant: "not done". */
int Simulate_XML(char *xmlInputFile, char *xmlOutputFile)
{
    return 1;
}

/* No PVExpress 3.0 import: FALSE, and no output files (the caller's import then stops). */
int PVExpress30alsXML(char *aPVExpress30FileName, char *aPVExpress30XML, char *a2DDachXML,
                      char *aWirtschaftlichkeitsXML)
{
    return 0;
}

int SetHelpFile(char *helpFile)
{
    return 0;
}

int RefreshMeteoFiles(char *meteoDir, char *binDir)
{
    return 0;
}

void SetLanguage_NET(char *langID)
{
}

void SetPhysUnitsSet(int unitsSet)
{
}

void SetMaxCountPVModules(int maxValue)
{
}
