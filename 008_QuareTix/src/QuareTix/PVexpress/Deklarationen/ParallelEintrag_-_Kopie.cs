/*
 * Represents a parallel grouping of MPPs as a list of groups, each holding 0-based MPP indices,
 * with order-insensitive equality and a 1-based text form such as (1,2)-(3).
 */
using System.Collections.Generic;
using System.Linq;

namespace QuareTix.PVexpress.Deklarationen
{
  public class ParallelEintrag : List<Gruppe>
  {
    /// <summary>
    /// Equal when both hold the same number of groups and each group here has a matching group in
    /// aEintrag, in any order.
    /// </summary>
    public bool Compare(ParallelEintrag aEintrag)
    {
      if (this.Count != aEintrag.Count)
        return false;

      bool gleich = true;

      foreach (Gruppe grp in this)
        gleich = gleich && aEintrag.IsContaining(grp);
      return gleich;
    }

    /// <summary>
    ///     Konvertiert Parallelhandling (zb. (2,4) in Klartext
    /// </summary>
    public string ConvertToText()
    {
      string hStr = string.Empty;

      for (int i = 0; i < this.Count; i++)
      {
        // Groups are joined with "-", for example (1,2)-(3).
        hStr += this[i].ConvertToText();

        if (i != this.Count - 1)
          hStr += "-";
      }

      return hStr;
    }

    public bool IsContaining(Gruppe aGroup)
    {
      foreach (Gruppe grp in this)
        if (grp.Compare(aGroup))
          return true;
      return false;
    }

  }



  public class Gruppe : List<int>
  {
    /// <summary>
    /// Equal when the counts match and every element is found in aGroup; order is ignored, so (0,1)
    /// equals (1,0).
    /// </summary>
    public bool Compare(Gruppe aGroup)
    {
      if (this.Count != aGroup.Count)
        return false;

      bool gleich = true;

      foreach (int grp in this)
        gleich = gleich && aGroup.Contains(grp);

      return gleich;
    }


    /// <summary>
    ///     Konvertiert Parallelhandling (zb. (2,4) in Klartext
    /// </summary>
    public string ConvertToText()
    {
      string hStr = "(";

      for (int i = 0; i < this.Count; i++)
      {
        // Indices are shown 1-based: [1,3] becomes (2,4).
        hStr += (this[i] + 1).ToString();

        if (i != this.Count - 1)
          hStr += ",";
      }

      return hStr + ")";
    }
  }
}
