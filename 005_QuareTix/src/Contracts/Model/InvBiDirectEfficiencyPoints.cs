/*
 * Defines the Entity Framework entity object for InvBiDirectEfficiencyPoints in the
 * QuareTix.DB.PV3 model. It has a Guid key, a required ProductID, two optional doubles named EtaX
 * and EtaY, and a navigation property to one Products_PVInvBidirectional. The factory sets only
 * the key and ProductID. Every scalar setter brackets its store with change reports, and the ID
 * setter also skips assignments that leave the key unchanged. The navigation and reference
 * properties keep no state of their own; both fetch the EntityReference for relationship
 * FK_InvEfficiencyPoints_PVInvBidirectional from the RelationshipManager on each access.
 */
namespace QuareTix.Contracts.Model {
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="InvBiDirectEfficiencyPoints")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.SerializableAttribute()]
    public class InvBiDirectEfficiencyPoints : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Създайте нов InvBiDirectEfficiencyPoints обект.
        /// </summary>
        /// <param name="id">Първоначална стойност en la Id propiedad.</param>
        /// <param name="productID">Първоначална стойност en la ProductID propiedad.</param>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static InvBiDirectEfficiencyPoints CreateInvBiDirectEfficiencyPoints(global::System.Guid id, global::System.Guid productID) {
            // Constructs the instance outside any context, so it stays detached until the caller
            // adds or attaches it.
            InvBiDirectEfficiencyPoints invBiDirectEfficiencyPoints = new InvBiDirectEfficiencyPoints();
            // ID and ProductID are set through their setters, so both assignments are reported
            // like any later change.
            invBiDirectEfficiencyPoints.ID = id;
            invBiDirectEfficiencyPoints.ProductID = productID;
            // EtaX, EtaY and the Products_PVInvBidirectional reference are left unset, so the
            // returned entity has them null.
            return invBiDirectEfficiencyPoints;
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
                // A differing key is the only case that is reported and stored. Assigning the
                // current key again does nothing, so it cannot trip Entity Framework's rule
                // against key changes on tracked entities outside the Added state.
                if (_ID != value) {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing field for the EntityKeyProperty=true key.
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
                // No equality check here, so even repeating the current ProductID is reported as a
                // change.
                ReportPropertyChanging("ProductID");
                _ProductID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProductID");
            }
        }
        /// <summary>
        /// Backing field for ProductID. It is assigned only through the factory and the setter
        /// above.
        /// </summary>
        private global::System.Guid _ProductID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Double> EtaX {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _EtaX;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // SetValidValue returns a nullable double unchanged, so EtaX accepts null, NaN or
                // any value with no range check.
                ReportPropertyChanging("EtaX");
                _EtaX = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EtaX");
            }
        }
        /// <summary>
        /// Null until assigned, because the factory does not set it.
        /// </summary>
        private Nullable<global::System.Double> _EtaX;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Double> EtaY {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _EtaY;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // EtaY is stored under the same rules as EtaX. Nothing here ties the two values
                // together or checks one against the other.
                ReportPropertyChanging("EtaY");
                _EtaY = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EtaY");
            }
        }
        /// <summary>
        /// Null until assigned, because the factory does not set it.
        /// </summary>
        private Nullable<global::System.Double> _EtaY;
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_InvEfficiencyPoints_PVInvBidirectional", "Products_PVInvBidirectional")]
        public QuareTix.Contracts.Model.Products_PVInvBidirectional Products_PVInvBidirectional {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the Value of the reference found by relationship
                // FK_InvEfficiencyPoints_PVInvBidirectional and role Products_PVInvBidirectional.
                // The property holds nothing itself, so the result is whatever that reference
                // holds at the time of the call.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuareTix.Contracts.Model.Products_PVInvBidirectional>("QuareTix.DB.PV3.FK_InvEfficiencyPoints_PVInvBidirectional", "Products_PVInvBidirectional").Value;
            }
            // Setting Value relates this point to the given Products_PVInvBidirectional, and
            // setting null removes the relationship.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuareTix.Contracts.Model.Products_PVInvBidirectional>("QuareTix.DB.PV3.FK_InvEfficiencyPoints_PVInvBidirectional", "Products_PVInvBidirectional").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<QuareTix.Contracts.Model.Products_PVInvBidirectional> Products_PVInvBidirectionalReference {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the EntityReference itself, which carries Load, IsLoaded and EntityKey
                // for callers that need more than the related entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuareTix.Contracts.Model.Products_PVInvBidirectional>("QuareTix.DB.PV3.FK_InvEfficiencyPoints_PVInvBidirectional", "Products_PVInvBidirectional");
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Null is ignored here, so this setter never clears the reference. A non-null
                // reference built elsewhere, for example by deserialization, is attached through
                // InitializeRelatedReference.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<QuareTix.Contracts.Model.Products_PVInvBidirectional>("QuareTix.DB.PV3.FK_InvEfficiencyPoints_PVInvBidirectional", "Products_PVInvBidirectional", value);
                }
            }
        }
        #endregion
    }
}
