using System;
using System.Web;
using System.Web.UI;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI
{
	/// <summary>
	/// Enhanced version of the ScriptManager control.
	/// </summary>
	/// <remarks>
	/// <b>WebScriptManager</b> is an enhanced version of the ScriptManager control. At design time it adds the script references
	/// listed by the <see cref="ScriptManagerHelper"/>, and it provides access to the CDN settings.
	/// </remarks>
	/// <seealso cref="ScriptManagerHelper"/>
	[LicenseProvider(typeof(UltraLicenseProvider))]
	[Designer("Infragistics.Web.UI.Design.WebScriptManagerDesigner," + AssemblyRef.Design)]
	[UltraLicense("WebScriptManager")]
	[ToolboxData("<{0}:WebScriptManager runat=\"server\"></{0}:WebScriptManager>")]
	[ToolboxBitmap(typeof(WebScriptManager), "Framework.ScriptManager.WebScriptManager.png")]
	public class WebScriptManager : ScriptManager, IUltraLicensedComponent
	{
		private InfragisticsCDN _infragisticsCDN;
		private UltraLicense license;

		/// <summary>
		/// Creates a new instance of the WebScriptManager.
		/// </summary>
		public WebScriptManager()
		{
			if (ScriptManagerHelper.IsInDesignMode(this))
			{
				// GetType() gives the runtime type, so a subclass in another assembly resolves
				// these script names against its own assembly.
				string assemblyFullname = this.GetType().Assembly.FullName;
				foreach (string item in ScriptManagerHelper.ReferencesList)
				{
					Scripts.Add(new ScriptReference(item, assemblyFullname));
				}
			}

			// If the license lookup throws NullReferenceException, the control is still built and
			// the license stays null. Any other exception leaves the constructor. Dispose and the
			// License property both allow for the null.
			try
			{
				this.license = UltraLicenseProvider.GetLicense(this);
			}
			catch (NullReferenceException)
			{
			}
		}

		/// <summary>
		/// Provides access to the InfragisticsCDN object.
		/// </summary>
		[LocalizedDescription("LD_WSM_P_InfragisticsCDN")]
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public InfragisticsCDN InfragisticsCDN
		{
			get
			{
				// Created on first read, so the getter never returns null and the inner property
				// always has an object to persist into.
				if (_infragisticsCDN == null)
				{
					_infragisticsCDN = new InfragisticsCDN();
				}

				return _infragisticsCDN;
			}
		}

		#region Protected overrides

		protected override void OnResolveScriptReference(System.Web.UI.ScriptReferenceEventArgs e)
		{
			base.OnResolveScriptReference(e);
		}

		#endregion // Protected overrides

		#region Dispose

		/// <summary>
		/// Releases all the resources used by this control.
		/// </summary>
		public override void Dispose()
		{
			if (this.license != null)
			{
				this.license.Dispose();
				// Clearing the field makes a second Dispose call skip the license.
				this.license = null;
			}

			base.Dispose();
		}

		#endregion //Dispose

		#region IUltraLicensedComponent Interface

		UltraLicense IUltraLicensedComponent.License
		{
			get { return license; }
		}

		#endregion //IUltraLicensedComponent Interface
	}
}
