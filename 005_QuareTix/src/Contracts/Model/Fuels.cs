/*
 * Defines the Entity Framework entity object for the Fuels type of the QuareTix.DB.PV3 conceptual
 * model, serializable through data contracts with object references preserved. A static factory
 * fills every non-nullable scalar, while Position, IsUserDefined and UpdatedBy stay null until
 * assigned. Each scalar setter wraps its store between ReportPropertyChanging and
 * ReportPropertyChanged, so the ObjectContext change tracker and any PropertyChanging or
 * PropertyChanged listeners see the assignment. The navigation properties keep no fields of their
 * own. They ask this entity's RelationshipManager, by relationship and role name, for one
 * PrimaryEnergyUnits reference and for a collection of Products_Generator entities.
 */
namespace QuareTix.Contracts.Model {
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="Fuels")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.SerializableAttribute()]
    public class Fuels : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Създайте нов Fuels обект.
        /// </summary>
        /// <param name="id">Първоначална стойност en la Id propiedad.</param>
        /// <param name="primaryEnergyUnitsID">Първоначална стойност en la PrimaryEnergyUnitsID propiedad.</param>
        /// <param name="name">Първоначална стойност en la Name propiedad.</param>
        /// <param name="updatedAt">Първоначална стойност en la UpdatedAt propiedad.</param>
        /// <param name="createdAt">Първоначална стойност en la CreatedAt propiedad.</param>
        /// <param name="createdBy">Първоначална стойност en la CreatedBy propiedad.</param>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Fuels CreateFuels(global::System.Guid id, global::System.Guid primaryEnergyUnitsID, global::System.String name, global::System.DateTime updatedAt, global::System.DateTime createdAt, global::System.String createdBy) {
            // Builds the instance with a plain constructor and no context, so the entity is
            // detached and nothing tracks it until the caller adds or attaches it.
            Fuels fuels = new Fuels();
            // Goes through the ID setter, so the key is stored with the same change reporting and
            // equality check as any later assignment.
            fuels.ID = id;
            fuels.PrimaryEnergyUnitsID = primaryEnergyUnitsID;
            // Name and CreatedBy below use setters that reject null, so CreateFuels throws a
            // ConstraintException for a null name or createdBy and returns no half-built entity.
            fuels.Name = name;
            // Both timestamps are stored exactly as passed; the entity reads no clock of its own,
            // so the caller decides UpdatedAt and CreatedAt.
            fuels.UpdatedAt = updatedAt;
            fuels.CreatedAt = createdAt;
            fuels.CreatedBy = createdBy;
            // Position, IsUserDefined, UpdatedBy and both navigation properties are not touched
            // here. The returned entity has them null, or has no related entities.
            return fuels;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ID {
            // The getter reads the backing field directly and never involves the change tracker.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _ID;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Only a differing key is reported and stored, so assigning ID its current value
                // does nothing. Entity Framework rejects key changes on a tracked entity that is
                // not in the Added state, and this check keeps same-value assignments from
                // reaching that rule.
                if (_ID != value) {
                    // Changing must come before the store and Changed after it. The tracker uses
                    // the first call to capture the old value and the second to record the new
                    // one, so swapping or dropping either call breaks change tracking.
                    ReportPropertyChanging("ID");
                    // For a Guid, SetValidValue returns the value unchanged.
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing field for ID, the single entity key property, marked EntityKeyProperty=true.
        /// </summary>
        private global::System.Guid _ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid PrimaryEnergyUnitsID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _PrimaryEnergyUnitsID;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Unlike ID, this setter has no equality check. Every assignment is reported, even
                // one that repeats the current value.
                ReportPropertyChanging("PrimaryEnergyUnitsID");
                _PrimaryEnergyUnitsID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PrimaryEnergyUnitsID");
            }
        }
        /// <summary>
        /// Backing field for PrimaryEnergyUnitsID, a non-nullable Guid. It is assigned separately
        /// from the PrimaryEnergyUnits navigation property below.
        /// </summary>
        private global::System.Guid _PrimaryEnergyUnitsID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _Name;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                ReportPropertyChanging("Name");
                // The false argument makes SetValidValue throw a ConstraintException for null,
                // which matches IsNullable=false on Name.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime UpdatedAt {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _UpdatedAt;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                ReportPropertyChanging("UpdatedAt");
                // DateTime values pass through SetValidValue unchanged; no range or DateTimeKind
                // check happens here.
                _UpdatedAt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedAt");
            }
        }
        private global::System.DateTime _UpdatedAt;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreatedAt {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _CreatedAt;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                ReportPropertyChanging("CreatedAt");
                // CreatedAt can be reassigned like any other scalar. Nothing here keeps it fixed
                // after creation.
                _CreatedAt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedAt");
            }
        }
        private global::System.DateTime _CreatedAt;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> Position {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _Position;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Position is nullable, so assigning null is legal and clears any stored position.
                ReportPropertyChanging("Position");
                _Position = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Position");
            }
        }
        /// <summary>
        /// Stays null unless assigned, because the factory does not set it.
        /// </summary>
        private Nullable<global::System.Int32> _Position;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsUserDefined {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _IsUserDefined;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                ReportPropertyChanging("IsUserDefined");
                // Holds one of three states: true, false or null. Null means that no value is
                // stored.
                _IsUserDefined = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsUserDefined");
            }
        }
        private Nullable<global::System.Boolean> _IsUserDefined;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UpdatedBy {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _UpdatedBy;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                ReportPropertyChanging("UpdatedBy");
                // The true argument lets SetValidValue accept null, matching IsNullable=true on
                // UpdatedBy, whereas CreatedBy passes false.
                _UpdatedBy = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UpdatedBy");
            }
        }
        private global::System.String _UpdatedBy;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CreatedBy {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _CreatedBy;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                ReportPropertyChanging("CreatedBy");
                // Passing false makes SetValidValue throw a ConstraintException on null, so
                // CreatedBy cannot be cleared through this setter.
                _CreatedBy = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.String _CreatedBy;
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_Fuels_PrimaryEnergyUnits", "PrimaryEnergyUnits")]
        public QuareTix.Contracts.Model.PrimaryEnergyUnits PrimaryEnergyUnits {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Looks up the EntityReference for relationship FK_Fuels_PrimaryEnergyUnits at
                // role PrimaryEnergyUnits and returns its Value. The property stores nothing
                // itself, so the result is whatever that reference holds at the moment of the
                // call. The relationship and role strings must match the model's names exactly.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuareTix.Contracts.Model.PrimaryEnergyUnits>("QuareTix.DB.PV3.FK_Fuels_PrimaryEnergyUnits", "PrimaryEnergyUnits").Value;
            }
            // Assigning Value on the same EntityReference relates this fuel to the given
            // PrimaryEnergyUnits, and assigning null removes the relationship.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuareTix.Contracts.Model.PrimaryEnergyUnits>("QuareTix.DB.PV3.FK_Fuels_PrimaryEnergyUnits", "PrimaryEnergyUnits").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<QuareTix.Contracts.Model.PrimaryEnergyUnits> PrimaryEnergyUnitsReference {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the EntityReference itself rather than its Value, which gives callers
                // its Load, IsLoaded and EntityKey members.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuareTix.Contracts.Model.PrimaryEnergyUnits>("QuareTix.DB.PV3.FK_Fuels_PrimaryEnergyUnits", "PrimaryEnergyUnits");
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // A null assignment is ignored, so setting this property to null never replaces or
                // clears the current reference. A non-null reference is handed to
                // InitializeRelatedReference, which joins a reference built elsewhere, for example
                // by deserialization, to this entity.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<QuareTix.Contracts.Model.PrimaryEnergyUnits>("QuareTix.DB.PV3.FK_Fuels_PrimaryEnergyUnits", "PrimaryEnergyUnits", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "Products_GeneratorFuels", "Products_Generator")]
        public global::System.Data.Objects.DataClasses.EntityCollection<QuareTix.Contracts.Model.Products_Generator> Products_Generator {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the EntityCollection of Products_Generator entities related through
                // Products_GeneratorFuels. Adding to it or removing from it changes the
                // relationship itself, and the collection holds only the entities loaded or added
                // so far.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QuareTix.Contracts.Model.Products_Generator>("QuareTix.DB.PV3.Products_GeneratorFuels", "Products_Generator");
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // As with the reference above, null is skipped, and a non-null collection is
                // attached through InitializeRelatedCollection.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QuareTix.Contracts.Model.Products_Generator>("QuareTix.DB.PV3.Products_GeneratorFuels", "Products_Generator", value);
                }
            }
        }
        #endregion
    }
}
