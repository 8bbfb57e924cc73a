/*
 * Holds a vector of digits, each the size of one MPP group, which ParallelConfigurator steps
 * through to list groupings; the constructor sets every digit to 1.
 */
using System.Collections.Generic;

namespace Combinatorics
{
  /// <summary>
  ///     Hilfsklasse für Parallelbetrieb Simulation mit VektorRechnung
  /// </summary>
  class MixedRadixCounter : List<int>
  {
    private int mAnzahl;

    public MixedRadixCounter(int hAnzahl)
    {
      SetDigitCount(hAnzahl);
      for (int i = 0; i < GetDigitCount(); i++)
        Add(1);
    }

    public int GetDigitCount()
    {
      return mAnzahl;
    }

    public void SetDigitCount(int value)
    {
      mAnzahl = value;
    }

    /// <summary>
    /// Raises the first digit that differs from its left neighbour and returns its index, or -1
    /// when all digits are equal; [2,1,0] becomes [2,2,0] and returns 1.
    /// </summary>
    public int IncrementAtChange()
    {
      for (int i = 1; i < Count; i++)
      {
        if (this[i] != this[i - 1])
        {
          this[i]++;
          return i;
        }
      }

      return -1;
    }

    /// <summary>
    /// Overwrites digits by index, so this list must already hold at least as many digits as aVek.
    /// </summary>
    public void CopyFrom(MixedRadixCounter aVek)
    {
      this.SetDigitCount(aVek.GetDigitCount());
      for (int i = 0; i < GetDigitCount(); i++)
        this[i] = aVek[i];
    }

    /// <summary>
    /// True when the last nonzero digit has index anzInv - 1 or more, or when all digits are zero;
    /// [2,1,0] passes for anzInv up to 2.
    /// </summary>
    public bool IsWithinGroupLimit(int anzInv)
    {

      for (int i = (this.Count - 1); i >= 0; i--)
      {
        if (this[i] != 0)
          return (i >= anzInv - 1);
      }
      return true;
    }
    public void InitializeFirst()
    {
      for (int i = 0; i < GetDigitCount(); i++)
        this[i] = 0;
      this[0] = GetDigitCount();
    }

    /// <summary>
    /// Index 0 is never decremented; returns -1 when every later digit is zero.
    /// </summary>
    public int DecrementLastNonzero()
    {
      for (int i = Count - 1; i > 0; i--)
      {
        if (this[i] != 0)
        {
          this[i] = this[i] - 1;
          return i;
        }
      }
      return -1;
    }
  }

}
