/*
 * Describes a country by id, two ISO code strings and a name, and makes it comparable to other
 * countries so lists can be sorted.
 */
using System;

namespace QuareTix.DB
{
	public interface ICountry : IComparable<ICountry>
	{
        Guid ID { get; set; }
        string IsoCode { get; set; }
        string IsoCode2 { get; set; }
        string Name { get; set; }
	}
}
