/*
 * Maps one grid-connected inverter row of the QuareTix.DB.PV3 model to an Entity Framework entity
 * built on the Product base class. It holds power ratings, efficiencies, DC and AC wiring limits
 * and protection data. A new instance comes from CreateProducts_PVInvGridConn with only the
 * base-class values set; every other property is then assigned through setters that bracket the
 * store with ReportPropertyChanging and ReportPropertyChanged. The MPP trackers and efficiency
 * points are not stored in fields but reached through two RelationshipManager collections. The
 * unmapped Anzahl_MPP_Tracker property derives its value from the InvMPP collection at each read.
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
    /// Grid-connected inverter: ratings, efficiencies and wiring limits, with its MPP trackers (InvMPP) and its efficiency curve (InvEfficiencyPoints).
    /// </summary>
    [Alsavex_Product3("E49CFC57-2127-4142-94C5-142D554DF494")]
    [EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="Products_PVInvGridConn")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Products_PVInvGridConn : Product, IProduct {
        /// <summary>
        /// Sets only ID, Name, CreatedAt and UpdatedAt, which the Product base class declares, and
        /// returns a detached entity. Every rating declared here stays null, and both related
        /// collections start empty. The id argument becomes the entity key, so it must not repeat
        /// an existing product's Guid when the entity is added to a context.
        /// </summary>
        public static Products_PVInvGridConn CreateProducts_PVInvGridConn(System.Guid id, string name, System.DateTime createdAt, System.DateTime updatedAt) {
            return new Products_PVInvGridConn() {
                ID = id, 
                Name = name, 
                CreatedAt = createdAt, 
                UpdatedAt = updatedAt, 
            };
        }

        #region Primitiveigenschaften
        /// <summary>
        /// Like every scalar property in this class, DC_PowerRating is mapped as nullable. A null
        /// therefore means "not specified" and is saved as a database null, not as zero.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> DC_PowerRating {
            get {
                return _DC_PowerRating;
            }
            set {
                // Runs before the store so the change tracker can capture the original value. The
                // name string must equal the mapped property name, and the call must precede
                // ReportPropertyChanged.
                this.ReportPropertyChanging("DC_PowerRating");
                // Returns the nullable double unchanged. No range or unit check happens here, so
                // any value the caller passes, including negative ones, is kept.
                this._DC_PowerRating = StructuralObject.SetValidValue(value);
                // Marks DC_PowerRating modified for the next SaveChanges and raises
                // PropertyChanged. With no equality test before it, re-assigning the current value
                // still marks the property modified.
                this.ReportPropertyChanged("DC_PowerRating");
            }
        }
        private Nullable<double> _DC_PowerRating;
        
        /// <summary>
        /// Kept separately from DC_PowerRating with no check between them, so a maximum below the
        /// rating is stored as given. The same independence holds for AC_PowerRating and
        /// MaxAC_Power below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MaxDC_Power {
            get {
                return _MaxDC_Power;
            }
            set {
                this.ReportPropertyChanging("MaxDC_Power");
                this._MaxDC_Power = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaxDC_Power");
            }
        }
        private Nullable<double> _MaxDC_Power;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> AC_PowerRating {
            get {
                return _AC_PowerRating;
            }
            set {
                this.ReportPropertyChanging("AC_PowerRating");
                this._AC_PowerRating = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AC_PowerRating");
            }
        }
        private Nullable<double> _AC_PowerRating;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MaxAC_Power {
            get {
                return _MaxAC_Power;
            }
            set {
                this.ReportPropertyChanging("MaxAC_Power");
                this._MaxAC_Power = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaxAC_Power");
            }
        }
        private Nullable<double> _MaxAC_Power;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> FeedInFrom {
            get {
                return _FeedInFrom;
            }
            set {
                this.ReportPropertyChanging("FeedInFrom");
                this._FeedInFrom = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FeedInFrom");
            }
        }
        private Nullable<double> _FeedInFrom;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> StandbyConsumption {
            get {
                return _StandbyConsumption;
            }
            set {
                this.ReportPropertyChanging("StandbyConsumption");
                this._StandbyConsumption = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StandbyConsumption");
            }
        }
        private Nullable<double> _StandbyConsumption;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> NightConsumption {
            get {
                return _NightConsumption;
            }
            set {
                this.ReportPropertyChanging("NightConsumption");
                this._NightConsumption = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NightConsumption");
            }
        }
        private Nullable<double> _NightConsumption;
        
        /// <summary>
        /// MatchingEtaMPP20 and MatchingEtaMPP100 are two independent nullable values; neither is
        /// computed from the efficiency points collection.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MatchingEtaMPP20 {
            get {
                return _MatchingEtaMPP20;
            }
            set {
                this.ReportPropertyChanging("MatchingEtaMPP20");
                this._MatchingEtaMPP20 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MatchingEtaMPP20");
            }
        }
        private Nullable<double> _MatchingEtaMPP20;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MatchingEtaMPP100 {
            get {
                return _MatchingEtaMPP100;
            }
            set {
                this.ReportPropertyChanging("MatchingEtaMPP100");
                this._MatchingEtaMPP100 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MatchingEtaMPP100");
            }
        }
        private Nullable<double> _MatchingEtaMPP100;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MaxInputVoltageDC {
            get {
                return _MaxInputVoltageDC;
            }
            set {
                this.ReportPropertyChanging("MaxInputVoltageDC");
                this._MaxInputVoltageDC = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaxInputVoltageDC");
            }
        }
        private Nullable<double> _MaxInputVoltageDC;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MaxCurrentDC {
            get {
                return _MaxCurrentDC;
            }
            set {
                this.ReportPropertyChanging("MaxCurrentDC");
                this._MaxCurrentDC = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaxCurrentDC");
            }
        }
        private Nullable<double> _MaxCurrentDC;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> NominalVoltageDC {
            get {
                return _NominalVoltageDC;
            }
            set {
                this.ReportPropertyChanging("NominalVoltageDC");
                this._NominalVoltageDC = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NominalVoltageDC");
            }
        }
        private Nullable<double> _NominalVoltageDC;
        
        /// <summary>
        /// EtaEU and EtaCEC are plain stored numbers. This class does not derive them from
        /// InvEfficiencyPoints, so they can differ from what the curve would give.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> EtaEU {
            get {
                return _EtaEU;
            }
            set {
                this.ReportPropertyChanging("EtaEU");
                this._EtaEU = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EtaEU");
            }
        }
        private Nullable<double> _EtaEU;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> EtaCEC {
            get {
                return _EtaCEC;
            }
            set {
                this.ReportPropertyChanging("EtaCEC");
                this._EtaCEC = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EtaCEC");
            }
        }
        private Nullable<double> _EtaCEC;
        
        /// <summary>
        /// The phase count is a nullable int, so an inverter whose phase count was never entered
        /// reads null rather than a default.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> NumberOfPhases {
            get {
                return _NumberOfPhases;
            }
            set {
                this.ReportPropertyChanging("NumberOfPhases");
                this._NumberOfPhases = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NumberOfPhases");
            }
        }
        private Nullable<int> _NumberOfPhases;
        
        /// <summary>
        /// Unlike the non-nullable flags of the bidirectional inverter, this bool is nullable. It
        /// has three states: true, false, and null for unknown.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> WithTransformer {
            get {
                return _WithTransformer;
            }
            set {
                this.ReportPropertyChanging("WithTransformer");
                this._WithTransformer = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WithTransformer");
            }
        }
        private Nullable<bool> _WithTransformer;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> ChangeOfEtaDependentOnVoltage {
            get {
                return _ChangeOfEtaDependentOnVoltage;
            }
            set {
                this.ReportPropertyChanging("ChangeOfEtaDependentOnVoltage");
                this._ChangeOfEtaDependentOnVoltage = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ChangeOfEtaDependentOnVoltage");
            }
        }
        private Nullable<double> _ChangeOfEtaDependentOnVoltage;
        
        /// <summary>
        /// Typed as a nullable double, so a count of inputs reads back as a double value such as
        /// 2.0. Code that needs an integer must convert it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> DC_InputCount {
            get {
                return _DC_InputCount;
            }
            set {
                this.ReportPropertyChanging("DC_InputCount");
                this._DC_InputCount = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DC_InputCount");
            }
        }
        private Nullable<double> _DC_InputCount;
        
        /// <summary>
        /// The minimum and maximum DC wire cross-sections are separate nullable values. Nothing
        /// here checks that the minimum is not above the maximum.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MinWireCrossSectionDC {
            get {
                return _MinWireCrossSectionDC;
            }
            set {
                this.ReportPropertyChanging("MinWireCrossSectionDC");
                this._MinWireCrossSectionDC = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MinWireCrossSectionDC");
            }
        }
        private Nullable<double> _MinWireCrossSectionDC;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MaxWireCrossSectionDC {
            get {
                return _MaxWireCrossSectionDC;
            }
            set {
                this.ReportPropertyChanging("MaxWireCrossSectionDC");
                this._MaxWireCrossSectionDC = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaxWireCrossSectionDC");
            }
        }
        private Nullable<double> _MaxWireCrossSectionDC;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> DC_IsolationSwitch {
            get {
                return _DC_IsolationSwitch;
            }
            set {
                this.ReportPropertyChanging("DC_IsolationSwitch");
                this._DC_IsolationSwitch = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DC_IsolationSwitch");
            }
        }
        private Nullable<bool> _DC_IsolationSwitch;
        
        /// <summary>
        /// The only string among this class's scalar properties. It is mapped as nullable, so an
        /// unset protection class is null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string IP_ProtectionClass {
            get {
                return _IP_ProtectionClass;
            }
            set {
                this.ReportPropertyChanging("IP_ProtectionClass");
                // The second argument true tells SetValidValue that null is allowed, so null is
                // stored rather than rejected. The string is kept without any length or format
                // check.
                this._IP_ProtectionClass = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("IP_ProtectionClass");
            }
        }
        private string _IP_ProtectionClass;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MinWireCrossSectionAC {
            get {
                return _MinWireCrossSectionAC;
            }
            set {
                this.ReportPropertyChanging("MinWireCrossSectionAC");
                this._MinWireCrossSectionAC = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MinWireCrossSectionAC");
            }
        }
        private Nullable<double> _MinWireCrossSectionAC;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MaxWireCrossSectionAC {
            get {
                return _MaxWireCrossSectionAC;
            }
            set {
                this.ReportPropertyChanging("MaxWireCrossSectionAC");
                this._MaxWireCrossSectionAC = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaxWireCrossSectionAC");
            }
        }
        private Nullable<double> _MaxWireCrossSectionAC;
        
        /// <summary>
        /// A nullable int stored as given. No property in this class checks it against
        /// NumberOfPhases.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ParalellOperating {
            get {
                return _ParalellOperating;
            }
            set {
                this.ReportPropertyChanging("ParalellOperating");
                this._ParalellOperating = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ParalellOperating");
            }
        }
        private Nullable<int> _ParalellOperating;
        #endregion

        #region Navigationseigenschaften
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the trackers out of XML and SOAP output. DataMember keeps
        /// them in DataContract serialization, where the class-level IsReference lets tracker rows
        /// refer back to this inverter without repeating it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_InvMpp_PVInvGridConns", "InvMPP")]
        public EntityCollection<InvMPP> InvMPP {
            get {
                // The RelationshipManager returns its own collection for this relationship and
                // role. Repeated reads yield the same tracked instance, and Anzahl_MPP_Tracker
                // counts through it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InvMPP>("QuareTix.DB.PV3.FK_InvMpp_PVInvGridConns", "InvMPP");
            }
            set {
                // Null is ignored so the current collection survives. A non-null collection is
                // passed to InitializeRelatedCollection and becomes this entity's end of the
                // relationship.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InvMPP>("QuareTix.DB.PV3.FK_InvMpp_PVInvGridConns", "InvMPP", value);
                }
            }
        }
        
        /// <summary>
        /// The property name and the role name are plural, while the element type is
        /// InvEfficiencyPoint. The relationship and role strings in the getter and setter must
        /// match the model exactly, not the type name.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_InvEfficiencyPoints_PVInvGridConns", "InvEfficiencyPoints")]
        public EntityCollection<InvEfficiencyPoint> InvEfficiencyPoints {
            get {
                // Works like the InvMPP getter but on a different relationship, so the efficiency
                // points and the MPP trackers are separate collections.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InvEfficiencyPoint>("QuareTix.DB.PV3.FK_InvEfficiencyPoints_PVInvGridConns", "InvEfficiencyPoints");
            }
            set {
                // Same null handling as the InvMPP setter: assigning null leaves the existing
                // efficiency-point collection in place.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InvEfficiencyPoint>("QuareTix.DB.PV3.FK_InvEfficiencyPoints_PVInvGridConns", "InvEfficiencyPoints", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Number of MPP trackers: the InvMPP rows of this inverter (only those already loaded).
        /// </summary>
        public int Anzahl_MPP_Tracker
        {
            // Computed on every read with no caching, so adding or removing an InvMPP entity
            // changes the result at once. For example, three trackers in the collection give 3,
            // and an empty collection gives 0. The property has no DataMember or Edm attribute, so
            // it is neither saved nor included in DataContract serialization.
            get { return InvMPP.Count; }
        }
    }
}
