using System;
using System.ComponentModel;
using System.Web;
using System.Security;
using System.Security.Permissions;

using System.Web.UI;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	/// <summary>
	/// Represents a TBObject that can have focus
	/// </summary>
	[Serializable]
	public abstract class TBFocusable : TBObject
	{
		/// <summary>
		/// acccessor for TabIndex property
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraWebToolbar_P_TabIndex")]
		[NotifyParentProperty(true)]
		[DefaultValue((int)-2)]
		public int TabIndex
		{
			get
			{
				object obj = this.ViewState["A"];
				
				// -2 means "not set". TabIndex0 resolves it to the toolbar's TabIndex.
				if (!(obj is int))
					return (int)-2;
				
				return (int)obj;
			}
			set
			{
				this.ViewState["A"] = value;
			}
		}

		/// <summary>
		/// accessor for AccessKey property
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TBFocusable_AccessKey")]
		[NotifyParentProperty(true)]
		[Localizable(true)]
		[DefaultValue("")]
		public string AccessKey
		{
			get
			{
				object obj = this.ViewState["B"];

				if (!(obj is string))
					return string.Empty;

				return (string)obj;
			}
			set
			{
				// Null and empty strings are accepted. Anything longer than one character is
				// rejected before it reaches view state.
				if (null != value && value.Length > 1)
				{
					throw new System.ArgumentException("Value should contain no more than 1 letter.");
				}
				this.ViewState["B"] = value;
			}
		}

		/// <summary>
		/// local property, note how it inherits from the parent toolbar if its value is -2
		/// </summary>
		internal int TabIndex0 
		{
			get 
			{
				int tabIndex = this.TabIndex;

				// The toolbar's value is inherited only for -2 and only when a toolbar is
				// attached; otherwise -2 is returned unchanged.
				if(tabIndex == -2 && this.ToolBar != null)
				{
					return this.ToolBar.TabIndex;
				}

				return tabIndex;
			}
		}
	}
}
