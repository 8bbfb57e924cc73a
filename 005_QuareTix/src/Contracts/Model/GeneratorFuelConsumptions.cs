/*
 * Defines the Entity Framework entity object for GeneratorFuelConsumptions in the QuareTix.DB.PV3
 * model. It has a Guid key, a required ProductID, two optional doubles named Proz and FuelAmount,
 * and one navigation property to a Products_Generator. Scalar setters report each assignment to
 * the change tracker before and after storing it, and the ID setter does so only when the key
 * actually differs. Both navigation properties resolve the same EntityReference from the
 * RelationshipManager, through relationship FK_GeneratorFuelConsumptions_Generator and role
 * Products_Generators. One exposes the reference's Value and the other the reference itself.
 */
namespace QuareTix.Contracts.Model {
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="GeneratorFuelConsumptions")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.SerializableAttribute()]
    public class GeneratorFuelConsumptions : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Създайте нов GeneratorFuelConsumptions обект.
        /// </summary>
        /// <param name="id">Първоначална стойност en la Id propiedad.</param>
        /// <param name="productID">Първоначална стойност en la ProductID propiedad.</param>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static GeneratorFuelConsumptions CreateGeneratorFuelConsumptions(global::System.Guid id, global::System.Guid productID) {
            // Creates a detached instance and sets only the two non-nullable scalars. Proz,
            // FuelAmount and the Products_Generators reference stay unset, so callers fill them
            // afterwards.
            GeneratorFuelConsumptions generatorFuelConsumption = new QuareTix.Contracts.Model.GeneratorFuelConsumptions();
            // Goes through the ID setter, so the key is stored with change reporting and with the
            // setter's equality check.
            generatorFuelConsumption.ID = id;
            generatorFuelConsumption.ProductID = productID;
            return generatorFuelConsumption;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _ID;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Reports and stores only a differing key. Entity Framework refuses key changes on
                // a tracked entity outside the Added state, and this check lets a same-value
                // assignment pass without reaching that rule.
                if (_ID != value) {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing field for ID, the entity key marked EntityKeyProperty=true.
        /// </summary>
        private global::System.Guid _ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ProductID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _ProductID;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // There is no equality check here, so every assignment is reported, even one that
                // repeats the current ProductID.
                ReportPropertyChanging("ProductID");
                _ProductID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProductID");
            }
        }
        /// <summary>
        /// Backing field for ProductID. It is set only by the factory and by the setter above.
        /// </summary>
        private global::System.Guid _ProductID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Double> Proz {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _Proz;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Proz is a nullable double that SetValidValue returns unchanged, so null, NaN and
                // values of any sign are stored as given.
                ReportPropertyChanging("Proz");
                _Proz = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Proz");
            }
        }
        /// <summary>
        /// Stays null unless assigned, because the factory leaves it unset.
        /// </summary>
        private Nullable<global::System.Double> _Proz;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Double> FuelAmount {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _FuelAmount;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // FuelAmount follows the same pattern. It has no bound or sign check, and null is
                // allowed.
                ReportPropertyChanging("FuelAmount");
                _FuelAmount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FuelAmount");
            }
        }
        private Nullable<global::System.Double> _FuelAmount;
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_GeneratorFuelConsumptions_Generator", "Products_Generators")]
        public QuareTix.Contracts.Model.Products_Generator Products_Generators {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the Value of the FK_GeneratorFuelConsumptions_Generator reference. The
                // role is named Products_Generators even though it holds a single
                // Products_Generator, and the string must match the model's role name exactly for
                // the lookup to succeed.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuareTix.Contracts.Model.Products_Generator>("QuareTix.DB.PV3.FK_GeneratorFuelConsumptions_Generator", "Products_Generators").Value;
            }
            // Assigning Value relates this consumption to the given Products_Generator, and
            // assigning null removes that relationship.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuareTix.Contracts.Model.Products_Generator>("QuareTix.DB.PV3.FK_GeneratorFuelConsumptions_Generator", "Products_Generators").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<QuareTix.Contracts.Model.Products_Generator> Products_GeneratorsReference {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Exposes the EntityReference itself, so callers can load it, check IsLoaded or
                // read its EntityKey without going through Value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuareTix.Contracts.Model.Products_Generator>("QuareTix.DB.PV3.FK_GeneratorFuelConsumptions_Generator", "Products_Generators");
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // A null assignment is skipped, which leaves the current reference in place. A
                // non-null one is joined to this entity through InitializeRelatedReference.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<QuareTix.Contracts.Model.Products_Generator>("QuareTix.DB.PV3.FK_GeneratorFuelConsumptions_Generator", "Products_Generators", value);
                }
            }
        }
        #endregion
    }
}
