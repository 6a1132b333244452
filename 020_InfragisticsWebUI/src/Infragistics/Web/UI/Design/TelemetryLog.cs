using System;
using System.Threading;
using System.IO;
using System.Net;
using Microsoft.Win32;
using System.Reflection;
using System.Text;
using System.Diagnostics;

namespace Infragistics.Web.UI.Design
{
	internal class RequestData
	{
		public Assembly Who{get; set;}
		public string What{ get; set; }
		public string Product{get; set;}
		public string Control{get; set;}

		public RequestData()
		{
		}
		public RequestData(Assembly who, string what )
		{
			Who  = who;
			What = what;
		}
	}

	internal static class TelemetryLog
	{
		//For Logging Data
        private static readonly object _object = new object();

		//get product name
		private static FileVersionInfo _currentProcessFileVersionInfo = Process.GetCurrentProcess().MainModule.FileVersionInfo;
		/// <summary>
		/// Falls back to the file description when the host executable has no product name.
		/// </summary>
		private static string _productName = string.IsNullOrEmpty(_currentProcessFileVersionInfo.ProductName) ? _currentProcessFileVersionInfo.FileDescription : _currentProcessFileVersionInfo.ProductName;
		private static string _productVersion = _currentProcessFileVersionInfo.ProductVersion;

		private static string GetProductName()
		{
			return _productName;
		}

		private static string GetProductVersion()
		{
			return _productVersion;
		}

		//This is called by Ultra Control to send the Data
		internal static void SendWebRequest(RequestData requestData)
		{
			// Sending runs on a pool thread so designer calls never wait on the network.
			ThreadPool.QueueUserWorkItem(ThreadSendWebRequest, requestData);
		}

		//For Logging we write into a file at the Temp of user
		internal static void Log(string textToLog)
		{
			// The lock serializes appends from concurrent pool threads to the one shared temp
			// file.
			lock (_object)
			{
				using (StreamWriter write = File.AppendText(Path.GetTempPath() + "IGTelemetryLog.txt"))
				{
					write.WriteLine(DateTime.Now.ToString() + ": " + textToLog);
				}
			}
		}

		internal static bool CollectAnonymousFeedback()
		{
			bool collectAnonymousFeedback = false;
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\Infragistics\Feedback", false);
			if (regKey != null)
			{
				object value = regKey.GetValue("AnonymousFeedback");
				if (value != null)
				{
					// Throws FormatException when the stored value is a string other than "True"
					// or "False" in any case.
					collectAnonymousFeedback = Convert.ToBoolean(value);
				}
			}                    
			return collectAnonymousFeedback;
		}

		//For getting SendFeedback value
		internal static bool SendFeedback
		{
			get
			{
				// _guid doubles as the loaded flag; when the Feedback key is missing it stays null
				// and the registry is read again on every access.
				if (_guid == null)
				{
					InitFeedbackInfo();
				}
				return _sendFeedback;
			}
		}

		//For getting Logging value
		internal static bool Logging
		{
			get
			{
				if (_guid == null)
				{
					InitFeedbackInfo();
				}
				return _logging;
			}
		}

		//For getting GUID value
		internal static string Guid
		{
			get
			{
				if (_guid == null)
				{
					InitFeedbackInfo();
				}
				return _guid;
			}
		}

		//to read the Registry values for SendFeedback, Logging and Guid
        private static bool _sendFeedback = false;
        private static bool _logging = false;
        private static string _guid = null;
        private static void InitFeedbackInfo()
        {
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\Infragistics\Feedback", false);
            if (regKey != null)
            {
                object feedbackValue = regKey.GetValue("AnonymousFeedback");
                if (feedbackValue != null)
                {
                    _sendFeedback = Convert.ToBoolean(feedbackValue);
                }

                object loggingValue = regKey.GetValue("Logging");
                if (loggingValue != null)
                {
                    _logging = Convert.ToBoolean(loggingValue);
                }

                object guidValue = regKey.GetValue("ID");
                if (guidValue != null)
                {
                    // A missing ID becomes an empty string so the registry is not read again.
                    _guid = Convert.ToString(guidValue);
                }
                else
                {
                    _guid = string.Empty;
                }
            }
        }

		//Thread Function to send the Data
		internal static void ThreadSendWebRequest(object stateInfo)
		{
			try
			{
				RequestData requestData = (RequestData)stateInfo;

				// get version of the DLL requesting the data
				Assembly assembly = requestData.Who;

				AssemblyName assemblyName = assembly.GetName();
				string thisVersion = assemblyName.Version.ToString();

				string executableFileName = GetProductName();
				string productName = GetProductName();

				// Assembly.ToString gives the full assembly display name, not a call stack.
				string callstack = requestData.Who.ToString();

				//If Logging is true then we will create log of the data sent
				if (Logging)
				{
					Log("Start: " + executableFileName);
				}

				string product = requestData.Product;
				string control = requestData.Control;

				//Creation of the JSON format string with the data
				string outputString = "{\"Product\":\"" + product + "\",\"Control\":\"" + control + "\", \"Version\":\"" + thisVersion + "\", \"Who\":\"" + callstack + ", " + executableFileName + ", " + productName + "\", " + "\"What\":\"" + requestData.What + "\", " + "\"GUID\":\"" + Guid + "\"}";

				// log
				if (Logging)
				{
					Log(outputString);
				}

				//Send the Data only if it is set to True
				if (SendFeedback)
				{
					// create HTTP request
					HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(@"http://telemetry.example/collect");
					webRequest.ContentType = @"application/json";
					webRequest.Method = "PUT";
					webRequest.KeepAlive = false;

					// get content to send
					ASCIIEncoding encoding = new ASCIIEncoding();
					// ASCII encoding turns any character above 127 into "?".
					byte[] byteData = encoding.GetBytes(outputString);
					webRequest.ContentLength = byteData.Length;

					// write content out
					using (Stream newStream = webRequest.GetRequestStream())
					{
						newStream.Write(byteData, 0, byteData.Length);
					}

					// complete the request and release the connection
					using (WebResponse webResponse = webRequest.GetResponse())
					{
					}
				}

				//If Logging is true we will create a log of the end of the sent
				if (Logging)
				{
					Log("End: " + executableFileName);
				}

			}
			catch (Exception error)
			{
				//If there is any error that is caught then we will create a log
				try
				{
					if (Logging)
					{
						Log(error.ToString());
					}
				}
				catch (Exception)
				{
				}
			}
		}

	}

}
