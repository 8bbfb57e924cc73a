namespace QuareTix.Contracts {
    using System;

    /// <summary>
    /// Strongly typed access to the strings of Resource.resx (embedded as QuareTix.Contracts.Resource.resources).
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuareTix.Contracts.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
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

        internal static string RS_PVModule {
            get {
                return ResourceManager.GetString("RS_PVModule", resourceCulture);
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

        internal static string RS_Batteriewechselrichter {
            get {
                return ResourceManager.GetString("RS_Batteriewechselrichter", resourceCulture);
            }
        }

        internal static string RS_Batterien {
            get {
                return ResourceManager.GetString("RS_Batterien", resourceCulture);
            }
        }

        internal static string RS_Zusatzgeneratoren {
            get {
                return ResourceManager.GetString("RS_Zusatzgeneratoren", resourceCulture);
            }
        }

        internal static string RS_CategoryTypes_AllCategories {
            get {
                return ResourceManager.GetString("RS_CategoryTypes_AllCategories", resourceCulture);
            }
        }

        internal static string RS_CategoryTypes_Available {
            get {
                return ResourceManager.GetString("RS_CategoryTypes_Available", resourceCulture);
            }
        }

        internal static string RS_CategoryTypes_Category {
            get {
                return ResourceManager.GetString("RS_CategoryTypes_Category", resourceCulture);
            }
        }

        internal static string RS_CategoryTypes_Favorites {
            get {
                return ResourceManager.GetString("RS_CategoryTypes_Favorites", resourceCulture);
            }
        }

        internal static string RS_CategoryTypes_Selection {
            get {
                return ResourceManager.GetString("RS_CategoryTypes_Selection", resourceCulture);
            }
        }

        internal static string RS_CategoryTypes_UserDefined {
            get {
                return ResourceManager.GetString("RS_CategoryTypes_UserDefined", resourceCulture);
            }
        }

        internal static string RS_Autobatterie {
            get {
                return ResourceManager.GetString("RS_Autobatterie", resourceCulture);
            }
        }

        internal static string RS_Solarbatterie {
            get {
                return ResourceManager.GetString("RS_Solarbatterie", resourceCulture);
            }
        }

        internal static string RS_Stationaer {
            get {
                return ResourceManager.GetString("RS_Stationaer", resourceCulture);
            }
        }

        internal static string RS_Geschlossen {
            get {
                return ResourceManager.GetString("RS_Geschlossen", resourceCulture);
            }
        }

        internal static string RS_Verschlossen_AGM {
            get {
                return ResourceManager.GetString("RS_Verschlossen_AGM", resourceCulture);
            }
        }

        internal static string RS_Blei_Saeure {
            get {
                return ResourceManager.GetString("RS_Blei_Saeure", resourceCulture);
            }
        }

        internal static string RS_Ni_Cd {
            get {
                return ResourceManager.GetString("RS_Ni_Cd", resourceCulture);
            }
        }

        internal static string RS_Gitterplatte {
            get {
                return ResourceManager.GetString("RS_Gitterplatte", resourceCulture);
            }
        }

        internal static string RS_Panzerplatte {
            get {
                return ResourceManager.GetString("RS_Panzerplatte", resourceCulture);
            }
        }

        internal static string RS_Mantis_URL {
            get {
                return ResourceManager.GetString("RS_Mantis_URL", resourceCulture);
            }
        }
    }
}
