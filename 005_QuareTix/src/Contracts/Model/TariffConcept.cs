/*
 * Defines an Entity Framework entity for one TariffConcept row in the QuareTix.DB.PV3 model, with
 * a guid key, a TariffID guid, an integer Concept and an optional TariffUnit string. Each scalar
 * setter passes its value through the EntityObject change-tracking calls and a pair of partial
 * hooks, so the owning context sees every edit. The parent Tariff and the child TariffRangeValue
 * collection are not stored in fields but resolved on each access through the entity's
 * RelationshipManager. IsReference=true on the data contract lets the serializer keep the
 * back-references between concepts and range values without looping.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace QuareTix.Contracts.Model
{
    [EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="TariffConcept")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TariffConcept : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TariffConcept object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="tariffID">Initial value of the TariffID property.</param>
        /// <param name="concept">Initial value of the Concept property.</param>
        public static TariffConcept CreateTariffConcept(global::System.Guid id, global::System.Guid tariffID, global::System.Int32 concept)
        {
            // Values go through the public setters, not the backing fields, so change-tracking
            // notifications and partial hooks run during construction too; TariffUnit is left
            // null.
            TariffConcept tariffConcept = new TariffConcept();
            tariffConcept.ID = id;
            tariffConcept.TariffID = tariffID;
            tariffConcept.Concept = concept;
            return tariffConcept;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Unlike the other setters, the key setter does nothing when the value is
                // unchanged, so assigning the same ID again raises no changing or changed events.
                if (_ID != value)
                {
                    // The order matters: the OnIDChanging hook sees the new value before the
                    // context is told, ReportPropertyChanging records the pending change, the
                    // field is written, and only then do ReportPropertyChanged and OnIDChanged
                    // run.
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Guid _ID;
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid TariffID
        {
            get
            {
                return _TariffID;
            }
            set
            {
                // No equality check here, so setting the same TariffID again still calls both
                // hooks and raises both notifications.
                OnTariffIDChanging(value);
                ReportPropertyChanging("TariffID");
                _TariffID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TariffID");
                OnTariffIDChanged();
            }
        }
        private global::System.Guid _TariffID;
        partial void OnTariffIDChanging(global::System.Guid value);
        partial void OnTariffIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Concept
        {
            get
            {
                return _Concept;
            }
            set
            {
                OnConceptChanging(value);
                ReportPropertyChanging("Concept");
                _Concept = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Concept");
                OnConceptChanged();
            }
        }
        private global::System.Int32 _Concept;
        partial void OnConceptChanging(global::System.Int32 value);
        partial void OnConceptChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TariffUnit
        {
            get
            {
                return _TariffUnit;
            }
            set
            {
                OnTariffUnitChanging(value);
                ReportPropertyChanging("TariffUnit");
                // The second argument true tells SetValidValue that null is allowed, matching
                // IsNullable=true on the column; with false, a null string would be rejected with
                // an exception.
                _TariffUnit = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TariffUnit");
                OnTariffUnitChanged();
            }
        }
        private global::System.String _TariffUnit;
        partial void OnTariffUnitChanging(global::System.String value);
        partial void OnTariffUnitChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related Tariff out of XML and SOAP output, while
        /// DataMember still includes it for the data-contract serializer.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_Tariffs_TariffConcepts", "Tariff")]
        public Tariff Tariff
        {
            get
            {
                // Each get asks the RelationshipManager for the reference named by the
                // relationship and role strings and returns its Value, which is null when no
                // related Tariff is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Tariff>("QuareTix.DB.PV3.FK_Tariffs_TariffConcepts", "Tariff").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Tariff>("QuareTix.DB.PV3.FK_Tariffs_TariffConcepts", "Tariff").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers can load or inspect the relationship
        /// explicitly; Browsable(false) hides it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Tariff> TariffReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Tariff>("QuareTix.DB.PV3.FK_Tariffs_TariffConcepts", "Tariff");
            }
            set
            {
                // A null assignment is ignored, so this setter can install a reference object but
                // never remove one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Tariff>("QuareTix.DB.PV3.FK_Tariffs_TariffConcepts", "Tariff", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_TariffConcepts_TariffRangeValues", "TariffRangeValue")]
        public EntityCollection<TariffRangeValue> TariffRangeValues
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TariffRangeValue>("QuareTix.DB.PV3.FK_TariffConcepts_TariffRangeValues", "TariffRangeValue");
            }
            set
            {
                // As with TariffReference, null is ignored, and a non-null collection is attached
                // as a whole through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TariffRangeValue>("QuareTix.DB.PV3.FK_TariffConcepts_TariffRangeValues", "TariffRangeValue", value);
                }
            }
        }

        #endregion
    }
}
