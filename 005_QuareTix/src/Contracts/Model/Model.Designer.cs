namespace QuareTix.Contracts.Model {
    /// <summary>
    /// There are no comments for BatterieCapacityCurrentPoints in the schema.
    /// </summary>
    /// <KeyProperties>
    /// ID
    /// </KeyProperties>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="BatterieCapacityCurrentPoints")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class BatterieCapacityCurrentPoints : global::System.Data.Objects.DataClasses.EntityObject {
        private global::System.Guid id;
        private global::System.Guid productID;
        private global::System.Nullable<double> current;
        private global::System.Nullable<double> capacity;
        #region 工厂方法
        
        /// <summary>
        /// 创建新的 BatterieCapacityCurrentPoints 对象。
        /// </summary>
        /// <param name="id">ID 属性的初始值。</param>
        /// <param name="productID">ProductID 属性的初始值。</param>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static BatterieCapacityCurrentPoints CreateBatterieCapacityCurrentPoints(global::System.Guid id, global::System.Guid productID) {
            return new BatterieCapacityCurrentPoints() {
				ID = id,
				ProductID = productID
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
                if (id != value) {
                    this.ReportPropertyChanging("ID");
                    this.id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// 没有关于 ProductID 的说明文档。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid ProductID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.productID;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.ReportPropertyChanging("ProductID");
                this.productID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProductID");
            }
        }
        
        /// <summary>
        /// 没有关于 Current 的说明文档。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<double> Current {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.current;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.ReportPropertyChanging("Current");
                this.current = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Current");
            }
        }
        
        /// <summary>
        /// 没有关于 Capacity 的说明文档。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<double> Capacity {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.capacity;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.ReportPropertyChanging("Capacity");
                this.capacity = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Capacity");
            }
        }

        #endregion

        #region 导航属性
        
        /// <summary>
        /// 没有关于 Products_PVBatteries 的说明文档。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_BatterieCapacityCurrentPoints_Products_PVBatteries", "Products_PVBattery")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Model.Products_PVBattery Products_PVBatteries {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::QuareTix.Contracts.Model.Products_PVBattery>("QuareTix.DB.PV3.FK_BatterieCapacityCurrentPoints_Products_PVBatteries", "Products_PVBattery").Value;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::QuareTix.Contracts.Model.Products_PVBattery>("QuareTix.DB.PV3.FK_BatterieCapacityCurrentPoints_Products_PVBatteries", "Products_PVBattery").Value = value;
            }
        }
        
        /// <summary>
        /// 没有关于 Products_PVBatteriesReference 的说明文档。
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::QuareTix.Contracts.Model.Products_PVBattery> Products_PVBatteriesReference {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::QuareTix.Contracts.Model.Products_PVBattery>("QuareTix.DB.PV3.FK_BatterieCapacityCurrentPoints_Products_PVBatteries", "Products_PVBattery");
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::QuareTix.Contracts.Model.Products_PVBattery>("QuareTix.DB.PV3.FK_BatterieCapacityCurrentPoints_Products_PVBatteries", "Products_PVBattery", value);
                }
            }
        }

        #endregion
    }
    /// <summary>
    /// There are no comments for BatteryApplications in the schema.
    /// </summary>
    /// <KeyProperties>
    /// ID
    /// </KeyProperties>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="BatteryApplications")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class BatteryApplications : global::System.Data.Objects.DataClasses.EntityObject {
        private global::System.Guid id;
        private string name;
        private int position;
        private global::System.DateTime updatedAt;
        #region 工厂方法
        
        /// <summary>
        /// Create a new BatteryApplications object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="position">Initial value of the Position property.</param>
        /// <param name="updatedAt">Initial value of the UpdatedAt property.</param>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static BatteryApplications CreateBatteryApplications(global::System.Guid id, string name, int position, global::System.DateTime updatedAt) {
            return new BatteryApplications() {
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
                if (id != value) {
                    this.ReportPropertyChanging("ID");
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
                this.ReportPropertyChanging("Name");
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
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "Products_PVBatteryBatteryApplications", "Products_PVBattery")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::QuareTix.Contracts.Model.Products_PVBattery> Products_PVBattery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::QuareTix.Contracts.Model.Products_PVBattery>("QuareTix.DB.PV3.Products_PVBatteryBatteryApplications", "Products_PVBattery");
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::QuareTix.Contracts.Model.Products_PVBattery>("QuareTix.DB.PV3.Products_PVBatteryBatteryApplications", "Products_PVBattery", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// There are no comments for BatteryConstructions in the schema.
    /// </summary>
    /// <KeyProperties>
    /// ID
    /// </KeyProperties>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="BatteryConstructions")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class BatteryConstructions : global::System.Data.Objects.DataClasses.EntityObject {
        private global::System.Guid id;
        private string name;
        private int position;
        private global::System.DateTime updatedAt;
        #region 工厂方法
        
        /// <summary>
        /// Create a new BatteryConstructions object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="position">Initial value of the Position property.</param>
        /// <param name="updatedAt">Initial value of the UpdatedAt property.</param>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static BatteryConstructions CreateBatteryConstructions(global::System.Guid id, string name, int position, global::System.DateTime updatedAt) {
            return new BatteryConstructions() {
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
                if (id != value) {
                    this.ReportPropertyChanging("ID");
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
                this.ReportPropertyChanging("Name");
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
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "Products_PVBatteryBatteryConstructions", "Products_PVBattery")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::QuareTix.Contracts.Model.Products_PVBattery> Products_PVBattery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::QuareTix.Contracts.Model.Products_PVBattery>("QuareTix.DB.PV3.Products_PVBatteryBatteryConstructions", "Products_PVBattery");
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::QuareTix.Contracts.Model.Products_PVBattery>("QuareTix.DB.PV3.Products_PVBatteryBatteryConstructions", "Products_PVBattery", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// There are no comments for BatteryFenceConstructions in the schema.
    /// </summary>
    /// <KeyProperties>
    /// ID
    /// </KeyProperties>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="BatteryFenceConstructions")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class BatteryFenceConstructions : global::System.Data.Objects.DataClasses.EntityObject {
        private global::System.Guid id;
        private string name;
        private int position;
        private global::System.DateTime updatedAt;
        #region 工厂方法
        
        /// <summary>
        /// Create a new BatteryFenceConstructions object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="position">Initial value of the Position property.</param>
        /// <param name="updatedAt">Initial value of the UpdatedAt property.</param>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static BatteryFenceConstructions CreateBatteryFenceConstructions(global::System.Guid id, string name, int position, global::System.DateTime updatedAt) {
            return new BatteryFenceConstructions() {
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
                if (id != value) {
                    this.ReportPropertyChanging("ID");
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
                this.ReportPropertyChanging("Name");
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
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "Products_PVBatteryBatteryFenceConstructions", "Products_PVBattery")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::QuareTix.Contracts.Model.Products_PVBattery> Products_PVBattery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::QuareTix.Contracts.Model.Products_PVBattery>("QuareTix.DB.PV3.Products_PVBatteryBatteryFenceConstructions", "Products_PVBattery");
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::QuareTix.Contracts.Model.Products_PVBattery>("QuareTix.DB.PV3.Products_PVBatteryBatteryFenceConstructions", "Products_PVBattery", value);
                }
            }
        }

        #endregion
    }
}
