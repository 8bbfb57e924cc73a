using System.Windows.Forms;


namespace QuareTix.Common
{
  /// <summary>
  /// Holds the result codes, status file name and server addresses used when checking online
  /// whether the database is current.
  /// </summary>
  public class Alsavex_UpdateResult
  {

    #region public Felder
    /// <summary>
    /// Name of the status file that is compared during the update check.
    /// </summary>
    public const string XMLFileName = "status3.xml";

    /// <summary>
    /// Rückgabewert, wenn Anwender die Aktion abbricht
    /// </summary>
    public const int UD_CANCEL = 1;

    /// <summary>
    /// Rückgabewert, wenn die Datenbank aktuell ist (keine Aktion)
    /// </summary>
    public const int UD_DATABASE_IS_UPTODATE = 0;

    /// <summary>
    /// Rückgabewert, wenn ggf. die Datenbank installiert wurde
    /// </summary>
    public const int UD_INSTALL = 2;

    /// <summary>
    /// Rückgabewert, wenn aufgrund Internet-Connection Fehler nicht geprüft werden konnte
    /// </summary>
    public const int UD_NoInternetConnection = 3;

    /// <summary>
    /// Rückgabewert, wenn aufgrund Server-Connection Fehler nicht geprüft werden konnte
    /// </summary>
    public const int UD_NoServerConnection = 4;

    /// <summary>
    /// Each result code is a distinct value from 0 to 5, so callers can tell the outcomes apart by
    /// number alone.
    /// </summary>
    public const int UD_ABORT = 5;

    /// <summary>
    /// Definition der URL auf der Status-XML-Datei
    /// </summary>
    public const string XMLStatusURL = @"http://www.updateserver.example/update/update.php";

    /// <summary>
    /// Definition der URL auf eine Web-Proxy-Konfiguration
    /// </summary>
    public const string DefaultWebProxyURI = @"http://www.updateserver.example";
    #endregion

  }
}
