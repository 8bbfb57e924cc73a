/*
 * Defines a battery product entity for the Entity Framework object model. It holds nullable
 * numeric values, a collection of capacity/current points, and single references to type,
 * construction, application, norm and fence-construction entities. Each scalar setter reports the
 * change before and after storing the value so the owning object context can track it. Each
 * navigation property reads or writes through the entity's RelationshipManager, using a
 * relationship name and role that must match the entity data model. Three read-only members at the
 * end derive values from that data: a localized construction text, a voltage scaled by the series
 * cell count, and the capacity at a current of 10.
 */
namespace QuareTix.Contracts.Model {
    using QuareTix.Contracts;
    using QuareTix.Contracts.Infrastructure;
    using QuareTix.DB;
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true on the data contract makes the serializer keep object identity, so an
    /// entity reachable through several navigation paths is written once and cycles do not recurse.
    /// The EdmEntityType namespace and name must match the conceptual model, or the context cannot
    /// map this class.
    /// </summary>
    [Alsavex_Product3("24D51568-8DAC-4897-9376-67E2F05E278F")]
    [EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="Products_PVBattery")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Products_PVBattery : Product, IProduct {
        /// <summary>
        /// Fills only the four values passed in; every battery-specific value starts as null and
        /// every relationship starts empty. The object is not attached to any context until the
        /// caller adds it.
        /// </summary>
        public static Products_PVBattery CreateProducts_PVBattery(System.Guid id, string name, System.DateTime createdAt, System.DateTime updatedAt) {
            return new Products_PVBattery() {
                ID = id, 
                Name = name, 
                CreatedAt = createdAt, 
                UpdatedAt = updatedAt, 
            };
        }

        #region Primitiveigenschaften
        /// <summary>
        /// Nullable in the model, so a null here is stored as a database null rather than as zero.
        /// Any code that calls .Value on this or its sibling properties must expect an
        /// InvalidOperationException while it is unset.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> RatedCapacity {
            get {
                return _RatedCapacity;
            }
            // The order matters: ReportPropertyChanging must come before the field changes and
            // ReportPropertyChanged after it, or change tracking records the wrong original value.
            // The string must match the property name exactly.
            set {
                this.ReportPropertyChanging("RatedCapacity");
                // For a Nullable<double>, SetValidValue returns the value unchanged, including
                // null.
                this._RatedCapacity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RatedCapacity");
            }
        }
        /// <summary>
        /// Backing field read and written only through the property, so direct writes to it would
        /// skip change notification.
        /// </summary>
        private Nullable<double> _RatedCapacity;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> ChargeEfficiency {
            get {
                return _ChargeEfficiency;
            }
            set {
                this.ReportPropertyChanging("ChargeEfficiency");
                this._ChargeEfficiency = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ChargeEfficiency");
            }
        }
        private Nullable<double> _ChargeEfficiency;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> DischargeEfficiency {
            get {
                return _DischargeEfficiency;
            }
            set {
                this.ReportPropertyChanging("DischargeEfficiency");
                this._DischargeEfficiency = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DischargeEfficiency");
            }
        }
        private Nullable<double> _DischargeEfficiency;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Selfdischarge {
            get {
                return _Selfdischarge;
            }
            set {
                this.ReportPropertyChanging("Selfdischarge");
                this._Selfdischarge = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Selfdischarge");
            }
        }
        private Nullable<double> _Selfdischarge;
        
        /// <summary>
        /// Per-cell value in the sense used by RatedVoltageCalculated, which multiplies it by
        /// NumberOfCellsSerie.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> RatedVoltage {
            get {
                return _RatedVoltage;
            }
            set {
                this.ReportPropertyChanging("RatedVoltage");
                this._RatedVoltage = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RatedVoltage");
            }
        }
        private Nullable<double> _RatedVoltage;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> InternalResistance {
            get {
                return _InternalResistance;
            }
            set {
                this.ReportPropertyChanging("InternalResistance");
                this._InternalResistance = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("InternalResistance");
            }
        }
        private Nullable<double> _InternalResistance;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Length {
            get {
                return _Length;
            }
            set {
                this.ReportPropertyChanging("Length");
                this._Length = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Length");
            }
        }
        private Nullable<double> _Length;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Width {
            get {
                return _Width;
            }
            set {
                this.ReportPropertyChanging("Width");
                this._Width = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Width");
            }
        }
        private Nullable<double> _Width;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Height {
            get {
                return _Height;
            }
            set {
                this.ReportPropertyChanging("Height");
                this._Height = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Height");
            }
        }
        private Nullable<double> _Height;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Weight {
            get {
                return _Weight;
            }
            set {
                this.ReportPropertyChanging("Weight");
                this._Weight = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Weight");
            }
        }
        private Nullable<double> _Weight;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> HeatCapacity {
            get {
                return _HeatCapacity;
            }
            set {
                this.ReportPropertyChanging("HeatCapacity");
                this._HeatCapacity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HeatCapacity");
            }
        }
        private Nullable<double> _HeatCapacity;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> EmissionCoefficient {
            get {
                return _EmissionCoefficient;
            }
            set {
                this.ReportPropertyChanging("EmissionCoefficient");
                this._EmissionCoefficient = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EmissionCoefficient");
            }
        }
        private Nullable<double> _EmissionCoefficient;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> ConvectionCoefficient {
            get {
                return _ConvectionCoefficient;
            }
            set {
                this.ReportPropertyChanging("ConvectionCoefficient");
                this._ConvectionCoefficient = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConvectionCoefficient");
            }
        }
        private Nullable<double> _ConvectionCoefficient;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> LifeCycles {
            get {
                return _LifeCycles;
            }
            set {
                this.ReportPropertyChanging("LifeCycles");
                this._LifeCycles = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LifeCycles");
            }
        }
        private Nullable<double> _LifeCycles;
        
        /// <summary>
        /// Declared as a nullable double although it holds a count, so a fractional value is
        /// accepted here without complaint.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> NumberOfCellsSerie {
            get {
                return _NumberOfCellsSerie;
            }
            set {
                this.ReportPropertyChanging("NumberOfCellsSerie");
                this._NumberOfCellsSerie = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NumberOfCellsSerie");
            }
        }
        private Nullable<double> _NumberOfCellsSerie;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> NumberOfCellsParallel {
            get {
                return _NumberOfCellsParallel;
            }
            set {
                this.ReportPropertyChanging("NumberOfCellsParallel");
                this._NumberOfCellsParallel = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NumberOfCellsParallel");
            }
        }
        private Nullable<double> _NumberOfCellsParallel;
        #endregion
        #region Navigationseigenschaften
        /// <summary>
        /// Excluded from XML and SOAP serialization but kept for data contract serialization, which
        /// can carry the cycles back to this entity because of IsReference.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_BatterieCapacityCurrentPoints_Products_PVBatteries", "BatterieCapacityCurrentPoints")]
        public EntityCollection<BatterieCapacityCurrentPoints> BatterieCapacityCurrentPoints {
            // Returns the tracked collection for this relationship. The relationship name is
            // namespace-qualified and the second argument is the target role, and both must match
            // the model.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BatterieCapacityCurrentPoints>("QuareTix.DB.PV3.FK_BatterieCapacityCurrentPoints_Products_PVBatteries", "BatterieCapacityCurrentPoints");
            }
            // A null assignment is ignored, so the collection cannot be cleared by setting it to
            // null. InitializeRelatedCollection is what serializers use to attach a deserialized
            // collection to this entity.
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BatterieCapacityCurrentPoints>("QuareTix.DB.PV3.FK_BatterieCapacityCurrentPoints_Products_PVBatteries", "BatterieCapacityCurrentPoints", value);
                }
            }
        }
        
        /// <summary>
        /// Convenience wrapper over BatteryTypesReference that exposes only the related entity
        /// itself.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "Products_PVBatteryBatteryTypes", "BatteryTypes")]
        public BatteryTypes BatteryTypes {
            // Value is null when no related entity has been loaded or assigned, so callers must
            // not assume a type is present.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BatteryTypes>("QuareTix.DB.PV3.Products_PVBatteryBatteryTypes", "BatteryTypes").Value;
            }
            // Assigning null here removes the relationship, unlike the Reference property setter
            // below, which ignores null.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BatteryTypes>("QuareTix.DB.PV3.Products_PVBatteryBatteryTypes", "BatteryTypes").Value = value;
            }
        }
        
        /// <summary>
        /// Hidden from property grids because it exposes the EntityReference object itself. Through
        /// it, callers can check IsLoaded or call Load before reading BatteryTypes.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BatteryTypes> BatteryTypesReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BatteryTypes>("QuareTix.DB.PV3.Products_PVBatteryBatteryTypes", "BatteryTypes");
            }
            set {
                // Null is skipped for the same reason as in the collection setter: only a real
                // reference can be attached during deserialization.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BatteryTypes>("QuareTix.DB.PV3.Products_PVBatteryBatteryTypes", "BatteryTypes", value);
                }
            }
        }
        
        /// <summary>
        /// Same single-reference pattern as BatteryTypes, for the construction entity.
        /// _Construction depends on this reference being set.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "Products_PVBatteryBatteryConstructions", "BatteryConstructions")]
        public BatteryConstructions BatteryConstructions {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BatteryConstructions>("QuareTix.DB.PV3.Products_PVBatteryBatteryConstructions", "BatteryConstructions").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BatteryConstructions>("QuareTix.DB.PV3.Products_PVBatteryBatteryConstructions", "BatteryConstructions").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BatteryConstructions> BatteryConstructionsReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BatteryConstructions>("QuareTix.DB.PV3.Products_PVBatteryBatteryConstructions", "BatteryConstructions");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BatteryConstructions>("QuareTix.DB.PV3.Products_PVBatteryBatteryConstructions", "BatteryConstructions", value);
                }
            }
        }
        
        /// <summary>
        /// Same single-reference pattern as BatteryTypes, for the application entity.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "Products_PVBatteryBatteryApplications", "BatteryApplications")]
        public BatteryApplications BatteryApplications {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BatteryApplications>("QuareTix.DB.PV3.Products_PVBatteryBatteryApplications", "BatteryApplications").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BatteryApplications>("QuareTix.DB.PV3.Products_PVBatteryBatteryApplications", "BatteryApplications").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BatteryApplications> BatteryApplicationsReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BatteryApplications>("QuareTix.DB.PV3.Products_PVBatteryBatteryApplications", "BatteryApplications");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BatteryApplications>("QuareTix.DB.PV3.Products_PVBatteryBatteryApplications", "BatteryApplications", value);
                }
            }
        }
        
        /// <summary>
        /// Same single-reference pattern as BatteryTypes, for the norm entity.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "Products_PVBatteryBatteryNorms", "BatteryNorms")]
        public BatteryNorms BatteryNorms {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BatteryNorms>("QuareTix.DB.PV3.Products_PVBatteryBatteryNorms", "BatteryNorms").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BatteryNorms>("QuareTix.DB.PV3.Products_PVBatteryBatteryNorms", "BatteryNorms").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BatteryNorms> BatteryNormsReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BatteryNorms>("QuareTix.DB.PV3.Products_PVBatteryBatteryNorms", "BatteryNorms");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BatteryNorms>("QuareTix.DB.PV3.Products_PVBatteryBatteryNorms", "BatteryNorms", value);
                }
            }
        }
        
        /// <summary>
        /// Same single-reference pattern as BatteryTypes, for the fence-construction entity.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "Products_PVBatteryBatteryFenceConstructions", "BatteryFenceConstructions")]
        public BatteryFenceConstructions BatteryFenceConstructions {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BatteryFenceConstructions>("QuareTix.DB.PV3.Products_PVBatteryBatteryFenceConstructions", "BatteryFenceConstructions").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BatteryFenceConstructions>("QuareTix.DB.PV3.Products_PVBatteryBatteryFenceConstructions", "BatteryFenceConstructions").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BatteryFenceConstructions> BatteryFenceConstructionsReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BatteryFenceConstructions>("QuareTix.DB.PV3.Products_PVBatteryBatteryFenceConstructions", "BatteryFenceConstructions");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BatteryFenceConstructions>("QuareTix.DB.PV3.Products_PVBatteryBatteryFenceConstructions", "BatteryFenceConstructions", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Read-only text for the related construction, looked up by the construction entity's ID
        /// in a localized table. It is computed on every read and has no backing field.
        /// </summary>
        public String _Construction
        {
            get { 
                // A new translation service and a new lookup table are created on each property
                // read, so reading this in a loop repeats the full lookup each time.
                QuareTix.PVSOL.Services.BatterieTranslation bat = new QuareTix.PVSOL.Services.BatterieTranslation();
                var data = bat.GetLocalizedAvailableAvailableConstructions();
                // Throws a NullReferenceException when BatteryConstructions is null, which happens
                // whenever the reference was never set or loaded.
                return data[BatteryConstructions.ID];
            }
        }

        /// <summary>
        /// Derived voltage, computed on each read and not stored.
        /// </summary>
        public double RatedVoltageCalculated
        {
            // Multiplies the per-cell value by the series cell count; for example, 3.2 and 16 give
            // 51.2. If either value is null, the .Value access throws an InvalidOperationException
            // instead of returning a default.
            get { return  RatedVoltage.Value * NumberOfCellsSerie.Value; } 
        }

        /// <summary>
        /// Capacity taken from the capacity/current curve at the single point whose current equals
        /// 10, rather than from the RatedCapacity column.
        /// </summary>
        public double _RatedCapactiy
        {
            get
            {
                // Picks the first point with Current equal to 10 in enumeration order, so if
                // several points share that current, only one is used. No interpolation is done:
                // with points at 5 and 12 only, no match is found.
                var c = BatterieCapacityCurrentPoints.FirstOrDefault(m => m.Current == 10);
                if (c == null)
                {
                    // A missing point gives 0, which callers cannot tell apart from a point whose
                    // capacity really is 0. For example, points (5, 90) and (10, 100) give 100,
                    // and points (5, 90) and (20, 80) give 0.
                    return 0;
                }
                else return c.Capacity.Value;
            }
        }

    }
}
