using System;
using System.Linq;
using System.Web.UI;
using System.ComponentModel;

namespace Infragistics.Web.UI.Framework.Data
{
    /// <summary>
    /// Provides a mechanism for specifying the web service, fetch parameters and other client-side data source options 
    /// which will be used at runtime by the web framework to configure the client side control for data binding.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public class ClientBindingDataContext : ObjectBase
    {
        /// <summary>
        /// Gets the default service URI
        /// </summary>
        public const string DefaultServiceUri = "";
        /// <summary>
        /// Gets the default operation name
        /// </summary>
        public const string DefaultOperationName = "";
        /// <summary>
        /// Gets the default auto fetch setting
        /// </summary>
        public const bool DefaultAutoFetch = true;
        /// <summary>
        /// Gets the default fetch parameters
        /// </summary>
        public const string DefaultFetchParamters = "";



        /// <summary>
        /// Gets or sets the URI to a web service endpoint used for OData data service access (e.g. data7.asmx).
        /// </summary>
        [LocalizedDescription("ClientBindingDataContext_ServiceUri")]
        [LocalizedCategory("ClientBinding")]
        [NotifyParentProperty(true), DefaultValue(DefaultServiceUri)]
        public string ServiceUri
        {
            get
            {
                // The generic GetValue overload infers the type from the default, so no cast is
                // needed, unlike ClientBinding.
                return GetValue(PropertyIds.ServiceUri, DefaultServiceUri);
            }
            set
            {
                SetValue(PropertyIds.ServiceUri, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the JavaScript function used for sending remote requests and processing the response.
        /// </summary>
        [LocalizedDescription("ClientBindingDataContext_OperationName")]
        [LocalizedCategory("ClientBinding")]
        [NotifyParentProperty(true), DefaultValue(DefaultOperationName)]
        public string OperationName
        {
            get
            {
                return GetValue(PropertyIds.OperationName, DefaultOperationName);
            }
            set
            {
                SetValue(PropertyIds.OperationName, value);
            }
        }

        /// <summary>
        /// Gets or sets whether the framework will automatically fetch the initial data from the Uri specified.
        /// </summary>
        [LocalizedDescription("ClientBindingDataContext_EnableAutoFetch")]
        [LocalizedCategory("ClientBinding")]
        [NotifyParentProperty(true), DefaultValue(DefaultAutoFetch)]
        public bool EnableAutoFetch
        {
            get
            {
                // The default is true, so auto fetch is on unless it is turned off explicitly.
                return GetValue(PropertyIds.EnableAutoFetch, DefaultAutoFetch);
            }
            set
            {
                SetValue(PropertyIds.EnableAutoFetch, value);
            }
        }

        /// <summary>
        /// Gets or sets the parameters to be passed to the remote request.
        /// </summary>
        [LocalizedDescription("ClientBindingDataContext_FetchParameters")]
        [LocalizedCategory("ClientBinding")]
        [NotifyParentProperty(true), DefaultValue(DefaultFetchParamters)]
        public string FetchParameters
        {
            get
            {
                // The default constant keeps its misspelled name; the DefaultValue attribute above
                // refers to it, so both must change together.
                return GetValue(PropertyIds.FetchParameters, DefaultFetchParamters);
            }
            set
            {
                SetValue(PropertyIds.FetchParameters, value);
            }
        }

        /// <summary>
        /// Gets the number of properties in the class which needs to be serialized.
        /// </summary>
        /// <value>PropCount holds the number of props to serialize.</value>
        protected override int PropCount
        {
            get
            {
                // Ids run from 1 to 4, so the count is 5; these ids are separate from the 5 to 8
                // used by ClientBinding because each class has its own PropertyIds.
                return PropertyIds.PropCount;
            }
        }

		#region Constructor

		/// <summary>
		/// Intitalizes a new instance of <see cref="ClientBindingDataContext"/>
		/// </summary>
		public ClientBindingDataContext()
			: base()
		{

		}

		#endregion // Constructor

        #region Internal Classes

        #region PropertyIds

        /// <summary>
        /// Ids for ClientBindingDataContext class properties
        /// </summary>
        internal class PropertyIds
        {
            /// <summary>
            /// The ServiceUri member
            /// </summary>
            public const int ServiceUri = 1;
            /// <summary>
            /// The OperationName member
            /// </summary>
            public const int OperationName = 2;
            /// <summary>
            /// The EnableAutoFetch member
            /// </summary>
            public const int EnableAutoFetch = 3;
            /// <summary>
            /// The FetchParameters member
            /// </summary>
            public const int FetchParameters = 4;

            /// <summary>
            /// The total number of properties 
            /// </summary>
            public const int PropCount = 5;
        } 
        #endregion // PropertyIds

        #endregion // Internal Classes
    }
}
