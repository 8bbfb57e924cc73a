/*
 * Reads default project settings from a zip archive at the user's default-values path and copies
 * them into live model objects. LoadPvData and LoadOffGridData each extract the whole archive into
 * the temp directory, overwriting earlier files, and then deserialize one XML file with
 * XmlSerializer. Every other method calls one of these two and hands a sub-object to a Load or
 * OffGridConfigLoader mapping routine. Nothing is cached, so each call reopens and re-extracts the
 * archive. LoadProjectModel combines the individual loaders and may write the archive back
 * afterwards.
 */
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using Ionic.Zip;
using Microsoft.Win32.SafeHandles;
using QuareTix.PVSOL.Configuration;
using QuareTix.Serialization;
using QuareTix.Common;

namespace PvProjectLoading
{
internal class ModelLoader
{
[ System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
internal static void LoadBatteryInverter ( global::QuareTix.PVexpress.Deklarationen.BatteriewechselrichterModel b )
{
QuareTix.Serialization.OffGridData s;
LoadOffGridData ( out s );
QuareTix.Serialization.ClusterTypeBatteriewechselrichter xmlInverter;
// Only the first XML cluster is read, and an archive with no clusters leaves b unchanged.
if ( s . ClustersData . Cluster . Length == 0 )
return;
xmlInverter = s . ClustersData . Cluster [ (0)] . Batteriewechselrichter;
new OffGridConfiguration.OffGridConfigLoader (  ) . MapBatteryInverter ( b , xmlInverter );
}
[ System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
internal static  string LoadProjectModel ( global::QuareTix.PVexpress.Deklarationen.ModelClass b )
{
QuareTix.Serialization.PVData p;
// d is the archive path returned by LoadPvData, and it is handed back to the caller unchanged.
var d = LoadPvData ( out p );
try
{
// Report, cable and inverter interconnection settings are copied in this order before any off-grid
// data is read.
QuareTix.PV.SaveAndLoad.Load.ApplyReportConfig ( p.Ergebnisse , b . Result . ReportConfig );
QuareTix.PV.SaveAndLoad.Load.CopyCableModel ( p.Kabel , b . KabelData );
QuareTix.PV.SaveAndLoad.Load.CopyInverterLimits ( p.Wechselrichter.Verschaltungsgrenzen , b . InverterData.Verschaltungsgrenzen );
QuareTix.PV.SaveAndLoad.Load.CopyInverterCriteria ( p.Wechselrichter.Verschaltungskriterien , b . InverterData.Verschaltungskriterien );
// The branch follows the shared ModelClass.Instance flag, not b itself, so off-grid data is loaded
// only when the global instance is in off-grid mode.
if ( global::QuareTix.PVexpress.Deklarationen.ModelClass.Instance.SystemData.OffGrid )
{
var loader = new OffGridConfiguration.OffGridConfigLoader (  );
QuareTix.Serialization.OffGridData e;
LoadOffGridData ( out e );
// Every cluster in b gets the first XML cluster's battery inverter and battery. With three
// clusters in b and one in the file, all three receive cluster 0's values.
if ( e.ClustersData.Cluster.Length > 0 )
foreach ( var cluster in b.Clusterkonfiguration.Clusters )
{
loader . MapBatteryInverter ( cluster . BattWechselrichter , e.ClustersData.Cluster [0].Batteriewechselrichter );
loader . MapBattery ( cluster . Batterie , e.ClustersData.Cluster [0].Batterie );
}
loader . MapPriority ( b.VerbrauchData.Prio1.Prio , e.Verbrauch.Prio1 );
loader . MapPriority ( b.VerbrauchData.Prio2.Prio , e.Verbrauch.Prio2 );
// LastStart is set to false after mapping, overriding whatever MapPriority wrote, as in LoadPrio1
// and LoadPrio2.
b.VerbrauchData.Prio1.Prio.LastStart.Value = false;
b.VerbrauchData.Prio2.Prio.LastStart.Value = false;
}
}
finally
{
// This block runs even when a mapping step throws. When Versionsnummer converted by ToFloat is
// greater than ProgramInfo.FileVersion, the project at ConfigInfo.ProjectPath is serialized and
// passed to SavePvDataArchive. For example, a file version of 3.0 against a stored value yielding
// 3.5 triggers the save, while equal values do not.
if ( QuareTix.PVSOL.Configuration.ProgramInfo.FileVersion < QuareTix.Common.AlsavexExtensionMethods.ToFloat ( p.Versionsnummer ) )
{
var projectData = QuareTix.PV.SaveAndLoad.Save.SerializeProjectData ( QuareTix.PVSOL.Configuration.ConfigInfo.ProjectPath );
ModelPersistence.ProjectExporter.SavePvDataArchive ( projectData );
}
}
return d;
}
[ System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
internal static void LoadBattery ( global::QuareTix.PVexpress.Deklarationen.BatterieModel b )
{
QuareTix.Serialization.OffGridData offGridData;
LoadOffGridData ( out offGridData );
QuareTix.Serialization.ClusterTypeBatterie battery;
// Follows the same empty-cluster rule as LoadBatteryInverter: nothing is mapped when the file has
// no clusters.
if ( offGridData . ClustersData . Cluster . Length == 0 )
return;
battery = offGridData . ClustersData . Cluster [ (0)] . Batterie;
new OffGridConfiguration.OffGridConfigLoader (  ) . MapBattery ( b , battery );
}
[ System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
internal static void LoadModuleArea ( global::QuareTix.PVexpress.Deklarationen.ModuleArea b )
{
QuareTix.Serialization.PVData p;
LoadPvData ( out p );
// Only the first PVModule entry is applied. The version is passed as an integer from ToInt, unlike
// the ToFloat comparison in LoadProjectModel.
QuareTix.PV.SaveAndLoad.Load.ApplyModuleAreaXml ( p.PVModule [0] , b , QuareTix.Common.AlsavexExtensionMethods.ToInt ( p.Versionsnummer ) );
}
[ System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
internal static void LoadCable ( global::QuareTix.PVexpress.Deklarationen.CableModel b )
{
QuareTix.Serialization.PVData p;
LoadPvData ( out p );
QuareTix.PV.SaveAndLoad.Load.CopyCableModel ( p.Kabel , b );
}
[ System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
internal static void LoadPrio1 ( global::QuareTix.PVexpress.Deklarationen.Prio b )
{
QuareTix.Serialization.OffGridData p;
LoadOffGridData ( out p );
// Takes Prio1 from the consumption section, and LoadPrio2 differs only in reading Prio2.
QuareTix.Serialization.PrioData xmlPrio = p . Verbrauch.Prio1;
new OffGridConfiguration.OffGridConfigLoader (  ) . MapPriority ( b , xmlPrio );
b.LastStart.Value = false;
}
[ System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
internal static void LoadPrio2 ( global::QuareTix.PVexpress.Deklarationen.Prio b )
{
QuareTix.Serialization.OffGridData p;
LoadOffGridData ( out p );
QuareTix.Serialization.PrioData xmlPrio = p . Verbrauch.Prio2;
new OffGridConfiguration.OffGridConfigLoader (  ) . MapPriority ( b , xmlPrio );
b.LastStart.Value = false;
}
[ System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
internal static void LoadReport ( global::QuareTix.PVexpress.Deklarationen.ReportModel p )
{
QuareTix.Serialization.PVData g;
LoadPvData ( out g );
QuareTix.PV.SaveAndLoad.Load.ApplyReportConfig ( g.Ergebnisse , p );
}
[ System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
internal static void LoadInterconnectionLimits ( QuareTix.PVexpress.Deklarationen.VerschaltungsGrenzen p )
{
QuareTix.Serialization.PVData g;
LoadPvData ( out g );
QuareTix.PV.SaveAndLoad.Load.CopyInverterLimits ( g.Wechselrichter.Verschaltungsgrenzen , p );
}
[ System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
internal static void LoadInterconnectionCriteria ( QuareTix.PVexpress.Deklarationen.VerschaltungsKriterien p )
{
QuareTix.Serialization.PVData g;
LoadPvData ( out g );
QuareTix.PV.SaveAndLoad.Load.CopyInverterCriteria ( g.Wechselrichter.Verschaltungskriterien , p );
}
[ System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
internal static  string LoadPvData ( out QuareTix.Serialization.PVData pvData )
{
// If the user copy of the defaults archive is missing, ConfigController recreates it before the
// zip is opened. LoadOffGridData does not make this check.
if ( !File . Exists ( ConfigInfo . DefaultValuesUserPath ) )
new ConfigController (  ) . ForceCopyDefaultFile (  ) ;
using ( var zip = new Ionic.Zip.ZipFile ( ConfigInfo . DefaultValuesUserPath ) )
{
// All entries are extracted into DefaultTempDir, overwriting files left by earlier calls, so the
// XML read next matches the current archive.
zip . ExtractAll(ConfigInfo . DefaultTempDir, ExtractExistingFileAction.OverwriteSilently);
var xmlFilePath = ConfigInfo . DefaultProjectPath;
// The XML is read from disk at ConfigInfo.DefaultProjectPath after extraction, not through the zip
// object.
using ( var reader = new StreamReader ( xmlFilePath ) )
{
var xs = new XmlSerializer ( typeof ( QuareTix.Serialization.PVData ) );
// The "as" cast yields null instead of throwing when the result is not PVData.
pvData = xs.Deserialize(reader) as QuareTix.Serialization.PVData;
}
}
var result = ConfigInfo . DefaultValuesUserPath ;
return result ;
}
[ System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
internal static void LoadOffGridData ( out QuareTix.Serialization.OffGridData t )
{
using ( var zip = new ZipFile ( ConfigInfo . DefaultValuesUserPath ) )
{
zip . ExtractAll(ConfigInfo . DefaultTempDir, ExtractExistingFileAction.OverwriteSilently);
// The off-grid XML has a fixed name inside the temp directory, while the PV data path comes from
// configuration.
var xmlFilePath = System . IO . Path . Combine ( ConfigInfo . DefaultTempDir, "OffGridDaten.xml" );
using ( var reader = new StreamReader ( xmlFilePath ) )
{
var xs = new XmlSerializer ( typeof ( OffGridData ) );
t = xs.Deserialize(reader) as OffGridData;
}
}
}
}
}
