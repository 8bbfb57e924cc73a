/*
 * Regroups a list of ErrorObj items in place by type, with errors first and information last.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using QuareTix.TelriLor;

namespace QuareTix.WorkflowManager
{
  public class ErrorList : List<ErrorObj>
  {
    public void Sort()
    {
      // The copy is needed because Clear empties this list; each Where keeps one type's previous
      // order, and items of any other type are dropped.
      List<ErrorObj> TempList = new List<ErrorObj>(this);

      this.Clear();
      this.AddRange(TempList.Where(l => l.Typ == ErrorType.Fehler));
      this.AddRange(TempList.Where(l => l.Typ == ErrorType.KeineErgebnisse));
      this.AddRange(TempList.Where(l => l.Typ == ErrorType.KeineSimulation));
      this.AddRange(TempList.Where(l => l.Typ == ErrorType.Warnung));
      this.AddRange(TempList.Where(l => l.Typ == ErrorType.Information));

    }
  }

}
