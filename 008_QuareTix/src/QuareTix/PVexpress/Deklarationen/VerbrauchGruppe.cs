using QuareTix.DB.PVexpress;
using QuareTix.Common;

namespace QuareTix.PVexpress.Deklarationen
{
    public class VerbrauchGruppe
    {
        /// <summary>
        /// The three flags compare against the type set in the constructor. That type cannot change
        /// afterwards, so exactly one of them is true for the three values shown.
        /// </summary>
        public bool IsKeinLastabwurf
        {
            get { return LastabwurfTyp == VerbrauchModel.LastabwurfTypen.KeinLastabwurf; }
        }

        public bool IsLastabwurf1
        {
            get { return LastabwurfTyp == VerbrauchModel.LastabwurfTypen.Lastabwurf1; }
        }

        public bool IsLastabwurf2
        {
            get { return LastabwurfTyp == VerbrauchModel.LastabwurfTypen.Lastabwurf2; }
        }

        /// <summary>
        /// Both lists start as 8760 zeros, one per hour of a non-leap year. This lets hourly values
        /// be written by index straight away.
        /// </summary>
        public VerbrauchGruppe(VerbrauchModel.LastabwurfTypen abwurfTyp)
        {
            Prio = new Prio();
            Einzelverbraucher = new Verbrauchsliste(true);
            Lastprofil = new Verbrauchsliste(true);
            this.LastabwurfTyp = abwurfTyp;
        }

        /// <summary>
        /// Die Liste der Einzelverbraucher. Wird stundenweise aufaddiert.
        /// </summary>
        public Verbrauchsliste Einzelverbraucher { get; set; }

        public VerbrauchModel.LastabwurfTypen LastabwurfTyp { get; private set; }

        /// <summary>
        /// Die Liste der Lastprofile. Wird stundenweise aufaddiert.
        /// </summary>
        public Verbrauchsliste Lastprofil { get; set; }

        /// <summary>
        /// Die PrioInfo der Gruppe Einzelverbraucher. Monatsweises Summieren.
        /// </summary>
        public Prio Prio { get; set; }

        /// <summary>
        /// Die Liste der Jahreswerte der Priolast aller Einzelverbraucher und Lastprofile
        /// </summary>
        public Verbrauchsliste Priolast
        {
            // Builds a new list on every access, summed hour by hour. Changing the result does not
            // change Einzelverbraucher or Lastprofil.
            get
            {
                return Einzelverbraucher.SumWithSecondList(Lastprofil);
            }
        }

    }
}
