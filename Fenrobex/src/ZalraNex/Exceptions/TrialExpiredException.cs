/*
 * Exception type for an expired trial, carrying a message and optionally an inner exception.
 */
using System;

namespace Fenrobex.ZalraNex.Exceptions
{
	public class TrialExpiredException : ApplicationException
	{
		public TrialExpiredException(string message) : base(message)
		{
		}

		public TrialExpiredException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
