/*
 * Holds 95 public static string fields named _DB_… plus _DS_Version, and the class summary says
 * they are database column names. The static constructor fills them once. It first calls
 * iUDuurgRQUuf7k8at8.r85IAtN3YQOxeWno8Y.cSaJDpZz2l3KV, then passes a fixed integer key for each
 * field to u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM and stores the result. Nineteen
 * further fields are declared but never assigned here, so they keep their default null. Every
 * field is static, so instances carry no state; the instance constructor only repeats the first
 * call.
 */
using System.Runtime.CompilerServices;

namespace QuareTix.DB.PV3
{
  /// <summary>
  /// PVSOL_DB_20Structure. Declares values for the names of the columns in the database.
  /// </summary>
  public class PVSOL_DB_20Structure
  {
    /// <summary>
    /// Every field from here through _DS_Version gets exactly one assignment in the static
    /// constructor. None is readonly, so any code can overwrite one, and every reader in the
    /// process then sees the new value.
    /// </summary>
    public static string _DB_0;

    public static string _DB_10;

    public static string _DB_100;

    public static string _DB_20;

    public static string _DB_30;

    public static string _DB_5;

    public static string _DB_50;

    public static string _DB_Aenderung_des_WR_eta_Eingangsspannung;

    public static string _DB_Aenderungsdatum;

    public static string _DB_Alpha;

    public static string _DB_AnzahlDioden;

    public static string _DB_AnzahlZellen;

    public static string _DB_Anzahl_DC_Eingaenge;

    public static string _DB_Anzahl_Einspeisephasen;

    public static string _DB_Anzahl_MPP_Tracker;

    public static string _DB_Bearbeiter;

    public static string _DB_Breite;

    public static string _DB_Datei26;

    public static string _DB_Einspeisung_ab_kw;

    public static string _DB_Epsilon;

    public static string _DB_Erhoehung_U0;

    public static string _DB_Eta_MPP_100;

    public static string _DB_Eta_MPP_20;

    public static string _DB_EuroEta;

    public static string _DB_FF1;

    public static string _DB_FF2;

    public static string _DB_Feld30;

    public static string _DB_G0;

    public static string _DB_G2;

    public static string _DB_GUID;

    public static string _DB_GUID26;

    public static string _DB_Gewicht;

    public static string _DB_Hersteller;

    public static string _DB_HerstellerBez;

    public static string _DB_Hoehe;

    public static string _DB_ID;

    public static string _DB_Impp2;

    public static string _DB_Isc2;

    public static string _DB_IstBeschaedigt;

    public static string _DB_IstStandardZellverschaltung;

    public static string _DB_K;

    public static string _DB_Kennung26;

    public static string _DB_Kontrolle;

    public static string _DB_Kurzschlussstrom;

    public static string _DB_Leerlaufspannung;

    public static string _DB_Leistungskoeffizient;

    public static string _DB_MaxLeistung_AC;

    public static string _DB_MaxSpannung_DC;

    public static string _DB_MaxStrom_DC;

    public static string _DB_Max_PV_Leistung;

    public static string _DB_Max_m_Entities_Leistung;

    public static string _DB_MitStandardteillastverhalten;

    public static string _DB_ModKap;

    public static string _DB_Module;

    public static string _DB_Modulwirkungsgrad;

    public static string _DB_Multistring_maximale_Leistung_pro_Eingang;

    public static string _DB_Multistring_maximaler_Strom_eingang;

    public static string _DB_Nacht_Verbrauch;

    public static string _DB_Nennleistung;

    public static string _DB_Nennleistung_AC;

    public static string _DB_Nennleistung_DC;

    public static string _DB_Nennspannung_DC;

    public static string _DB_Nennstrom_DC;

    public static string _DB_Rahmenbreite;

    public static string _DB_Spannung_im_MPP;

    public static string _DB_Spannungskoeffizient;

    public static string _DB_Standby_Verbrauch;

    public static string _DB_Strom_im_MPP;

    public static string _DB_Stromkoeffizient;

    public static string _DB_T2;

    public static string _DB_Tiefe;

    public static string _DB_Toleranz_proz;

    public static string _DB_Trafolos;

    /// <summary>
    /// _DB_Typ and _DB_Typ26 use different keys (15908 and 15922), as do _DB_Hersteller and
    /// _DB_HerstellerBez (14612 and 14642), so fields with similar names never share a value
    /// through this class.
    /// </summary>
    public static string _DB_Typ;

    public static string _DB_Typ26;

    public static string _DB_U0_bei_100;

    public static string _DB_U_MPP_Max;

    public static string _DB_U_MPP_Min;

    public static string _DB_Umpp2;

    public static string _DB_Uoc2;

    public static string _DB_WR_Netz;

    public static string _DB_Winkelk;

    public static string _DB_Zelltyp;

    public static string _DB_herstellerGuid;

    public static string _DB_isUserDatensatz;

    public static string _DB_lieferbar;

    public static string _DB_maxEta;

    public static string _DB_max_DC_Eingangsleistung;

    public static string _DB_max_Systemspannung;

    public static string _DB_negProz;

    public static string _DB_nurTrafoWR;

    public static string _DB_posProz;

    public static string _DB_unternehmen;

    public static string _DB_webaddress;

    /// <summary>
    /// _DS_Version is the only field with the _DS_ prefix and the last one assigned, at key 16406.
    /// Reading it, even from another type's initializer, still makes the whole static constructor
    /// run first.
    /// </summary>
    public static string _DS_Version;

    /// <summary>
    /// Values of the hidden string table that AccessImporter30 reads (the Zelltypnr column and the
    /// IDs of the inverters its clean-up keeps); their entries are missing, so they stay null.
    /// </summary>
    public static string _DB_Zelltypnr;
    /// <summary>
    /// Like _DB_Zelltypnr above, none of these fields appears in the static constructor, so each
    /// one stays null unless some code assigns it. While null, string.Equals(x, field) returns
    /// false for any non-null x, string concatenation treats the field as empty, and using it as a
    /// dictionary key throws ArgumentNullException.
    /// </summary>
    public static string _DB_1086_Muenchen_14_88299;
    public static string _DB_200_Muenchen_10_88290;
    public static string _DB_200_Muenchen_10_88293;
    public static string _DB_200_UIT_muenchen_202_88294;
    public static string _DB_2000_Muenchen_10_88310;
    public static string _DB_20000II_Muenchen_120_88314;
    public static string _DB_230_Muenchen_2_88301;
    public static string _DB_23012_Muenchen_14_88303;
    public static string _DB_2700_Muenchen_27_88307;
    public static string _DB_3333_Muenchen_42_88509;
    public static string _DB_3502_muenchen_35_88315;
    public static string _DB_38_Muenchen_8_88509;
    public static string _DB_3870_Muenchen_38_88487;
    public static string _DB_5000_Muenchen_48_88309;
    public static string _DB_5475_Muenchen_55_88312;
    public static string _DB_59_Muenchen_5_88304;
    public static string _DB_600_Muenchen_5_88291;
    public static string _DB_8000_Muenchen_72_88306;

    /// <summary>
    /// NoInlining stops the JIT from folding this constructor into its callers, so it always runs
    /// as its own call frame; the static constructor below carries the same attribute.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public PVSOL_DB_20Structure()
    {
      // This is the same parameterless call the static constructor makes first. The static
      // constructor always finishes before the first instance is built, so this call runs once
      // more for every new instance.
      iUDuurgRQUuf7k8at8.r85IAtN3YQOxeWno8Y.cSaJDpZz2l3KV();
    }

    /// <summary>
    /// The runtime runs this at most once, before the first instance is created or any static field
    /// is read, and other threads that touch the type wait until it finishes. If any call in it
    /// throws, the type fails with TypeInitializationException, and every later access throws
    /// again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static PVSOL_DB_20Structure()
    {
      // Because this comes before all assignments, any effect it has is complete before the first
      // XX3i2reduM lookup runs; moving it below them would change that order.
      iUDuurgRQUuf7k8at8.r85IAtN3YQOxeWno8Y.cSaJDpZz2l3KV();
      // Each assignment passes its own integer key to XX3i2reduM and stores the returned string as
      // is, without checking it. The keys rise strictly in declaration order, from 13940 here to
      // 16406 for _DS_Version, with no key used twice.
      _DB_0 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(13940);
      // Keys are not evenly spaced: _DB_0 uses 13940 and _DB_10 uses 13946, while
      // _DB_Aenderung_des_WR_eta_Eingangsspannung at 13994 is followed by 14072. So a key cannot
      // be worked out from its neighbours and must be copied exactly when an assignment is moved
      // or added.
      _DB_10 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(13946);
      _DB_100 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(13954);
      _DB_20 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(13964);
      _DB_30 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(13972);
      _DB_5 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(13980);
      _DB_50 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(13986);
      _DB_Aenderung_des_WR_eta_Eingangsspannung = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(13994);
      _DB_Aenderungsdatum = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14072);
      _DB_Alpha = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14106);
      _DB_AnzahlDioden = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14120);
      _DB_AnzahlZellen = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14148);
      _DB_Anzahl_DC_Eingaenge = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14176);
      _DB_Anzahl_Einspeisephasen = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14218);
      _DB_Anzahl_MPP_Tracker = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14266);
      _DB_Bearbeiter = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14306);
      _DB_Breite = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14330);
      _DB_Datei26 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14346);
      _DB_Einspeisung_ab_kw = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14360);
      _DB_Epsilon = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14398);
      _DB_Erhoehung_U0 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14416);
      _DB_Eta_MPP_100 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14444);
      _DB_Eta_MPP_20 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14470);
      _DB_EuroEta = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14494);
      _DB_FF1 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14512);
      _DB_FF2 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14522);
      _DB_Feld30 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14532);
      _DB_G0 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14548);
      _DB_G2 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14556);
      // _DB_GUID (14564) and _DB_GUID26 (14582) are separate lookups, as are _DB_Kennung26 and
      // _DB_Datei26 further up. Code that needs one of them must name that field and cannot derive
      // it from the other.
      _DB_GUID = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14564);
      _DB_GUID26 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14582);
      _DB_Gewicht = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14594);
      _DB_Hersteller = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14612);
      _DB_HerstellerBez = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14642);
      _DB_Hoehe = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14666);
      _DB_ID = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14680);
      _DB_Impp2 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14688);
      _DB_Isc2 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14702);
      _DB_IstBeschaedigt = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14714);
      _DB_IstStandardZellverschaltung = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14746);
      _DB_K = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14804);
      _DB_Kennung26 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14810);
      _DB_Kontrolle = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14828);
      _DB_Kurzschlussstrom = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14850);
      _DB_Leerlaufspannung = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14886);
      _DB_Leistungskoeffizient = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14922);
      _DB_MaxLeistung_AC = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14966);
      _DB_MaxSpannung_DC = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(14998);
      _DB_MaxStrom_DC = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15030);
      _DB_Max_PV_Leistung = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15056);
      // A new field needs both a declaration above and an assignment in this list with its key. If
      // the assignment is left out, the field silently stays null, and no error shows until some
      // code uses the value.
      _DB_Max_m_Entities_Leistung = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15090);
      _DB_MitStandardteillastverhalten = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15140);
      _DB_ModKap = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15200);
      _DB_Module = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15216);
      _DB_Modulwirkungsgrad = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15238);
      _DB_Multistring_maximale_Leistung_pro_Eingang = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15276);
      _DB_Multistring_maximaler_Strom_eingang = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15362);
      _DB_Nacht_Verbrauch = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15436);
      _DB_Nennleistung = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15470);
      _DB_Nennleistung_AC = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15498);
      _DB_Nennleistung_DC = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15532);
      _DB_Nennspannung_DC = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15566);
      _DB_Nennstrom_DC = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15600);
      _DB_Rahmenbreite = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15628);
      _DB_Spannung_im_MPP = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15656);
      _DB_Spannungskoeffizient = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15690);
      _DB_Standby_Verbrauch = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15734);
      _DB_Strom_im_MPP = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15772);
      _DB_Stromkoeffizient = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15800);
      _DB_T2 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15836);
      _DB_Tiefe = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15844);
      _DB_Toleranz_proz = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15858);
      _DB_Trafolos = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15888);
      _DB_Typ = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15908);
      _DB_Typ26 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15922);
      _DB_U0_bei_100 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15932);
      _DB_U_MPP_Max = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15956);
      _DB_U_MPP_Min = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(15978);
      _DB_Umpp2 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(16000);
      _DB_Uoc2 = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(16014);
      _DB_WR_Netz = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(16026);
      _DB_Winkelk = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(16074);
      _DB_Zelltyp = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(16092);
      _DB_herstellerGuid = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(16110);
      _DB_isUserDatensatz = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(16142);
      _DB_lieferbar = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(16176);
      _DB_maxEta = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(16198);
      _DB_max_DC_Eingangsleistung = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(16214);
      _DB_max_Systemspannung = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(16264);
      _DB_negProz = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(16304);
      _DB_nurTrafoWR = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(16322);
      _DB_posProz = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(16346);
      _DB_unternehmen = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(16364);
      _DB_webaddress = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(16382);
      // This is the last assignment. When the constructor returns, all 95 assigned fields hold
      // whatever XX3i2reduM returned, null included if the lookup yields null, and the 19
      // unassigned fields are still null.
      _DS_Version = u1U4fuKRyx4YpbmSMR.lxFXOGd8noVP3DEs2s.XX3i2reduM(16406);
    }
  }
}
