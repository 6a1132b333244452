using System;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// Helpers shared by the workbook classes: resource strings, password bytes and stream copies.
	/// </summary>
	internal static class Utilities
	{
		private static readonly ResourceManager Resources = new ResourceManager("Infragistics.Documents.Excel.strings", typeof(Utilities).Assembly);

		/// <summary>
		/// Returns the resource string of the given name, or "" when there is none.
		/// </summary>
		public static string GetString(string name)
		{
			return Resources.GetString(name) ?? string.Empty;
		}

		/// <summary>
		/// Returns the UTF-16 bytes of whichever password form is set.
		/// </summary>
		public static byte[] GetPasswordUnicode(string password, SecureString passwordSecure)
		{
			if (passwordSecure == null)
				return Encoding.Unicode.GetBytes(password);

			IntPtr bstr = Marshal.SecureStringToBSTR(passwordSecure);
			try
			{
				return Encoding.Unicode.GetBytes(Marshal.PtrToStringBSTR(bstr));
			}
			finally
			{
				Marshal.ZeroFreeBSTR(bstr);
			}
		}

		/// <summary>
		/// Reads the rest of the stream into an array.
		/// </summary>
		public static byte[] StreamToArray(Stream stream)
		{
			MemoryStream memoryStream = new MemoryStream();
			stream.CopyTo(memoryStream);
			return memoryStream.ToArray();
		}
	}
}
