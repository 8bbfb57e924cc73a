using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace QuareTix.Contracts.Model
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "QuareTix.DB.PV3", Name = "UtilityCompany")]
    [DataContract(IsReference = true)]
    public class UtilityCompany : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new UtilityCompany object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="countryID">Initial value of the CountryID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="updatedAt">Initial value of the UpdatedAt property.</param>
        /// <param name="createdAt">Initial value of the CreatedAt property.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UtilityCompany CreateUtilityCompany(global::System.Guid id, global::System.Guid countryID, global::System.String name, global::System.DateTime updatedAt, global::System.DateTime createdAt)
        {
            UtilityCompany utilityCompany = new UtilityCompany();
            utilityCompany.ID = id;
            utilityCompany.CountryID = countryID;
            utilityCompany.Name = name;
            utilityCompany.UpdatedAt = updatedAt;
            utilityCompany.CreatedAt = createdAt;
            return utilityCompany;
        }

        #endregion

        #region Primitive Properties

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public global::System.Guid ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Guid CountryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _CountryID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("CountryID");
                _CountryID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CountryID");
            }
        }
        private global::System.Guid _CountryID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.String Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public global::System.String CreatedBy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _CreatedBy;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.String _CreatedBy;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.DateTime CreatedAt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _CreatedAt;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("CreatedAt");
                _CreatedAt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedAt");
            }
        }
        private global::System.DateTime _CreatedAt;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public global::System.String UpdatedBy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _UpdatedBy;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UpdatedBy");
            }
        }
        private global::System.String _UpdatedBy;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.DateTime UpdatedAt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _UpdatedAt;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("UpdatedAt");
                _UpdatedAt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedAt");
            }
        }
        private global::System.DateTime _UpdatedAt;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public global::System.Nullable<global::System.Boolean> IsAvailable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _IsAvailable;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("IsAvailable");
                _IsAvailable = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsAvailable");
            }
        }
        private Nullable<global::System.Boolean> _IsAvailable;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public global::System.Nullable<global::System.Boolean> IsUserDefined
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _IsUserDefined;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("IsUserDefined");
                _IsUserDefined = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsUserDefined");
            }
        }
        private Nullable<global::System.Boolean> _IsUserDefined;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("QuareTix.DB.PV3", "FK_Countries_UtilityCompanies", "Country")]
        public Country Country
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>("QuareTix.DB.PV3.FK_Countries_UtilityCompanies", "Country").Value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>("QuareTix.DB.PV3.FK_Countries_UtilityCompanies", "Country").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<Country> CountryReference
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>("QuareTix.DB.PV3.FK_Countries_UtilityCompanies", "Country");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Country>("QuareTix.DB.PV3.FK_Countries_UtilityCompanies", "Country", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("QuareTix.DB.PV3", "FK_UtilityCompanies_Tariffs", "Tariff")]
        public EntityCollection<Tariff> Tariffs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Tariff>("QuareTix.DB.PV3.FK_UtilityCompanies_Tariffs", "Tariff");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Tariff>("QuareTix.DB.PV3.FK_UtilityCompanies_Tariffs", "Tariff", value);
                }
            }
        }

        #endregion
    }
}
