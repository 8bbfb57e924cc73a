/*
 * Maps each ErrorType value to its display text from the project's resources, as an extension
 * method on the enum.
 */
using QuareTix.TelriLor;
namespace QuareTix.WorkflowManager
{
  public static class ErroTypeEnumExtension
  {
    public static string TypAusgabe(this ErrorType anType)
    {
      // KeineErgebnisse uses RS_Ergebnisse; any value not checked here falls back to the
      // Information text.
      if (anType == ErrorType.Information)
        return QuareTix.Properties.Resources.RS_Information;
      else if (anType == ErrorType.Warnung)
        return QuareTix.Properties.Resources.RS_Warnung;
      else if (anType == ErrorType.KeineSimulation)
        return QuareTix.Properties.Resources.RS_KeineSimulation;
      else if (anType == ErrorType.Fehler)
        return QuareTix.Properties.Resources.RS_Fehler;
      else if (anType == ErrorType.KeineErgebnisse)
        return QuareTix.Properties.Resources.RS_Ergebnisse;
      else
        return QuareTix.Properties.Resources.RS_Information;
    }
  }
}
