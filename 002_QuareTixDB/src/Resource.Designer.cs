namespace QuareTix.DB {
    using System;

    /// <summary>
    /// Strongly typed access to the strings of Resource.resx (embedded as QuareTix.DB.Resource.resources).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resource() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("QuareTix.DB.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string RS_Batterien {
            get {
                return ResourceManager.GetString("RS_Batterien", resourceCulture);
            }
        }

        internal static string RS_Batteriewechselrichter {
            get {
                return ResourceManager.GetString("RS_Batteriewechselrichter", resourceCulture);
            }
        }

        internal static string RS_ContextIstNichtInitialisiertKontaktAdmin {
            get {
                return ResourceManager.GetString("RS_ContextIstNichtInitialisiertKontaktAdmin", resourceCulture);
            }
        }

        internal static string RS_Energieversorger {
            get {
                return ResourceManager.GetString("RS_Energieversorger", resourceCulture);
            }
        }

        internal static string RS_FalscheDatenbankversion {
            get {
                return ResourceManager.GetString("RS_FalscheDatenbankversion", resourceCulture);
            }
        }

        internal static string RS_Generatoren {
            get {
                return ResourceManager.GetString("RS_Generatoren", resourceCulture);
            }
        }

        internal static string RS_PV_Module {
            get {
                return ResourceManager.GetString("RS_PV_Module", resourceCulture);
            }
        }

        internal static string RS_ProduktAktuellerInDB {
            get {
                return ResourceManager.GetString("RS_ProduktAktuellerInDB", resourceCulture);
            }
        }

        internal static string RS_ProjektwerteBleibenErhalten {
            get {
                return ResourceManager.GetString("RS_ProjektwerteBleibenErhalten", resourceCulture);
            }
        }

        internal static string RS_TarifAktuellerInDB {
            get {
                return ResourceManager.GetString("RS_TarifAktuellerInDB", resourceCulture);
            }
        }

        internal static string RS_Tarife {
            get {
                return ResourceManager.GetString("RS_Tarife", resourceCulture);
            }
        }

        internal static string RS_UmWerteAusDBZuVerwenden {
            get {
                return ResourceManager.GetString("RS_UmWerteAusDBZuVerwenden", resourceCulture);
            }
        }

        internal static string RS_Unternehmen {
            get {
                return ResourceManager.GetString("RS_Unternehmen", resourceCulture);
            }
        }

        internal static string RS_Wechselrichter {
            get {
                return ResourceManager.GetString("RS_Wechselrichter", resourceCulture);
            }
        }
    }
}
