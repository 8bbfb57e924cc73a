/*
 * Maps one bidirectional inverter row of the QuareTix.DB.PV3 model to an Entity Framework entity.
 * The common product fields (ID, Name, CreatedAt, UpdatedAt) come from the Product base class, and
 * this class adds AC, battery, consumption and phase ratings. A caller builds a new instance with
 * CreateProducts_PVInvBidirectional, then fills in the optional ratings through the properties.
 * Each scalar setter wraps its store in ReportPropertyChanging and ReportPropertyChanged so the
 * object context can track the edit. The efficiency curve is not held in a field; it is read from
 * and attached to the RelationshipManager through the InvBiDirectEfficiencyPoints collection.
 */
namespace QuareTix.Contracts.Model {
    using QuareTix.Contracts;
    using QuareTix.Contracts.Infrastructure;
    using QuareTix.DB;
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Bidirectional battery inverter of off-grid and storage systems, with its efficiency curve (InvBiDirectEfficiencyPoints).
    /// </summary>
    [Alsavex_Product3("73756A42-891A-4631-8F1A-F9567BE721CE")]
    [EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="Products_PVInvBidirectional")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Products_PVInvBidirectional : Product, IProduct {
        /// <summary>
        /// Sets only the four required base-class values through an object initializer and returns
        /// the new, detached entity. Every rating declared below keeps its default: each
        /// Nullable&lt;double&gt; and Nullable&lt;int&gt; is null, and each Can*PhaseSystems flag
        /// is false. The efficiency-point collection starts empty until points are added or loaded.
        /// The entity key lives in the base class and comes from the id argument, so the caller
        /// must supply a distinct Guid for every new product.
        /// </summary>
        public static Products_PVInvBidirectional CreateProducts_PVInvBidirectional(System.Guid id, string name, System.DateTime createdAt, System.DateTime updatedAt) {
            return new Products_PVInvBidirectional() {
                ID = id, 
                Name = name, 
                CreatedAt = createdAt, 
                UpdatedAt = updatedAt, 
            };
        }

        #region Primitiveigenschaften
        /// <summary>
        /// IsNullable=true in the mapping matches the Nullable&lt;double&gt; type, so null means
        /// the value was never given and is stored as a database null rather than as 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> AC_RatedVoltage {
            get {
                return _AC_RatedVoltage;
            }
            set {
                // Must run before the field changes so the change tracker can record the old
                // value. EF requires this call to come before ReportPropertyChanged for the same
                // name, and the string must match the property name in the model. There is no
                // equality check first, so assigning the same value again still reports a change.
                this.ReportPropertyChanging("AC_RatedVoltage");
                // For a nullable value type SetValidValue returns the value unchanged. No range is
                // enforced here, so a negative or zero voltage is stored exactly as given.
                this._AC_RatedVoltage = StructuralObject.SetValidValue(value);
                // After the store, this marks AC_RatedVoltage as modified for the next SaveChanges
                // and raises PropertyChanged for bound views. The same three-step pattern repeats
                // in every scalar property below.
                this.ReportPropertyChanged("AC_RatedVoltage");
            }
        }
        /// <summary>
        /// Holds the value between loads and saves; it is null until the setter runs or the context
        /// materializes the row.
        /// </summary>
        private Nullable<double> _AC_RatedVoltage;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> AC_RatedPower_25C {
            get {
                return _AC_RatedPower_25C;
            }
            set {
                this.ReportPropertyChanging("AC_RatedPower_25C");
                this._AC_RatedPower_25C = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AC_RatedPower_25C");
            }
        }
        private Nullable<double> _AC_RatedPower_25C;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> AC_MaxGenCurrent {
            get {
                return _AC_MaxGenCurrent;
            }
            set {
                this.ReportPropertyChanging("AC_MaxGenCurrent");
                this._AC_MaxGenCurrent = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AC_MaxGenCurrent");
            }
        }
        private Nullable<double> _AC_MaxGenCurrent;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Batt_MaxInputVoltage {
            get {
                return _Batt_MaxInputVoltage;
            }
            set {
                this.ReportPropertyChanging("Batt_MaxInputVoltage");
                this._Batt_MaxInputVoltage = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Batt_MaxInputVoltage");
            }
        }
        private Nullable<double> _Batt_MaxInputVoltage;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Batt_MinInputVoltage {
            get {
                return _Batt_MinInputVoltage;
            }
            set {
                this.ReportPropertyChanging("Batt_MinInputVoltage");
                this._Batt_MinInputVoltage = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Batt_MinInputVoltage");
            }
        }
        private Nullable<double> _Batt_MinInputVoltage;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Batt_RatedInputVoltage {
            get {
                return _Batt_RatedInputVoltage;
            }
            set {
                this.ReportPropertyChanging("Batt_RatedInputVoltage");
                this._Batt_RatedInputVoltage = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Batt_RatedInputVoltage");
            }
        }
        private Nullable<double> _Batt_RatedInputVoltage;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Batt_MaxCurrent {
            get {
                return _Batt_MaxCurrent;
            }
            set {
                this.ReportPropertyChanging("Batt_MaxCurrent");
                this._Batt_MaxCurrent = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Batt_MaxCurrent");
            }
        }
        private Nullable<double> _Batt_MaxCurrent;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Consumption_WithoutLast {
            get {
                return _Consumption_WithoutLast;
            }
            set {
                this.ReportPropertyChanging("Consumption_WithoutLast");
                this._Consumption_WithoutLast = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Consumption_WithoutLast");
            }
        }
        private Nullable<double> _Consumption_WithoutLast;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Consumption_Standby {
            get {
                return _Consumption_Standby;
            }
            set {
                this.ReportPropertyChanging("Consumption_Standby");
                this._Consumption_Standby = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Consumption_Standby");
            }
        }
        private Nullable<double> _Consumption_Standby;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> AC_30MinPower {
            get {
                return _AC_30MinPower;
            }
            set {
                this.ReportPropertyChanging("AC_30MinPower");
                this._AC_30MinPower = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AC_30MinPower");
            }
        }
        private Nullable<double> _AC_30MinPower;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> AC_60MinPower {
            get {
                return _AC_60MinPower;
            }
            set {
                this.ReportPropertyChanging("AC_60MinPower");
                this._AC_60MinPower = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AC_60MinPower");
            }
        }
        private Nullable<double> _AC_60MinPower;
        
        /// <summary>
        /// Unlike the ratings above, the phase flags are non-nullable in both the mapping and the
        /// type, so "unknown" cannot be expressed. An instance from the factory reports false for
        /// all three flags until they are set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Can1PhaseSystems {
            get {
                return _Can1PhaseSystems;
            }
            set {
                this.ReportPropertyChanging("Can1PhaseSystems");
                // The value-type overload returns the bool as is; this line only keeps the setter
                // in the same shape as the nullable ones.
                this._Can1PhaseSystems = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Can1PhaseSystems");
            }
        }
        private bool _Can1PhaseSystems;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Can2PhaseSystems {
            get {
                return _Can2PhaseSystems;
            }
            set {
                this.ReportPropertyChanging("Can2PhaseSystems");
                this._Can2PhaseSystems = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Can2PhaseSystems");
            }
        }
        private bool _Can2PhaseSystems;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Can3PhaseSystems {
            get {
                return _Can3PhaseSystems;
            }
            set {
                this.ReportPropertyChanging("Can3PhaseSystems");
                this._Can3PhaseSystems = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Can3PhaseSystems");
            }
        }
        private bool _Can3PhaseSystems;
        
        /// <summary>
        /// Stored independently of Can1PhaseSystems. Nothing in this class ties the two together,
        /// so a count can be present while the flag is false, or null while it is true.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> MaxNumberParallel1Phase {
            get {
                return _MaxNumberParallel1Phase;
            }
            set {
                this.ReportPropertyChanging("MaxNumberParallel1Phase");
                this._MaxNumberParallel1Phase = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaxNumberParallel1Phase");
            }
        }
        private Nullable<int> _MaxNumberParallel1Phase;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> MaxNumberParallel2Phase {
            get {
                return _MaxNumberParallel2Phase;
            }
            set {
                this.ReportPropertyChanging("MaxNumberParallel2Phase");
                this._MaxNumberParallel2Phase = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaxNumberParallel2Phase");
            }
        }
        private Nullable<int> _MaxNumberParallel2Phase;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> MaxNumberParallel3Phase {
            get {
                return _MaxNumberParallel3Phase;
            }
            set {
                this.ReportPropertyChanging("MaxNumberParallel3Phase");
                this._MaxNumberParallel3Phase = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaxNumberParallel3Phase");
            }
        }
        private Nullable<int> _MaxNumberParallel3Phase;
        #endregion

        #region Navigationseigenschaften
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the collection out of XML and SOAP serialization.
        /// DataMember keeps it in DataContract serialization, where IsReference on the class lets
        /// the entity and its points reference each other without endless nesting.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_InvEfficiencyPoints_PVInvBidirectional", "InvBiDirectEfficiencyPoints")]
        public EntityCollection<InvBiDirectEfficiencyPoints> InvBiDirectEfficiencyPoints {
            get {
                // Returns the related collection that the RelationshipManager owns, looked up by
                // the fully qualified relationship name and the target role name. Both strings
                // must match the model, so every call yields the same tracked collection rather
                // than a new one.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InvBiDirectEfficiencyPoints>("QuareTix.DB.PV3.FK_InvEfficiencyPoints_PVInvBidirectional", "InvBiDirectEfficiencyPoints");
            }
            set {
                // A null assignment is ignored and the current collection stays. A non-null
                // collection is handed to InitializeRelatedCollection, which binds it as this
                // entity's end of the relationship.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InvBiDirectEfficiencyPoints>("QuareTix.DB.PV3.FK_InvEfficiencyPoints_PVInvBidirectional", "InvBiDirectEfficiencyPoints", value);
                }
            }
        }
        #endregion
    }
}
