/*
 * Defines the Entity Framework entity for one range value row in the QuareTix.DB.PV3 model: a guid
 * key plus nullable ConceptID, Range, Key and Value columns. Setters follow the same
 * change-tracking sequence as TariffConcept, calling a partial hook and reporting to the context
 * both before and after each write. The TariffConcept navigation property is one end of
 * FK_TariffConcepts_TariffRangeValues, the same relationship that TariffConcept.TariffRangeValues
 * exposes, so the two classes view one association from opposite ends.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace QuareTix.Contracts.Model
{
    [EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="TariffRangeValue")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TariffRangeValue : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TariffRangeValue object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static TariffRangeValue CreateTariffRangeValue(global::System.Guid id)
        {
            // Only the key is required; every other column is nullable and stays null on a new
            // object until assigned.
            TariffRangeValue tariffRangeValue = new TariffRangeValue();
            tariffRangeValue.ID = id;
            return tariffRangeValue;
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
                // The key setter skips all notifications when the value is unchanged; the nullable
                // setters below have no such check and report every assignment.
                if (_ID != value)
                {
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
    
        /// <summary>
        /// Nullable guid, so HasValue is false when the column is null; SetValidValue accepts null
        /// here because the property type itself is Nullable.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ConceptID
        {
            get
            {
                return _ConceptID;
            }
            set
            {
                OnConceptIDChanging(value);
                ReportPropertyChanging("ConceptID");
                _ConceptID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConceptID");
                OnConceptIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ConceptID;
        partial void OnConceptIDChanging(Nullable<global::System.Guid> value);
        partial void OnConceptIDChanged();
    
        /// <summary>
        /// Range, Key and Value are nullable doubles with identical setter logic; readers must
        /// allow for null, since C# lifted arithmetic yields null, e.g. Range + 1.0 is null when
        /// Range is null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Range
        {
            get
            {
                return _Range;
            }
            set
            {
                OnRangeChanging(value);
                ReportPropertyChanging("Range");
                _Range = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Range");
                OnRangeChanged();
            }
        }
        private Nullable<global::System.Double> _Range;
        partial void OnRangeChanging(Nullable<global::System.Double> value);
        partial void OnRangeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Key
        {
            get
            {
                return _Key;
            }
            set
            {
                OnKeyChanging(value);
                ReportPropertyChanging("Key");
                _Key = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Key");
                OnKeyChanged();
            }
        }
        private Nullable<global::System.Double> _Key;
        partial void OnKeyChanging(Nullable<global::System.Double> value);
        partial void OnKeyChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Value
        {
            get
            {
                return _Value;
            }
            set
            {
                OnValueChanging(value);
                ReportPropertyChanging("Value");
                _Value = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Value");
                OnValueChanged();
            }
        }
        private Nullable<global::System.Double> _Value;
        partial void OnValueChanging(Nullable<global::System.Double> value);
        partial void OnValueChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Assigning a concept here and adding this object to that concept's TariffRangeValues
        /// collection are two ways of setting the same association.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_TariffConcepts_TariffRangeValues", "TariffConcept")]
        public TariffConcept TariffConcept
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TariffConcept>("QuareTix.DB.PV3.FK_TariffConcepts_TariffRangeValues", "TariffConcept").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TariffConcept>("QuareTix.DB.PV3.FK_TariffConcepts_TariffRangeValues", "TariffConcept").Value = value;
            }
        }
        /// <summary>
        /// Hidden from designers, this gives access to the EntityReference itself, for example to
        /// call Load or read its EntityKey without materializing the concept.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TariffConcept> TariffConceptReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TariffConcept>("QuareTix.DB.PV3.FK_TariffConcepts_TariffRangeValues", "TariffConcept");
            }
            set
            {
                // Null is ignored, so the reference object can be replaced by a non-null one but
                // never removed; to detach the concept, set TariffConcept to null instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TariffConcept>("QuareTix.DB.PV3.FK_TariffConcepts_TariffRangeValues", "TariffConcept", value);
                }
            }
        }

        #endregion
    }
}
