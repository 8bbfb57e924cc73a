using System;
using System.Collections.Generic;

using QuareTix.Common;
using QuareTix.Interfaces;


/// <summary>
/// Metadata for one product field: display texts, range, mask and unit conversion between stored
/// and displayed values.
/// </summary>
public class ProductFieldInfo :IProductFieldInfo
{
    /// <summary>
    /// Created empty in the constructor and exposed read-only, so callers fill it but cannot
    /// replace it.
    /// </summary>
    private Dictionary<UnitEnum, Guid> _UnitDictionary;

    #region Properties

    /// <summary>
    /// Wenn False, Feld wird ausgeblendet.
    /// </summary>
    public bool CanUserViewField { get; set; }
    /// <summary>
    /// Diese Feld dient zum Ableiten der Default-Values für diese Property.
    ///   Beispiel: Für Spannung ist "U" der Default-Wert.
    /// </summary>
    public object FieldDefault { get; set; }
    /// <summary>
    /// Gegbenenfalls werden diese Informationen angezeigt: Beschreibung der Property.
    /// </summary>
    public string FieldDescription { get; set; }

    /// <summary>
    /// Gegbenenfalls werden diese Informationen angezeigt: Beschreibung und Unit der Property am Ende.
    /// </summary>
    public string FieldDescriptionWithUnit
    {
        get
        {
            // With no unit the description is returned unchanged; a unit "kW" turns "Leistung"
            // into "Leistung (kW)".
            string unitstring = "";
            if(this.FieldUnit != null)
            { 
            unitstring = " (" + this.FieldUnit + ")";
            }

            return this.FieldDescription + unitstring;
        }
    }

    /// <summary>
    /// ID des Fields
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// Dieses Feld muss in einem definierten Format angezeigt werden.
    /// </summary>
    public string FieldMask
    {
        // The text after the last dot sets the decimal places; the default
        // "MaskZahlen.Nachkomma.000000" gives 6.
        get;
        set;
    }

    /// <summary>
    /// Gegebenenfalls stehen hier gefüllte Informatinen für Max
    /// </summary>
    public string FieldMax { get; set; }

    /// <summary>
    /// Gegbenenfalls stehen hier gefüllte Informatinen für Min
    /// </summary>
    public string FieldMin { get; set; }

    /// <summary>
    /// Name des Fields: Bezeichner im DB.
    ///   Der Name soll intern für die verschiedenen Bereiche identifizierbar bleiben.
    /// </summary>
    public string FieldName { get; set; }

    /// <summary>
    /// Gegbenenfalls werden diese Informationen angezeigt: kurze Beschreibung der Property
    /// </summary>
    public string FieldShortDescription { get; set; }

    /// <summary>
    /// Gegebenenfalls enthält dieses Feld einen gültigen Wert:
    ///   - Watt (W), 
    ///   - Kilowatt (kW) oder 
    ///   - Grad Celsius (° C).
    /// </summary>
    public string FieldUnit { get; set; }

    /// <summary>
    /// zum Umrechnen der auf der Database abgelegten Werten. Ex: DB.InternUnitEnum = Pa , Anzeige umrechnung zu bar, somit feldFaktor 1 / 100.000
    /// </summary>
    public float FieldFaktor { get; set; }

    /// <summary>
    /// gibt die gedruckte Einheit
    /// </summary>
    public Guid UnitGroupID { get; set; }

    /// <summary>
    /// zuletzt genutzte Einheit des Benutzers
    /// </summary>
    public Dictionary<UnitEnum, Guid> UnitDictionary
    {
        get { return this._UnitDictionary; }
    }

    /// <summary>
    /// Variable Zeigt ob es this Default Eigenschaft eine Gui einsatz findet
    /// </summary>
    public bool ShowAsDefault { get; set; }

    public Type FieldType
    {
        get;
        set;
    }
    #endregion

    /// <summary>
    /// Converts a stored base value into the display unit, rounded to the decimal places taken from
    /// FieldMask.
    /// </summary>
    public string ValueGui(string vBasic)
    {
        // Fields in this unit group are passed through unconverted.
        if (UnitGroupID.Equals(new Guid("99994b92-e322-4024-86d1-817f7f3bfe40")))
            return vBasic;
        float baseData = vBasic.ToFloat();
        Guid eByUnit;
        Guid unitId = Guid.Empty;
        UnitExtension ext = UnitExtension.Instance;
        string[] split = this.FieldMask.Split('.');
        // A unit stored for the active unit system takes priority; otherwise UnitExtension chooses
        // one by itself.
        if (this.UnitDictionary.TryGetValue(ext.CurrentSystem, out eByUnit))
        {
            return ext.ValueFIX(baseData, split[split.Length - 1].Length, UnitGroupID, eByUnit).ToString();            
        }
        else
            return ext.Value(baseData, split[split.Length - 1].Length, UnitGroupID, ref unitId).ToString();
    }

    /// <summary>
    /// Reverse direction of ValueGui, with its own pass-through unit group.
    /// </summary>
    public string ValueBasic(string vGui)
    {
        if (UnitGroupID.Equals(new Guid("11114b92-e322-4024-86d1-817f7f3bfe40")))
            return vGui;

        float baseData = vGui.ToFloat();

        Guid eByUnit;
        Guid unitId = Guid.Empty;
        UnitExtension ext = UnitExtension.Instance;
        // FieldMask must not be null; a mask without dots uses its full length as the decimal
        // count.
        string[] split = this.FieldMask.Split('.');
        if (this.UnitDictionary.TryGetValue(ext.CurrentSystem, out eByUnit))
        {
            return ext.GetBasicValue(baseData, eByUnit).ToString();
        }
        else
        {
            // The value is taken back from the unit UnitExtension chooses for it.
            ext.Value(baseData, split[split.Length - 1].Length, UnitGroupID, ref unitId);
            return ext.GetBasicValue(baseData, unitId).ToString();
        }
    }

    public ProductFieldInfo()
    {
        // Factor 1 means stored values are shown as stored until a conversion factor is set.
        this.FieldFaktor = 1;
        this.CanUserViewField = true;
        this.FieldMask = "MaskZahlen.Nachkomma.000000";
        this._UnitDictionary = new Dictionary<UnitEnum, Guid>();
    }
}
