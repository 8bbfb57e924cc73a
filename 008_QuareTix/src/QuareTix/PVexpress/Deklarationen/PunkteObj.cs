/*
 * Scores each automatically generated PV system variant in the list and records the highest score
 * a variant can reach. The constructor takes its inverter-count and partial-dimensioning ranges
 * from the list, so it must run before Fill. Fill then writes each variant's Punkte and sets
 * MaxPoints. Points come from the inverter type count, the circuit count, the inverter total, the
 * overall and partial dimensioning factors and the efficiency loss, with the best value in each
 * range earning that term's full share.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuareTix.PVexpress.Deklarationen
{
    public class PunkteObj : AnlagenWrPunkteObj
    {
        public const int MaxAnzahlWr = 3;

        public double AbstandTeilDim { get; set; }
        public double AbstandWr { get; set; }
        public int MaxAnzahlWR { get; set; }
        public int MaxPunkte { get; set; }
        public double MaxTeilDim { get; set; }
        public int MinAnzahlWR { get; set; }
        public int MinPunkte { get; set; }
        public double MinTeilDim { get; set; }

        private const int ScaleAnzahlWrTyp = 3;
        private const int ScaleGesamtanzahlAuto = 2;
        private const int ScaleWrVerschaltung = 1;
        private const int FaktorAnzahlWrTyp = 16;
        private const int FaktorGesamtanzahlAuto = 32;
        private const int FaktorVerschaltung = 16;
        private const int FaktorMppBelegung = 16;

        public PunkteObj(List<AutomaticPvSystem> aVsListe)
        {
            VsListe = aVsListe;
            MinAnzahlWR = 1;
            // The floor of 10 keeps the range from collapsing when few inverters are used; LINQ
            // Max throws on an empty list.
            MaxAnzahlWR = Math.Max(10, VsListe.Max(i => i.GesAnzahlAutomatic));
            MaxTeilDim = MaxDimFak - MinDimFak;
            MinTeilDim = 0;
            // Spreads the inverter range over 96 points, so with MaxAnzahlWR 10 AbstandWr is 9/96
            // = 0.09375.
            AbstandWr = (MaxAnzahlWR - MinAnzahlWR) * 1.0 / 96.0;
            AbstandTeilDim = (MaxTeilDim - MinTeilDim) / 48.0;
        }


        public override void Fill()
        {
            VsListe.ForEach(s => s.Punkte = CalcVsPoints(s));
            CalcMaxPoints();
        }

        /// <summary>
        /// Maps 1 to 1.0, 2 to 0.5 and 3 to 0.
        /// </summary>
        public double ProzentAnzahlVerschaltungen(int anzahlVs) // 1 besser als 3
        {
            return ((3 - anzahlVs) * 1.0 / 2.0);
        }
        
        public double ProzentAnzahlWR(int anzahlWR)
        {
            // Returns -1 to mark an empty range instead of dividing by zero.
            if (AbstandWr == 0) return -1;
            return (MaxAnzahlWR - anzahlWR) * 1.0 / (MaxAnzahlWR - MinAnzahlWR); 
        }

        public double ProzentAnzahlWRTyp(int anzahlWRTyp)
        {
            return ((3 - anzahlWRTyp) * 1.0 / 2.0); // 1 besser als 3
        }

        public double ProzentTeilDim(double teilDim)
        {
            if (AbstandTeilDim == 0) return -1;
            return (MaxTeilDim - teilDim) * 1.0 / (MaxTeilDim - MinTeilDim);
        }

        private int CalcVsPoints(AutomaticPvSystem vs)
        {
            // Each of these two terms is at most 3 × 16 = 48, which together give the fixed base
            // of 96 in CalcMaxPoints.
            int anzahlPunkte = PunkteAnzahlWrErmitteln(vs.AnzahlWrTypen) * FaktorAnzahlWrTyp
                               + PunkteAnzahlWrErmitteln(vs.Count) * FaktorVerschaltung;

            if (AbstandWr != 0)
                anzahlPunkte += Convert.ToInt32(Math.Ceiling((MaxAnzahlWR - vs.GesAnzahlAutomatic) / AbstandWr));
            if (AbstandDim != 0)
                anzahlPunkte += Convert.ToInt32(Math.Ceiling((vs.GesDimensionierungsfaktor - MinDimFak) / AbstandDim));
            if (AbstandTeilDim != 0)
                anzahlPunkte += Convert.ToInt32(Math.Ceiling((MaxTeilDim - vs.DiffTeilDim) / AbstandTeilDim));
            if (AbstandWirkungsgrad != 0)
                anzahlPunkte += Convert.ToInt32(Math.Ceiling((MaxWirkungsgrad - vs.Wirkungsgradverlust) / AbstandWirkungsgrad));
            return anzahlPunkte;
        }

        private int PunkteAnzahlWrErmitteln(int anzahlWrTypen)
        {
            switch (anzahlWrTypen)
            {
                case 1: 
                    return 3;
                case 2:
                    return 2;
                default:
                    return 1;
            }
        }

        private void CalcMaxPoints()
        {
            // Each addition below matches a term in CalcVsPoints and is skipped under the same
            // zero-step condition.
            MaxPoints = 96;
            
            // Besonderheiten berücksichtigen Abstand WR = 0 + anders
            if (AbstandWr != 0)
                MaxPoints += 96;
            if (AbstandDim != 0)
                MaxPoints += 48;
            if (AbstandTeilDim != 0)
                MaxPoints += 48;
            if (AbstandWirkungsgrad != 0)
                MaxPoints += 12;
        }
    }
}
