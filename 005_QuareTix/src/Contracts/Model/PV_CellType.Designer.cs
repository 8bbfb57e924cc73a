using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using DataContractAttribute=System.Runtime.Serialization.DataContractAttribute;
using DataMemberAttribute=System.Runtime.Serialization.DataMemberAttribute;
using System.Runtime.CompilerServices;
using QuareTix.DB;
using QuareTix.Common;

namespace QuareTix.Contracts.Model
{
    [EdmEntityType(NamespaceName = "QuareTix.DB.PV3", Name = "PV_CellType")]
    [DataContract(IsReference = true)]
    [Serializable()]
    public class PV_CellType : EntityObject, ICellType
    {
        #region Factory Method

        /// <summary>
        /// Create a new PV_CellType object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="cellType">Initial value of the CellType property.</param>
        /// <param name="position">Initial value of the Position property.</param>
        /// <param name="updatedAt">Initial value of the UpdatedAt property.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PV_CellType CreatePV_CellType(global::System.Guid id, global::System.String cellType, global::System.Int32 position, global::System.DateTime updatedAt)
        {
            PV_CellType pV_CellType = new PV_CellType();
            pV_CellType.ID = id;
            pV_CellType.CellType = cellType;
            pV_CellType.Position = position;
            pV_CellType.UpdatedAt = updatedAt;
            return pV_CellType;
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
        public global::System.String CellType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _CellType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("CellType");
                _CellType = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CellType");
            }
        }
        private global::System.String _CellType;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Int32 Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Position;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReportPropertyChanging("Position");
                _Position = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Position");
            }
        }
        private global::System.Int32 _Position;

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
        [EdmRelationshipNavigationProperty("QuareTix.DB.PV3", "FK_PVModules_CellType", "Products_PVModules")]
        public EntityCollection<Products_PVModule> Products_PVModules
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Products_PVModule>("QuareTix.DB.PV3.FK_PVModules_CellType", "Products_PVModules");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Products_PVModule>("QuareTix.DB.PV3.FK_PVModules_CellType", "Products_PVModules", value);
                }
            }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString ()
        {
            return Name;
        }
        /// <summary>
        /// Returns a DisplayString ie PVCellTypeName for the object
        /// </summary>
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var pvCellTypNames = new PVCellTypNames();
                return pvCellTypNames[(ID)];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.CellType = value;
            }
        }
    }
}
