/*
 * An image button for grid behaviors that re-exposes its image URL properties so a design-time URL
 * editor applies to them. It also hides Visible and ToolTip from the property grid and from editor
 * browsing. At render time the tooltip is replaced with the text from GetRenderAltText. The same
 * text is sent to the client as "altTxt" when client properties are saved, so the server-rendered
 * and client-side text come from one call.
 */
namespace Infragistics.Web.UI.GridControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Web.UI;

    using Infragistics.Web.UI.Framework;
    using Infragistics.Web.UI.Framework.Filtering;
    using Infragistics.Web.UI.UltraWebGrid;
    using Infragistics.Web.Resources;

    public class GridBehaviorsImageButton: ImageButton, IStateManager
	{
        /// <summary>
        /// Passes the run bot, marker name and default alt text straight to the base; nothing else
        /// is set here.
        /// </summary>
        public GridBehaviorsImageButton( RunBot runbot, string markerName, string defaultAltText ) : base( runbot, markerName, defaultAltText )
        {
        }
        
        #region Public Properties

		#region ImageUrl

		/// <summary>
		/// This override only forwards to the base; it exists to attach the URL attribute and the
		/// design-time editor.
		/// </summary>
		[UrlProperty]
		[Editor("Infragistics.Web.UI.Design.GridBehaviorImageBtnUrlEditor,Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public override string ImageUrl
		{
			get
			{
				return base.ImageUrl;
			}
			set 
			{
				base.ImageUrl = value;
			}
		}
		#endregion //ImageUrl	

		#region HoverImageUrl

		[UrlProperty]
		[Editor("Infragistics.Web.UI.Design.GridBehaviorImageBtnUrlEditor,Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public override string HoverImageUrl
		{
			get
			{
				return base.HoverImageUrl;
			}
			set 
			{
				base.HoverImageUrl = value;
			}
		}
		#endregion //HoverImageUrl	

		#region PressedImageUrl

		[UrlProperty]
		[Editor("Infragistics.Web.UI.Design.GridBehaviorImageBtnUrlEditor,Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public override string PressedImageUrl
		{
			get
			{
				return base.PressedImageUrl;
			}
			set 
			{
				base.PressedImageUrl = value;
			}
		}
		#endregion //PressedImageUrl

		#region Visible

		/// <summary>
		/// Hidden from designers and editor browsing, yet still forwarding to the base, so code can
		/// still read and set it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override bool Visible
		{
			get
			{
				return base.Visible;
			}
			set 
			{
				base.Visible = value;
			}
		}
		#endregion //Visible	
	
		#region ToolTip

		/// <summary>
		/// Not serialized by the designer, since Render overwrites any value assigned here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string ToolTip
		{
			get
			{
				return base.ToolTip;
			}
			set 
			{
				base.ToolTip = value;
			}
		}
		#endregion //ToolTip	
    
        #endregion //Public Properties

		#region Overrides

        public override void Render(HtmlTextWriter writer)
        {
			// Assigned before base.Render, so any ToolTip a caller set is replaced by the alt text
			// on every render.
			ToolTip = this.GetRenderAltText();
			base.Render(writer);
        }

		protected override void SaveClientProperties()
		{
			base.SaveClientProperties();
			// Written after the base properties, so the client object also receives the alt text
			// under "altTxt".
			WriteClientOnlyProperty("altTxt", this.GetRenderAltText());
		}
		#endregion //Overrides
    }
}
