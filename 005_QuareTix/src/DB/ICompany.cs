/*
 * Describes a company by Guid id and name, with a GetObject method that returns a plain object.
 */
using System;

namespace QuareTix.DB
{
	public interface ICompany
	{
		Guid ID { get; set; }
		string Name { get; set; }
		object GetObject();
	}
}
