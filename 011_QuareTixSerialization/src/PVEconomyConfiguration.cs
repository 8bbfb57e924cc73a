namespace QuareTix.Serialization {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PVEconomyConfiguration {
        
        private string rootDirField;
        
        private string configDirField;
        
        private string dBDirField;
        
        private string projectDirField;
        
        private string tempDirField;
        
        private string iniFileNameField;
        
        private string helpfileField;
        
        public string RootDir {
            get { return this.rootDirField; }
            set { this.rootDirField = value; }
        }
        
        public string ConfigDir {
            get { return this.configDirField; }
            set { this.configDirField = value; }
        }
        
        public string DBDir {
            get { return this.dBDirField; }
            set { this.dBDirField = value; }
        }
        
        public string ProjectDir {
            get { return this.projectDirField; }
            set { this.projectDirField = value; }
        }
        
        public string TempDir {
            get { return this.tempDirField; }
            set { this.tempDirField = value; }
        }
        
        public string IniFileName {
            get { return this.iniFileNameField; }
            set { this.iniFileNameField = value; }
        }
        
        public string Helpfile {
            get { return this.helpfileField; }
            set { this.helpfileField = value; }
        }
    }
}
