/*
 * Exception type that adds no members of its own to Exception.
 */
using System;

namespace QuareTix.CPR_WebService
{
	public class NoUtilitiesException : Exception
	{
	}
}
