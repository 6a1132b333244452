/*
 * Provides design-time support for a web chart control. The designer paints the chart as an image,
 * builds its design-time HTML, rewrites the tag prefixes in persisted markup, and writes scrollbar
 * skin images into an images folder beside the active document. Property edits reach
 * OnComponentChanged, which can ask about a new images folder, rename image files when the ID
 * changes, and regenerate images when a property in triggerProps changes. GetPresentPath finds
 * that folder from a document path read by reflection from a host service, and falls back to the
 * process's current directory. The file also holds a message-box wrapper, list and enum helpers, a
 * user control that draws a tree and highlights one node, and a small data-source interface.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Web.UI;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI.Design;
using System.IO;
using System.Web;
using System.Reflection;
using System.Web.UI.WebControls;
using System.Web.UI.Design.WebControls;
using Infragistics.WebUI.Shared;
using Infragistics.UltraChart.Core;
using Syst = System;
using Infragistics.WebUI.UltraWebChart;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Infragistics.UltraChart.Resources.Editor;
using System.Text.RegularExpressions;

namespace Infragistics.UltraChart.Design
{
	using UltraChart = Infragistics.WebUI.UltraWebChart.UltraChart;
	using TreeNode = System.Windows.Forms.TreeNode;
	using Rectangle = System.Drawing.Rectangle;

	/// <summary>
	/// Chart designer that ties together painting, HTML generation, serialization and the on-disk
	/// images folder; the image folder path and the scrollbar image file names both depend on the
	/// chart's ChartImagesPath and ID.
	/// </summary>
	public class UltraWebChartDesigner : DataBoundControlDesigner
	{
		/// <summary>
		/// Images folder last built by GetPresentPath.
		/// </summary>
		private string			PresentImagePath;
		/// <summary>
		/// Starts true and is set again when ChartImagesPath changes, so that GetPresentPath
		/// rebuilds the folder instead of returning PresentImagePath.
		/// </summary>
		private bool			dirtyPath = true;
		/// <summary>
		/// Raised only around the forced serialization on first paint, so that
		/// GetPersistenceContent knows a null result may be replaced by the cached markup.
		/// </summary>
		private bool			_ForcingSerialization;
		/// <summary>
		/// Last non-null markup produced by GetPersistenceContent, with its prefixes already
		/// rewritten.
		/// </summary>
		private string			_CachedPersistenceContent;
		/// <summary>
		/// Static, so the five-second wizard window is shared by every instance of this designer.
		/// </summary>
		private static DateTime _LastWizard = DateTime.MinValue;
		private bool			_FirstTime = true;

		Infragistics.Web.UI.jQuery.Design.DesignerHelper	helper;
		/// <summary>
		/// Set once both tag prefixes register, so that later HTML requests skip registration; it
		/// stays false after a NotSupportedException, so the next call tries again.
		/// </summary>
		private bool		referencesAdded;
		/// <summary>
		/// Built on first access to ActionLists and reused afterwards.
		/// </summary>
		private System.ComponentModel.Design.DesignerActionListCollection _ActionLists;

		/// <summary>
		/// triggerProps is created by its field initializer, which runs before this body, so
		/// AddRange here has a list to fill.
		/// </summary>
		public UltraWebChartDesigner()
		{
			// Info graphics props trigger the replacement of the properties.
			triggerProps.AddRange( new string[]{"CrossHairColor","ChartImagesPath","EnableScrollBar", "EnableCrossHair", "ScrollBarImage", "ID" } );
		}

		/// <summary>
		/// Runs because Initialize turns on the CustomPaint view flag. The chart is rendered to PNG
		/// bytes in memory, decoded and drawn into the clip rectangle; the first paint also forces
		/// the control to serialize once.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);

			UltraChart chart = this.Component as UltraChart;
			if ( chart != null )
			{
				using ( MemoryStream ms = new MemoryStream() )
				{
					chart.SaveTo(ms, ImageFormat.Png);
					// The bitmap is nested inside the stream's using block because a Bitmap built
					// from a stream needs that stream open while it is in use.
					using ( Bitmap image = new Bitmap(ms) )
					{
						e.Graphics.DrawImage(image, e.ClipRectangle);
					}
				}
			}

			if ( FirstTime )
			{
				// The flag brackets ForceSerialization so that GetPersistenceContent can fall back
				// on CachedPersistenceContent if base serialization returns null during this call.
				ForcingSerialization = true;
				Infragistics.WebUI.Design.DesignerBase.ForceSerialization(chart);
				ForcingSerialization = false;
				FirstTime = false;
			}
		}

		bool ForcingSerialization { get{ return _ForcingSerialization; } set{ _ForcingSerialization = value; } }

		public override string GetDesignTimeHtml()
		{
			return GetDesignTimeHtml(true);
		}

		static DateTime LastWizard { get{ return _LastWizard; } set{ _LastWizard = value; } }

		bool FirstTime{ get{ return _FirstTime; } set{ _FirstTime = value; } }

		/// <summary>
		/// An empty Version marks a chart that has not yet been set up. Setting Version first makes
		/// the preset and wizard branch run only once per chart.
		/// </summary>
		public string GetDesignTimeHtml(bool calledFromVSDesigner)
		{
			UltraChart chart = (UltraChart)this.Component;
			if ( chart != null && (string.IsNullOrEmpty(chart.Version)) )
			{
				chart.Version = "16.2";

				// call to LoadDefaultPreset should be done before wizard is shown else the user's properties are overridden by the default preset
				DefaultPreset.LoadDefaultPreset(chart);

				// Opens the wizard only if none was opened in the last five seconds by any
				// designer; with calls at 0 s and 3 s it opens once, and a call at 6 s would open
				// it again.
				if (DateTime.Now - LastWizard > TimeSpan.FromSeconds(+5))
				{
					LastWizard = DateTime.Now;
					ShowChartWizard(true);
				}
			}

			if(calledFromVSDesigner)
			{
				// Registration failures are swallowed so that HTML is still produced.
				try
				{
					AddRegisterTagAndPrefix();
				}
				catch (Exception)
				{
				}
			}

			StringBuilder sb = new StringBuilder();

			// Style entries are flattened into inline CSS; for example, a key "border" with value
			// "1px solid" becomes "border:1px solid; ".
			foreach (string styleKey in chart.Style.Keys)
			{
				sb.Append(styleKey + ":" + chart.Style[styleKey] + "; ");
			}

			bool isInUserControl = IsInUserControl();
			// True only when the chart sits inside a UserControl and the root designer is missing,
			// is a master page, or is not a user control.
			bool hideControls = isInUserControl &&
				(this.RootDesigner == null || this.RootDesigner.Component is System.Web.UI.MasterPage || !(this.RootDesigner.Component is System.Web.UI.UserControl));

			// The preset preview page holds exactly one control, with that ID. In that page, and
			// when hideControls is true, the chart is rendered to a file image instead of an empty
			// sized div.
			if ((chart.Page != null && chart.Page.Controls != null &&
				chart.Page.Controls.Count == 1 && chart.Page.Controls[0].ID == "PresetPreviewForm")
				|| hideControls)
			{
				// GetTempFileName creates a .tmp file, and ChangeExtension only alters the name
				// string, so the PNG is written to a separate path; each call writes a new file.
				string fileName = System.IO.Path.ChangeExtension(System.IO.Path.GetTempFileName(), "png");
				chart.SaveTo(fileName, ImageFormat.Png);
				return "<div><img src=\"file://" + fileName + "\"" + "style=\"" + sb + "\"></div>";
			}

			// Otherwise returns an empty div sized by the chart's Height and Width unit strings,
			// followed by its style entries.
			return "<div style=\"height:" + chart.Height.ToString() + ";width:" + chart.Width.ToString() + ";" + sb + "\"></div>";
		}

		/// <summary>
		/// Walks up the Parent chain and returns true at the first UserControl ancestor; returns
		/// false when there is no component or no such ancestor.
		/// </summary>
		private bool IsInUserControl()
		{
			UltraChart chart = (UltraChart)this.Component;
			if (chart == null)
				return false;

			System.Web.UI.Control current = chart.Parent;
			while(current != null)
			{
				if (current is System.Web.UI.UserControl)
					return true;
				current = current.Parent;
			}

			return false;
		}

		/// <summary>
		/// Builds a red error line, then the exception message, its help link and any inner
		/// message, wrapped in the base placeholder HTML.
		/// </summary>
		protected override string GetErrorDesignTimeHtml(Exception e)
		{
			string htmlMsg = "<p style=\"color:red\" >" + StringResources.GetString("ChartErrorMsg_DesignTimeHTML") + ".</p>";
			// The verbatim pattern is a backslash followed by n, two characters, not a newline;
			// each such pair in the message becomes a line break.
			htmlMsg += "<p style=\"font-size:smaller\" >" + e.Message.Replace(@"\n", "<br>") ;
			// A null HelpLink formats as an empty string, which yields an anchor with empty text
			// and an empty href.
			htmlMsg += string.Format("<br><a href=\"{0}\" >{0}</a>", e.HelpLink);

			if ( e.InnerException != null )
				htmlMsg += "<br><span style='background:yellow'>" + e.InnerException.Message + "</span>";

			return CreatePlaceHolderDesignTimeHtml(htmlMsg);
		}

		#region GetPersistenceContent
		/// <summary>
		/// Base serialization writes appearance objects with their full type name as the tag. Both
		/// opening and closing tags are rewritten case-insensitively to the registered prefix, so
		/// "&lt;Infragistics.UltraChart.Resources.Appearance.PaintElement" becomes
		/// "&lt;igchartprop:PaintElement". The unescaped dots in the patterns match any character,
		/// including the literal dots.
		/// </summary>
		public override string GetPersistenceContent()
		{
			string content = base.GetPersistenceContent();
			if ( content != null )
			{
				content = Regex.Replace(content, "<Infragistics.UltraChart.Resources.Appearance.", "<igchartprop:", RegexOptions.IgnoreCase);
				content = Regex.Replace(content, "</Infragistics.UltraChart.Resources.Appearance.", "</igchartprop:", RegexOptions.IgnoreCase);
				CachedPersistenceContent = content;
			}
			else if ( ForcingSerialization )
			{	// string was not serialized, for some reason DesignerBase<C>.ForceSerialization(control) did not work on this
				//	so use cached content
				content = CachedPersistenceContent;
			}

			return content;
		}

		string CachedPersistenceContent { get{ return _CachedPersistenceContent; } set{ _CachedPersistenceContent = value; } }
		#endregion //GetPersistenceContent

		/// <summary>
		/// Registers the tag prefixes for the appearance and data placeholder types at most once
		/// per designer; any other exception propagates to GetDesignTimeHtml, which swallows it.
		/// </summary>
		private void AddRegisterTagAndPrefix()
		{
			if(!referencesAdded)
			{
				WebFormsReferenceManager refMgr = this.RootDesigner.ReferenceManager;
				if ( refMgr != null )
				{
					try
					{
						refMgr.RegisterTagPrefix(DesignUtil.GetResourcesAppearancePlaceHolderType());
						refMgr.RegisterTagPrefix(DesignUtil.GetDataPlaceHolderType());
				
						referencesAdded = true;
					}
					catch (NotSupportedException)
					{
					}
				}
			}		
		}

		public override void Initialize(IComponent component)
		{
			// base.Initialize sets Component and the designer's site, which the lines below rely
			// on.
			base.Initialize(component);

			SetViewFlags(ViewFlags.CustomPaint, true);
		
			// Registers prefixes for annotation and Gantt series types so that their markup can be
			// persisted; a NotSupportedException from the reference manager is ignored.
			WebFormsReferenceManager refMgr = this.RootDesigner.ReferenceManager;
			if ( refMgr != null )
			{
				try
				{
					refMgr.RegisterTagPrefix(typeof(Annotation));
					refMgr.RegisterTagPrefix(typeof(Infragistics.UltraChart.Data.Series.GanttSeries));
				}
				catch (NotSupportedException)
				{
				}
			}

			// Makes sure the images folder exists, and writes scrollbar images when they are
			// enabled, as soon as the chart is attached.
			SetupDirectories(component);
		}

		internal void ChangeImageFilenames(string oldId, string newId)
		{
			// Only .jpg files directly in the images folder are considered; any IO error ends the
			// loop, and files already renamed keep their new names.
			string folder = GetPresentPath();
			try
			{
				DirectoryInfo di = new DirectoryInfo(folder);
				FileInfo[] fis = di.GetFiles("*.jpg");
				foreach (FileInfo fi in fis)
				{
					// Only the leading chart ID of a scrollbar image name is replaced; for example
					// oldId "C1" and newId "C2" turn "C1_SB1_C1x.jpg" into "C2_SB1_C1x.jpg".
					string newName = (fi.Name.StartsWith(oldId + "_SB1_", StringComparison.Ordinal) || fi.Name.StartsWith(oldId + "_SB2_", StringComparison.Ordinal))
						? newId + fi.Name.Substring(oldId.Length) : fi.Name;
					if (newName != fi.Name)
						fi.MoveTo( System.IO.Path.Combine(fi.DirectoryName, newName) );
				}
			}
			catch {}
		}

		/// <summary>
		/// Creates the images folder if needed, then writes scrollbar images only when
		/// EnableScrollBar is true and the chart has a scrollbar skin; file names use the chart's
		/// current ID.
		/// </summary>
		private void SetupDirectories(IComponent component)
		{
			CreateImagesPath();
			
			bool isEnableScrollBar = (bool)((IChartComponent)component).GetProperty("EnableScrollBar");
			bool isEnableCrossHair = (bool)((IChartComponent)component).GetProperty("EnableCrossHair");

			Infragistics.UltraChart.Core.Primitives.ScrollBar scrollbar = new Infragistics.UltraChart.Core.Primitives.ScrollBar(false);
			UltraChart chart = (UltraChart)this.Component;
			ASkin scrollBarSkin = (ASkin)chart.ChartScrollBar.ScrollbarSkin;
			if (scrollBarSkin != null)
			{
				if (isEnableScrollBar)
				{
					CreateSBImageFiles(scrollBarSkin, chart.ID);

				}//end if
			}//end if
		}

		/// <summary>
		/// Linear search over the installed encoders for an exact MIME type match; returns null
		/// when none matches.
		/// </summary>
		private static ImageCodecInfo GetEncoderInfo(String mimeType)
		{
			int j;
			ImageCodecInfo[] encoders;
			encoders = ImageCodecInfo.GetImageEncoders();
			for(j = 0; j < encoders.Length; ++j)
			{
				if(encoders[j].MimeType == mimeType)
					return encoders[j];
			}
			return null;
		}

		/// <summary>
		/// Saves each keyed skin element twice, as _SB1_ and _SB2_ files; for ID "Chart1" and key
		/// "Up" it writes Chart1_SB1_Up.jpg and Chart1_SB2_Up.jpg in the images folder.
		/// </summary>
		private void CreateSBImageFiles(ASkin skin, string chartID)
		{
			string folder = GetPresentPath();

			#region Old JpegEncoder
			// Quality 90 and compression 0 are passed to every save below.
			System.Drawing.Imaging.EncoderParameters parms = new System.Drawing.Imaging.EncoderParameters();
			parms.Param = new EncoderParameter[]
			{
				new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)90),
				new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)0)
			};
			#endregion //Old JpegEncoder

			ImageCodecInfo info = GetEncoderInfo("image/jpeg");		//Opr ID=DI44644
			try
			{
				// Keys and Elements are paired by index, so key i names the image of element i;
				// null keys are skipped.
				string[] keys = skin.Keys;
				if (keys != null && keys.Length > 0)
				{
					for (int i = 0; i < keys.Length; i++)
					{
						string key = keys[i];
						if (key != null)
						{

							skin.Elements[i].Image.Save(folder + @"\" + chartID + "_SB1_" + key + ".jpg", info, parms);
							skin.Elements[i].Image.Save(folder + @"\" + chartID + "_SB2_" + key + ".jpg", info, parms);
						}//end if
					}//end for
				}//end if
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Creates the folder returned by GetPresentPath; CreateDirectory also creates any missing
		/// parent folders.
		/// </summary>
		private void CreateImagesPath()
		{
			string folder = GetPresentPath();

			if(!Directory.Exists(folder))
				Directory.CreateDirectory(folder);
		}

		/// <summary>
		/// Display names of properties whose change calls SetupDirectories again.
		/// </summary>
		List<string> triggerProps = new List<string>();

		/// <summary>
		/// Handles three cases in order: a new ChartImagesPath, an ID change, and any trigger
		/// property; a null event or member goes straight to base.
		/// </summary>
		public override void OnComponentChanged(object sender, ComponentChangedEventArgs ce)
		{
		    if ( ce == null || ce.Member == null )
			{
				base.OnComponentChanged(sender, ce);
				return;
			}
			
		
			UltraChart chart = (UltraChart)this.Component;

			if (ce.Member.DisplayName.Equals("ChartImagesPath") && 
				ce.NewValue != null && 
				!ce.NewValue.ToString().Equals(ce.OldValue))
			{
				// Raised first so that GetPresentPath, reached through CreateImagesPath, rebuilds
				// the folder from the chart's current ChartImagesPath rather than the cached path.
				dirtyPath = true;

				string folder = getActiveDocumentPath(chart);
				string message = StringResources.GetString("SR_2038");
				message = message.Replace("{$old}", ce.OldValue.ToString());
				message = message.Replace("{$new}", ce.NewValue.ToString());

				// The user confirms the new folder or keeps the old one; declining, or refusing to
				// create a missing folder, writes the old value back to ChartImagesPath.
				bool affirmative = DialogResult.Yes == System.Windows.Forms.MessageBox.Show(message, 
					StringResources.GetString("SR_2039"), MessageBoxButtons.YesNo);

				// Folder checked for existence is the active document's path joined with the new
				// value.
				folder = folder + "\\" + ce.NewValue;

				if (affirmative)
				{
					// Does this directory exist, if not then ask whether to switch back or to 
					// create it
					if (!Directory.Exists(folder))
					{
						// If the answer is yes... create the directory
						if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(StringResources.GetString("SR_2040"),
							StringResources.GetString("SR_2039"), MessageBoxButtons.YesNo))
							CreateImagesPath();
						
							// If the answer is no... restore the properties back pointing to the last accepted directory
						else
							chart.ChartImagesPath = ce.OldValue.ToString();
					}
				}

					// they have actually chosen to stick with the old images path anyway...
				else
					chart.ChartImagesPath = ce.OldValue.ToString();
				
			}

			// On an ID change, existing scrollbar images are renamed so their prefix matches the
			// new ID.
			if ( ce.Member.DisplayName.Equals("ID") && ce.OldValue is string && ce.NewValue is string && ce.OldValue != ce.NewValue )
			{
				ChangeImageFilenames(ce.OldValue as string, ce.NewValue as string);
			}

			// ID is also in triggerProps, so after the rename the images are written again under
			// the new ID.
			if (triggerProps.Contains(ce.Member.DisplayName))
				SetupDirectories(chart);

			base.OnComponentChanged(sender, ce);
		}

		/// <summary>
		/// Joins the document path and ChartImagesPath; for example, "C:\Site" and "ChartImages"
		/// give "C:\Site\ChartImages".
		/// </summary>
		private string GetPresentPath()
		{
			if(dirtyPath || PresentImagePath == null)
			{
				UltraChart chart = (UltraChart) this.Component;

				string folder = getActiveDocumentPath(chart);
				folder = folder + "\\" + chart.ChartImagesPath;
				PresentImagePath = folder;
			}

			return PresentImagePath;
		}

		/// <summary>
		/// Obtains a host object through the designer's services, or through the chart's site when
		/// that fails, then reads its ActiveDocument and that document's Path by late-bound
		/// reflection. Falls back to the current directory whenever a step yields null or an empty
		/// path.
		/// </summary>
		private string getActiveDocumentPath(object obj)
		{
			// The false argument means no exception is thrown here if the type cannot be resolved.
			Type DTEType = Type.GetTypeFromCLSID( new Guid("04A72314-32E9-48E2-9B87-A63603454F3E"), false);
			object path = null;

			if(DTEType != null)
			{
				object DTEObj = this.GetService(DTEType);

				// When using VSIP dte is not in the Designer Site. We need to dig it out of the service provider
				// of the form's site.
				if(DTEObj == null)
				{
					WebControl webForm = null;

					if (obj is UltraChart)
						webForm = (UltraChart)obj;

					if(webForm != null)
						DTEObj = webForm.Site.GetService(DTEType);
				}

				if(DTEObj != null)
				{
					object ActiveDocument = DTEObj.GetType().InvokeMember("ActiveDocument", 
						System.Reflection.BindingFlags.Instance | 
						System.Reflection.BindingFlags.GetProperty |
						System.Reflection.BindingFlags.Public, 
						null, DTEObj, null);

					if(ActiveDocument != null)
					{
						path = ActiveDocument.GetType().InvokeMember("Path",           
							BindingFlags.Instance | 
							BindingFlags.Public | 
							BindingFlags.GetProperty, 
							null,
							ActiveDocument,                  
							null);      
					}
				}
			}

			if (path is string && ((string)path).Length > 0)
				return (string) path;
			else
				return Directory.GetCurrentDirectory();
		}

		/// <summary>
		/// Removes, before base filtering, each property whose name appears in the list returned by
		/// the component's GetComponentInfo, so those properties do not show in the property grid.
		/// </summary>
		protected override void PostFilterProperties(System.Collections.IDictionary properties)
		{
			ArrayList removalProps = (ArrayList )((IChartComponent)this.Component).GetComponentInfo();

			if (removalProps != null)
			{
				foreach (object prop in removalProps)
				{
					if (properties.Contains(prop.ToString()))
						properties.Remove(prop.ToString());
				}
			}

			base.PostFilterProperties(properties);
		}

		#region QuickDesign
		/// <summary>
		/// Opens the quick design dialog for the chart. The finally block disposes the dialog on
		/// every path, including the early return.
		/// </summary>
		public void QuickDesign(object o, EventArgs e)
		{
			ChartDesignerDialog designer = null;
			try
			{
				designer = new ChartDesignerDialog(this.Component as UltraChart, this, StringResources.GetString("KW_Chart"));

				// Get service IUIService and use it to show the dialog with
				// the correct UI style
				Type UIServiceType = Type.GetType("System.Windows.Forms.Design.IUIService", false, false); 
				if (UIServiceType != null)
				{
					object UIService = GetService(UIServiceType);
					if (UIService != null)
					{
						UIServiceType.InvokeMember("ShowDialog", BindingFlags.InvokeMethod, null, UIService, new object[] {designer});

						return;
					}
				}

				designer.ShowDialog();
			}
			finally
			{
				if (designer != null)
				{
					designer.Dispose();
					designer = null;
				}
			}
		}

		/// <summary>
		/// Method to show the chart wizard. Called from the chart wizard verb and
		/// also when the chart is added to a form in the designer.
		/// </summary>
		/// <param name="outOfBox">True if wizard is shown when chart placed on form</param>
		internal void ShowChartWizard(bool outOfBox)
		{
			using (ChartWizard chartWizard = new ChartWizard())
			{
                // Null when the component or its site is missing; the wizard then receives a null
                // service.
                IUIService uiSvc =
                    null != this.Component
                    && null != this.Component.Site
                    ? this.Component.Site.GetService(typeof(IUIService)) as IUIService
                    : null;

                // outOfBox selects the variant used when the chart has just been placed on a page.
                if (outOfBox)
                    chartWizard.ShowDialogOutOfBox(this.Component, uiSvc);
                else
                    chartWizard.ShowDialog(this.Component, uiSvc);
			}
		}

		public void VerbChartWiz(object o, EventArgs e)
		{
			this.ShowChartWizard(false);
		}

		#region Revised Verbs property
		/// <summary>
		/// Rebuilt on every read: the base verbs come first, then wizard, quick design, image
		/// re-creation and about.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				DesignerVerbCollection verbs = new DesignerVerbCollection();
				verbs.AddRange(base.Verbs);
				
				verbs.Add(new DesignerVerb(StringResources.GetString("Verb_ChartWizard"), 
					new EventHandler(this.VerbChartWiz)));
				verbs.Add(new DesignerVerb(StringResources.GetString("Verb_QuickDesign"), 
					new EventHandler(this.QuickDesign)));

				// The integration helper is created once, on the first read of Verbs, and is not
				// itself added as a verb.
				if (helper == null)
				{
					WebFormsReferenceManager refMgr = this.RootDesigner.ReferenceManager;
					helper = Infragistics.Web.UI.jQuery.Design.DesignerHelper.GetIntegrationHelper(this, refMgr);
				}

				verbs.Add(new DesignerVerb(StringResources.GetString("Verb_ImageCreate"),
					new EventHandler(this.ReCreateImages)));

				verbs.Add(new DesignerVerb(StringResources.GetString("SR_ABOUT"), 
					new EventHandler(this.ShowAboutBox)));

				return verbs;
			}
		}

		#endregion // Revised Verbs property

		/// <summary>
		/// Shows the about dialog only when the component implements IUltraLicensedComponent, and
		/// disposes it after the modal call returns.
		/// </summary>
		private void ShowAboutBox(object sender, EventArgs e)
		{
			IUltraLicensedComponent control = this.Component as IUltraLicensedComponent;
			if(control != null)
			{
				AboutDialog dialog = new AboutDialog(control);
				dialog.ShowDialog();

				dialog.Dispose();
			}
		}

		/// <summary>
		/// Asks before creating a missing images folder; declining returns without writing images.
		/// Otherwise SetupDirectories writes the scrollbar images when they are enabled.
		/// </summary>
		public void ReCreateImages(object o, EventArgs e)
		{
			UltraChart chart = (UltraChart) this.Component;

			// If the folder doesn't exit then ask for creation

			if (!Directory.Exists(getActiveDocumentPath(chart) + "/" + chart.ChartImagesPath))
			{
				if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(StringResources.GetString("SR_2040"),
					StringResources.GetString("SR_2039"),
					MessageBoxButtons.YesNo))
				{
					CreateImagesPath();
				} //end if
				else return;
			}

			SetupDirectories(chart);

		}
		#endregion //QuickDesign

		/// <summary>
		/// The chart's own action list is placed first, followed by every list from the base
		/// designer; the collection is built once.
		/// </summary>
		public override System.ComponentModel.Design.DesignerActionListCollection ActionLists
		{
			get
			{
				if (_ActionLists == null)
				{
					_ActionLists = new DesignerActionListCollection(new DesignerActionList[] { new UltraChartDesignerActionList(this.Component) });
					foreach (DesignerActionList l in base.ActionLists)
					{
						_ActionLists.Add(l);
					}
				}
				return _ActionLists;
			}
		}

		/// <summary>
		/// Returning false removes the base designer's data source picker action list.
		/// </summary>
		protected override bool UseDataSourcePickerActionList
		{
			get
			{
				return false;
			}
		}

	}

	/// <summary>
	/// Wrapper class for MessageBox..so that it can be called from anywhere
	/// </summary>
	public class MessageBox
	{
		/// <summary>
		/// Returns true only when the user picks Yes; the title comes from the SR_2039 resource
		/// string.
		/// </summary>
		public bool MessageBoxYesNo(string message, string caption)
		{
			return System.Windows.Forms.MessageBox.Show(message, StringResources.GetString("SR_2039")
				, System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes;
		}

		public void MessageBoxShow(string message, string caption)
		{
			System.Windows.Forms.MessageBox.Show(message, caption);
		}

	}

	public class Util
	{
		#region RefreshListBox
		/// <summary>
		/// Copying to an array comes before Clear, because Clear empties the collection being
		/// copied; the same objects are then re-added and the selection is restored by reference.
		/// </summary>
		public static void RefreshListBox(System.Windows.Forms.ListBox listBox)
		{
			// refresh a ListBox without loosing selection and order of elements
			object selection = listBox.SelectedItem;
			object[] items = new object[listBox.Items.Count];

			listBox.Items.CopyTo(items, 0);
			listBox.Items.Clear();
			listBox.Items.AddRange(items);

			listBox.SelectedItem = selection;
		}
		#endregion // RefreshListBox

		#region PopulateItems
		/// <summary>
		/// Clears items first, so the result holds exactly the values, in order and with
		/// duplicates; the ValueListItemsCollection type gets its own Add overload.
		/// </summary>
		public static void PopulateItems(IList items, IList values)
		{
			items.Clear();

			if (items is Infragistics.Win.ValueListItemsCollection)
			{
				Infragistics.Win.ValueListItemsCollection itemsColl = (Infragistics.Win.ValueListItemsCollection) items;
				foreach (object value in values)
				{
					itemsColl.Add(value);
				}
			}
			else
			{
				foreach (object value in values)
				{
					items.Add(value);
				}
			}
		}
		#endregion //PopulateItems

		#region AddEnumValues
		/// <summary>
		/// Enum members are static fields of the enum type; the FieldType check leaves out the
		/// instance field that holds the underlying value. Members that carry
		/// CompositeChartBrowsableAttribute are skipped.
		/// </summary>
		public static void AddEnumValues(Type enumType, Infragistics.Win.ValueListItemsCollection items)
		{
			Array values = Enum.GetValues(enumType);

			foreach (FieldInfo field in enumType.GetFields())
			{
				if ((field.FieldType == enumType)
					&& (field.GetCustomAttributes(typeof(CompositeChartBrowsableAttribute), false).Length == 0))
				{
					items.Add(field.GetValue(enumType));
				}
			}
		}
		#endregion //AddEnumValues
    }

	/// <summary>
	/// WhereAmI allows the user to see where a active node is in the
	/// structure. This is similar to that used by the VSIP Installed 
	/// wizard
	/// </summary>
	[Browsable(true),
	ToolboxBitmap(typeof(WhereAmI)),
	ToolboxItem(false)]    
	public class WhereAmI : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Sample tree: Root holds Start, with four children of which "Links" has two, and Finish;
		/// the sample selection is "choose destination".
		/// </summary>
		TreeNode _designTimeData;
		TreeNode _designTimeDataSelected;
		private int _ItemWidth = 100;
		private int _ItemHeight = 15;
		private int _VSpacing = 5;
		private int _HSpacing = 5;
		private int _LineThickness = 1;
		private Color _ActiveColor = Color.Lime;
		private Color _EndColor = Color.Red;
		private Color _OutlineColor = Color.Blue;
		private Color _NodeColor = Color.White;

		public WhereAmI()
		{
			TreeNode[] helpNode = new TreeNode[] { new TreeNode("WebSite"), new TreeNode("help") };
			TreeNode[] linksNode = new TreeNode[] { new TreeNode("Pick files to pack"), new TreeNode("choose destination"), new TreeNode("Links", helpNode), new TreeNode("Viewer") };
			TreeNode startNode = new TreeNode("Start");
			startNode.Nodes.AddRange(linksNode);
			TreeNode finishNode = new TreeNode("Finish");

			_designTimeData = new TreeNode("Root", new TreeNode[] { startNode, finishNode });
			_designTimeDataSelected = linksNode[1];
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Brushes and pen are created at the start of each paint and disposed at its end.
		/// </summary>
		private Brush fore;
		private Brush active;
		private Brush text_brush;

		/// <summary>
		/// Running row position shared across recursive paintNode calls; reset to 0 on each paint.
		/// </summary>
		private int current_Y;
		private Pen pen;
		/// <summary>
		/// Depth of the node painted last, used to choose the connector shape for the next node.
		/// </summary>
		private int prevdepth = 0;

		/// <summary>
		/// In design mode, Root and SelectedNode are replaced by the sample tree before drawing;
		/// painting starts at x = LineThickness, y = 0.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);
			current_Y = 0;

			fore = new System.Drawing.SolidBrush(_NodeColor);

			text_brush = new System.Drawing.SolidBrush(this.ForeColor);
			active = new System.Drawing.SolidBrush(_ActiveColor);
			pen = new System.Drawing.Pen(_OutlineColor, _LineThickness);

			// don't paint our dummy data if the user has specified null nodes
			if (this.Site != null && this.Site.DesignMode)
			{
				_Root = _designTimeData;
				_SelectedNode = _designTimeDataSelected;
			}
			if (_Root != null)
				paintNode(_Root, e.Graphics, _LineThickness, 0, 0);

			pen.Dispose();
			fore.Dispose();
			active.Dispose();
			text_brush.Dispose();

		}

		/// <summary>
		/// Draws one row per node in preorder, since each child moves current_Y down by ItemHeight
		/// + VSpacing. With the defaults the sample gives Start y=20, its children y=40, 60 and 80,
		/// "Links" children y=100 and 120, Viewer y=140 and Finish y=160. A node whose text is
		/// "Root" draws nothing and adds no indent.
		/// </summary>
		private void paintNode(TreeNode node, Graphics g, int x, int y, int depth)
		{
			int nextXVal = x;
			int textX = 0;

			// skip the root node for painting
			if (node.Text.Equals("Root"))
			{
			}
			else
			{
				// A parent gets an elbow from above its square down and right toward its children;
				// with ItemHeight 15, its text starts at x+22 because 3*15/2 uses integer
				// division.
				if (node.Nodes.Count > 0)
				{
					Point[] points = new Point[] { 
													 new Point(x + _ItemHeight/2, y - _VSpacing/2), 
													 new Point(x + _ItemHeight/2, y + _ItemHeight/2),
													 new Point(x + 3*_ItemHeight/2, y + _ItemHeight/2),
													 new Point(x + 3*_ItemHeight/2, y + _ItemHeight + _VSpacing/2),
													 new Point(x + 3*_ItemHeight/2 + _HSpacing, y + _ItemHeight + _VSpacing/2)
												 };
					System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
					path.AddLines(points);
					g.DrawPath(pen, path);
					path.Dispose();
					textX = x + 3 * _ItemHeight / 2;
				}
				else if (prevdepth > depth)
				{
					Point[] points = new Point[] { 
													 new Point(x + _ItemHeight/2, y + _ItemHeight + _VSpacing/2), 
													 new Point(x + _ItemHeight/2, y + _ItemHeight/2),
													 new Point(x + 3*_ItemHeight/2, y + _ItemHeight/2),
													 new Point(x + 3*_ItemHeight/2, y - _VSpacing/2),
													 new Point(x + 3*_ItemHeight/2 + _HSpacing, y - _VSpacing/2)
												 };
					System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
					path.AddLines(points);
					g.DrawPath(pen, path);
					textX = x + 3 * _ItemHeight / 2;
					path.Dispose();
				}
				else
				{
					Point[] points = new Point[] { 
													 new Point(x + _ItemHeight/2, y - _VSpacing/2), 
													 new Point(x + _ItemHeight/2, y + _ItemHeight + _VSpacing/2)
												 };
					System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
					path.AddLines(points);
					g.DrawPath(pen, path);
					textX = x + 3 * _ItemHeight / 2;
					path.Dispose();

					// Overrides the value above, so a plain leaf's text starts ItemHeight to the
					// right of x.
					textX = x + _ItemHeight;
				}

				// Text spans from textX to the control's right edge, minus the line thickness, and
				// is one item high; it does not wrap and is trimmed with an ellipsis.
				System.Drawing.Rectangle textRect = new Rectangle(textX, y, this.Width - textX - _LineThickness, _ItemHeight);
				System.Drawing.StringFormat format = new System.Drawing.StringFormat();
				format.FormatFlags |= System.Drawing.StringFormatFlags.NoWrap
					| System.Drawing.StringFormatFlags.NoClip;
				format.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
				format.Alignment = System.Drawing.StringAlignment.Near;
				format.LineAlignment = System.Drawing.StringAlignment.Center;
				g.DrawString(node.Text, this.Font, text_brush, textRect, format);
				// The selected node's square is filled with ActiveColor and every other square
				// with NodeColor; the outline is drawn after the fill so it stays visible.
				if (node == this._SelectedNode)
					g.FillRectangle(active, x, y, _ItemHeight, _ItemHeight);
				else
					g.FillRectangle(fore, x, y, _ItemHeight, _ItemHeight);

				g.DrawRectangle(pen, x, y, _ItemHeight, _ItemHeight);

				// Children are indented by one square plus HSpacing; with the defaults that is 20
				// pixels per level.
				nextXVal += _ItemHeight + _HSpacing;
			}

			// Set before the children are visited, so the first child sees its parent's depth.
			prevdepth = depth;
			if (node.Nodes.Count > 0)
			{
				for (int i = 0; i < node.Nodes.Count; i++)
				{
					current_Y += _ItemHeight + _VSpacing;
					paintNode(node.Nodes[i], g, nextXVal, current_Y, depth + 1);

				}
			}
		}


		private TreeNode _Root;

		public TreeNode Root
		{
			get { return _Root; }
			set { _Root = value; }
		}

		private TreeNode _SelectedNode;

		public TreeNode SelectedNode
		{
			get { return _SelectedNode; }
			set
			{
				_SelectedNode = value;
			}
		}

		public Color ActiveColor
		{
			get { return _ActiveColor; }
			set { _ActiveColor = value; }
		}

		public Color NodeColor
		{
			get { return _NodeColor; }
			set { _NodeColor = value; }
		}

		public Color EndColor
		{
			get { return _EndColor; }
			set { _EndColor = value; }
		}

		public Color OutlineColor
		{
			get { return _OutlineColor; }
			set { _OutlineColor = value; }
		}

		public int ItemWidth{ get{ return _ItemWidth; } set{ _ItemWidth = value; }}

		public int ItemHeight
		{
			get { return _ItemHeight; }
			set { _ItemHeight = value; }
		}

		public int VSpacing
		{
			get { return _VSpacing; }
			set { _VSpacing = value; }
		}

		public int HSpacing
		{
			get { return _HSpacing; }
			set { _HSpacing = value; }
		}

		public int LineThickness
		{
			get { return _LineThickness; }
			set { _LineThickness = value; }
		}

		private TreeNode foundNode;
		/// <summary>
		/// Ignores null or empty paths; otherwise searches from Root and repaints. If no node has
		/// that text, SelectedNode becomes null.
		/// </summary>
		public void Select(string nodepath)
		{
			if (nodepath == null)
				return;
			if (nodepath.Length == 0)
				return;
			foundNode = null;
			Select(nodepath, _Root);
			_SelectedNode = foundNode;
			this.Invalidate();

		}

		// a simple recursive function to
		// traverse the tree
		public void Select(String nodepath, TreeNode tree)
		{
			if (tree.Text.Equals(nodepath))
			{
				foundNode = tree;
				return;
			}
			foreach (TreeNode n in tree.Nodes)
				Select(nodepath, n);


		}
	}


	/// <summary>
	/// 	<para>
	/// 		Use this interface to identify or get the DataSource and the DataMember from a NON Ultrawinchart
	/// 		classes
	/// 	</para>
	/// </summary>
	public interface IPropPack
	{
		object DataSource{ get; set;}
		string DataMember{ get; set;}
	}
}
