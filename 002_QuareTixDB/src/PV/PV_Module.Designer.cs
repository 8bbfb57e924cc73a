using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace QuareTix.DB.PV
{
	[DataContract(IsReference=true)]
	[Serializable()]
	[EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV", Name="PV_Module")]
	public class PV_Module : Product, IProduct
	{
		#region Factory Method
		[MethodImpl(MethodImplOptions.NoInlining)]
		/// <summary>
		/// Create a new PV_Module object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="version">Initial value of the Version property.</param>
		/// <param name="name">Initial value of the Name property.</param>
		/// <param name="createdBy">Initial value of the CreatedBy property.</param>
		/// <param name="createdAt">Initial value of the CreatedAt property.</param>
		/// <param name="updatedAt">Initial value of the UpdatedAt property.</param>
		public static PV_Module CreatePV_Module(global::System.Guid id, global::System.Int32 version, global::System.String name, global::System.String createdBy, global::System.DateTime createdAt, global::System.DateTime updatedAt)
		{
			PV_Module pV_Module = new PV_Module();
			pV_Module.ID = id;
			pV_Module.Version = version;
			pV_Module.Name = name;
			pV_Module.CreatedBy = createdBy;
			pV_Module.CreatedAt = createdAt;
			pV_Module.UpdatedAt = updatedAt;
			return pV_Module;
		}
		#endregion

		#region Primitive Properties

		private global::System.Nullable<global::System.Double> _Nominal_Power;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Nennleistung
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Nominal_Power;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Nennleistung");
				_Nominal_Power = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Nennleistung");
			}
		}

		private global::System.Nullable<global::System.Double> _Efficiency;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Modulwirkungsgrad
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Efficiency;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Modulwirkungsgrad");
				_Efficiency = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Modulwirkungsgrad");
			}
		}

		private global::System.Nullable<global::System.Double> _Height;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Hoehe
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Height;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Hoehe");
				_Height = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Hoehe");
			}
		}

		private global::System.Nullable<global::System.Double> _Width;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Breite
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Width;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Breite");
				_Width = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Breite");
			}
		}

		private global::System.Nullable<global::System.Double> _Depth;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Tiefe
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Depth;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Tiefe");
				_Depth = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Tiefe");
			}
		}

		private global::System.Nullable<global::System.Double> _Frame_Size;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Rahmenbreite
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Frame_Size;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Rahmenbreite");
				_Frame_Size = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Rahmenbreite");
			}
		}

		private global::System.Nullable<global::System.Double> _Short_Circuit_Current;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Kurzschlussstrom
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Short_Circuit_Current;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Kurzschlussstrom");
				_Short_Circuit_Current = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Kurzschlussstrom");
			}
		}

		private global::System.Nullable<global::System.Double> _Open_Circuit_Voltage;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Leerlaufspannung
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Open_Circuit_Voltage;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Leerlaufspannung");
				_Open_Circuit_Voltage = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Leerlaufspannung");
			}
		}

		private global::System.Nullable<global::System.Double> _Voltage_Coefficient;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Spannungskoeffizient
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Voltage_Coefficient;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Spannungskoeffizient");
				_Voltage_Coefficient = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Spannungskoeffizient");
			}
		}

		private global::System.Nullable<global::System.Double> _Current_Coefficient;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Stromkoeffizient
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Current_Coefficient;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Stromkoeffizient");
				_Current_Coefficient = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Stromkoeffizient");
			}
		}

		private global::System.Nullable<global::System.Double> _Max_Power_Voltage;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Spannung_im_MPP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Max_Power_Voltage;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Spannung_im_MPP");
				_Max_Power_Voltage = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Spannung_im_MPP");
			}
		}

		private global::System.Nullable<global::System.Double> _Max_Power_Current;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Strom_im_MPP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Max_Power_Current;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Strom_im_MPP");
				_Max_Power_Current = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Strom_im_MPP");
			}
		}

		private global::System.Nullable<global::System.Double> _Max_System_Voltage;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Max_Systemspannung
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Max_System_Voltage;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Max_Systemspannung");
				_Max_System_Voltage = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Max_Systemspannung");
			}
		}

		private global::System.Nullable<global::System.Double> _Alpha;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Alpha
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Alpha;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Alpha");
				_Alpha = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Alpha");
			}
		}

		private global::System.Nullable<global::System.Double> _Epsilon;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Epsilon
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Epsilon;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Epsilon");
				_Epsilon = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Epsilon");
			}
		}

		private global::System.Nullable<global::System.Double> _Weight;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Gewicht
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Weight;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Gewicht");
				_Weight = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Gewicht");
			}
		}

		private global::System.Nullable<global::System.Double> _ModCap;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> ModKap
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ModCap;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("ModKap");
				_ModCap = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ModKap");
			}
		}

		private global::System.Nullable<global::System.Double> _Angle;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Winkelk
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Angle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Winkelk");
				_Angle = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Winkelk");
			}
		}

		private global::System.Nullable<global::System.Double> _Power_Coefficient;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Leistungskoeffizient
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Power_Coefficient;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Leistungskoeffizient");
				_Power_Coefficient = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Leistungskoeffizient");
			}
		}

		private global::System.Nullable<global::System.Double> _Tolerance_Percent;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Toleranz_proz
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Tolerance_Percent;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Toleranz_proz");
				_Tolerance_Percent = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Toleranz_proz");
			}
		}

		private global::System.Nullable<global::System.Double> _Uoc2;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Uoc2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Uoc2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Uoc2");
				_Uoc2 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Uoc2");
			}
		}

		private global::System.Nullable<global::System.Double> _Isc2;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Isc2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Isc2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Isc2");
				_Isc2 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Isc2");
			}
		}

		private global::System.Nullable<global::System.Double> _Umpp2;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Umpp2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Umpp2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Umpp2");
				_Umpp2 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Umpp2");
			}
		}

		private global::System.Nullable<global::System.Double> _Impp2;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Impp2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Impp2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Impp2");
				_Impp2 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Impp2");
			}
		}

		private global::System.Nullable<global::System.Double> _G2;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> G2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _G2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("G2");
				_G2 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("G2");
			}
		}

		private global::System.Nullable<global::System.Double> _T2;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> T2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _T2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("T2");
				_T2 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("T2");
			}
		}

		private global::System.Nullable<global::System.Boolean> _Standard_Partload_Behaviour;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Boolean> MitStandardteillastverhalten
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Standard_Partload_Behaviour;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("MitStandardteillastverhalten");
				_Standard_Partload_Behaviour = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("MitStandardteillastverhalten");
			}
		}

		private global::System.Nullable<global::System.Boolean> _Is_Damaged;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Boolean> IstBeschaedigt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Is_Damaged;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("IstBeschaedigt");
				_Is_Damaged = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IstBeschaedigt");
			}
		}

		private global::System.Nullable<global::System.Double> _NegProz;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> NegProz
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _NegProz;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("NegProz");
				_NegProz = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("NegProz");
			}
		}

		private global::System.Nullable<global::System.Double> _PosProz;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> PosProz
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _PosProz;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("PosProz");
				_PosProz = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("PosProz");
			}
		}

		private global::System.Nullable<global::System.Boolean> _Exc_Trafo_Module;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Boolean> NurTrafoWR
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Exc_Trafo_Module;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("NurTrafoWR");
				_Exc_Trafo_Module = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("NurTrafoWR");
			}
		}

		private global::System.Nullable<global::System.Double> _U0_Incr;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Double> Erhoehung_U0
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _U0_Incr;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("Erhoehung_U0");
				_U0_Incr = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Erhoehung_U0");
			}
		}

		private global::System.Nullable<global::System.Int32> _Number_Cells;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Int32> AnzahlZellen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Number_Cells;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("AnzahlZellen");
				_Number_Cells = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("AnzahlZellen");
			}
		}

		private global::System.Nullable<global::System.Int32> _Number_Diodes;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Int32> AnzahlDioden
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Number_Diodes;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("AnzahlDioden");
				_Number_Diodes = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("AnzahlDioden");
			}
		}

		private global::System.Nullable<global::System.Boolean> _Is_Standard_Cell_Wiring;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Nullable<global::System.Boolean> IstStandardZellverschaltung
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Is_Standard_Cell_Wiring;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReportPropertyChanging("IstStandardZellverschaltung");
				_Is_Standard_Cell_Wiring = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IstStandardZellverschaltung");
			}
		}

		#endregion

		#region Navigation Properties

		[EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV", "FK_PV_Modules_CellType", "PV_CellTypes")]
		[XmlIgnoreAttribute()]
		[SoapIgnore()]
		[DataMember()]
		public PV_CellTyp PV_CellTyp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PV_CellTyp>("QuareTix.DB.PV.FK_PV_Modules_CellType", "PV_CellTypes").Value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PV_CellTyp>("QuareTix.DB.PV.FK_PV_Modules_CellType", "PV_CellTypes").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMember()]
		public EntityReference<PV_CellTyp> PV_CellTypReference
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PV_CellTyp>("QuareTix.DB.PV.FK_PV_Modules_CellType", "PV_CellTypes");
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PV_CellTyp>("QuareTix.DB.PV.FK_PV_Modules_CellType", "PV_CellTypes", value);
				}
			}
		}

		#endregion

	}
}
