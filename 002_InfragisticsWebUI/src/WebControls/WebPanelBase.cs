/*
 * Abstract panel control that adds its Template to itself during Init and renders its children
 * inside a div placed within the outer tag, a span by default. Outside design mode the div fills
 * the panel. In design mode the div gets an editable-region id, an empty panel shows a watermark,
 * and each child is rendered through its designer's GetDesignTimeHtml when the designer host
 * supplies a control designer, or by rendering the control to a string, with a failing child shown
 * as an inline error box. Types named like WebGroupBox float left and use their own size at design
 * time.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebControls
{

	[
	Designer("Ixnelia.WebUI.Design.WebPanelDesigner, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")
	]
	public abstract class WebPanelBase : WebControlBase, ISupportEnhancedTemplates, INamingContainer
	{
		#region Members
		// DesignTime text
		private string WatermarkText = SR.GetString("LS_WebPanelBase_WatermarkText");

		/// <summary>
		/// Suffix appended to UniqueID to form the id of the design-time editable div.
		/// </summary>
		public const string	EditableContentString = "_panelContent";

		// UIElement template
		private ITemplate template = null;
		#endregion Members

		protected WebPanelBase(System.Web.UI.HtmlTextWriterTag tag) : base(tag)
		{
		}

		protected WebPanelBase() : base( HtmlTextWriterTag.Span )
		{
		}
		#region OnInit Override
		/// <summary> 
		/// OnInit override.
		/// </summary>
		protected override void OnInit( EventArgs e )
		{
			// Template content is added after base initialization, once per Init, as
			// TemplateInstance.Single declares; a null Template adds nothing.
			base.OnInit( e );
			if ( null != Template )
				Template.InstantiateIn( this );
		}
		#endregion // OnInit Override

		#region Template Property and Template Code
		[
		EditorBrowsable( EditorBrowsableState.Never ),
		System.ComponentModel.Browsable(false),
		PersistenceMode( PersistenceMode.InnerProperty ),
		TemplateContainer(typeof(WebPanelBase)),
        LocalizedDescription("LD_WebPanelBase_P_Template"),
		TemplateInstanceAttribute(TemplateInstance.Single)
		]
		public ITemplate Template
		{
			get
			{
				return this.template;
			}
			set
			{
				this.template = value;
			}
		}
		#endregion // Template Property and Template Code

		#region GetEditableContentID

		/// <summary>
		/// EditableContentID accessor
		/// </summary>
		string ISupportEnhancedTemplates.EditableContentID
		{
			get
			{
				return GetEditableContentID();
			}
		}

		/// <summary>
		/// Gets the editable content ID.
		/// </summary>
		protected internal virtual string GetEditableContentID()
		{
			// RenderContents writes this value inside id="...", so the embedded quote closes the
			// id attribute and appends a second attribute, named by DesignerProxy, with value 0;
			// UniqueID "Panel1" yields Panel1_panelContent" NAME="0, where NAME is that attribute
			// name.
			string returnValue = this.UniqueID + EditableContentString;
			returnValue += string.Format("\" {0}=\"{1}", DesignerProxy.GetDesignerRegionAttributeName(), 0);
			return returnValue;
		}

		#endregion //GetEditableContentID

		#region RenderContents
		/// <summary> 
		/// Render this WebUIControl to the given HtmlTextWriter.
		/// </summary>
		/// <param name="writer">HtmlTextWriter representing the HTML to render on the page.</param>
		protected override void Render( HtmlTextWriter writer )
		{
			// EnsureChildControls runs after the begin tag but before the contents, so created
			// child controls exist when RenderContents walks Controls.
			RenderBeginTag( writer );

			this.EnsureChildControls();

			RenderContents( writer );

			RenderEndTag(writer);
		}

		protected override void RenderContents(System.Web.UI.HtmlTextWriter writer)
		{
			bool dimensionsSet = true;

			writer.Write("<div style=\"");
                        
			// Types whose name contains "WebGroupBox" float left; in design mode they size the div
			// from their own Width and Height, each only if set, instead of filling 100%.
			if (this.GetType().Name.IndexOf("WebGroupBox") >= 0)
			{
				if (this.IsDesignMode)
				{								
					dimensionsSet = false;								
					System.Web.UI.WebControls.Unit w = this.Width;
					if (!w.IsEmpty)
						writer.Write("width:" + w.ToString() + ";");

					w = this.Height;
					if (!w.IsEmpty)
					{
						writer.Write("height:" + w.ToString() + ";");
					}
				}

				writer.Write("float:left;");
			}

			if (dimensionsSet)
				writer.Write ("height:100%;width:100%;" );
			writer.Write("\"");
			// The editable-region id is written only in design mode.
			if(this.IsDesignMode)
			{
				writer.Write("id=\"");
				writer.Write(GetEditableContentID());
				writer.Write("\"");
			}

			writer.Write(">");

			// At runtime children render through the base WebControl; in design mode they go
			// through RenderDesignTimeContents.
			if (this.IsDesignMode)
				this.RenderDesignTimeContents(writer);
			else
				base.RenderContents (writer);

			writer.WriteEndTag("div");
		}
		#endregion // RenderContents

		#region RenderDesignTimeContents
		protected virtual void RenderDesignTimeContents(HtmlTextWriter writer)
		{
			// The watermark appears only when there are no child controls and no Template.
			if (!this.HasContentToRender)
				this.RenderWatermark(writer);
					
			ISite site = this.Site;
			Control current = this;
			IDesignerHost idh = null;

			// Climbs to the nearest control that has a Site to get the designer host; without one,
			// only the placeholder and plain rendering paths are used.
			while (current != null && current.Site == null)
				current = current.Parent;

			if (current != null)
				idh = current.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;

			foreach (Control c in this.Controls)
			{
				bool controlRendered = false;

				try
				{
					#region Check for USerControl and render placeholder

					// User controls get a placeholder box labelled with their ID instead of their
					// own markup.
					if (c is System.Web.UI.UserControl)
					{
						string boxstyle = string.Format("border-top:{0};border-left:{0};border-right:{1};border-bottom:{1};",
							"buttonhighlight 1px solid", "buttonShadow 1px solid");

						writer.Write("<span nowrap nobreak style=\"" +
							"background-color:" + ColorTranslator.ToHtml(System.Drawing.SystemColors.Control) +
							";font-size:8pt;padding:4px;" + boxstyle + "\">" + 
							string.Format("<b>UserControl</b> - {0}", ((UserControl)c).ID) + "</span>");
									
					}
					else if (idh != null)
					{
						IComponent icomp = c as IComponent;
						if (icomp != null)
						{
							IDesigner idesigner = idh.GetDesigner(icomp);
                            if (idesigner != null)
                            {
                                Type idesignerType        = idesigner.GetType();
                                Type controlDesignerType  = DesignerProxy.GetControlDesignerType();
                                // Only designers assignable to the control designer type are asked
                                // for HTML, through a public parameterless GetDesignTimeHtml found
                                // by reflection.
                                if (controlDesignerType.IsAssignableFrom(idesignerType))
                                {
                                    MethodInfo mi   = idesignerType.GetMethod("GetDesignTimeHtml", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[0], null);
                                    string     designTimeHtml     = mi.Invoke(idesigner, new object[0]) as string;

                                    writer.Write(designTimeHtml);
                                    controlRendered = true;
                                }
                            }
						}
					}

					// Renders into a StringWriter first, so a control that throws midway leaves no
					// partial markup in the page output.
					if (!controlRendered)
					{
						StringWriter sw = new StringWriter();
						HtmlTextWriter htw2 = new HtmlTextWriter(sw);

						c.RenderControl(htw2);
						htw2.Flush();

						writer.Write(sw.ToString());
					}
							
				#endregion // Check for USerControl and render placeholder
				}
				catch (Exception e)
				{
					// An exception from one child becomes an error box showing the child's ID and
					// message, and the loop goes on with the next child.
					string messageTemplate = @"<div style=""background-color:buttonFace;border-style:outset;border-width:1px;padding:4px;""><div style=""font-weight:bold;color:red;"">{0} : Error Encountered</div><BR><div style=""font-weight:bold"">Exception Details:</div><div style=""font-size:smaller"">{1}</div></div>";

					writer.Write(string.Format(messageTemplate, c.ID, e.Message));
				}

			} // foreach
		}
		#endregion //RenderDesignTimeContents

		#region HasContentToRender
		private bool HasContentToRender
		{
			get
			{
				return ( 
					( this.Controls != null && this.Controls.Count > 0 ) ||
					( this.Template != null ) );
			}
		}

		#endregion // HasContentToRender

		#region DesignTimeWatermark

		protected virtual string DesignTimeWatermark
		{
			get
			{
				return this.WatermarkText;
			}
		}

		#endregion // DesignTimeWatermark

		#region RenderWatermark
		private void RenderWatermark(HtmlTextWriter writer)
		{
			// Style attributes queued before RenderBeginTag apply to that tag: the outer span
			// fills the panel and the inner paragraph centres the watermark text.
			writer.AddStyleAttribute("width", "100%");
			writer.AddStyleAttribute("height", "100%");
			writer.AddStyleAttribute("background-color", "cornsilk");
			writer.AddStyleAttribute("padding", "5px");
			writer.RenderBeginTag( HtmlTextWriterTag.Span );

			writer.AddAttribute("align", "center");
			writer.AddStyleAttribute("font-size", "10pt");
			writer.AddStyleAttribute("color", "silver");
			writer.RenderBeginTag( HtmlTextWriterTag.P );
			
			writer.Write( this.DesignTimeWatermark );
			writer.RenderEndTag();

			writer.RenderEndTag();
		}
		#endregion //RenderWatermark


		#region GetInternalClassName
		protected string GetInternalDefaultClassName(Style style)
		{
			// These helpers read or write the style's internal class-name fields directly, letting
			// subclasses reach them.
			return style.internalClassDefault;
		}
		#endregion // GetInternalClassName

		#region GetInternalClassName
		protected string GetInternalClassName(Style style)
		{
			return style.internalClass;
		}
		#endregion // GetInternalClassName

		#region SetInternalDefaultClassName
		protected void SetInternalDefaultClassName(Style style, string className)
		{
			style.internalClassDefault=className;
		}
		#endregion // SetInternalDefaultClassName
	}
}
