/*
 * Holds the cable data for a calculation in three levels: KabelToCalculate owns a list of
 * EinKabelToCalculate, and each of those owns a list of EinStringKabelToCalculate. Each level
 * wraps a model object and adds values that are set from outside. Derived values such as total
 * power, Haeufigkeit and total string length are read through those models on every access, so the
 * models must be assigned before those properties are read. Copy moves the editable lengths and
 * cross-sections from one entry to another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.PVexpress.Deklarationen;

public class KabelToCalculate
{
    /// <summary>
    /// 2.5.ToString() formats with the current culture, so under a comma-decimal culture it yields
    /// the same text as the next entry. This array, FlaecheSquareMm and QuerschnitteGauge each hold
    /// 13 entries, while Querschnitte holds 11.
    /// </summary>
    public object[] AlleQuerschnitte = new object[] { 2.5.ToString(), "2,5", "4", "6", "10", "16", "25", "35", "50", "70", "95", "120", "150" };
    public object[] FlaecheSquareMm = new object[] { 2.08, 3.30, 5.26, 8.30, 13.20, 21.10, 26.60, 33.60, 42.40, 53.40, 67.40, 85.00, 107.20 };
    public object[] Querschnitte = new object[] { 2.5.ToString(), "4", "6", "10", "16", "25", "35", "50", "70", "95", "120" };
    public object[] QuerschnitteGauge = new object[] { "AWG14", "AWG12", "AWG10", "AWG8", "AWG6", "AWG4", "AWG1", "AWG0 (just 1/4)", "AWG00", "AWG000", "AWG0000", "AWG250 kcmill", "AWG300 kcmill" };
    List<EinKabelToCalculate> erweiterungDerKabel;
    CableModel model;
    private double verschiebefaktor;
    public List<EinKabelToCalculate> ErweiterungDerKabel { get { return erweiterungDerKabel; } set { erweiterungDerKabel = value; } }

    public double Generatorleistung
    {
        get
        {
            // Weights each entry's power by its Haeufigkeit: entries of 5.0 with Haeufigkeit 2 and
            // 3.0 with Haeufigkeit 1 give 13.0. An empty list gives 0, and each read re-sums the
            // list and reads every entry's model.
            return ErweiterungDerKabel.Sum(b => b.Generatorleistung * b.Haeufigkeit);
        }
    }

    public CableModel Model { get { return model; } set { model = value; } }

    public double Verschiebefaktor { get { return verschiebefaktor; } set { verschiebefaktor = value; } }

    public KabelToCalculate(CableModel aModel)
    {
        // The list is created here so that Generatorleistung works on a fresh object; assigning
        // null through the setter later makes Sum throw.
        ErweiterungDerKabel = new List<EinKabelToCalculate>();
        Model = aModel;
    }
}
public class EinKabelToCalculate
{
    int anzahlEinspeisephasen;
    List<EinStringKabelToCalculate> erweiterungDerStringKabel;
    double generatorleistung;
    AKabel model;
    Guid modulfeldId;
    string modulfeldName;
    double nennleistungAcinW;
    string wrDescription;

    public EinKabelToCalculate(AKabel aModel)
    {
        ErweiterungDerStringKabel = new List<EinStringKabelToCalculate>();
        Model = aModel;
    }

    public int AnzahlEinspeisephasen { get { return anzahlEinspeisephasen; } set { anzahlEinspeisephasen = value; } }

    public List<EinStringKabelToCalculate> ErweiterungDerStringKabel { get { return erweiterungDerStringKabel; } set { erweiterungDerStringKabel = value; } }

    public double Generatorleistung { get { return generatorleistung; } set { generatorleistung = value; } }

    /// <summary>
    /// Not stored: it is read through Model.Wechselrichter on each call, so Model must be set and
    /// must hold an inverter.
    /// </summary>
    public int Haeufigkeit { get { return Model.Wechselrichter.Haeufigkeit; } }

    public AKabel Model { get { return model; } set { model = value; } }

    public Guid ModulfeldId { get { return modulfeldId; } set { modulfeldId = value; } }

    public string ModulfeldName { get { return modulfeldName; } set { modulfeldName = value; } }

    public double NennleistungAcinW { get { return nennleistungAcinW; } set { nennleistungAcinW = value; } }

    /// <summary>
    /// For example, WrDescription "X" with Haeufigkeit 3 gives "X (3x)".
    /// </summary>
    public string VerschaltungsText { get { return string.Format("{0} ({1}x)", WrDescription, Haeufigkeit); } }

    public string WrDescription { get { return wrDescription; } set { wrDescription = value; } }
    /// <summary>
    /// Writes the values into this entry's existing objects instead of replacing Model or the list,
    /// so anything holding those objects sees the change.
    /// </summary>
    public void Copy(EinKabelToCalculate copyValues)
    {
        Model.QuerschnittAc.Value = copyValues.Model.QuerschnittAc.Value;
        Model.KabellaengeAc.Value = copyValues.Model.KabellaengeAc.Value;
        // Pairs string cables by index and stops at the shorter list: with 3 here and 2 in
        // copyValues, the third entry keeps its own values.
        for (int i = 0; i < Math.Min( ErweiterungDerStringKabel.Count, copyValues.ErweiterungDerStringKabel.Count); i++)
        {
            ErweiterungDerStringKabel[i].Model.KabellaengeDc.Value = copyValues.ErweiterungDerStringKabel[i].Model.KabellaengeDc.Value;
            ErweiterungDerStringKabel[i].Model.KabellaengeString.Value = copyValues.ErweiterungDerStringKabel[i].Model.KabellaengeString.Value;
            ErweiterungDerStringKabel[i].Model.QuerschnittDc.Value = copyValues.ErweiterungDerStringKabel[i].Model.QuerschnittDc.Value;
            ErweiterungDerStringKabel[i].Model.QuerschnittString.Value = copyValues.ErweiterungDerStringKabel[i].Model.QuerschnittString.Value;
        }
    }
}
public class EinStringKabelToCalculate
{
    string bezugsText;
    MppKabel model;
    double nennleistung;
    double spannungImMpp;
    double stromImMpp;

    public EinStringKabelToCalculate(MppKabel aModel)
    {
        Model = aModel;
    }

    public string BezugsText { get { return bezugsText; } set { bezugsText = value; } }

    public MppKabel Model { get { return model; } set { model = value; } }

    public double Nennleistung { get { return nennleistung; } set { nennleistung = value; } }

    public double SpannungImMpp { get { return spannungImMpp; } set { spannungImMpp = value; } }

    public double StromImMpp { get { return stromImMpp; } set { stromImMpp = value; } }

    public double GetGesamtlaengeStr()
    {
        // Multiplies the length of one string's cable by the tracker's string count, for example
        // 12.5 × 4 = 50.
        return Model.KabellaengeString.Value * Model.MppTracker.Strings;
    }

    public string GetStringText()
    {
        // The count is written directly before the resource text, and counts of 0 or 1 both pick
        // the singular resource.
        return string.Format("{0}{1}", Model.MppTracker.Strings,
            Model.MppTracker.Strings <= 1 ? QuareTix.Properties.Resources.RS_Strang : QuareTix.Properties.Resources.RS_Straenge);
    }
}
