using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace QuareTix.Contracts.Model
{
	/// <summary>
	/// A certificate a product can hold (for example the CEC listing, DBProductTypeInfo.CECCertificateID);
	/// products are linked to it through ProductCertificate.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="Certificate")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class Certificate : EntityObject
	{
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
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String Description
		{
			get
			{
				return _Description;
			}
			set
			{
				ReportPropertyChanging("Description");
				_Description = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Description");
			}
		}
		private global::System.String _Description;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_ProductCertificates_Certificates", "ProductCertificates")]
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		public EntityCollection<ProductCertificate> ProductCertificates
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductCertificate>("QuareTix.DB.PV3.FK_ProductCertificates_Certificates", "ProductCertificates");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductCertificate>("QuareTix.DB.PV3.FK_ProductCertificates_Certificates", "ProductCertificates", value);
				}
			}
		}
		#region Factory Method

		/// <summary>
		/// Create a new Certificate object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		public static Certificate CreateCertificate(global::System.Guid id)
		{
			Certificate certificate = new Certificate();
			certificate.ID = id;
			return certificate;
		}
		#endregion

	}
}
