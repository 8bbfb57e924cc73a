/*
 * Declares a version check made of a double Version and a test that takes a database file name.
 */
using System;

namespace QuareTix.DB
{
	public interface IDBVersionChecker
	{
		double Version { get; set; }
		bool DbHasAllowedVersion(string fileName);
	}
}
