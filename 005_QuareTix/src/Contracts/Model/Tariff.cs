/*
 * Holds one tariff row as an Entity Framework entity that an object context can track and that
 * data contract, XML and binary serialization can carry, exposed to other code through ITariff.
 * Each scalar property keeps its value in a private field and wraps every assignment in
 * ReportPropertyChanging and ReportPropertyChanged, so whatever tracks the entity learns of the
 * change. Only ID skips these notifications when the value is unchanged. Links to Country, State,
 * UtilityCompany and TariffConcept entities are not stored in fields; they are fetched on each
 * access from the relationship manager by association and role name. CreateTariff fills the
 * non-nullable columns, and everything else starts null until set.
 */
namespace QuareTix.Contracts.Model
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using QuareTix.Contracts.DBInterfaces;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// Serializable allows binary formatting. IsReference=true makes the data contract serializer
    /// write each object once and refer back to it by id, so a graph that reaches this tariff twice
    /// through navigation properties serializes without duplicates or endless recursion.
    /// EdmEntityType binds the class to the Tariff type in the QuareTix.DB.PV3 model, and those
    /// names must match the model for mapping to work.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="Tariff")]
    public class Tariff : EntityObject, ITariff
    {
        /// <summary>
        /// Builds a detached tariff with only the five values the model marks non-nullable; every
        /// other property stays null until assigned. Each assignment runs through the property
        /// setter, so notifications fire, but no context is tracking the new object yet. Example:
        /// CreateTariff(a, b, t, t, 1) yields ID a, CountryID b, CreatedAt and UpdatedAt t,
        /// TypeOfCustomer 1, and StateID, Name and the flags null. No value is validated here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Tariff CreateTariff(global::System.Guid id, global::System.Guid countryID, global::System.DateTime createdAt, global::System.DateTime updatedAt, global::System.Int32 typeOfCustomer)
        {
            Tariff tariff = new Tariff();
            tariff.ID = id;
            tariff.CountryID = countryID;
            tariff.CreatedAt = createdAt;
            tariff.UpdatedAt = updatedAt;
            tariff.TypeOfCustomer = typeOfCustomer;
            return tariff;
        }

        /// <summary>
        /// Entity key (EntityKeyProperty=true). The object context identifies the tracked tariff by
        /// this value, so it must be unique among tariffs attached to one context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Unlike every other scalar setter in this class, the key setter returns early
                // when the new value equals the current one. Reassigning the same ID therefore
                // raises no changing or changed notification.
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// Required foreign-key column for the country. Being a non-nullable Guid, it always holds
        /// some value, even on a tariff built with the parameterless constructor.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid CountryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._CountryID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Notifications are raised even when the same value is assigned again, because
                // this setter, like the other non-key setters, does not compare values first.
                this.ReportPropertyChanging("CountryID");
                this._CountryID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CountryID");
            }
        }
        private global::System.Guid _CountryID;
    
        /// <summary>
        /// Null means no state is recorded. This column and the State navigation property further
        /// down are separate members, and both read the same association name only in State's case.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> StateID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._StateID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("StateID");
                this._StateID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StateID");
            }
        }
        private global::System.Nullable<global::System.Guid> _StateID;
    
        /// <summary>
        /// Free-text column. It accepts null and any length, as far as this class checks.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String InstallationType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._InstallationType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("InstallationType");
                // Passing true tells SetValidValue that the column is nullable, so null is stored
                // as is. With false it would throw a ConstraintException on null. City, CreatedBy,
                // UpdatedBy and Name use the same call.
                this._InstallationType = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("InstallationType");
            }
        }
        private global::System.String _InstallationType;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String City
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._City;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("City");
                this._City = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("City");
            }
        }
        private global::System.String _City;
    
        /// <summary>
        /// Nullable integer with no range check in this class, so zero or negative values are
        /// stored unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> PayoutDuration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PayoutDuration;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("PayoutDuration");
                this._PayoutDuration = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PayoutDuration");
            }
        }
        private global::System.Nullable<global::System.Int32> _PayoutDuration;
    
        /// <summary>
        /// Stored exactly as given. Nothing here compares it with CreatedAt or UpdatedAt or checks
        /// its DateTimeKind.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> ValidFrom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ValidFrom;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("ValidFrom");
                this._ValidFrom = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ValidFrom");
            }
        }
        private global::System.Nullable<global::System.DateTime> _ValidFrom;

        /// <summary>
        /// As with IsAvailable, IsUserDefined and IsDemandTariff, null is a third state distinct
        /// from false. Callers reading it must handle HasValue before using Value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Boolean> Zoning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Zoning;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("Zoning");
                this._Zoning = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Zoning");
            }
        }
        private global::System.Nullable<global::System.Boolean> _Zoning;
    
        /// <summary>
        /// The Created and Updated audit columns are plain properties. Nothing in this class stamps
        /// them, so changing another property leaves UpdatedAt untouched unless the caller sets it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String CreatedBy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._CreatedBy;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("CreatedBy");
                this._CreatedBy = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.String _CreatedBy;
    
        /// <summary>
        /// Required timestamp. A tariff built with the parameterless constructor holds
        /// DateTime.MinValue here until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime CreatedAt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._CreatedAt;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("CreatedAt");
                this._CreatedAt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedAt");
            }
        }
        private global::System.DateTime _CreatedAt;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UpdatedBy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._UpdatedBy;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("UpdatedBy");
                this._UpdatedBy = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UpdatedBy");
            }
        }
        private global::System.String _UpdatedBy;
    
        /// <summary>
        /// Required, like CreatedAt. CreateTariff takes it separately, so the two may differ from
        /// the start.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime UpdatedAt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._UpdatedAt;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("UpdatedAt");
                this._UpdatedAt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedAt");
            }
        }
        private global::System.DateTime _UpdatedAt;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Boolean> IsAvailable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._IsAvailable;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("IsAvailable");
                this._IsAvailable = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsAvailable");
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsAvailable;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Boolean> IsUserDefined
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._IsUserDefined;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("IsUserDefined");
                this._IsUserDefined = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsUserDefined");
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsUserDefined;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> UtilityCompanyID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._UtilityCompanyID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("UtilityCompanyID");
                this._UtilityCompanyID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UtilityCompanyID");
            }
        }
        private global::System.Nullable<global::System.Guid> _UtilityCompanyID;

        /// <summary>
        /// Required integer that defaults to 0 when the object comes from the parameterless
        /// constructor. No range or allowed set is enforced here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 TypeOfCustomer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TypeOfCustomer;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("TypeOfCustomer");
                this._TypeOfCustomer = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TypeOfCustomer");
            }
        }
        private global::System.Int32 _TypeOfCustomer;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Boolean> IsDemandTariff
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._IsDemandTariff;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("IsDemandTariff");
                this._IsDemandTariff = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsDemandTariff");
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsDemandTariff;

        /// <summary>
        /// XmlIgnore and SoapIgnore stop XmlSerializer and SOAP formatting from following this
        /// link. DataMember still includes it in data contract serialization, where IsReference
        /// handles repeated objects.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_Countries_Tariffs", "Country")]
        public Country Country
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Fetches the reference from the relationship manager on every call using the
                // association name and the role "Country". These strings must match the attribute
                // above. Value is null when the country was never set or has not been loaded, and
                // this getter does not load it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>("QuareTix.DB.PV3.FK_Countries_Tariffs", "Country").Value;
            }
            // Assigning Value replaces the related country in the relationship. Assigning null
            // removes the link.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>("QuareTix.DB.PV3.FK_Countries_Tariffs", "Country").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers can Load it, test IsLoaded or read its
        /// EntityKey without touching Country. Browsable(false) hides it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Country> CountryReference
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>("QuareTix.DB.PV3.FK_Countries_Tariffs", "Country");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A null assignment is silently ignored and leaves the current reference in place.
                // A non-null one is handed to InitializeRelatedReference, which is how data
                // contract deserialization restores this member.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Country>("QuareTix.DB.PV3.FK_Countries_Tariffs", "Country", value);
                }
            }
        }

        /// <summary>
        /// Many side of FK_Tariffs_TariffConcepts. The getter returns the live collection owned by
        /// the relationship manager, so adding to or removing from it changes the relationships
        /// directly. Reading it does not query the database.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_Tariffs_TariffConcepts", "TariffConcept")]
        public EntityCollection<TariffConcept> TariffConcepts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TariffConcept>("QuareTix.DB.PV3.FK_Tariffs_TariffConcepts", "TariffConcept");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // As with the reference setters, null is ignored. Only a non-null collection is
                // adopted through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TariffConcept>("QuareTix.DB.PV3.FK_Tariffs_TariffConcepts", "TariffConcept", value);
                }
            }
        }

        /// <summary>
        /// Same pattern as Country, via FK_States_Tariffs. Because StateID is nullable, a null
        /// Value here is an ordinary case and not only a sign of unloaded data.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_States_Tariffs", "State")]
        public State State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("QuareTix.DB.PV3.FK_States_Tariffs", "State").Value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("QuareTix.DB.PV3.FK_States_Tariffs", "State").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for the State link, used for explicit Load or key access. It is hidden
        /// from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<State> StateReference
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("QuareTix.DB.PV3.FK_States_Tariffs", "State");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Null is ignored, and a non-null reference is adopted as during deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<State>("QuareTix.DB.PV3.FK_States_Tariffs", "State", value);
                }
            }
        }

        /// <summary>
        /// Same pattern via FK_UtilityCompanies_Tariffs. UtilityCompanyID is nullable, so this may
        /// legitimately be null.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_UtilityCompanies_Tariffs", "UtilityCompany")]
        public UtilityCompany UtilityCompany
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UtilityCompany>("QuareTix.DB.PV3.FK_UtilityCompanies_Tariffs", "UtilityCompany").Value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UtilityCompany>("QuareTix.DB.PV3.FK_UtilityCompanies_Tariffs", "UtilityCompany").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for the UtilityCompany link, with the same null-ignoring setter as the
        /// other reference properties.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<UtilityCompany> UtilityCompanyReference
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UtilityCompany>("QuareTix.DB.PV3.FK_UtilityCompanies_Tariffs", "UtilityCompany");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UtilityCompany>("QuareTix.DB.PV3.FK_UtilityCompanies_Tariffs", "UtilityCompany", value);
                }
            }
        }

        /// <summary>
        /// Entity Framework materializes query results and XmlSerializer builds objects through
        /// this public parameterless constructor. It sets nothing, so required columns hold type
        /// defaults until assigned; CreateTariff fills them in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Tariff()
        {
        }
    }
}
