/*
 * Represents one company row of the "QuareTix.DB.PV3" entity model as an Entity Framework entity
 * that can also be serialized as a reference-preserving WCF data contract, with warning 1591 for
 * missing XML comments switched off. Scalar values live in private backing fields. Each setter
 * wraps its write between ReportPropertyChanging and ReportPropertyChanged, so the inherited
 * EntityObject change tracking records it and raises notifications. The two navigation collections
 * keep no state here; they are fetched from the relationship manager by relationship name and end
 * name. The static factory fills exactly the members mapped as non-nullable.
 */
#pragma warning disable 1591

namespace QuareTix.Contracts.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using QuareTix.ViewModels;
    
    
    /// <summary>
    /// Der Entitätstyp "Company" ist im Namespace "QuareTix.DB.PV3" definiert.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="Company")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Company : EntityObject, QuareTix.DB.ICompany
    {
        #region Factory-Methode

        /// <summary>
        /// Erstellen Sie ein neues Company-Objekt.
        /// </summary>
        /// <param name="id">Anfangswert der ID-Eigenschaft.</param>
        /// <param name="name">Anfangswert der Name-Eigenschaft.</param>
        /// <param name="updatedAt">Anfangswert der UpdatedAt-Eigenschaft.</param>
        /// <param name="createdAt">Anfangswert der CreatedAt-Eigenschaft.</param>
        /// <param name="createdBy">Anfangswert der CreatedBy-Eigenschaft.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Company CreateCompany(global::System.Guid id, global::System.String name, global::System.DateTime updatedAt, global::System.DateTime createdAt, global::System.String createdBy)
        {
            // A new Company starts with ID equal to Guid.Empty, all strings and nullable values
            // null, both timestamps at default(DateTime), and no object context attached.
            Company company = new Company();
            // Only the five members mapped with IsNullable=false are set; Description, ShortName,
            // Webseite, UpdatedBy, IsUserDefined and Version stay null until a caller assigns
            // them.
            company.ID = id;
            // Name and CreatedBy go through SetValidValue with isNullable false, so passing null
            // throws a ConstraintException here rather than at save time.
            company.Name = name;
            // The factory reads no clock, so both timestamps are exactly what the caller passes
            // in.
            company.UpdatedAt = updatedAt;
            company.CreatedAt = createdAt;
            company.CreatedBy = createdBy;
            // Nothing here attaches the entity to a context; it reaches the database only after a
            // caller adds it to one.
            return company;
        }

        #endregion

        #region Primitive Eigenschaften

        /// <summary>
        /// Keine Metadaten für Eigenschaft vorhanden.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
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
                // Unlike the other setters, ID reports a change only when the Guid actually
                // differs. Re-assigning the same key therefore raises no notifications and is
                // harmless even when the entity is tracked, where ReportPropertyChanging on a key
                // member throws.
                if (this._ID != value)
                {
                    // Changing must come before the write so the tracker can capture the old
                    // value, and Changed must come after it.
                    this.ReportPropertyChanging("ID");
                    // For a value type such as Guid, SetValidValue performs no null check and
                    // simply passes the value through.
                    this._ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Holds the entity key; it stays Guid.Empty until the factory or a caller assigns it.
        /// </summary>
        private global::System.Guid _ID;

        /// <summary>
        /// Keine Metadaten für Eigenschaft vorhanden.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsUserDefined
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._IsUserDefined;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // There is no equality check here, so assigning the current value still raises
                // both notifications and hands the property to the tracker as changed.
                this.ReportPropertyChanging("IsUserDefined");
                this._IsUserDefined = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsUserDefined");
            }
        }
        /// <summary>
        /// Null is a third state meaning the column has no value, distinct from both true and
        /// false.
        /// </summary>
        private Nullable<global::System.Boolean> _IsUserDefined;

        /// <summary>
        /// Keine Metadaten für Eigenschaft vorhanden.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Version
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Version;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("Version");
                this._Version = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Version");
            }
        }
        /// <summary>
        /// This is a plain nullable column; nothing in this class increments it or uses it for
        /// concurrency checks.
        /// </summary>
        private Nullable<global::System.Int32> _Version;

        /// <summary>
        /// Keine Metadaten für Eigenschaft vorhanden.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // With the false flag, null is rejected with a ConstraintException but an empty
                // string passes, because only null is checked: "" is accepted, null throws.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        /// <summary>
        /// Keine Metadaten für Eigenschaft vorhanden.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Description;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("Description");
                // With the true flag, null is stored as is, which matches the column's
                // IsNullable=true mapping.
                this._Description = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        /// <summary>
        /// Keine Metadaten für Eigenschaft vorhanden.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // The DateTime is stored unchanged, including its Kind; no conversion to or from
                // UTC happens here.
                this._UpdatedAt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedAt");
            }
        }
        private global::System.DateTime _UpdatedAt;

        /// <summary>
        /// Keine Metadaten für Eigenschaft vorhanden.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // Nothing orders CreatedAt against UpdatedAt, and the setter does not block later
                // changes, so either can take any DateTime.
                this._CreatedAt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedAt");
            }
        }
        private global::System.DateTime _CreatedAt;

        /// <summary>
        /// Keine Metadaten für Eigenschaft vorhanden.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ShortName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ShortName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("ShortName");
                this._ShortName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ShortName");
            }
        }
        private global::System.String _ShortName;

        /// <summary>
        /// Keine Metadaten für Eigenschaft vorhanden.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Webseite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Webseite;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("Webseite");
                this._Webseite = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Webseite");
            }
        }
        private global::System.String _Webseite;

        /// <summary>
        /// Keine Metadaten für Eigenschaft vorhanden.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // Unlike CreatedBy, UpdatedBy accepts null, so a company that has never been
                // updated can leave it empty.
                this._UpdatedBy = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UpdatedBy");
            }
        }
        private global::System.String _UpdatedBy;

        /// <summary>
        /// Keine Metadaten für Eigenschaft vorhanden.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // The same null rule as Name applies here: a null value throws, while an empty
                // string is kept.
                this._CreatedBy = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.String _CreatedBy;

        #endregion


        #region Navigationseigenschaften

        /// <summary>
        /// Keine Metadaten für Eigenschaft vorhanden.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_LocalizedCompanyNames_Companies", "LocalizedCompanyNames")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<LocalizedCompanyName> LocalizedCompanyNames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The relationship manager creates the collection on first request and returns
                // that same collection afterwards, so callers add or remove localized names on it
                // directly. The relationship and end name strings must match the model exactly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LocalizedCompanyName>("QuareTix.DB.PV3.FK_LocalizedCompanyNames_Companies", "LocalizedCompanyNames");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A null assignment is ignored and leaves the current collection in place. A
                // non-null one is handed to InitializeRelatedCollection, which is how the
                // serializer restores this DataMember after deserializing.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LocalizedCompanyName>("QuareTix.DB.PV3.FK_LocalizedCompanyNames_Companies", "LocalizedCompanyNames", value);
                }
            }
        }

        /// <summary>
        /// Keine Metadaten für Eigenschaft vorhanden.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_Products_CompanyID", "Products")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Product> Products
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Products are reached through the FK_Products_CompanyID relationship; while the
                // entity is detached, the collection holds only the products added to it in
                // memory.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Product>("QuareTix.DB.PV3.FK_Products_CompanyID", "Products");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The same null rule applies as for LocalizedCompanyNames: null is ignored and a
                // non-null collection goes to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Product>("QuareTix.DB.PV3.FK_Products_CompanyID", "Products", value);
                }
            }
        }

        #endregion


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Bound lists and debug views show the company name; a Company built with new and
            // never named returns null here.
            return Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetObject()
        {
            // Returns the entity itself, not a copy, so changes made through the result still pass
            // through the setters and their change tracking.
            return this;
        }
    }
}
