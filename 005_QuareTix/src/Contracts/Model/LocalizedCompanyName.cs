/*
 * Represents one LocalizedCompanyName row of the QuareTix.DB.PV3 model as an Entity Framework
 * EntityObject. It holds a Guid key, a required Name string, a required UpdatedAt timestamp, and
 * references to one Company and one Country. Each scalar setter wraps its write in change
 * notifications for the tracker, and only the key setter skips them when the value is unchanged.
 * Both relationships live in the RelationshipManager and are exposed twice, as the related entity
 * and as its EntityReference. Nothing in the class stamps UpdatedAt itself; callers supply it
 * through the factory or the setter.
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
    [EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="LocalizedCompanyName")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class LocalizedCompanyName : EntityObject {
        /// <summary>
        /// Create a new LocalizedCompanyName object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="updatedAt">Initial value of the UpdatedAt property.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static LocalizedCompanyName CreateLocalizedCompanyName(global::System.Guid id, global::System.String name, global::System.DateTime updatedAt) {
            // All three required columns are filled here through their setters, in order, so a
            // null name throws from the Name setter before UpdatedAt is assigned. The Company and
            // Country links are left to the caller.
            return new LocalizedCompanyName() { ID = id, Name = name, UpdatedAt = updatedAt };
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
                // Assigning the current key reports nothing and changes nothing.
                if ((_ID != value)) {
                    this.ReportPropertyChanging(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40164));
                    _ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40172));
                }
            }
        }
        private global::System.Guid _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the stored string as it is; no trimming or case handling happens in this
                // class.
                return _Name;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // The changing notice runs before the validation below, so it is sent even when
                // the write then fails.
                this.ReportPropertyChanging(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40180));
                // With isNullable false, SetValidValue throws a ConstraintException for null, so
                // _Name keeps its previous value.
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40192));
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime UpdatedAt {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _UpdatedAt;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Every assignment is reported, whether or not the timestamp differs.
                this.ReportPropertyChanging(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40204));
                // The DateTime is stored as given; its Kind is neither checked nor converted.
                _UpdatedAt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40226));
            }
        }
        /// <summary>
        /// Holds DateTime.MinValue until assigned, since the parameterless constructor sets
        /// nothing.
        /// </summary>
        private global::System.DateTime _UpdatedAt;
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_LocalizedCompanyNames_Companies", "Companies")]
        public Company Companies {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the Value of the EntityReference for FK_LocalizedCompanyNames_Companies;
                // this accessor calls no Load itself.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40248), PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40364)).Value;
            }
            // Assigning a Company links it, and assigning null removes the link. The
            // CompaniesReference setter ignores null instead.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40386), PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40502)).Value = value;
            }
        }

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Company> CompaniesReference {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Gives callers the reference itself, for Load, IsLoaded or EntityKey, without
                // reading Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40524), PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40640));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Null leaves the existing reference untouched. A non-null reference is attached
                // through InitializeRelatedReference.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Company>(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40662), PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40778), value);
                }
            }
        }

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_LocalizedCompanyNames_Countries", "Countries")]
        public Country Countries {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Mirrors Companies for the other relationship: returns the Value of the reference
                // for FK_LocalizedCompanyNames_Countries, with no Load called here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40800), PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40916)).Value;
            }
            // Null removes the country link here, whereas the CountriesReference setter ignores
            // null.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(40938), PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(41054)).Value = value;
            }
        }

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Country> CountriesReference {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the same EntityReference the Countries accessors use, so a Load on it
                // fills what Countries returns.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(41076), PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(41192));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Ignoring null keeps an existing country reference. Any other value is attached
                // through InitializeRelatedReference.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Country>(PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(41214), PCwwHdQYBiHU8vXlqP.itKcWVAEQ65ii83FyO.kD1AKaAejI(41330), value);
                }
            }
        }
        #endregion

    }
}
