/*
 * Shows the economy dialog through the wrapper and, only when it returns 0, reloads the
 * controller's XML values and recalculates the results.
 */
using System.Runtime.CompilerServices;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.TelriLor;

namespace QuareTix.PVSOL
{
  public class EconomyPresenter : IEconomyPresenter
  {
    private readonly EconomyController controller;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public EconomyPresenter()
    {
      controller = new EconomyController();
    }

    /// <summary>
    /// show economy dialog
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ShowInputView()
    {
      // Values are saved before the dialog opens; a nonzero result returns without reloading them
      // or recalculating.
      controller.SaveXMLValues();
      int dialogResult = new PvsolWrapper().ShowEconomyDialog();
      if (dialogResult != 0)
        return;
      controller.LoadXMLValues();
      controller.CalculateResults();
    }
  }
}
