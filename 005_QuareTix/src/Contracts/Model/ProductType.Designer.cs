using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace QuareTix.Contracts.Model
{
    [Serializable]
    [EdmEntityType(NamespaceName = "QuareTix.DB.PV3", Name = "ProductType")]
    [DataContract(IsReference = true)]
    public class ProductType : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new ProductType object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name1">Initial value of the Name1 property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="updatedAt">Initial value of the UpdatedAt property.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ProductType CreateProductType(global::System.Guid id, global::System.String name1, global::System.String name, global::System.DateTime updatedAt)
        {
            ProductType productType = new ProductType();
            productType.ID = id;
            productType.Name1 = name1;
            productType.Name = name;
            productType.UpdatedAt = updatedAt;
            return productType;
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
        public global::System.String Name1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Name1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("Name1");
                _Name1 = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name1");
            }
        }
        private global::System.String _Name1;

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

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("QuareTix.DB.PV3", "FK_Products_ProductTypeID", "Products")]
        public EntityCollection<Product> Products
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Product>("QuareTix.DB.PV3.FK_Products_ProductTypeID", "Products");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Product>("QuareTix.DB.PV3.FK_Products_ProductTypeID", "Products", value);
                }
            }
        }

        #endregion
    }
}
