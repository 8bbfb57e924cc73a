using System.Xml.Serialization;
using resultType = QuareTix.Serialization.ResultType;


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class SimResults {
    
    private ResultsType[] tGResultsField;
    
    private resultType eigenverbrauchField;
    
    private resultType emissionseinsparungField;
    
    private resultType einstrahlungHorField;
    
    private resultType einstrahlungGeneigtField;
    
    private resultType e_Erzeugt_DCField;
    
    private resultType e_Erzeugt_ACField;
    
    private resultType pRField;
    
    private resultType etaSystemField;
    
    [System.Xml.Serialization.XmlElementAttribute("TGResults")]
    public ResultsType[] TGResults {
        get {
            return this.tGResultsField;
        }
        set {
            this.tGResultsField = value;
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
    
    public resultType Emissionseinsparung {
        get {
            return this.emissionseinsparungField;
        }
        set {
            this.emissionseinsparungField = value;
        }
    }
    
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

    public resultType Eigenverbrauch {
        get {
            return this.eigenverbrauchField;
        }
        set {
            this.eigenverbrauchField = value;
        }
    }
}
