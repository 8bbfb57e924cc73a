/*
 * Represents an Entity Framework entity that pairs one Product with one Certificate, keyed by a
 * Guid and stamped with an UpdatedAt time. Scalar setters bracket each write with
 * ReportPropertyChanging and ReportPropertyChanged so the object context's change tracking sees
 * the edit. The two navigation properties hold no fields of their own; each asks the
 * RelationshipManager for the reference named by its association string, so those strings must
 * match the model. A new instance is built through the factory method, then linked to its product
 * and certificate.
 */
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
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="ProductCertificate")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class ProductCertificate : EntityObject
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
				// Equal values skip both notifications, so reassigning the same key marks nothing
				// as modified.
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
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.DateTime UpdatedAt
		{
			get
			{
				return _UpdatedAt;
			}
			set
			{
				// Unlike ID, no equality check guards this setter, so writing the same time still
				// reports a change.
				ReportPropertyChanging("UpdatedAt");
				_UpdatedAt = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("UpdatedAt");
			}
		}
		private global::System.DateTime _UpdatedAt;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_ProductCertificates_Certificates", "Certificates")]
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		public Certificate Certificates
		{
			get
			{
				// Returns the reference's Value, which is null until a Certificate is linked or
				// loaded through CertificatesReference.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Certificate>("QuareTix.DB.PV3.FK_ProductCertificates_Certificates", "Certificates").Value;
			}
			// Assigning Value links this entity to the given Certificate, replacing any earlier
			// link.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Certificate>("QuareTix.DB.PV3.FK_ProductCertificates_Certificates", "Certificates").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Certificate> CertificatesReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Certificate>("QuareTix.DB.PV3.FK_ProductCertificates_Certificates", "Certificates");
			}
			set
			{
				// A null value is ignored, so the existing reference stays in place.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Certificate>("QuareTix.DB.PV3.FK_ProductCertificates_Certificates", "Certificates", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_ProductCertificates_Products", "Products")]
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		public Product Products
		{
			get
			{
				// Same rule as Certificates: null until a Product is linked or loaded via
				// ProductsReference.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("QuareTix.DB.PV3.FK_ProductCertificates_Products", "Products").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("QuareTix.DB.PV3.FK_ProductCertificates_Products", "Products").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Product> ProductsReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("QuareTix.DB.PV3.FK_ProductCertificates_Products", "Products");
			}
			set
			{
				// As with CertificatesReference, null leaves the current reference unchanged.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("QuareTix.DB.PV3.FK_ProductCertificates_Products", "Products", value);
				}
			}
		}
		#region Factory Method
		
		/// <summary>
		/// Create a new ProductCertificate object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="updatedAt">Initial value of the UpdatedAt property.</param>
		public static ProductCertificate CreateProductCertificate(global::System.Guid id, global::System.DateTime updatedAt)
		{
			// Only the two non-nullable scalars are set; for example CreateProductCertificate(g,
			// t) yields ID g and UpdatedAt t with both navigation references still empty.
			ProductCertificate productCertificate = new ProductCertificate();
			productCertificate.ID = id;
			productCertificate.UpdatedAt = updatedAt;
			return productCertificate;
		}
		#endregion
	
	}
}
