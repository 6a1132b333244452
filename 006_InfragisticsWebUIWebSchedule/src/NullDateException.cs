namespace Infragistics.WebUI.WebSchedule
{
	using System;

	/// <summary>
	/// Thrown whenever an attempt is made to use a null date
	/// </summary>
	public class NullDateException: System.Exception
	{
		private string strError;


		/// <summary>
		/// Class constructor
		/// </summary>
		public NullDateException() : this (SR.GetString("NullDateExceptionMessage"))
		{
		}


		/// <summary>
		/// Class constructor
		/// </summary>
		public NullDateException(string strErrorMsg)
		{
			this.strError = strErrorMsg;			
		}
		

		/// <summary>
		/// Error message
		/// </summary>
		public override string Message
		{
			get
			{
				// Returns whatever was passed in, including null; no fallback to the base message.
				return this.strError;
			}
		}
	}
}
