/*
 * Lists the ways an inverter's MPP trackers can be combined into parallel groups, and applies a
 * chosen one to an inverter object. The constructor first builds vectors of group sizes in
 * CalculateSingleGroups. CalculateGroups then turns each vector into a ParallelEintrag by cutting
 * the MPP indices 0..n-1 into consecutive runs of those sizes. The resulting list is shared by
 * position: GetEntryTexts, FindEntryIndex, BuildEntryFromMpps and ApplyEntry all use indices into
 * that same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using QuareTix.PVexpress.Deklarationen;
using Combinatorics;

namespace Calculation
{
  class ParallelConfigurator
  {
    private int mAnzahlMpp;

    private List<ParallelEintrag> mListeMgl;

    private int mAnzahlInv;

    private InverterWrapper.Parallelbetrieb mInvParallelbetrieb;

    /// <summary>
    /// Group-size vectors, one per candidate; mListeMgl is built from them in the same order.
    /// </summary>
    private List<MixedRadixCounter> mPossible;

    /// <summary>
    /// MPP indices 0 to n-1, which CalculateGroups slices into groups.
    /// </summary>
    private int[] mHilfArray;

    public ParallelConfigurator(int AnzahlMpp, int AnzahlInv, InverterWrapper.Parallelbetrieb InvParallelbetrieb)
    {
      this.mInvParallelbetrieb = InvParallelbetrieb;

      AnzahlMppLesen = AnzahlMpp;
      AnzahlInvLesen = AnzahlInv;

      this.mHilfArray = new int[AnzahlMppLesen];
      this.mPossible = new List<MixedRadixCounter>();
      this.mListeMgl = new List<ParallelEintrag>();

      // Order matters: CalculateGroups reads mPossible and mHilfArray, which CalculateSingleGroups
      // fills.
      this.CalculateSingleGroups();
      this.CalculateGroups();
    }

    public List<ParallelEintrag> GetParallelEntries()
    {
      return this.mListeMgl;
    }

    /// <summary>
    ///     Schreibt die Mpps gemäß neuer Liste 
    /// </summary>
    public bool ApplyEntry(WrObj aWR, int aIndex)
    {
      ParallelEintrag neu = mListeMgl[aIndex];

      // Compare ignores group order, so an entry equal to the current one up to ordering leaves
      // the inverter untouched and returns false.
      if (aWR.Inverter.Eintrag.Compare(neu) == false)
      {
        while (aWR.MppListe.Count > neu.Count)
          aWR.DeleteMppWithMoreModulAreaIDs();

        while (neu.Count > aWR.MppListe.Count)
        {
          // Each new tracker takes the first tracker's module area, so growing the list needs at
          // least one existing MPP.
          aWR.MppListe.Add(new MPPTracker(5, 5, aWR.MppListe[0].ModuleAreaID , aWR.WrGuid));
        }

        // Group i becomes the reference MPP set of tracker i.
        for (int i = 0; i < neu.Count; i++)
        {
          Gruppe gr = neu[i];
          aWR.MppListe[i].BezugsMPPs = gr;
        }
        aWR.Inverter.Eintrag = neu;

        ValidationWr dummy = new ValidationWr(aWR);
        dummy.ReCalculate(true);
        return true;
      }
      else
        return false;
    }

    /// <summary>
    /// Texts come in list order, so a position in this list is a valid index for ApplyEntry.
    /// </summary>
    public List<string> GetEntryTexts()
    {
      List<string> liste = new List<string>();
      for (int i = 0; i < mListeMgl.Count; i++)
        liste.Add(mListeMgl[i].ConvertToText());

      return liste;
    }

    /// <summary>
    ///     findet Index der ParallelEintragung
    /// </summary>
    public int FindEntryIndex(ParallelEintrag aEintrag)
    {
      for (int i = 0; i < mListeMgl.Count; i++)
      {
        ParallelEintrag record = mListeMgl[i];
        if (record.Compare(aEintrag)) return i;
      }
      // No match also yields 0, the same result as a match on the first entry.
      return 0;
    }
    /// <summary>
    ///     findet Index der aktuelle Eintragung
    /// </summary>
    public int BuildEntryFromMpps(WrObj aWR)
    {
      // Rebuilds the current grouping by copying each tracker's BezugsMPPs into new groups, then
      // looks it up without regard to order.
      ParallelEintrag aktuell = new ParallelEintrag();

      for (int z = 0; z < aWR.MppListe.Count; z++)
      {
        Gruppe gr = new Gruppe();
        gr.AddRange(aWR.MppListe[z].BezugsMPPs);
        aktuell.Add(gr);
      }
      return (FindEntryIndex(aktuell));
    }

    /// <summary>
    ///     berechnet Liste der Eintragsmöglichkeiten
    /// </summary>
    private void CalculateGroups()
    {
      // z is the running start position in mHilfArray; with n = 3 the vector [2,1,0] gives groups
      // (0,1) and (2), shown as (1,2)-(3).
      int z = 0;

      for (int a = 0; a < mPossible.Count; a++)
      {
        MixedRadixCounter gruppe = mPossible[a];
        ParallelEintrag eintrag = new ParallelEintrag();

        for (int i = 0; i < gruppe.Count; i++)
        {
          int inGr = gruppe[i];

          Gruppe zahl = new Gruppe();

          // The digits of a vector must not sum past the MPP count, or w would run beyond
          // mHilfArray.
          for (int w = z; w < (z + inGr); w++)
          {
            zahl.Add(this.mHilfArray[w]);
          }
          z = z + inGr;

          // Zero digits yield empty groups, which are left out.
          if (zahl.Count > 0)
            eintrag.Add(zahl);
        }
        // Each vector slices from the first MPP again.
        z = 0;

        this.mListeMgl.Add(eintrag);
      }
    }

    private InverterWrapper.Parallelbetrieb PropInvParallelbetrieb
    {
      get
      {
        return this.mInvParallelbetrieb;
      }
    }

    private int AnzahlMppLesen
    {
      get
      {
        return this.mAnzahlMpp;
      }
      set
      {
        this.mAnzahlMpp = value;
      }
    }

    private int AnzahlInvLesen
    {
      get
      {
        return this.mAnzahlInv;
      }
      set
      {
        this.mAnzahlInv = value;
      }
    }

    /// <summary>
    ///    Berechnet Vektoren aller möglichen Booleschen Belegung der MPPs
    /// </summary>
    private void CalculateSingleGroups()
    {
      MixedRadixCounter arrHilfsklasse;
      MixedRadixCounter NewArrHilfsklasse;
      MixedRadixCounter laufHilfsklasse;

      int k;
      int i;

      for (i = 0; i < AnzahlMppLesen; i++)
        this.mHilfArray[i] = i;

      // vorbelegung
      #region erster Vektor V(1,1,....1)
      arrHilfsklasse = new MixedRadixCounter(AnzahlMppLesen);
      NewArrHilfsklasse = new MixedRadixCounter(AnzahlMppLesen);
      NewArrHilfsklasse.CopyFrom(arrHilfsklasse);
      // The all-ones vector, which puts each MPP in its own group, is added first without the
      // limit check.
      this.mPossible.Add(NewArrHilfsklasse);

      //einziger möglicher ohne Parallelbetrieb
      if (AnzahlMppLesen != 1 && PropInvParallelbetrieb == InverterWrapper.Parallelbetrieb.KeinParallelbetriebUndAlleMpp)
      {
        NewArrHilfsklasse = new MixedRadixCounter(AnzahlMppLesen);
        NewArrHilfsklasse.InitializeFirst();
        if (NewArrHilfsklasse.IsWithinGroupLimit(AnzahlInvLesen))
          this.mPossible.Add(NewArrHilfsklasse);
        return;
      }
      #endregion

      // Suche weitere Vektoren
      for (k = 2; k <= AnzahlMppLesen; k++)
      {
        // arrHilfsklasse carries over from the previous k. Setting k as the first digit and taking
        // one from the last nonzero digit gives the first vector whose largest group holds k MPPs;
        // for n = 4, k = 2, [2,1,1,1] becomes [2,1,1,0].
        arrHilfsklasse[0] = k;
        arrHilfsklasse.DecrementLastNonzero();
        // Keeps only vectors whose last nonzero digit sits at index AnzahlInvLesen - 1 or later.
        if (arrHilfsklasse.IsWithinGroupLimit(AnzahlInvLesen))
        {
          NewArrHilfsklasse = new MixedRadixCounter(AnzahlMppLesen);
          NewArrHilfsklasse.CopyFrom(arrHilfsklasse);
          this.mPossible.Add(NewArrHilfsklasse);
        }

        laufHilfsklasse = new MixedRadixCounter(AnzahlMppLesen);
        laufHilfsklasse.CopyFrom(arrHilfsklasse);
        // Each step raises the first digit that differs from its left neighbour and takes one from
        // the last nonzero digit; equal indices mean no new vector. For n = 4, k = 2 this adds
        // [2,2,0,0], so n = 4 gives [1,1,1,1], [2,1,1,0], [2,2,0,0], [3,1,0,0] and [4,0,0,0].
        int start = laufHilfsklasse.IncrementAtChange();
        int end = laufHilfsklasse.DecrementLastNonzero();

        while (start != end)
        {
          if (laufHilfsklasse.IsWithinGroupLimit(AnzahlInvLesen))
          {
            NewArrHilfsklasse = new MixedRadixCounter(AnzahlMppLesen);
            NewArrHilfsklasse.CopyFrom(laufHilfsklasse);
            this.mPossible.Add(NewArrHilfsklasse);
          }
          start = laufHilfsklasse.IncrementAtChange();
          end = laufHilfsklasse.DecrementLastNonzero();
        }

      }
    }
  }
}
