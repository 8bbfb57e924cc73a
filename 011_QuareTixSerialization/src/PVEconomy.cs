namespace QuareTix.Serialization {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class PVEconomy {
        
        private string versionField;
        
        private string programmField;
        
        private PVEconomyModel modelField;
        
        private PVEconomyInput inputField;
        
        private PVEconomyConfiguration configurationField;
        
        private PVEconomyResults resultsField;
        
        private PVEconomyProjektbericht projektberichtField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Version {
            get { return this.versionField; }
            set { this.versionField = value; }
        }
        
        public string Programm {
            get { return this.programmField; }
            set { this.programmField = value; }
        }
        
        public PVEconomyModel Model {
            get { return this.modelField; }
            set { this.modelField = value; }
        }
        
        public PVEconomyInput Input {
            get { return this.inputField; }
            set { this.inputField = value; }
        }
        
        public PVEconomyConfiguration Configuration {
            get { return this.configurationField; }
            set { this.configurationField = value; }
        }
        
        public PVEconomyResults Results {
            get { return this.resultsField; }
            set { this.resultsField = value; }
        }
        
        public PVEconomyProjektbericht Projektbericht {
            get { return this.projektberichtField; }
            set { this.projektberichtField = value; }
        }
    }
}
