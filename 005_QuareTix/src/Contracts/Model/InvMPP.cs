/*
 * Represents one InvMPP row of the QuareTix.DB.PV3 model as an Entity Framework EntityObject. It
 * holds a Guid key, four optional double limits, an optional integer Postion and a reference to
 * one Products_PVInvGridConn. Scalar setters wrap each field write in change notifications for the
 * tracker, and the related connection is kept by the RelationshipManager. Equals gives the class
 * value equality over the four limits alone, passing each pair through SameRounded, so the key,
 * Postion and the link play no part. The serialization attributes follow the same pattern as the
 * other entity classes, with XML and SOAP serializers skipping the navigation property.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
using QuareTix.Contracts.Infrastructure;

namespace QuareTix.Contracts.Model {
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="InvMPP")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [Alsavex_Product3("fafceb7c-151a-45cb-a9c1-ea95565b0c42")]
    public class InvMPP : EntityObject {
        /// <summary>
        /// Create a new InvMPP object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static InvMPP CreateInvMPP(global::System.Guid id) {
            // Only the key is set; the four limit values stay null, and Equals treats a null limit
            // as equal only to another null limit.
            return new InvMPP() { ID = id };
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _ID;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // The key setter is the only setter here that stays silent when the value is
                // unchanged. The four limits and Postion report every assignment.
                if ((_ID != value)) {
                    // The notices must bracket the write in this order, so the tracker hears of
                    // the change before the old key is replaced.
                    this.ReportPropertyChanging(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39240));
                    _ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39248));
                }
            }
        }
        /// <summary>
        /// Backing field for the key, written only through the ID setter in this class.
        /// </summary>
        private global::System.Guid _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> MaxCurrentPerMPP_Tracker {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _MaxCurrentPerMPP_Tracker;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // No comparison comes before the notice, so a write of the same value is still
                // reported to the tracker.
                this.ReportPropertyChanging(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39256));
                // SetValidValue passes the nullable double through as given, so assigning null
                // clears the limit, matching IsNullable=true on the attribute.
                _MaxCurrentPerMPP_Tracker = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39308));
            }
        }
        private Nullable<global::System.Double> _MaxCurrentPerMPP_Tracker;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> MaxPowerPerMPP_Tracker {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _MaxPowerPerMPP_Tracker;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.ReportPropertyChanging(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39360));
                // No range or sign check is made, so any double, including NaN and infinities, is
                // stored.
                _MaxPowerPerMPP_Tracker = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39408));
            }
        }
        private Nullable<global::System.Double> _MaxPowerPerMPP_Tracker;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> U_MPP_Min {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _U_MPP_Min;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Nothing keeps U_MPP_Min at or below U_MPP_Max. Each bound is set on its own and
                // in any order.
                this.ReportPropertyChanging(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39456));
                _U_MPP_Min = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39478));
            }
        }
        private Nullable<global::System.Double> _U_MPP_Min;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> U_MPP_Max {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _U_MPP_Max;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.ReportPropertyChanging(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39500));
                // Same pass-through write as U_MPP_Min. Equals compares the pair bound by bound,
                // not as a range.
                _U_MPP_Max = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39522));
            }
        }
        private Nullable<global::System.Double> _U_MPP_Max;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Postion {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _Postion;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Postion is tracked like the limits but Equals never reads it, so two trackers at
                // different positions with equal limits compare equal.
                this.ReportPropertyChanging(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39544));
                _Postion = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39562));
            }
        }
        private Nullable<global::System.Int32> _Postion;
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// Two instances with different IDs are still equal if their limits match after rounding.
        /// For example, a U_MPP_Min of 600.001 against 600.0, with the other three limits
        /// identical, compares equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Equals(object obj) {
            // A null argument yields false rather than an exception.
            if (obj == null) { return false; }
            // The as cast accepts InvMPP and any class derived from it. Every other type gives
            // null and returns false on the next line.
            var compareTo = obj as QuareTix.Contracts.Model.InvMPP;
            if (compareTo == null) { return false; }
            // Each of the four limits is rounded to two decimals before comparison, so 600.004 and
            // 599.996 both become 600.00 and match, while 600.004 and 600.006 become 600.00 and
            // 600.01 and do not. A null limit matches only a null limit on the other side.
            // GetHashCode is not overridden, so equal trackers
            // may hash differently in hash-based collections.
            return (SameRounded(U_MPP_Min, compareTo.U_MPP_Min) && SameRounded(U_MPP_Max, compareTo.U_MPP_Max) && SameRounded(MaxCurrentPerMPP_Tracker, compareTo.MaxCurrentPerMPP_Tracker) && SameRounded(MaxPowerPerMPP_Tracker, compareTo.MaxPowerPerMPP_Tracker));
        }

        /// <summary>
        /// Shared by Equals for each of the four limit pairs. Being static, it reads only its two
        /// arguments.
        /// </summary>
        private static bool SameRounded(global::System.Nullable<global::System.Double> a, global::System.Nullable<global::System.Double> b) {
            // If either side lacks a value, the result is whether both lack one: null against 3.0
            // gives false, null against null gives true, and no rounding happens.
            if (!a.HasValue || !b.HasValue) { return a.HasValue == b.HasValue; }
            // Math.Round to two digits rounds halves to even, so an exactly stored 2.125 becomes
            // 2.12 and 2.375 becomes 2.38. Unlike ==, double.Equals treats NaN as equal to NaN, so
            // two NaN limits match.
            return Math.Round(a.Value,2).Equals(Math.Round(b.Value,2));
        }

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_InvMpp_PVInvGridConns", "Products_PVInvGridConns")]
        public Products_PVInvGridConn Products_PVInvGridConns {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the Value of the EntityReference the RelationshipManager keeps for
                // FK_InvMpp_PVInvGridConns; this accessor calls no Load itself.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Products_PVInvGridConn>(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39580), PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39676)).Value;
            }
            // Writing null through Value removes the link, while the Reference setter below
            // ignores null.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Products_PVInvGridConn>(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39726), PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39822)).Value = value;
            }
        }

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Products_PVInvGridConn> Products_PVInvGridConnsReference {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the reference itself, for Load, IsLoaded or EntityKey use without
                // touching Value; Browsable(false) keeps it out of property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Products_PVInvGridConn>(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39872), PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39968));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // A null value leaves the current reference in place. A non-null one is attached
                // through InitializeRelatedReference.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Products_PVInvGridConn>(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40018), PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40114), value);
                }
            }
        }
        #endregion

    }
}
