/*
 * Wraps one grid-connected inverter record (Products_PVInvGridConn) and exposes its stored values
 * as double, int, bool or enum through read-only properties, converting on every read with
 * Convert. Setting Eintrag rebuilds MppWrapperListe: the inverter's MPP trackers are taken in
 * Postion order, and each group in the ParallelEintrag is merged into one MppWrapper with summed
 * current and power. MppAreEqual then checks whether all merged inputs carry the same values. The
 * text properties look up field descriptions and units through ProductFieldList, which reads them
 * from an attribute on the stored object's type.
 */
namespace QuareTix.PVexpress.Deklarationen
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using QuareTix.Contracts.Model;
    using QuareTix.Contracts.Infrastructure;

    public class InverterWrapper
    {
        private ParallelEintrag parallelEintrag;
        private Products_PVInvGridConn dbInverter;
        private List<MppWrapper> mppWrapperListe;

        public InverterWrapper(Products_PVInvGridConn inverter, ParallelEintrag aEintrag)
        {
            // The list must exist before Eintrag is assigned, because the Eintrag setter clears
            // and refills it; swapping these lines would throw a NullReferenceException on Clear.
            this.MppWrapperListe = new List<MppWrapper>();
            this.DbInverter = inverter;
            this.Eintrag = aEintrag;
        }

        /// <summary>
        /// Leaves Eintrag unset, so MppWrapperListe stays empty until Eintrag is assigned, and
        /// MppAreEqual reports true meanwhile.
        /// </summary>
        public InverterWrapper(Products_PVInvGridConn inverter)
        {
            this.DbInverter = inverter;
            this.MppWrapperListe = new List<MppWrapper>();
        }

        public double AcPowerRating
        {
            get { return Convert.ToDouble(this.DbInverter.AC_PowerRating); }
        }

        public double ChangeOfEta
        {
            get { return Convert.ToDouble(this.DbInverter.ChangeOfEtaDependentOnVoltage); }
        }

        public string Company
        {
            get { return this.DbInverter.Company.Name; }
        }

        public Products_PVInvGridConn DbInverter
        {
            get
            {
                return this.dbInverter;
            }

            set
            {
                this.dbInverter = value;
            }
        }

        public double DcInputCount
        {
            get { return Convert.ToDouble(this.DbInverter.DC_InputCount); }
        }

        public double DcPowerRating
        {
            get { return Convert.ToDouble(this.DbInverter.DC_PowerRating); }
        }

        public double FeedInFrom
        {
            get { return Convert.ToDouble(this.DbInverter.FeedInFrom); }
        }

        public bool HasAnyParallelbetrieb
        {
            get
            {
                // True for any ParallelMode other than 0, including KeinParallelbetriebUndAlleMpp
                // (2).
                return !(this.ParallelMode == Parallelbetrieb.KeinParallelbetrieb);
            }
        }

        public Guid Id
        {
            get { return this.DbInverter.ID; }
        }

        public bool IsAvailable
        {
            get { return Convert.ToBoolean(this.DbInverter.IsAvailable); }
        }

        public string LeistungsText
        {
            get
            {
                // Takes the first field named AC_PowerRating, and ElementAt(0) throws
                // ArgumentOutOfRangeException if there is none. Example: AcPowerRating 4567.89
                // yields the description, a line break, then 4567.9 formatted with the current
                // culture, a space and the unit.
                var field = 
                    (this.ProductFieldList.Where(
                        delegate(ProductFieldInfo b) { return b.FieldName.Equals("AC_PowerRating"); }));
                return field.ElementAt(0).FieldDescription + "\r\n" + Math.Round(this.AcPowerRating, 1) + " "
                       + field.ElementAt(0).FieldUnit;
            }
        }

        public bool MppAreEqual
        {
            get
            {
                // Compares every pair (i, j) with i < j, so three entries give (0,1), (0,2) and
                // (1,2), and returns false at the first mismatch. With zero or one entry the loops
                // never run and the result is true.
                for (int i = 0; i < this.MppWrapperListe.Count - 1; i++)
                {
                    var tmpMpp = this.MppWrapperListe[i];
                    for (int j = i + 1; j < this.MppWrapperListe.Count; j++)
                    {
                        var tmpMppToCompare = this.MppWrapperListe[j];
                        if (!tmpMpp.ValueEqual(tmpMppToCompare))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        public List<MppWrapper> MppWrapperListe
        {
            get
            {
                return this.mppWrapperListe;
            }

            set
            {
                this.mppWrapperListe = value;
            }
        }

        public double MatchingEtaMpp100
        {
            get { return Convert.ToDouble(this.DbInverter.MatchingEtaMPP100); }
        }

        public double MatchingEtaMpp20
        {
            get { return Convert.ToDouble(this.DbInverter.MatchingEtaMPP20); }
        }

        public double MaxAcPower
        {
            get { return Convert.ToDouble(this.DbInverter.MaxAC_Power); }
        }

        public double MaxCurrentDc
        {
            get { return Convert.ToDouble(this.DbInverter.MaxCurrentDC); }
        }

        public double MaxDcPower
        {
            get { return Convert.ToDouble(this.DbInverter.MaxDC_Power); }
        }

        public double MaxInputVoltageDc
        {
            get { return Convert.ToDouble(this.DbInverter.MaxInputVoltageDC); }
        }

        public String Name
        {
            get { return this.DbInverter.Name; }
        }

        public double NightConsumption
        {
            get { return Convert.ToDouble(this.DbInverter.NightConsumption); }
        }

        public double NominalVoltageDc
        {
            get { return Convert.ToDouble(this.DbInverter.NominalVoltageDC); }
        }

        public int NumberOfMpPs
        {
            get { return Convert.ToInt32(this.DbInverter.Anzahl_MPP_Tracker); }
        }

        public int NumberOfPhases
        {
            get { return Convert.ToInt32(this.DbInverter.NumberOfPhases); }
        }

        public Parallelbetrieb ParallelMode
        {
            // The stored number is cast without a range check, so a value outside 0 to 2 becomes
            // an unnamed Parallelbetrieb that HasAnyParallelbetrieb treats as parallel.
            get { return (Parallelbetrieb)Convert.ToInt32(this.DbInverter.ParalellOperating); }
        }

        public List<ProductFieldInfo> ProductFieldList
        {
            get
            {
                // The attribute is read by reflection on every access. If the type has no
                // Alsavex_Product3Attribute, att is null and the next line throws.
                var tmp = this.DbInverter.GetObject().GetType();
                Alsavex_Product3Attribute att =
                (Alsavex_Product3Attribute)Attribute.GetCustomAttribute(tmp, typeof(Alsavex_Product3Attribute));
                var fieldList = att.GetFieldInfo();
                return fieldList;
            }
        }

        public double StandbyConsumption
        {
            get { return Convert.ToDouble(this.DbInverter.StandbyConsumption); }
        }

        public string TypenText
        {
            get
            {
                // Like LeistungsText, this needs a field named Version, or ElementAt(0) throws;
                // the result is that field's description, a line break and the inverter Name.
                var field =
                    this.ProductFieldList.Where(delegate(ProductFieldInfo b) { return b.FieldName.Equals("Version"); });
                return field.ElementAt(0).FieldDescription + "\r\n" + this.Name;
            }
        }

        public bool WithTransformer
        {
            get { return this.DbInverter.WithTransformer.Value; }
        }

        /// <summary>
        /// Compares the four tracker limits of two InvMPP rows with exact equality and uses no
        /// state of this wrapper; these are the same four values MppWrapper.ValueEqual compares
        /// after merging.
        /// </summary>
        public bool InvValueEqual(InvMPP anObjToCompare, InvMPP anObjToCompare2)
        {

            return anObjToCompare2.MaxCurrentPerMPP_Tracker == anObjToCompare.MaxCurrentPerMPP_Tracker &&
                anObjToCompare2.U_MPP_Min == anObjToCompare.U_MPP_Min && 
                anObjToCompare2.U_MPP_Max == anObjToCompare.U_MPP_Max && 
                anObjToCompare2.MaxPowerPerMPP_Tracker == anObjToCompare.MaxPowerPerMPP_Tracker;
        }

        private void OnParallelEintragChanged()
        {
            // Rebuilds from scratch, so each assignment of Eintrag discards the previous merged
            // entries.
            this.MppWrapperListe.Clear();
            // mppIndex runs across all groups, so trackers are consumed in order and none is used
            // twice.
            Int32 mppIndex = 0;
            // Sorting by Postion fixes which tracker each group element maps to.
            var invMppList = this.DbInverter.InvMPP.OrderBy(b => b.Postion).Select(b => b).ToList();
            foreach (var mpp in this.parallelEintrag)
            {
                var tmpMppWrapper = new MppWrapper();
                // Select ignores t and reads invMppList[mppIndex] lazily through the captured
                // variable, so each iteration picks the next tracker because the body increments
                // mppIndex. If the groups hold more elements than there are trackers, the indexer
                // throws ArgumentOutOfRangeException.
                foreach (var item in mpp.Select(t => invMppList[mppIndex]))
                {
                    // Current and power are summed over the group, while Id and both voltages are
                    // overwritten and so come from its last tracker. Example: groups of sizes 2
                    // and 1 over trackers A, B and C give one wrapper with the A+B current and
                    // power plus B's Id and voltages, and a second wrapper with C's values.
                    tmpMppWrapper.Id = item.ID;
                    tmpMppWrapper.MaxCurrent += Convert.ToDouble(item.MaxCurrentPerMPP_Tracker);
                    tmpMppWrapper.MaxPower += Convert.ToDouble(item.MaxPowerPerMPP_Tracker);
                    tmpMppWrapper.UmppMax = Convert.ToDouble(item.U_MPP_Max);
                    tmpMppWrapper.UmppMin = Convert.ToDouble(item.U_MPP_Min);
                    mppIndex++;
                }

                this.MppWrapperListe.Add(tmpMppWrapper);
            }
        }

        public enum Parallelbetrieb
        {
            KeinParallelbetrieb = 0, Parallelbetrieb = 1, KeinParallelbetriebUndAlleMpp = 2, 
        }
        public ParallelEintrag Eintrag
        {
            get
            {
                return this.parallelEintrag;
            }
            set
            {
                // Every assignment rebuilds the list, even with the same entry, and it does so in
                // place, so code holding the list object sees it cleared and refilled.
                this.parallelEintrag = value;
                this.OnParallelEintragChanged();
            }
        }
    }
}
