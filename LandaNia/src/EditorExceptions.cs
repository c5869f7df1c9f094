/*
 * Declares four exception types, each with only a parameterless constructor, so they carry no
 * message or inner exception and are told apart by type alone.
 */
using System;

namespace LandaNia
{
	public class PublisherInstanceException : System.Exception
	{
		/// <summary>
		/// Passes nothing to the base constructor, so Message holds the default text
		/// System.Exception supplies.
		/// </summary>
		public PublisherInstanceException()
		{
		}
	}

	public class DocumentInstanceException : System.Exception
	{
		public DocumentInstanceException()
		{
		}
	}

	public class ValidDocumentException : System.Exception
	{
		public ValidDocumentException()
		{
		}
	}

	public class WordInstanceException : System.Exception
	{
		public WordInstanceException()
		{
		}
	}
}
