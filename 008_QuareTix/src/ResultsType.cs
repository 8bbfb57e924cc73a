using System.Xml.Serialization;
using resultType = QuareTix.Serialization.ResultType;


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class ResultsType {
    
    private resultType einstrahlungHorField;

    private resultType eigenverbrauchField;
    
    private resultType einstrahlungGeneigtField;
    
    private resultType e_Erzeugt_DCField;
    
    private resultType e_Erzeugt_ACField;
    
    private resultType pRField;
    
    private resultType etaPVGeneratorField;
    
    private resultType etaWRField;
    
    private resultType etaSystemField;
    
    public resultType EinstrahlungHor {
        get {
            return this.einstrahlungHorField;
        }
        set {
            this.einstrahlungHorField = value;
        }
    }
    
    public resultType EinstrahlungGeneigt {
        get {
            return this.einstrahlungGeneigtField;
        }
        set {
            this.einstrahlungGeneigtField = value;
        }
    }
    
    public resultType E_Erzeugt_DC {
        get {
            return this.e_Erzeugt_DCField;
        }
        set {
            this.e_Erzeugt_DCField = value;
        }
    }
    
    public resultType E_Erzeugt_AC {
        get {
            return this.e_Erzeugt_ACField;
        }
        set {
            this.e_Erzeugt_ACField = value;
        }
    }
    
    public resultType PR {
        get {
            return this.pRField;
        }
        set {
            this.pRField = value;
        }
    }
    
    public resultType EtaPVGenerator {
        get {
            return this.etaPVGeneratorField;
        }
        set {
            this.etaPVGeneratorField = value;
        }
    }
    
    public resultType EtaWR {
        get {
            return this.etaWRField;
        }
        set {
            this.etaWRField = value;
        }
    }

    public resultType Eigenverbrauch {
        get {
            return this.eigenverbrauchField;
        }
        set {
            this.eigenverbrauchField = value;
        }
    }

    public resultType EtaSystem {
        get {
            return this.etaSystemField;
        }
        set {
            this.etaSystemField = value;
        }
    }
}
