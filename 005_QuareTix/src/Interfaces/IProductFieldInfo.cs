/*
 * Describes one product field through read-only properties: a mask, a runtime Type, a default
 * value as object, a description and a name.
 */
using System;

namespace QuareTix.Interfaces
{
	public interface IProductFieldInfo
	{
		string FieldMask { get; }
		Type FieldType { get; }
		object FieldDefault { get; }
		string FieldDescription { get; }
		string FieldName { get; }
	}
}
