using System.Xml.Serialization;

namespace QuareTix.Serialization {


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class ResultType {
    
    private ValueType[] monthlyValuesField;
    
    private string unitNameField;
    
    private string yearlyValueField;
    
    [System.Xml.Serialization.XmlElementAttribute("MonthlyValues")]
    public ValueType[] MonthlyValues {
        get {
            return this.monthlyValuesField;
        }
        set {
            this.monthlyValuesField = value;
        }
    }
    
    public string YearlyValue {
        get {
            return this.yearlyValueField;
        }
        set {
            this.yearlyValueField = value;
        }
    }

    public string UnitName {
        get {
            return this.unitNameField;
        }
        set {
            this.unitNameField = value;
        }
    }
}
}
