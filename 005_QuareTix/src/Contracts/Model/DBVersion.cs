/*
 * Defines a version record entity with a Guid key, a Version number, a MinorVersion number and an
 * UpdatedAt time, all declared non-nullable. It has no navigation properties. CreateDBVersion
 * takes all four values, so a new record is complete before it is attached. Every setter reports
 * changes to the tracker the same way Country's setters do.
 */
namespace QuareTix.Contracts.Model
{
	[System.Serializable()]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="DBVersion")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	public class DBVersion : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		/// <summary>
		/// Create a new DBVersion object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="version">Initial value of the Version property.</param>
		/// <param name="updatedAt">Initial value of the UpdatedAt property.</param>
		/// <param name="minorVersion">Initial value of the MinorVersion property.</param>
		public static DBVersion CreateDBVersion(global::System.Guid id, int version, global::System.DateTime updatedAt, int minorVersion)
		{
 			DBVersion dBVersion = new DBVersion();
			dBVersion.ID = id;
			dBVersion.Version = version;
			dBVersion.UpdatedAt = updatedAt;
			dBVersion.MinorVersion = minorVersion;
			return dBVersion;
			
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
				// Assigning the current key is a no-op. Only a real change reaches
				// ReportPropertyChanging, which the framework refuses for a key on a tracked
				// entity.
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
		public int Version
		{
			get
			{
				return _Version;
			}
			set
			{
				// There is no equality guard here, so re-assigning the same Version still raises
				// both change notifications.
				this.ReportPropertyChanging("Version");
				_Version = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("Version");
			}
		}
		private int _Version;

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
		public int MinorVersion
		{
			get
			{
				return _MinorVersion;
			}
			set
			{
				// MinorVersion is a separate int column from Version. It follows the same
				// unguarded notify-write-notify order.
				this.ReportPropertyChanging("MinorVersion");
				_MinorVersion = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("MinorVersion");
			}
		}
		private int _MinorVersion;

		#endregion

	}
}
