using System;

namespace ICSharpCode.SharpZipLib.BZip2 {
	/// <summary>
	/// Represents a bzip exception
	/// </summary>
	[Serializable]
	public sealed class BZip2Exception : SharpZipBaseException
	{
		
		/// <summary>
		/// Initialise a new instance of BZip2Exception.
		/// </summary>
		public BZip2Exception() {
			
		}

		/// <summary>
		/// Initialise a new instance of BZip2Exception with a specified message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public BZip2Exception(string message) : base(message) {
			
		}
		
		/// <summary>
		/// Initialise a new instance of BZip2Exception.
		/// </summary>
		/// <param name="message"> A message that describes the error.</param>
		/// <param name="exception"> The exception that is the cause of the current exception.</param>
		public BZip2Exception(string message, Exception exception) : base(message, exception) {
			
		}
	}
}
