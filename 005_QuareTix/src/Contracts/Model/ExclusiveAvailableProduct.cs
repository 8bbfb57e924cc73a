/*
 * Defines a link entity that ties one Product to one Country, carrying its own Guid key, an
 * UpdatedAt time and a Userdefined flag. Each side of the link is exposed twice. One property
 * reads and writes the related object directly; a companion EntityReference property works with
 * the relationship itself. Both are resolved through the RelationshipManager by association name.
 * The Countries reference shares the FK_ExclusiveAvailableProducts_Countries association with
 * Country.ExclusiveAvailableProducts, so the two navigations describe one relationship.
 */
namespace QuareTix.Contracts.Model
{
	[System.Serializable()]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="ExclusiveAvailableProduct")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	public class ExclusiveAvailableProduct : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		/// <summary>
		/// Create a new ExclusiveAvailableProduct object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="updatedAt">Initial value of the UpdatedAt property.</param>
		/// <param name="userdefined">Initial value of the Userdefined property.</param>
		public static ExclusiveAvailableProduct CreateExclusiveAvailableProduct(global::System.Guid id, global::System.DateTime updatedAt, bool userdefined)
		{
 			// The factory requires Userdefined because the column is a non-nullable bool.
 			// Countries and Products are not set here, so both remain null until assigned.
 			ExclusiveAvailableProduct exclusiveAvailableProduct = new ExclusiveAvailableProduct();
			exclusiveAvailableProduct.ID = id;
			exclusiveAvailableProduct.UpdatedAt = updatedAt;
			exclusiveAvailableProduct.Userdefined = userdefined;
			return exclusiveAvailableProduct;
			
		}
		#endregion

		#region Primitive Properties

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Assigning the current key is a no-op. A real change is reported, and the
				// framework refuses it once the entity is tracked.
				if (_ID != value)
				{
					this.ReportPropertyChanging("ID");
					_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					this.ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Guid _ID;

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.DateTime UpdatedAt
		{
			get
			{
				return _UpdatedAt;
			}
			set
			{
				this.ReportPropertyChanging("UpdatedAt");
				_UpdatedAt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("UpdatedAt");
			}
		}
		private global::System.DateTime _UpdatedAt;

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool Userdefined
		{
			get
			{
				return _Userdefined;
			}
			set
			{
				// There is no equality guard, so assigning the same flag still raises both change
				// notifications.
				this.ReportPropertyChanging("Userdefined");
				_Userdefined = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("Userdefined");
			}
		}
		private bool _Userdefined;

		#endregion

		#region Navigation Properties

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_ExclusiveAvailableProducts_Countries", "Countries")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Country Countries
		{
			get
			{
				// Reads Value from the reference that the manager creates on demand. The result is
				// null when no country is linked.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>("QuareTix.DB.PV3.FK_ExclusiveAvailableProducts_Countries", "Countries").Value;
			}
			// Assigning a country replaces any previous one, since this end holds at most one
			// related object. Assigning null removes the link.
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>("QuareTix.DB.PV3.FK_ExclusiveAvailableProducts_Countries", "Countries").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<Country> CountriesReference
		{
			get
			{
				// Returns the reference object itself. This gives access to operations such as
				// Load and IsLoaded that the plain Countries property does not offer.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>("QuareTix.DB.PV3.FK_ExclusiveAvailableProducts_Countries", "Countries");
			}
			set
			{
				// A null value is ignored. A non-null reference goes to
				// InitializeRelatedReference, which is how a serializer attaches a reference it
				// has rebuilt.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Country>("QuareTix.DB.PV3.FK_ExclusiveAvailableProducts_Countries", "Countries", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_ExclusiveAvailableProducts_Products", "Products")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Product Products
		{
			get
			{
				// Works like Countries, but over the FK_ExclusiveAvailableProducts_Products
				// association, returning the single linked Product or null.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("QuareTix.DB.PV3.FK_ExclusiveAvailableProducts_Products", "Products").Value;
			}
			// Setting replaces the linked product; null clears it.
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("QuareTix.DB.PV3.FK_ExclusiveAvailableProducts_Products", "Products").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<Product> ProductsReference
		{
			get
			{
				// This is the EntityReference for Products, used to load or inspect the
				// relationship rather than the product itself.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("QuareTix.DB.PV3.FK_ExclusiveAvailableProducts_Products", "Products");
			}
			set
			{
				// Null is ignored, matching CountriesReference; a non-null reference initialises
				// the relationship.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("QuareTix.DB.PV3.FK_ExclusiveAvailableProducts_Products", "Products", value);
				}
			}
		}

		#endregion

	}
}
