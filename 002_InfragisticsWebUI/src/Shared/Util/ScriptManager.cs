/*
 * Wraps the ASP.NET AJAX ScriptManager for a page. It reads CDN settings by reflection from one
 * script manager subtype and caches, per request, the page's script manager type and
 * async-postback flag. It also walks control parents to find update panels, and routes script
 * registration through the AJAX ScriptManager. The cache is an object array in HttpContext.Items
 * that is rebuilt whenever a different page instance asks. When the page has no script manager,
 * the registration methods return false and register nothing.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Reflection;
using System.Globalization;

namespace Infragistics.WebUI.Shared.Util
{
	public class ScriptManager
	{
		/// <summary>
		/// Key of the cached array in HttpContext.Items, so the cache lasts one request.
		/// </summary>
		private const string ScriptKey = "IG_SCRIPT_MAN_KEY";

		/// <summary>
		/// Slot 0 holds the page the array was built for, slot 1 the current script manager's type
		/// or null, and slot 2 whether that manager is in an async postback; outside a request the
		/// getter returns null and the setter does nothing.
		/// </summary>
		private static object[] ScriptMembers
		{
			get
			{
				var context = HttpContext.Current;
				if (context == null || context.Items == null) 
					return null;
				return context.Items[ScriptKey] as object[];
			}
			set
			{
				var context = HttpContext.Current;
				if (context == null || context.Items == null) 
					return;
				context.Items[ScriptKey] = value;
			}
		}

		/// <summary>
		/// Only a manager whose full type name matches is read; its InfragisticsCDN.EnableCDN value
		/// 1 gives True, 0 gives NotSet and any other int gives False, and no manager, another type
		/// or a null CDN config also give NotSet.
		/// </summary>
		public DefaultableBoolean IsCDNEnabled(Page page)
		{
			System.Web.UI.ScriptManager manager = System.Web.UI.ScriptManager.GetCurrent(page);
			Type wasmType = manager == null ? null : manager.GetType();
			if (wasmType != null && wasmType.FullName == "Infragistics.Web.UI.WebScriptManager") {
				object cdnConfig = wasmType.GetProperty("InfragisticsCDN").GetValue(manager, null);
				if (cdnConfig != null) {
					object enableCDNValue = cdnConfig.GetType().GetProperty("EnableCDN").GetValue(cdnConfig, null);
					if ((int)enableCDNValue == 1)
						return DefaultableBoolean.True;
					else if ((int)enableCDNValue != 0)
						return DefaultableBoolean.False;
				}
			}
			return DefaultableBoolean.NotSet;
		}

		/// <summary>
		/// Same mapping as IsCDNEnabled, applied to EnableCombining.
		/// </summary>
		public DefaultableBoolean IsCDNScripCombiningEnabled(Page page)
		{
			System.Web.UI.ScriptManager manager = System.Web.UI.ScriptManager.GetCurrent(page);
			Type wasmType = manager == null ? null : manager.GetType();
			if (wasmType != null && wasmType.FullName == "Infragistics.Web.UI.WebScriptManager") {
				object cdnConfig = wasmType.GetProperty("InfragisticsCDN").GetValue(manager, null);
				if (cdnConfig != null) {
					object enableCDNCombing = cdnConfig.GetType().GetProperty("EnableCombining").GetValue(cdnConfig, null);
					if ((int)enableCDNCombing == 1)
						return DefaultableBoolean.True;
					else if ((int)enableCDNCombing != 0)
						return DefaultableBoolean.False;
				}
			}
			return DefaultableBoolean.NotSet;
		}

		/// <summary>
		/// Fills all three slots in one pass; with no manager the type is null and the flag false.
		/// </summary>
		private static void Init(Page page)
		{
			var manager = System.Web.UI.ScriptManager.GetCurrent(page);
			ScriptMembers = new object[] {
				page, 
				manager == null ? null : manager.GetType(),
				manager != null && manager.IsInAsyncPostBack
			};
		}

		/// <summary>
		/// The cache is reused only when slot 0 is this same page instance; without an HttpContext
		/// the setter drops the array, so the result is null.
		/// </summary>
		internal static Type GetScriptManagerType(Page page)
		{
			if (page == null) 
				return null;
			var scriptMembers = ScriptMembers;
			if (scriptMembers != null && scriptMembers[0] == page)
				return scriptMembers[1] as Type;
			Init(page);
			scriptMembers = ScriptMembers;
			if (scriptMembers == null) 
				return null;
			return scriptMembers[1] as Type;
		}

		/// <summary>
		/// Uses the same cache check as GetScriptManagerType and returns false when there is no
		/// request context.
		/// </summary>
		public bool IsInAsyncPostBack(Page page)
		{
			if (page == null) 
				return false;
			var scriptMembers = ScriptMembers;
			if (scriptMembers != null && scriptMembers[0] == page)
				return (bool)scriptMembers[2];
			Init(page);
			scriptMembers = ScriptMembers;
			if (scriptMembers == null) 
				return false;
			return (bool)scriptMembers[2];
		}

		/// <summary>
		/// The async check runs first, so the parent walk happens only during partial postbacks.
		/// </summary>
		public bool IsInsideUpdatePanelAndAsyncPostBack(Control control)
		{
			if (control == null || !IsInAsyncPostBack(control.Page))
				return false;
			return IsInsideUpdatePanel(control);
		}

		/// <summary>
		/// With checkIfTriggered the control must sit under an update panel that is refreshing now;
		/// each enclosing panel is tested from nearest outward, and one that fails every test lets
		/// the walk continue to outer panels.
		/// </summary>
		public bool IsInsideUpdatePanelAndAsyncPostBack(Control control, bool checkIfTriggered)
		{
			if (checkIfTriggered == false)
				return IsInsideUpdatePanelAndAsyncPostBack(control);
			if (!IsInAsyncPostBack(control.Page))
				return false;
			// The control itself is skipped; testing starts at its parent.
			while ((control = control.Parent) != null) 
			{
				var ctrlType = control.GetType();
				string ctrlTypeFullName = ctrlType == null ? null : ctrlType.FullName;
				// Matching is by name suffix, so System.Web.UI.UpdatePanel or any type whose full
				// name ends the same way counts.
				if (null != ctrlTypeFullName && 
					ctrlTypeFullName.EndsWith(".Web.UI.UpdatePanel", false, System.Globalization.CultureInfo.InvariantCulture))
				{
					bool inPartialRendering = (bool)ctrlType.GetProperty("IsInPartialRendering").GetValue(control, null);
					if (inPartialRendering)
						return true;
					// RequiresUpdate is non-public and read only if found; when it is absent this
					// test is just skipped.
					PropertyInfo piRequiresUpdate = ctrlType.GetProperty("RequiresUpdate", BindingFlags.Instance | BindingFlags.NonPublic);
					if (null != piRequiresUpdate)
					{
						bool requiresUpdate = (bool)piRequiresUpdate.GetValue(control, null);
						if (requiresUpdate)
							return true;
					}

					// Next the control that started the postback is looked up by the id reported
					// by the panel's script manager.
					var ctrlScriptManager = (Control)ctrlType.GetProperty(
						"ScriptManager",
						BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control, null);
					
					var ctrlScriptManagerType = ctrlScriptManager.GetType();
					
					string asyncPostbackSourceId = (string)ctrlScriptManagerType.GetProperty(
						"AsyncPostBackSourceElementID",
						BindingFlags.Instance | BindingFlags.Public).GetValue(ctrlScriptManager, null);
					if (!String.IsNullOrEmpty(asyncPostbackSourceId))
					{
						// If no control has that id, this panel cannot match and the walk moves
						// outward.
						Control originalControl = control.Page.FindControl(asyncPostbackSourceId);
						if (originalControl != null)
						{
							// If postback occurred from within any child control of the update panel, return true
							Control parent = originalControl.Parent;
							while (parent != control && parent != null)
								parent = parent.Parent;
							if (parent == control)
								return true;

							// If this panel is marked as a trigger for the current postback, return true
							var triggers = (System.Collections.IEnumerable)ctrlType.GetProperty(
								"Triggers").GetValue(control, null);
							foreach (var trigger in triggers)
							{
								var triggersType = trigger.GetType();
								string triggerControlId = (string)triggersType.GetProperty("ControlID").GetValue(trigger, null);
								// Compares the trigger's ControlID with the source control's short
								// ID.
								if (triggerControlId == originalControl.ID)
									return true;
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// True at the first ancestor whose type name ends with the update panel suffix, regardless
		/// of postback state.
		/// </summary>
		public bool IsInsideUpdatePanel(Control control)
		{
			while ((control = control.Parent) != null) {
				var ctrlType = control.GetType();
				string ctrlTypeFullName = ctrlType == null ? null : ctrlType.FullName;
				if (null != ctrlTypeFullName && 
					ctrlTypeFullName.EndsWith(".Web.UI.UpdatePanel", false, System.Globalization.CultureInfo.InvariantCulture))
					return true;
			}
			return false;
		}

		public bool RegisterClientScriptResource(Page page, System.Web.UI.Control control, System.Type type, string resource)
		{
			var scriptManagerType = GetScriptManagerType(page);
			if (scriptManagerType == null) 
				return false;
			// With the static combining flag on and a manager present, the resource is added as a
			// ScriptReference named by the type's assembly full name; otherwise it is registered
			// per control.
			if (ClientScript._enableScriptCombining) {
				System.Web.UI.ScriptManager scriptManager = System.Web.UI.ScriptManager.GetCurrent(page);
				if (scriptManager != null) {
					Assembly assembly = type.Assembly;
					System.Web.UI.ScriptReference scriptReference = new System.Web.UI.ScriptReference(resource, assembly.ToString());
					scriptManager.Scripts.Add(scriptReference);
					return true;
				}
			}
			System.Web.UI.ScriptManager.RegisterClientScriptResource(control, type, resource);
			return true;
		}

		public bool RegisterClientScriptInclude(Page page, Control control, Type type, string key, string script)
		{
			// False when the cached type is null, meaning the page has no script manager.
			var scriptManagerType = GetScriptManagerType(page);
			if (scriptManagerType == null) 
				return false;
			System.Web.UI.ScriptManager.RegisterClientScriptInclude(control, type, key, script);
			return true;
		}

		public bool RegisterStartupScript(Control control, System.Type type, String key, String script)
		{
			var scriptManagerType = GetScriptManagerType(control.Page);
			if (scriptManagerType == null)
				return false;
			// The last argument false means no script tags are added, so script must bring its
			// own.
			System.Web.UI.ScriptManager.RegisterStartupScript(control, type, key, script, false);
			return true;
		}
	}

}
