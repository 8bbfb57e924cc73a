/*
 * Exposes localized message texts from the project resources as public static fields.
 */
namespace QuareTix.MeteoSynModul.Infrastructure
{
    public class Messages
    {

        /// <summary>
        /// The fields are filled once, when the type is first used, so they keep the resource
        /// culture active at that moment. A later change of UI culture does not update them, and
        /// any code may reassign them.
        /// </summary>
        public static string FileNichtGefunden = Properties.Resources.Messages_FileNichtGefunden_Das_File__0__existiert_nicht;
        public static string KeinFileAngegeben = Properties.Resources.Messages_KeinFileAngegeben_Es_wurde_kein_File_angegeben;
        public static string FileIstGesperrt = Properties.Resources.Messages_FileIstGesperrt_Das_File__0__wird_von_einer_anderen_Anwendung_verwendet;
        public static string FormatFehler = Properties.Resources.Messages_FormatFehler_Das_ausgewählte_File_ist_nicht_im_korrekten_Format;
        public static string FileExistiertSchon = Properties.Resources.Messages_FileExistiertSchon_Das_ausgewählte_File_ist_schon_im_MeteoSyn___Ordner;
        public static string FileIstSchonInDerDatenbank = Properties.Resources.Messages_FileIstSchonInDerDatenbank_Das_ausgewählte_File_ist_schon_in_der_Datenbank;
        public static string FehlerBeimImport = Properties.Resources.Messages_FehlerBeimImport_Während_des_Imports_ist_ein_Fehler_aufgetreten;
        public static string FileIstImportiert = Properties.Resources.Messages_FileIstImportiert_Das_File_ist_importiert;
    }
}
