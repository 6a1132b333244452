/*
 * Holds the settings for a client-side binding data source: a service URI, an operation name, an
 * auto-fetch flag and fetch parameters. It is an expandable sub-object persisted as inner markup
 * of its parent control. Each property reads and writes its own numbered slot through the base
 * class's GetValue/SetValue and falls back to the matching Default constant. PropCount gives the
 * base class its slot count.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Linq.Expressions;

namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
	/// ExpandableObjectConverter lets a property grid expand this object in place, and
	/// InnerProperty makes the page parser persist it as a nested element rather than as an
	/// attribute.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	public class ClientBindingDataContext : ObjectBase
	{
		#region Constants
		/// <summary>
		/// These constants are the fallbacks in the getters and the values of the DefaultValue
		/// attributes, so each pair must stay equal or the designer will treat a default value as
		/// changed.
		/// </summary>
		public const string DefaultServiceUri = "";
		public const string DefaultOperationName = "";
		public const bool DefaultAutoFetch = true;
		public const string DefaultFetchParamters = "";
		#endregion //Constants

		#region Properties

		[DefaultValue(ClientBindingDataContext.DefaultServiceUri)]
		[LocalizedDescription("ClientBindingDataContext_ServiceUri")]
		[LocalizedCategory("ClientBinding")]
		[NotifyParentProperty(true)]
		public string ServiceUri
		{
			// Slot 1; each property uses its own index, and two properties sharing one index would
			// overwrite each other.
			get { return this.GetValue(1, ClientBindingDataContext.DefaultServiceUri); }
			set { this.SetValue(1, value); }
		}

		[DefaultValue(ClientBindingDataContext.DefaultOperationName)]
		[LocalizedDescription("ClientBindingDataContext_OperationName")]
		[LocalizedCategory("ClientBinding")]
		[NotifyParentProperty(true)]
		public string OperationName
		{
			get { return this.GetValue(2, ClientBindingDataContext.DefaultOperationName); }
			set { this.SetValue(2, value); }
		}

		[DefaultValue(ClientBindingDataContext.DefaultAutoFetch)]
		[LocalizedDescription("ClientBindingDataContext_EnableAutoFetch")]
		[LocalizedCategory("ClientBinding")]
		[NotifyParentProperty(true)]
		public bool EnableAutoFetch
		{
			// Slot 3 holds a bool, and an unset slot reads as true through DefaultAutoFetch.
			get { return this.GetValue(3, ClientBindingDataContext.DefaultAutoFetch); }
			set { this.SetValue(3, value); }
		}

		[DefaultValue(ClientBindingDataContext.DefaultFetchParamters)]
		[LocalizedDescription("ClientBindingDataContext_FetchParameters")]
		[LocalizedCategory("ClientBinding")]
		[NotifyParentProperty(true)]
		public string FetchParameters
		{
			get { return this.GetValue(4, ClientBindingDataContext.DefaultFetchParamters); }
			set { this.SetValue(4, value); }
		}
		#endregion //Properties

		#region Base overrides

		protected override int PropCount
		{
			// Returns 5, which is one more than the highest slot index used here (1 through 4).
			get { return 5; }
		}
		#endregion //Base overrides
	}
}
