/*
 * Holds one battery type row from the QuareTix.DB.PV3 model as an Entity Framework entity: a Guid
 * key, a required name, an integer position and a change time, plus the battery products of that
 * type. It mirrors the battery norm entity, but its products are linked through a separate
 * association, Products_PVBatteryBatteryTypes. A battery product can therefore point to a norm and
 * a type on their own. The factory routes every value through the change-reporting setters, and
 * the DataContract with IsReference keeps object identity when a type and its products are
 * serialized together.
 */
namespace QuareTix.Contracts.Model {
    /// <summary>
    /// There are no comments for BatteryTypes in the schema.
    /// </summary>
    /// <KeyProperties>
    /// ID
    /// </KeyProperties>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="BatteryTypes")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class BatteryTypes : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Change the scalar values only through the properties. Writing these fields directly
        /// skips ReportPropertyChanging and ReportPropertyChanged, and the context would keep the
        /// old value.
        /// </summary>
        private global::System.Guid id;
        private string name;
        private int position;
        private global::System.DateTime updatedAt;
        #region 工厂方法
        
        /// <summary>
        /// Create a new BatteryTypes object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="position">Initial value of the Position property.</param>
        /// <param name="updatedAt">Initial value of the UpdatedAt property.</param>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static BatteryTypes CreateBatteryTypes(global::System.Guid id, string name, int position, global::System.DateTime updatedAt) {
            // The object initializer calls each setter in turn (ID, Name, Position, UpdatedAt). A
            // null name throws from the Name setter, so the factory never returns an object
            // without a name. No related products are attached.
            return new BatteryTypes() {
				ID = id, 
				Name = name, 
				Position = position, 
				UpdatedAt = updatedAt
            };
        }

        #endregion

        #region 基元属性
        
        /// <summary>
        /// 没有关于 ID 的说明文档。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.id;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // The key is the only property guarded by an inequality test. Re-assigning the
                // current Guid produces no notifications, while every other setter reports even an
                // unchanged value.
                if (id != value) {
                    this.ReportPropertyChanging("ID");
                    // SetValidValue hands a Guid back unchanged, so the value stored is exactly
                    // the one passed in.
                    this.id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// 没有关于 Name 的说明文档。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string Name {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.name;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // The change is reported without comparing old and new values. Setting Name to its
                // current value still flags the property as modified on a tracked entity, and it
                // is sent in the next update.
                this.ReportPropertyChanging("Name");
                // With isNullable false, SetValidValue rejects null with a ConstraintException
                // after the Changing notification has already gone out. Callers must supply a
                // non-null name, and an empty string is accepted.
                this.name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        
        /// <summary>
        /// 没有关于 Position 的说明文档。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int Position {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.position;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // As with Name, the change is reported unconditionally, but no null check is
                // needed for an int. Setting UpdatedAt the same way below marks that column for
                // the next save even when the time is equal.
                this.ReportPropertyChanging("Position");
                this.position = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Position");
            }
        }
        
        /// <summary>
        /// 没有关于 UpdatedAt 的说明文档。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime UpdatedAt {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.updatedAt;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.ReportPropertyChanging("UpdatedAt");
                this.updatedAt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedAt");
            }
        }

        #endregion

        #region 导航属性
        
        /// <summary>
        /// 没有关于 Products_PVBattery 的说明文档。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "Products_PVBatteryBatteryTypes", "Products_PVBattery")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::QuareTix.Contracts.Model.Products_PVBattery> Products_PVBattery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The collection is looked up by the association name
                // Products_PVBatteryBatteryTypes and the end Products_PVBattery. These strings are
                // tied to the model metadata and must be changed together with it.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::QuareTix.Contracts.Model.Products_PVBattery>("QuareTix.DB.PV3.Products_PVBatteryBatteryTypes", "Products_PVBattery");
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Only a non-null collection is passed to the relationship manager; null is
                // silently dropped. Setting the property to null therefore never removes the link
                // to existing products.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::QuareTix.Contracts.Model.Products_PVBattery>("QuareTix.DB.PV3.Products_PVBatteryBatteryTypes", "Products_PVBattery", value);
                }
            }
        }

        #endregion
    }
}
