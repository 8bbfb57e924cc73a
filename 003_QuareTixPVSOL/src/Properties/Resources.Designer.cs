namespace QuareTix.PVSOL.Properties {
	/// <summary>
	///   Strongly-typed access to the strings in Resources.resx (captions of the product services).
	/// </summary>
	internal class Resources {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					resourceMan = new global::System.Resources.ResourceManager("QuareTix.PVSOL.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}
		
		internal static global::System.Globalization.CultureInfo Culture { get; set; }
		
		internal static string General_structure_A {
			get { return ResourceManager.GetString("General_structure_A", Culture); }
		}
		
		internal static string General_structure_B {
			get { return ResourceManager.GetString("General_structure_B", Culture); }
		}
		
		internal static string General_structure_C {
			get { return ResourceManager.GetString("General_structure_C", Culture); }
		}
		
		internal static string PVInvGridCon_Caption_Pnom {
			get { return ResourceManager.GetString("PVInvGridCon_Caption_Pnom", Culture); }
		}
		
		internal static string PVInvGridCon_Caption_Vol_Start {
			get { return ResourceManager.GetString("PVInvGridCon_Caption_Vol_Start", Culture); }
		}
		
		internal static string PVInvGridCon_Caption_Vol_Min {
			get { return ResourceManager.GetString("PVInvGridCon_Caption_Vol_Min", Culture); }
		}
		
		internal static string PVInvGridCon_Caption_Vol_Max {
			get { return ResourceManager.GetString("PVInvGridCon_Caption_Vol_Max", Culture); }
		}
	}
}
