/*
 * Represents one InvEfficiencyPoint row of the QuareTix.DB.PV3 model as an Entity Framework
 * EntityObject with a Guid key, two optional doubles EtaX and EtaY, and a reference to one
 * Products_PVInvGridConn. Each scalar setter wraps its field write between ReportPropertyChanging
 * and ReportPropertyChanged, so a context tracking the entity sees the edit. The related
 * connection lives in the RelationshipManager instead of a field. The Data Contract attributes let
 * the entity travel with its reference, while XML and SOAP serialization skip the navigation
 * property.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace QuareTix.Contracts.Model {
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="InvEfficiencyPoint")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class InvEfficiencyPoint : EntityObject {
        /// <summary>
        /// Create a new InvEfficiencyPoint object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static InvEfficiencyPoint CreateInvEfficiencyPoint(global::System.Guid id) {
            // Only the key is assigned here. EtaX and EtaY stay null, and no connection is linked
            // until the caller sets them through the properties.
            return new InvEfficiencyPoint() { ID = id };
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
                // Assigning the current key is a no-op that reports nothing. The EtaX and EtaY
                // setters have no such guard and report even a write of the same value.
                if ((_ID != value)) {
                    // The changing notice has to come before the field write and the changed
                    // notice after it, so the tracker is told before the old value is replaced;
                    // keep the three steps in this order in every setter.
                    this.ReportPropertyChanging(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(38488));
                    // For a Guid, SetValidValue returns the value unchanged.
                    _ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(38496));
                }
            }
        }
        private global::System.Guid _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> EtaX {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _EtaX;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // No comparison is made first, so an attached entity can be marked modified by
                // this write even when the new value equals the old.
                this.ReportPropertyChanging(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(38504));
                // Null passes through unchanged, in line with IsNullable=true on the mapping
                // attribute.
                _EtaX = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(38516));
            }
        }
        private Nullable<global::System.Double> _EtaX;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> EtaY {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _EtaY;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Same bracketed write as EtaX, and null is allowed here too.
                this.ReportPropertyChanging(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(38528));
                _EtaY = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(38540));
            }
        }
        private Nullable<global::System.Double> _EtaY;
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_InvEfficiencyPoints_PVInvGridConns", "Products_PVInvGridConns")]
        public Products_PVInvGridConn Products_PVInvGridConns {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the Value of the EntityReference that the RelationshipManager keeps for
                // this relationship; this accessor calls no Load itself.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Products_PVInvGridConn>(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(38552), PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(38674)).Value;
            }
            // Writing Value links the given connection, and writing null removes the link. The
            // Products_PVInvGridConnsReference setter, by contrast, ignores null.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Products_PVInvGridConn>(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(38724), PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(38846)).Value = value;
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
                // Returns the reference object itself, so callers can Load it, test IsLoaded or
                // read EntityKey without going through Value; Browsable(false) keeps it out of
                // property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Products_PVInvGridConn>(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(38896), PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39018));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // A null value is ignored and the current reference stays. A non-null one is
                // handed to InitializeRelatedReference to attach it to this entity.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Products_PVInvGridConn>(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39068), PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(39190), value);
                }
            }
        }
        #endregion

    }
}
