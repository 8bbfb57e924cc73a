/*
 * Lazily builds and caches one static table that maps fixed Guid keys to pairs of display texts, a
 * full Caption and a ShortCaption, mostly read from the Resources properties. GetItemsDict is the
 * single entry point: the first call while ItemsDict is null fills the table, and every later call
 * hands back the same instance without reading Resources again. Several keys share the same texts,
 * so callers keep items apart by Guid, not by caption. ItemsDict is a public field, so code that
 * sets it to null forces a rebuild on the next call, and code that assigns another dictionary
 * makes GetItemsDict return that one instead.
 */
using System;
using System.Collections.Generic;
using QuareTix.Properties;

namespace QuareTix.Common
{
  /// <summary>
  /// Holds no instance state; its only members are static, so all callers in the process share the
  /// one table.
  /// </summary>
  public class ValidatorStrings
  {
    /// <summary>
    /// Stays null until GetItemsDict first runs, and the null check there is the only thing that
    /// decides whether the table is built, so reading this field directly before that call yields
    /// null.
    /// </summary>
    public static Dictionary<Guid, ValidatorStringsItem> ItemsDict;

    /// <summary>
    /// NoInlining keeps the JIT from inlining this method into its callers; the method itself
    /// returns the shared table, building it first when the field is null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Dictionary<Guid, ValidatorStringsItem> GetItemsDict()
    {
      // Only a null field triggers construction, so an empty but non-null dictionary assigned from
      // outside is returned as is and never refilled.
      if (ItemsDict == null)
      {
        // The new dictionary is stored in the field before the Add calls run, so the field already
        // points at the partly filled table while the entries below are added.
        ItemsDict = new Dictionary<Guid, ValidatorStringsItem>();

        // Keys must all differ, because Dictionary.Add throws ArgumentException on a duplicate
        // key; an entry that repeats a Guid would make the first call fail partway, leaving
        // ItemsDict holding only the entries added before it.
        ItemsDict.Add(new Guid("06A9CC53-46E7-469f-9F68-A7359080B07E"),
                      new ValidatorStringsItem { Caption = Resources.RS_Projekttitel, ShortCaption = Resources.RS_Projekttitel });
        ItemsDict.Add(new Guid("A8FB1B72-6D8A-4e0a-B703-FA57D1EEB012"),
                      new ValidatorStringsItem { Caption = Resources.RS_Angebotsnummer, ShortCaption = Resources.RS_Angebotsnummer });
        ItemsDict.Add(new Guid("428A96DC-A688-4bbc-B506-66F859EE42D9"),
                      new ValidatorStringsItem { Caption = Resources.RS_BearbeiterIn, ShortCaption = Resources.RS_BearbeiterIn });
        // Caption and ShortCaption may come from different resources, as here, where the short
        // form differs from the full one; in other entries both fields read the same resource.
        ItemsDict.Add(new Guid("A7A508CD-EE1F-4a38-97C3-F24FE95DDB84"),
                      new ValidatorStringsItem { Caption = Resources.RS_DatumInbetriebnahme, ShortCaption = Resources.RS_Inbetriebnahme});
        ItemsDict.Add(new Guid("DDC2FA0D-CE70-42d7-84C4-902FBC5693C8"),
                      new ValidatorStringsItem { Caption = Resources.RS_Projektstandort, ShortCaption = Resources.RS_Projektstandort });
        ItemsDict.Add(new Guid("17BCD495-6AC0-4c94-9514-3A06C021E9D2"),
                      new ValidatorStringsItem { Caption = Resources.RS_Klimadaten, ShortCaption = Resources.RS_Klimadaten });
        ItemsDict.Add(new Guid("8F312C06-087F-4d33-9ADB-239EA4F55845"),
                      new ValidatorStringsItem { Caption = Resources.RS_Projektbeschreibung, ShortCaption = Resources.RS_Projektbeschreibung });
        ItemsDict.Add(new Guid("1784AFA5-EB50-4a81-A1C9-6346161B4BAF"),
                      new ValidatorStringsItem { Caption = Resources.RS_Projektabbildung, ShortCaption = Resources.RS_Projektabbildung });
        // Example of a lookup: for this key the Caption is Resources.RS_Kundennummer and the
        // ShortCaption is Resources.RS_Kundennr, both read once and stored.
        ItemsDict.Add(new Guid("F6A3D8ED-4FFD-401e-AA59-501D17A42B7A"),
                      new ValidatorStringsItem { Caption = Resources.RS_Kundennummer, ShortCaption = Resources.RS_Kundennr });
        ItemsDict.Add(new Guid("6A75DC41-69F2-413d-ACEA-6CFE9DBEA376"),
                      new ValidatorStringsItem { Caption = Resources.RS_Ansprechpartner, ShortCaption = Resources.RS_Ansprechpartner });
        ItemsDict.Add(new Guid("F2D18E44-4D67-46fd-9EB7-35839DE94FB6"),
                      new ValidatorStringsItem { Caption = Resources.RS_Unternehmen, ShortCaption = Resources.RS_Unternehmen });
        ItemsDict.Add(new Guid("02487A52-4FD0-4d6a-8BEA-8B091F042A96"),
                      new ValidatorStringsItem { Caption = Resources.RS_Strasse, ShortCaption = Resources.RS_Strasse });
        ItemsDict.Add(new Guid("B9F28BD7-C999-46e2-80C7-F14D47DFB63A"),
                      new ValidatorStringsItem { Caption = "", ShortCaption = "" });
        ItemsDict.Add(new Guid("719B2365-F845-464b-AE5E-9F90C8F21B3D"),
                      new ValidatorStringsItem { Caption = Resources.RS_Land, ShortCaption = Resources.RS_Land });
        // Lookup for this key: GetItemsDict()[new
        // Guid("1FDA4A67-AB07-4c08-B9F0-90A6307964CF")].ShortCaption returns the text of
        // Resources.RS_Tel, while .Caption returns Resources.RS_Telefon.
        ItemsDict.Add(new Guid("1FDA4A67-AB07-4c08-B9F0-90A6307964CF"), new ValidatorStringsItem { Caption = Resources.RS_Telefon, ShortCaption = Resources.RS_Tel });
        ItemsDict.Add(new Guid("B6C096EB-0ECC-4701-9388-231DC3991339"), new ValidatorStringsItem { Caption = Resources.RS_Telefax, ShortCaption = Resources.RS_Fax });
        ItemsDict.Add(new Guid("D0BFBBB2-66A5-4817-998F-F7D49190A05F"), new ValidatorStringsItem { Caption = Resources.RS_Mail, ShortCaption = Resources.RS_Mail });
        ItemsDict.Add(new Guid("04373315-DC78-4749-BF06-B99473AA63E3"), new ValidatorStringsItem { Caption = Resources.RS_Neigung, ShortCaption = Resources.RS_Neigung });
        ItemsDict.Add(new Guid("0D38F3BB-21B0-4010-9988-F94D4B01A060"), new ValidatorStringsItem { Caption = Resources.RS_Ausrichtung, ShortCaption = Resources.RS_Ausrichtung });
        ItemsDict.Add(new Guid("BF8CEB95-E617-417c-BCE6-BF613A2F7305"), new ValidatorStringsItem { Caption = Resources.RS_Einbausituation, ShortCaption = Resources.RS_Einbausituation });
        ItemsDict.Add(new Guid("8EE0573E-DBFC-4acf-81A6-E698D859F183"), new ValidatorStringsItem { Caption = Resources.RS_Modulanzahl, ShortCaption = Resources.RS_Modulanzahl });
        // Paired entries for the absolute and relative minimum share one ShortCaption, so only
        // Caption or the key tells the two apart; the same holds for the maximum pair on the next
        // two lines.
        ItemsDict.Add(new Guid("B05491C2-DFA9-4b0a-B9C9-12AF4E76300B"), new ValidatorStringsItem { Caption = Resources.RS_AbsolutesMinimumDesDimensionierungsfaktors, ShortCaption = Resources.RS_MinimalerDimensionierungsfaktor});
        ItemsDict.Add(new Guid("0B3AE78E-B6DC-4890-BE93-7226E606B3D3"), new ValidatorStringsItem { Caption = Resources.RS_RelativesMinimumDesDimensionierungsfaktors, ShortCaption = Resources.RS_MinimalerDimensionierungsfaktor});
        ItemsDict.Add(new Guid("17814EBE-5F1B-4683-9776-3479DBC4CE8E"), new ValidatorStringsItem { Caption = Resources.RS_RelativesMaximumDesDimensionierungsfaktors, ShortCaption = Resources.RS_MaximalerDimensionierungsfaktor});
        ItemsDict.Add(new Guid("A35082FA-E5E5-4701-B60D-413DF5BC9B3C"), new ValidatorStringsItem { Caption = Resources.RS_AbsolutesMaximumDesDimensionierungsfaktors, ShortCaption = Resources.RS_MaximalerDimensionierungsfaktor });
        // The relative and absolute limit entries follow the same pattern: separate keys and full
        // captions but one shared short caption per pair.
        ItemsDict.Add(new Guid("35598D18-A9D3-4b02-A7F8-C47DB2C7C521"), new ValidatorStringsItem { Caption = Resources.RS_UeberschreitenDerMPPSpannungRelativesMaximum, ShortCaption = Resources.RS_UeberschreitenDerMPPSpannung});
        ItemsDict.Add(new Guid("FCB93DC4-0BD3-47f8-8195-689F3283B1F0"), new ValidatorStringsItem { Caption = Resources.RS_UeberschreitenDerMPPSpannungAbsolutesMaximum, ShortCaption = Resources.RS_UeberschreitenDerMPPSpannung });
        ItemsDict.Add(new Guid("1F538A30-EE7B-44f8-B137-7A9792CF98A4"), new ValidatorStringsItem { Caption = Resources.RS_UnterschreitenDerMPPSpannungRelativesMinimum, ShortCaption = ""});
        ItemsDict.Add(new Guid("B3659325-F0EB-453a-8D2F-B9BDD9C077D0"), new ValidatorStringsItem { Caption = Resources.RS_UnterschreitenDerMPPSpannungAbsolutesMinimum, ShortCaption = Resources.RS_UnterschreitenDerMPPSpannung});
        ItemsDict.Add(new Guid("4C99496C-2C0C-46f9-96D3-49F7E5046D1F"), new ValidatorStringsItem { Caption = Resources.RS_UeberschreitenDesEingangsstromsRelativesMaximum, ShortCaption = Resources.RS_UeberschreitenDesEingangsstroms});
        ItemsDict.Add(new Guid("A209B82E-D1A6-48fe-8ED1-0CEB293B12F3"), new ValidatorStringsItem { Caption = Resources.RS_UeberschreitenDesEingangsstromsAbsolutesMaximum, ShortCaption = Resources.RS_UeberschreitenDesEingangsstroms});
        ItemsDict.Add(new Guid("2C6B571F-A48B-4823-B4EA-794F06167BA2"), new ValidatorStringsItem { Caption = Resources.RS_Temperatur, ShortCaption = Resources.RS_Temperatur });
        ItemsDict.Add(new Guid("D0CFF2AB-7CDC-43ab-8558-F16ED864A44B"), new ValidatorStringsItem { Caption = Resources.RS_Einstrahlung, ShortCaption = Resources.RS_Einstrahlung });
        ItemsDict.Add(new Guid("83CE39ED-C9BA-43d5-8982-FAEBF34F0159"), new ValidatorStringsItem { Caption = Resources.RS_AnzahlUnterschiedlicherWechselrichtertypen, ShortCaption = Resources.RS_AnzahlWRTypen});
        ItemsDict.Add(new Guid("358EE838-90D0-49d2-B4DB-81956C4DC478"), new ValidatorStringsItem { Caption = Resources.RS_WertDerSchieflast, ShortCaption = Resources.RS_Schieflastwert });
        // Three different cable cross-section entries map to the same short caption, each with its
        // own full caption.
        ItemsDict.Add(new Guid("66AAB6F3-85FC-464d-B2BC-E16221BB0C2C"), new ValidatorStringsItem { Caption = Resources.RS_KabelquerschnittDerStringleitung, ShortCaption = Resources.RS_Kabelquerschnitt });
        ItemsDict.Add(new Guid("ACC41975-DAD5-4602-A348-51EBC7CA8F98"), new ValidatorStringsItem { Caption = Resources.RS_KabelquerschnittDerDCHauptleitung, ShortCaption = Resources.RS_Kabelquerschnitt });
        ItemsDict.Add(new Guid("B4B2F2F9-2E95-4913-AD9B-D7BDDDCAA3AC"), new ValidatorStringsItem { Caption = Resources.RS_KabelquerschnittDerACHauptleitung, ShortCaption = Resources.RS_Kabelquerschnitt });
        // These three keys carry identical Caption and ShortCaption values, so any code that shows
        // these texts cannot distinguish them without the Guid.
        ItemsDict.Add(new Guid("AC7DF177-82D7-4b63-B021-24F368AB2883"), new ValidatorStringsItem { Caption = Resources.RS_KabellaengeHinUndZurueck, ShortCaption = Resources.RS_Kabellaenge });
        ItemsDict.Add(new Guid("3A5990B9-0996-43ae-ACD9-C2F2A1CB705C"), new ValidatorStringsItem { Caption = Resources.RS_KabellaengeHinUndZurueck, ShortCaption = Resources.RS_Kabellaenge });
        ItemsDict.Add(new Guid("5384668D-839A-4d88-A6AD-FFC57955E719"), new ValidatorStringsItem { Caption = Resources.RS_KabellaengeHinUndZurueck, ShortCaption = Resources.RS_Kabellaenge });
        ItemsDict.Add(new Guid("811B2A9C-5829-4380-BAE9-6198DBA40B9A"), new ValidatorStringsItem { Caption = Resources.RS_MaxGesamtverlustBeiSTC, ShortCaption = Resources.RS_Gesamtverlust });
        ItemsDict.Add(new Guid("582751E7-6C88-40e9-B7F0-2B020CBA9CBD"), new ValidatorStringsItem { Caption = Resources.RS_MaxSystemSpannung , ShortCaption = Resources.RS_MaxSystemSpannung});
        ItemsDict.Add(new Guid("CE58DFF8-BC28-4ac8-9F4A-0662E3BBE1E5"), new ValidatorStringsItem { Caption = Resources.RS_Netzspannung , ShortCaption = Resources.RS_Netzspannung});
        ItemsDict.Add(new Guid("FE3ADF1F-CE07-427f-B6AD-ECE9030992C5"), new ValidatorStringsItem { Caption = Resources.RS_Ort , ShortCaption = Resources.RS_Ort});
        ItemsDict.Add(new Guid("05A5379A-BC24-4a96-B212-7B3EA9D3EC7C"), new ValidatorStringsItem { Caption = Resources.RS_Bundesland , ShortCaption = Resources.RS_Bundesland});
        ItemsDict.Add(new Guid("E8CE6E6A-C3DB-461b-9F5E-E7702CEEFC3C"), new ValidatorStringsItem { Caption = Resources.RS_Postleitzahl , ShortCaption = Resources.RS_Postleitzahl});
        ItemsDict.Add(new Guid("6EA2E488-44BE-407f-99DD-3959A86E9366"), new ValidatorStringsItem { Caption = Resources.RS_Anschrift , ShortCaption = Resources.RS_Anschrift});
        ItemsDict.Add(new Guid("3D668D2C-2D5D-4e56-BF5B-73D02C3E438D"), new ValidatorStringsItem { Caption = Resources.RS_GewuenschteGeneratorleistung , ShortCaption = Resources.RS_GewuenschteGeneratorleistung});
        ItemsDict.Add(new Guid("D9CB968F-C474-472a-8A92-9E3B2E098325"), new ValidatorStringsItem { Caption = Resources.RS_Verschattung , ShortCaption = Resources.RS_Verschattung});
        // Two distinct keys with identical texts; looking either up gives the same Caption and
        // ShortCaption.
        ItemsDict.Add(new Guid("A1DA2170-20EF-4bfc-9738-256320A82FE5"), new ValidatorStringsItem { Caption = Resources.RS_VerbleibendeLeistungNach , ShortCaption = Resources.RS_VerbleibendeLeistungNach});
        ItemsDict.Add(new Guid("6EC51F76-7BE0-483b-8BD3-0C520615D9A0"), new ValidatorStringsItem { Caption = Resources.RS_VerbleibendeLeistungNach , ShortCaption = Resources.RS_VerbleibendeLeistungNach});
        ItemsDict.Add(new Guid("654C7E88-71A8-4c0b-A512-1CD2B768ECF1"), new ValidatorStringsItem { Caption = Resources.RS_Aufstaenderungswinkel , ShortCaption = Resources.RS_Aufstaenderungswinkel});
        ItemsDict.Add(new Guid("CF10F6BD-E462-427e-BE26-75CAF4957EDD"), new ValidatorStringsItem { Caption = Resources.RS_OrientierungZumDach , ShortCaption = Resources.RS_OrientierungZumDach});
        // The Guid constructor parses hex digits without regard to case, so this lowercase key is
        // as valid as the uppercase ones above. It is the only entry whose text is a non-empty
        // string literal rather than a Resources property.
        ItemsDict.Add(new Guid("53d1be78-09a2-410f-89ed-f2ce9b9b0151"), new ValidatorStringsItem { Caption = "Modulleistung[kWp]", ShortCaption = "Modulleistung[kWp]" });
      }
      // Returns the cached instance on every call after the first; the texts inside are the values
      // the Resources properties returned when the table was built, and later calls do not read
      // those properties again.
      return ItemsDict;
    }
  }
}
