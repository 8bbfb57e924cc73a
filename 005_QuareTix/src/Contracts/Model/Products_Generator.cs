using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using QuareTix.Contracts.Infrastructure;
using QuareTix.DB;

namespace QuareTix.Contracts.Model
{
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[Alsavex_Product3("b23d3c04-0ec7-48b1-8e3d-5b6161f8e22a")]
	[EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="Products_Generator")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class Products_Generator : Product, IProduct
	{
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Double> AC_RatedVoltage
		{
			get
			{
				return _AC_RatedVoltage;
			}
			set
			{
				// Null means the value is unknown and is stored as NULL. The value is not
				// range-checked, so zero or negative voltages pass through unchanged. The setter
				// raises change events even when the value is unchanged.
				ReportPropertyChanging("AC_RatedVoltage");
				_AC_RatedVoltage = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("AC_RatedVoltage");
			}
		}
		private Nullable<global::System.Double> _AC_RatedVoltage;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Double> AC_RatedPower
		{
			get
			{
				return _AC_RatedPower;
			}
			set
			{
				// Null stands for an unknown rating. No check ties this value to AC_MaxPower, so a
				// rated power above the maximum is accepted.
				ReportPropertyChanging("AC_RatedPower");
				_AC_RatedPower = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("AC_RatedPower");
			}
		}
		private Nullable<global::System.Double> _AC_RatedPower;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Double> AC_MaxPower
		{
			get
			{
				return _AC_MaxPower;
			}
			set
			{
				ReportPropertyChanging("AC_MaxPower");
				_AC_MaxPower = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("AC_MaxPower");
			}
		}
		private Nullable<global::System.Double> _AC_MaxPower;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Double> AC_RatedCurrent
		{
			get
			{
				return _AC_RatedCurrent;
			}
			set
			{
				// The current is stored as given and is not derived from voltage or power.
				// Changing those leaves this value as it is.
				ReportPropertyChanging("AC_RatedCurrent");
				_AC_RatedCurrent = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("AC_RatedCurrent");
			}
		}
		private Nullable<global::System.Double> _AC_RatedCurrent;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Int32> NumberOfPhases
		{
			get
			{
				return _NumberOfPhases;
			}
			set
			{
				// Any Int32 or null is accepted. Zero or negative phase counts are not rejected
				// here.
				ReportPropertyChanging("NumberOfPhases");
				_NumberOfPhases = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("NumberOfPhases");
			}
		}
		private Nullable<global::System.Int32> _NumberOfPhases;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_GeneratorFuelConsumptions_Generator", "GeneratorFuelConsumptions")]
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		public EntityCollection<GeneratorFuelConsumptions> GeneratorFuelConsumptions
		{
			get
			{
				// The getter always returns a collection object, never null. The collection is
				// empty until fuel consumption rows are loaded or added.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GeneratorFuelConsumptions>("QuareTix.DB.PV3.FK_GeneratorFuelConsumptions_Generator", "GeneratorFuelConsumptions");
			}
			set
			{
				// A null assignment is ignored. A non-null collection replaces the tracked one,
				// which happens during deserialization.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GeneratorFuelConsumptions>("QuareTix.DB.PV3.FK_GeneratorFuelConsumptions_Generator", "GeneratorFuelConsumptions", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "Products_GeneratorFuels", "Fuels")]
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		public Fuels Fuels
		{
			get
			{
				// This is null when no fuel is linked or the fuel has not been loaded.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Fuels>("QuareTix.DB.PV3.Products_GeneratorFuels", "Fuels").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Fuels>("QuareTix.DB.PV3.Products_GeneratorFuels", "Fuels").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Fuels> FuelsReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Fuels>("QuareTix.DB.PV3.Products_GeneratorFuels", "Fuels");
			}
			set
			{
				// A null assignment keeps the existing reference. Only a non-null reference is
				// installed.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Fuels>("QuareTix.DB.PV3.Products_GeneratorFuels", "Fuels", value);
				}
			}
		}

		/// <summary>
		/// This returns null when no fuel is linked or loaded. Load FuelsReference first to get
		/// the name. It has no data
		/// member attribute, so it is not sent as a separate member.
		/// </summary>
		public string _Fuels { get { Fuels fuels = Fuels; return fuels == null ? null : fuels.Name; } }

		#region Factory Method
		
		/// <summary>
		/// Create a new Products_Generator object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="name">Initial value of the Name property.</param>
		/// <param name="createdAt">Initial value of the CreatedAt property.</param>
		/// <param name="updatedAt">Initial value of the UpdatedAt property.</param>
		public static Products_Generator CreateProducts_Generator(global::System.Guid id, global::System.String name, global::System.DateTime createdAt, global::System.DateTime updatedAt)
		{
			// Only the required base columns are set. Every generator rating starts as null and no
			// fuel is linked.
			Products_Generator products_Generator = new Products_Generator();
			products_Generator.ID = id;
			products_Generator.Name = name;
			products_Generator.CreatedAt = createdAt;
			products_Generator.UpdatedAt = updatedAt;
			return products_Generator;
		}
		#endregion
	
	}
}
