/*
 * Defines the Country entity for the object-context change tracker. Scalar columns live in private
 * fields behind setters that wrap each write in ReportPropertyChanging and ReportPropertyChanged.
 * Related rows are reached through the RelationshipManager, using association names and role names
 * from the QuareTix.DB.PV3 model. CreateCountry fills only the key and the non-nullable UpdatedAt,
 * leaving Name, IsoCode and IsoCode2 null until assigned. ExclusiveAvailableProduct.Countries
 * names the same association as ExclusiveAvailableProducts, so both navigations describe one
 * relationship. ToString and CompareTo both use Name, so lists of countries display and sort by
 * name.
 */
namespace QuareTix.Contracts.Model
{
	/// <summary>
	/// Country entity mapped to the Country type in the QuareTix.DB.PV3 model. IsReference=true
	/// lets the data contract serializer keep shared references and cycles, since related entities
	/// point back at their country.
	/// </summary>
	[System.Serializable()]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="Country")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	public class Country : global::System.Data.Objects.DataClasses.EntityObject, QuareTix.DB.ICountry, global::System.IComparable<QuareTix.DB.ICountry>
	{
		#region Factory Method
		/// <summary>
		/// Create a new Country object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="updatedAt">Initial value of the UpdatedAt property.</param>
		public static Country CreateCountry(global::System.Guid id, global::System.DateTime updatedAt)
		{
 			// The new instance is not attached to any context. The assignments below run through
 			// the normal setters, so they raise change notifications, but nothing is being tracked
 			// yet.
 			Country country = new Country();
			country.ID = id;
			country.UpdatedAt = updatedAt;
			return country;
			
		}
		#endregion

		#region Primitive Properties

		/// <summary>
		/// ID is the entity key: EntityKeyProperty=true and IsNullable=false. It identifies the row
		/// when the entity is attached or saved.
		/// </summary>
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
				// The equality guard makes assigning the current key a no-op. A real change goes
				// through ReportPropertyChanging, which the framework rejects for key properties
				// once the entity is tracked.
				if (_ID != value)
				{
					// Changing must be reported before the field is written, so the tracker can
					// capture the old value. Changed follows the write so listeners see the new
					// value.
					this.ReportPropertyChanging("ID");
					_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					this.ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Guid _ID;

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				// Unlike ID, this setter has no equality check, so assigning the same name again
				// still raises both notifications.
				this.ReportPropertyChanging("Name");
				// The true argument declares the column nullable, so null is accepted here.
				// Passing false would make SetValidValue throw a ConstraintException on null.
				_Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("Name");
			}
		}
		private string _Name;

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
				// UpdatedAt is not stamped by this class. Its value comes only from the factory
				// argument or from whoever assigns it.
				this.ReportPropertyChanging("UpdatedAt");
				_UpdatedAt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("UpdatedAt");
			}
		}
		private global::System.DateTime _UpdatedAt;

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string IsoCode
		{
			get
			{
				return _IsoCode;
			}
			set
			{
				this.ReportPropertyChanging("IsoCode");
				// IsoCode follows the same nullable string rules as Name.
				_IsoCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("IsoCode");
			}
		}
		private string _IsoCode;

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string IsoCode2
		{
			get
			{
				return _IsoCode2;
			}
			set
			{
				this.ReportPropertyChanging("IsoCode2");
				// IsoCode2 is kept separately from IsoCode, with the same nullable rules and the
				// same notification order.
				_IsoCode2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("IsoCode2");
			}
		}
		private string _IsoCode2;

		#endregion

		#region Navigation Properties

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_ExclusiveAvailableProducts_Countries", "ExclusiveAvailableProducts")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<ExclusiveAvailableProduct> ExclusiveAvailableProducts
		{
			get
			{
				// The manager creates the collection on the first request and returns that same
				// instance afterwards. The association name and role string must match the model
				// exactly, or the call fails.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExclusiveAvailableProduct>("QuareTix.DB.PV3.FK_ExclusiveAvailableProducts_Countries", "ExclusiveAvailableProducts");
			}
			set
			{
				// A null value is ignored, so the getter keeps returning the manager's collection.
				// A non-null collection is handed to InitializeRelatedCollection; this is the path
				// a serializer uses to attach a collection it has rebuilt.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExclusiveAvailableProduct>("QuareTix.DB.PV3.FK_ExclusiveAvailableProducts_Countries", "ExclusiveAvailableProducts", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_LocalizedCompanyNames_Countries", "LocalizedCompanyNames")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<LocalizedCompanyName> LocalizedCompanyNames
		{
			get
			{
				// Same pattern as ExclusiveAvailableProducts, over the
				// FK_LocalizedCompanyNames_Countries association.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LocalizedCompanyName>("QuareTix.DB.PV3.FK_LocalizedCompanyNames_Countries", "LocalizedCompanyNames");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LocalizedCompanyName>("QuareTix.DB.PV3.FK_LocalizedCompanyNames_Countries", "LocalizedCompanyNames", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_LocalizedProductNames_Countries", "LocalizedProductNames")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<LocalizedProductName> LocalizedProductNames
		{
			get
			{
				// Same pattern, over the FK_LocalizedProductNames_Countries association.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LocalizedProductName>("QuareTix.DB.PV3.FK_LocalizedProductNames_Countries", "LocalizedProductNames");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LocalizedProductName>("QuareTix.DB.PV3.FK_LocalizedProductNames_Countries", "LocalizedProductNames", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_NotAvailableProducts_Countries", "NotAvailableProducts")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<NotAvailableProduct> NotAvailableProducts
		{
			get
			{
				// Same pattern, over the FK_NotAvailableProducts_Countries association.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NotAvailableProduct>("QuareTix.DB.PV3.FK_NotAvailableProducts_Countries", "NotAvailableProducts");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NotAvailableProduct>("QuareTix.DB.PV3.FK_NotAvailableProducts_Countries", "NotAvailableProducts", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_Countries_Tariffs", "Tariff")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Tariff> Tariffs
		{
			get
			{
				// The role string here is the singular "Tariff", not the property name Tariffs.
				// The role must match the association end declared in the model.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Tariff>("QuareTix.DB.PV3.FK_Countries_Tariffs", "Tariff");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Tariff>("QuareTix.DB.PV3.FK_Countries_Tariffs", "Tariff", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_Countries_States", "State")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<State> States
		{
			get
			{
				// The role string is the singular "State", as declared on FK_Countries_States.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<State>("QuareTix.DB.PV3.FK_Countries_States", "State");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<State>("QuareTix.DB.PV3.FK_Countries_States", "State", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_Countries_UtilityCompanies", "UtilityCompany")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<UtilityCompany> UtilityCompanies
		{
			get
			{
				// The role string is the singular "UtilityCompany", as declared on
				// FK_Countries_UtilityCompanies.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UtilityCompany>("QuareTix.DB.PV3.FK_Countries_UtilityCompanies", "UtilityCompany");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UtilityCompany>("QuareTix.DB.PV3.FK_Countries_UtilityCompanies", "UtilityCompany", value);
				}
			}
		}

		#endregion

		/// <summary>
		/// Returns Name unchanged. The column is declared nullable, so the result can be null.
		/// </summary>
		public override string ToString()
		{
			return this.Name;
		}

		public int CompareTo(QuareTix.DB.ICountry other)
		{
			// Compares names with String.CompareTo, which uses the current culture. For example,
			// Austria compared with Belgium gives a negative result, so Austria sorts first.
			return this.Name.CompareTo(other.Name);
		}
	}
}
