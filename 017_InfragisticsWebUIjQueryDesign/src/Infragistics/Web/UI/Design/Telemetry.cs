/*
 * Builds a usage record for a calling assembly and sends it as JSON in an HTTP PUT, on a
 * thread-pool thread. When logging is on, it also appends its progress to a text file in the temp
 * folder. SendWebRequest queues ThreadSendWebRequest, which reads SendFeedback, Logging and Guid;
 * these load shared static values from the current user's feedback registry key on first use. The
 * host process's product name is read once, when the class is initialized, and every exception in
 * the worker is caught.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using Microsoft.Win32;
using System.Threading;
using System.IO;
using EnvDTE;
using System.Net;
using System.Net.Sockets;

namespace Infragistics.Web.UI.Design
{
    /// <summary>
    /// Holds one event: Who is the assembly whose name and version are reported, and What is the
    /// event text. The two-argument constructor leaves Product and Control null, and concatenation
    /// turns null into an empty JSON value.
    /// </summary>
    internal class RequestData
    {
        public Assembly Who { get; set; }
        public string What { get; set; }
        public string Product { get; set; }
        public string Control { get; set; }

        public RequestData()
        { }


        public RequestData(Assembly who, string what)
        {
            this.Who = who;
            this.What = what;
        }
    }

    internal static class TelemetryLog
    {
        private static string GetProductName()
        {
            return _productName;
        }

        private static string GetProductVersion()
        {
            return _productVersion;
        }

        /// <summary>
        /// Returns at once and the request runs later on a pool thread, so the caller gets no
        /// result or error, and the RequestData is read only after this call has returned.
        /// </summary>
        internal static void SendWebRequest(RequestData requestData)
        {
            // QueueUserWorkItem asynchronous call the WebRequest() method
            ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadSendWebRequest), requestData);
        }


        /// <summary>
        /// Every Log call locks on this object, so writes from several queued requests take turns
        /// on the same file instead of colliding.
        /// </summary>
        private static readonly object _object = new object();

        internal static void Log(string textToLog)
        {
            lock (_object)
            {                
                // AppendText creates the file if needed and otherwise appends; the writer is
                // disposed inside the lock, so the file is closed before another thread opens it.
                using (StreamWriter w = File.AppendText(Path.GetTempPath() + @"IGTelemetryLog.txt"))
                {
                    w.WriteLine(DateTime.Now.ToString() + ": " + textToLog);
                }
            }
        }

        /// <summary>
        /// Checks to see if the user has enabled "Collect Aanonymous Developer Usage Data".
        /// </summary>
        /// <returns>true if user agreed to submit anonymous developer usage data</returns>
        internal static bool CollectAnonymousFeedback() {
            bool collectAnonymousFeedback = false;
            // Reads the registry on every call rather than using the cached fields. A missing key
            // or value yields false. Convert.ToBoolean treats a DWORD as true when it is non-zero
            // and accepts the strings True or False, throwing FormatException for any other text.
            RegistryKey feedbackRegistryKey = Registry.CurrentUser.OpenSubKey(@"Software\Infragistics\Feedback", false);
            if (feedbackRegistryKey != null) {
                //collect anonymous feedback
                object collectFeedbackValue = feedbackRegistryKey.GetValue("AnonymousFeedback");
                if (collectFeedbackValue != null) {
                    collectAnonymousFeedback = Convert.ToBoolean(collectFeedbackValue);
                }
            }

            return collectAnonymousFeedback;
        }

        // Using these lazy flags to avoid having to check the registry for each 
        // logging approach. Using these properties should be as efficient as having
        // the hard-coded boolean fields.
        private static bool _sendFeedback = false;
        private static bool _logging = false; // enable or disable alerts
        private static string _guid = null;
        /// <summary>
        /// Static initializers run in declaration order, so this field must stay above _productName
        /// and _productVersion, which read it; it describes the host process's main module, not
        /// this assembly.
        /// </summary>
        private static FileVersionInfo _currentProcessFileVersionInfo = Process.GetCurrentProcess().MainModule.FileVersionInfo;
        private static string _productName = String.IsNullOrEmpty(_currentProcessFileVersionInfo.ProductName) ? _currentProcessFileVersionInfo.FileDescription : _currentProcessFileVersionInfo.ProductName;
        private static string _productVersion = _currentProcessFileVersionInfo.ProductVersion;

        internal static bool SendFeedback
        {
            get
            {
                // _guid doubles as the loaded flag. If the key exists, InitFeedbackInfo sets it to
                // the ID value or string.Empty, so later reads skip the registry. If the key is
                // missing, it stays null, both flags stay false, and every property read opens the
                // key again.
                if (_guid == null) {
                    InitFeedbackInfo();
                }
                return _sendFeedback;
            }
        }

        internal static bool Logging
        {
            get
            {
                if (_guid == null) {
                    InitFeedbackInfo();
                }
                return _logging;
            }
        }

        internal static string Guid
        {
            get
            {
                if (_guid == null) {
                    InitFeedbackInfo();
                }
                return _guid;
            }
        }

        private static void InitFeedbackInfo()
        {
            RegistryKey feedbackRegistryKey = Registry.CurrentUser.OpenSubKey(@"Software\Infragistics\Feedback", false);

            if (feedbackRegistryKey != null) {
                //collect anonymous feedback
                object collectFeedbackValue = feedbackRegistryKey.GetValue("AnonymousFeedback");
                if (collectFeedbackValue != null) {
                    _sendFeedback = Convert.ToBoolean(collectFeedbackValue);
                }
                
                //enable or disable logging
                object loggingFeedbackValue = feedbackRegistryKey.GetValue("Logging");
                if (loggingFeedbackValue != null) {
                    _logging = Convert.ToBoolean(loggingFeedbackValue);
                }

                object guidValue = feedbackRegistryKey.GetValue("ID");
                if (guidValue != null) {
                    _guid = Convert.ToString(guidValue);
                } else {
                    _guid = string.Empty;
                }
            }
        }

        /// <summary>
        /// Attempts to post an event to the telemetry server.
        /// </summary>
        /// <param name="stateInfo">RequestData object</param>
        internal static void ThreadSendWebRequest(object stateInfo)
        {
            try {
                RequestData requestData = (RequestData)stateInfo;
                string version =
                    requestData.Who.GetName().Version.ToString();
                string translatedProductName = GetProductName();
                string thisVersion = GetProductName();
                string who = requestData.Who.ToString();
                if (Logging) {
                    Log("Start: " + translatedProductName);
                }

                string product = requestData.Product;
                string control = requestData.Control;
                // Builds the JSON by plain concatenation. For Product X and a null Control, it
                // begins {"Product":"X","Control":"". Who joins the assembly display name with
                // translatedProductName and thisVersion, and GUID is the registry ID or empty.
                string stringData = "{\"Product\":\"" + product +
                    "\",\"Control\":\"" + control +
                    "\", \"Version\":\"" + version +
                    "\", \"Who\":\"" + who + ", " + translatedProductName +
                      ", " + thisVersion + "\"" +
                      ", \"What\":\"" +
                      requestData.What + "\", \"GUID\":\"" + Guid + "\"}";

                if (Logging)
                {
                    Log(stringData);
                }

                // submit the data and close the connection
                if (SendFeedback) {
                    // The request is sent only when SendFeedback is true; with logging alone, the
                    // JSON is just written to the file.
                    HttpWebRequest httpRequest = WebRequest.Create(
                        "http://telemetry.example/collect") as HttpWebRequest;
                    httpRequest.ContentType = "application/json";
                    httpRequest.Method = "PUT";
                    httpRequest.KeepAlive = false;

                    // ASCIIEncoding writes one byte per character and replaces non-ASCII
                    // characters with '?', so the byte count equals the string length.
                    // ContentLength must be set before GetRequestStream is called.
                    byte[] bytes = new System.Text.ASCIIEncoding().GetBytes(stringData);
                    httpRequest.ContentLength = bytes.Length;

                    using (Stream reqStrm = httpRequest.GetRequestStream()) {
                        reqStrm.Write(bytes, 0, bytes.Length);
                    }
                    // Closing the request stream first completes the body. GetResponse then waits
                    // for the server and throws WebException on an error status; the response is
                    // disposed without its body being read.
                    using (WebResponse response = httpRequest.GetResponse()) {
                    }
                }

                if (Logging)
                {
                    Log("End: " + translatedProductName);
                }
            }
            catch (Exception ex)
            {
                // Logging reads the same registry values and writes a file, so it may throw too.
                try {
                    // This inner catch keeps any exception from escaping the thread-pool callback,
                    // where an unhandled exception would end the host process.
                    if (Logging)
                    {
                        Log(ex.ToString());
                    }
                } catch (Exception) {
                }
            }
        }
    }
}
