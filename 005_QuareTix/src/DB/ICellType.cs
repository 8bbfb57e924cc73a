/*
 * Describes a cell type record with a Guid id, a name and an integer position.
 */
using System;

namespace QuareTix.DB
{
	public interface ICellType
	{
		Guid ID { get; set; }
		string Name { get; set; }
		int Position { get; set; }
	}
}
