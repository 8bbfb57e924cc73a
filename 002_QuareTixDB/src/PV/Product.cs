/*
 * Maps one row of a product table as an abstract Entity Framework entity that concrete product
 * kinds derive from, and exposes it through the IProduct contract. Each scalar property keeps its
 * value in a private field and wraps each write in ReportPropertyChanging and
 * ReportPropertyChanged so the object context can track the edit. The Company and ProductType
 * navigation properties have no field of their own; they read and write through the relationship
 * manager, using a foreign-key association name and a role name. Description and _Company are thin
 * adapters onto Name and Company, so writes through them go through the same change reporting.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using QuareTix.Contracts.Infrastructure;
using QuareTix.Contracts.Model;
using QuareTix.DB.PV;
using QuareTix.ALSAVEX;
using System.Xml.Serialization;


namespace QuareTix.DB.PV
{
    /// <summary>
    /// The KnownType attributes let the DataContract serializer accept PV_Module and PV_InvGridConn
    /// instances wherever a Product is declared. IsReference=true writes a shared object once and
    /// refers to it by id, which keeps the Company and ProductType links from being duplicated or
    /// looping.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV", Name="Product")]
    [DataContract(IsReference=true)]
    [KnownTypeAttribute(typeof(PV_Module))]
    [KnownTypeAttribute(typeof(PV_InvGridConn))]
   public abstract class Product : EntityObject, IProduct
    {
        
/// <summary>
/// Alias of Name: reading or writing it behaves exactly like Name, including the null check and the
/// change reports of Name's setter.
/// </summary>
public string Description { get { return Name; } set { Name = value; } }

/// <summary>
/// Reading returns null when no Company is attached. Writing calls GetObject on the value, so the
/// value must not be null. The unwrapped object is cast with as, so an ICompany that is not a
/// Company sets Company to null and detaches the link.
/// </summary>
public ICompany _Company { get { return Company as ICompany; } set { Company = value.GetObject() as Company; } }


/// <summary>
/// Returns the entity itself, so callers that hold only the IProduct interface can get back the
/// concrete object, as the _Company setter does with ICompany.
/// </summary>
public object GetObject()
{
 return this;
}

        
/// <summary>
/// No Metadata Documentation available.
/// </summary>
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
                // An equal write to the key is skipped, so assigning the same ID again raises no
                // change reports.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
        
/// <summary>
/// No Metadata Documentation available.
/// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Version
        {
            get
            {
                return _Version;
            }
            set
            {
                // Unlike ID, there is no equality check here: writing the current value still
                // reports a change.
                ReportPropertyChanging("Version");
                _Version = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Version");
            }
        }
        private global::System.Int32 _Version;
        
/// <summary>
/// No Metadata Documentation available.
/// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // The false argument marks the column as non-nullable, so a null Name throws
                // instead of being stored; CreatedBy follows the same rule.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        
/// <summary>
/// No Metadata Documentation available.
/// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.String _CreatedBy;
        
/// <summary>
/// No Metadata Documentation available.
/// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedAt
        {
            get
            {
                return _CreatedAt;
            }
            set
            {
                ReportPropertyChanging("CreatedAt");
                _CreatedAt = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedAt");
            }
        }
        private global::System.DateTime _CreatedAt;
        
/// <summary>
/// No Metadata Documentation available.
/// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                ReportPropertyChanging("UpdatedBy");
                // Passing true allows null, matching IsNullable=true on the attribute; ShortName
                // uses the same rule.
                _UpdatedBy = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UpdatedBy");
            }
        }
        private global::System.String _UpdatedBy;
        
/// <summary>
/// No Metadata Documentation available.
/// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime UpdatedAt
        {
            get
            {
                return _UpdatedAt;
            }
            set
            {
                ReportPropertyChanging("UpdatedAt");
                _UpdatedAt = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedAt");
            }
        }
        private global::System.DateTime _UpdatedAt;
        
/// <summary>
/// No Metadata Documentation available.
/// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsUserDefined
        {
            get
            {
                return _IsUserDefined;
            }
            set
            {
                // A nullable bool gives three distinct stored states: null, true and false.
                // IsAvailable works the same way.
                ReportPropertyChanging("IsUserDefined");
                _IsUserDefined = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsUserDefined");
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsUserDefined;
        
/// <summary>
/// No Metadata Documentation available.
/// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ShortName
        {
            get
            {
                return _ShortName;
            }
            set
            {
                ReportPropertyChanging("ShortName");
                _ShortName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShortName");
            }
        }
        private global::System.String _ShortName;
        
/// <summary>
/// No Metadata Documentation available.
/// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsAvailable
        {
            get
            {
                return _IsAvailable;
            }
            set
            {
                ReportPropertyChanging("IsAvailable");
                _IsAvailable = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsAvailable");
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsAvailable;
        
/// <summary>
/// No Metadata Documentation available.
/// </summary>
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV", "FK_Products_CompanyID", "Company")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public global::QuareTix.DB.PV.Company Company
        {
            get
            {
                // Resolves the single related Company through the association name and role name,
                // which must match the model's relationship exactly. Value is null when no Company
                // is linked.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::QuareTix.DB.PV.Company>("QuareTix.DB.PV.FK_Products_CompanyID", "Company").Value;
            }
            // Assigning sets the reference's Value, which adds or replaces the association in the
            // relationship manager.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::QuareTix.DB.PV.Company>("QuareTix.DB.PV.FK_Products_CompanyID", "Company").Value = value;
            }
        }
        
/// <summary>
/// No Metadata Documentation available.
/// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::QuareTix.DB.PV.Company> CompanyReference
        {
            get
            {
                // Returns the reference object itself rather than its value, giving access to Load
                // and EntityKey for the Company link without reading the company.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::QuareTix.DB.PV.Company>("QuareTix.DB.PV.FK_Products_CompanyID", "Company");
            }
            set
            {
                // A null value is ignored, so this setter never clears the link.
                // InitializeRelatedReference attaches a reference built elsewhere under this
                // association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::QuareTix.DB.PV.Company>("QuareTix.DB.PV.FK_Products_CompanyID", "Company", value);
                }
            }
        }
        
/// <summary>
/// No Metadata Documentation available.
/// </summary>
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV", "FK_Products_ProductTypeID", "ProductTypes")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public global::QuareTix.DB.PV.ProductTyp ProductType
        {
            get
            {
                // Follows the same pattern as Company, under the FK_Products_ProductTypeID
                // association and the ProductTypes role. The role name is plural, but the property
                // holds one ProductTyp.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::QuareTix.DB.PV.ProductTyp>("QuareTix.DB.PV.FK_Products_ProductTypeID", "ProductTypes").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::QuareTix.DB.PV.ProductTyp>("QuareTix.DB.PV.FK_Products_ProductTypeID", "ProductTypes").Value = value;
            }
        }
        
/// <summary>
/// No Metadata Documentation available.
/// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::QuareTix.DB.PV.ProductTyp> ProductTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::QuareTix.DB.PV.ProductTyp>("QuareTix.DB.PV.FK_Products_ProductTypeID", "ProductTypes");
            }
            set
            {
                // As with CompanyReference, null is ignored and only a non-null reference is
                // attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::QuareTix.DB.PV.ProductTyp>("QuareTix.DB.PV.FK_Products_ProductTypeID", "ProductTypes", value);
                }
            }
        }

    }
}
