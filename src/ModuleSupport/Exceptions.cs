/*
 * Three serializable exception types for module loading. Inside this namespace the name Exception
 * means the first class here, so the others write System.Exception for the base type.
 * ModuleLoadExceptionHandlerException carries a second, nested exception beside InnerException,
 * keeps it through serialization under a fixed key, and ToString lays out the type, message,
 * primary and nested exceptions in one framed block.
 */
using System;
using System.Runtime.Serialization;
using System.Security;

namespace ModuleSupport
{
	[Serializable]
	class Exception : System.Exception
	{

		protected Exception(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public Exception(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}

		public Exception(string message)
			: base (message)
		{
		}
	}


	[Serializable]
	class ModuleLoadException : System.Exception
	{
		public const string Nested = 
			"A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

		protected ModuleLoadException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public ModuleLoadException(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}

		public ModuleLoadException(string message)
			: base (message)
		{
		}
	}


	[Serializable]
	class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		/// <summary>
		/// Defines the layout of the output string.
		/// </summary>
		private const string formatString = 
			"\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

		/// <summary>
		/// This field holds the nested exception.
		/// </summary>
		private System.Exception nestedException;

		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The key must match the one GetObjectData writes, or deserialization will not find
			// the nested exception.
			NestedException = (System.Exception)info.GetValue("NestedException", typeof(System.Exception));
		}
		
		public ModuleLoadExceptionHandlerException(string message, 
			System.Exception innerException, 
			System.Exception nestedException)
			: base(message, innerException)
		{
			NestedException = nestedException;
		}
		
		public System.Exception NestedException
		{
			get
			{
				return nestedException;
			}
			set
			{
				nestedException = value;
			}
		}

		public override string ToString()
		{
			// A missing inner exception, nested exception or message becomes an empty string, so
			// all four placeholders are filled and the frame lines print even when a section is
			// empty.
			string innerExceptionToString = null;
			if (InnerException != null)
			{
				innerExceptionToString = InnerException.ToString();
			}
			else
			{
				innerExceptionToString = string.Empty;
			}

			string nestedExceptionToString = null;
			if (NestedException != null)
			{
				nestedExceptionToString = NestedException.ToString();
			}
			else
			{
				nestedExceptionToString = string.Empty;
			}

			return string.Format(formatString, GetType(), ((Message == null) ? string.Empty : Message), ((innerExceptionToString == null) ? string.Empty : innerExceptionToString), ((nestedExceptionToString == null) ? string.Empty : nestedExceptionToString));
		}

		[SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			// The value is stored with the declared type System.Exception, which matches the type
			// the deserializing constructor asks for.
			info.AddValue("NestedException", NestedException, typeof(System.Exception));
		}
	}
}
