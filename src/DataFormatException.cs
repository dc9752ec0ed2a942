/*
 * Signals malformed input, carrying a message and optionally the underlying exception as
 * InnerException.
 */
using System;

namespace DependencyPropertiesDemo
{
	public class DataFormatException : Exception
	{
		public DataFormatException(String message) : base(message)
		{
		}

		public DataFormatException(String message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
