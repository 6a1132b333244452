using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Web;
using Infragistics.WebUI.Shared.AppStyling;
using Infragistics.WebUI.Shared.Util;
using System.Globalization;
using System.Reflection;


namespace Infragistics.WebUI.Shared
{
	internal class CssBuilder
	{
		internal const string RegistrationKey = "IG_APP_CSS_OUT";

		private System.Web.UI.Page page;
		private ArrayList controls;
		private ArrayList styles;
		private ArrayList cssLinks;

		private ArrayList cssLinksOnRender;
		
		internal bool useRender;
		private bool finished;
		private bool design;

		private static CssBuilder[] staticArray;
		private static DateTime staticTime = DateTime.Now;

		private Infragistics.WebUI.Shared.AppStyling.AppStylingManager asm;

		private int cssID;
		
		internal bool HasPreRenderComplete;
		private StringBuilder extraCss;

		private string persistantLinks;
		private DefaultableBoolean asyncPostBack;

		private const string CssValueRunFormat = "ig_{0:x}_{1}";
		private const string CssValueDesignFormat = "ig_{0}_{1}";
		private const string SharedCssLinks = "IG_SHARED_CSS_LINKS";
		private const string UserCssLinks = "IG_USER_CSS_LINKS";
		private const string CssLinksHiddenFieldID = "_IG_CSS_LINKS_";
		
		private CssBuilder(Page page, bool design)
		{
			this.page = page;
			this.design = design;
		}
		
		internal CssBuilder() { }

		internal bool IsPageCorrect(Page page)
		{
			return this.page == page;
		}
		
		internal static CssBuilder GetRuntimeCssBuilder()
		{
			return GetCssBuilder(null, false);
		}
		
		internal static CssBuilder GetCssBuilder(Control control, bool design)
		{
			HttpContext context = HttpContext.Current;
			CssBuilder builder = null;
			CssBuilder [] builders = null;
			Page page = null;

			if (control != null)
				page = control is Page ? (Page)control : control.Page;
			
			bool inApp = context != null && context.Items != null;

			int i;
			if (inApp)
			{
				#region IIS
                // must be IIS run
				CssBuilder.staticArray = null; // there is no need for static container in runtime 
				
				builders = context.Items[RegistrationKey] as CssBuilder [];
				if (builders != null)
				{
					i = builders.Length;
					// With a null control the last registered builder is returned, whatever its
					// page.
					while (i-- > 0)
					{
						builder = builders[i];
						if (builder != null)
						{
							// no need to validate in case of designer -> in design the control will be null
							if (control == null || builder.page == page)
								return builder;
						}
					}
				}
				#endregion IIS
			}
			
			// Without a control or page no builder can be created, so callers must handle null.
			if (control == null || page == null) // must be architect
				return null;

			i = -1;
			int lng = CssBuilder.staticArray == null ? 0 : CssBuilder.staticArray.Length;
			while (++i < lng)
			{
				builder = CssBuilder.staticArray[i];
				if (builder.page == page)
					return builder;
			}
			
			builder = new CssBuilder(page, design);
			
			#region IIS
			
			// if it is IIS run need to store builder in context
			if (inApp)
			{
				if (builders == null)
				{
					builders = new CssBuilder[] { builder };
				}
				else
				{
					i = builders.Length;
					// The array grows by one each time a page gets its first builder. The earlier
					// builders keep their positions and the new one goes last.
					CssBuilder [] newBuilders = new CssBuilder [i + 1];
					
					newBuilders[i] = builder;
					while (i-- > 0)
						newBuilders[i] = builders[i];

					builders = newBuilders;
				}

				context.Items[RegistrationKey] = builders;

				return builder;			
			}

			#endregion IIS

			#region CDE
			
			// if it is not IIS run, switch to static array logic, non-destroy array copy on caching logic
			// the goal is not to create multiple versions of array as page is rendered
			// the idea is to reconstruct it before next rendering

			// first remove no-more used builders from array
			// In case of design-time count of arrays will be restricted by number of pages,
			// that are open in VS! 

			int oldCount = lng;
			i = -1;
			while (++i < lng)
			{
				bool isMasterPage = CssBuilder.staticArray[i].page.Site == null;

				if (!isMasterPage && page.Site != null)
				{
					string str = CssBuilder.staticArray[i].page.Site.ToString();
					// Assuming that any names of 
					// site set by Usercontrol is of pattern ControlName.ascx??? + ID + DummySite
					// and 
					// site set by Page is of pattern ControlName.aspx??? + ID + DummySite
					// this allows behind .aspx, .ascx to be anything
					if (str.IndexOf("DummySite") > 0)
						isMasterPage = str.Equals(page.Site.ToString());
				}

				if(isMasterPage) 
				{
					// Removing entry i shifts the rest of the array left by one and steps i back,
					// so the next index is checked again. lng shrinks, but the array keeps its
					// length, so the tail holds stale duplicates.
					int ii = i--;
					lng--;
					while (++ii <= lng)
						CssBuilder.staticArray[ii - 1] = CssBuilder.staticArray[ii];
				}
			}

			// The count of elements in array will be something minimum 1 per page
			// there probably will not be any design time scenario 
			// for more than 20-40 pages opened, because new VS creates separate 
			// IDE for each document. Even with one 20" monitor, you can hardly see 
			// more than a screen of data at once.
			// If the array holds more than 20 pages or was not rebuilt for more than 5 hours,
			// the array will be rehashed

			if (oldCount - lng == 1)
			{
				CssBuilder.staticArray[lng] = builder; // common scenario - one page is open at a time
				return builder;
			}

			// creating new array of siple elements and invalidating time stamp
			DateTime OUTCheckTime = DateTime.Now - new TimeSpan(5, 0, 0);
			// The array is dropped and started fresh when it is empty, holds more than 20
			// builders, or was last reset more than 5 hours ago.
			if (lng < 1 || lng > 20 || OUTCheckTime > staticTime)
			{
				lng = 0;
				staticTime = DateTime.Now;
			}

			if (lng == 0)
			{
				CssBuilder.staticArray = new CssBuilder [] { builder };
			}
			else
			{
				CssBuilder [] newStaticArray = new CssBuilder [lng + 1];
					
				newStaticArray[lng] = builder;
				while (lng-- > 0)
					newStaticArray[lng] = CssBuilder.staticArray[lng];

				CssBuilder.staticArray = newStaticArray;
			}
			
			#endregion CDE

			return builder;
		}

		internal static AppStylingManager GetMasterPageAppStylingManager(Page controlPage)
		{
			int lng = CssBuilder.staticArray == null ? 0 : CssBuilder.staticArray.Length;
			while (lng-- > 0)
			{
				CssBuilder builder = staticArray[lng];
				Page p = builder != null ? builder.page : null;

				// This matches a designer-hosted page (its site name contains "DummySite") with
				// the same UniqueID as the given page and returns its styling manager.
				if (p != null && p.Form != null && p.Site != null && 
					controlPage.UniqueID != null && p.UniqueID != null && controlPage.UniqueID.Equals(p.UniqueID) &&
					p.Site.ToString().IndexOf("DummySite") > 0)
				{
					return builder.Asm;
				}
			}

			return null;
		}

        /// <summary>
        /// In design mode this only registers a design wrapper and resets its CSS counter. At run
        /// time it records the control, replacing any earlier entry with the same UniqueID, or with
        /// the same ID when the earlier control has no Page.
        /// </summary>
        internal void OnInit(Control control)
		{
			if (design)
			{
				CssBuilder.ControlDesignWrapper wrapper = GetControlDesignWrapper(control, true);
				wrapper.CssIndex = 0;
				return;
			}
			
			if (page == null)
				page = control.Page;
				
			// A Load handler switches to render-time output when the control loads during an async
			// postback.
			control.Load += new EventHandler(Control_Load);

			if (controls == null)
				controls = new ArrayList();

			string controlID = control.ID;
			string controlUniqueID = control.UniqueID;

			int i = controls.Count;
			object[] item = null;
			while (i-- > 0)
			{
				item = controls[i] as object[];
				if (item != null)
				{
					Control c = (Control)item[0];
					//Control is already in the collection, replace
					if (c != null && ((c.Page == null && controlID.Equals(c.ID)) || controlUniqueID.Equals(item[1])))
					break;
				}
			}

			if (i < 0)
			{
				controls.Add(new object[] { control, controlUniqueID });
				return;
			}
			
			item[0] = control;
			item[1] = controlUniqueID;
		}

        
        private void Control_Load(object sender, EventArgs e)
        {
            Control c = sender as Control;
            if (ClientScript.IsAsyncPostBack(c))
                useRender = true;
        }

		/// <summary>
		/// This runs the full pre-render registration once the page's PreRenderComplete fires.
		/// </summary>
		internal void OnPreRenderComplete(object sender, EventArgs e)
		{
			OnPreRender(null, true);
		}
		
		internal void OnPreRender(Control control, bool preRenderComplete)
		{
			if (design)
				return;

			//In case of async post-back we modify existing control styles (IE, on pre-render)
			if (useRender)
			{
				if (control != null && controls != null)
				{
					IProvideAppStyling ps = null;
					foreach (object[] item in controls)
					{
						if (item[0] == control)
						{
							ps = control as IProvideAppStyling;
							break;
						}
					}
					if (ps != null)
						ps.InitializeStyles();
				}
			}
			//Not async post-back, otherwise - we register styling scripts in DOM
			else
			{
				// When a PreRenderComplete hook exists, per-control pre-render calls are ignored
				// so the styles are emitted only once.
				if (HasPreRenderComplete && !preRenderComplete)
					return;
				
				if (controls == null && styles == null)
				{
					//In fact, for styling we don't need render, however for web errors we will get it anyway !!!
					useRender = true;
				}
				else
				{
					//Need to add string builders for both situations !!!

					// is rendering - process styles -> build styling block in html
					StringBuilder html = AppendStyles();
					if (html != null && html.Length > 0)
					{
						html.Insert(0, "<style type=\"text/css\">");
						html.Append("</style>");
					}

					// save current user links for async requests
					// insert link to CDN into html and get the updated result
					html = InsertLinks(html);

					// A result shorter than 10 characters is treated as having no styles.
					string optimizedStyles = html == null || html.Length < 10 ? null : html.ToString();
					
					// Collect and optimize styles that are common for all the components on the page to ig_Shared.css file
					// the styles are static (do not depend on state), but may depend on theming or mere on the version of the layout
					// All latest styles are always collected in HTTP.Context.Items[IG_SHARED_CSS_LINKS]
					// In case one of the components changes the style version, the file name is changed, so that web browser cache
					// will get reloaded with the new version. At the same time ig_Shared.css file will be regenerated could not be 
					// cached by web browser. 
					// This way users will not get partally styled controls.
					useRender = true;
					string sharedCss = BuildSharedCssLinks("\r\n");

					// if it is not in ASP.NET AJAX operation, save user links to _IG_CSS_LINKS_ hidden
					// field, that has pipe-separated css references
					// this will allow to quickly generate all styles in next async request
					if (this.asyncPostBack == DefaultableBoolean.False && page != null && page.Form != null)
					{
						try
						{
							Control c = page.Form.FindControl(CssLinksHiddenFieldID);
							// An existing hidden field has the new links appended with '|'. Any
							// other control with that ID is left alone.
							if (c == null || c is HiddenField)
							{
								HiddenField hidden = c == null ? new HiddenField() : (HiddenField)c;
								
								if (c == null)
								{
									hidden.Value = this.persistantLinks;
									hidden.ID = CssLinksHiddenFieldID;
									page.Form.Controls.Add(hidden);
								}
								else
								{
									hidden.Value = hidden.Value + "|" + this.persistantLinks;
								}
							}

						}
						catch (Exception)
						{}
					}
					
					// in case AppStiyling manager is in use and we found some styling for any of the components,
					// add html and scripts to the page
					if (optimizedStyles != null || sharedCss != null)
					{
						// The header is only changed on a full postback with a server-side head.
						// Otherwise, or if changing it throws, the markup goes in as client script
						// blocks.
						bool noHeader = page.Header == null || this.asyncPostBack != DefaultableBoolean.False;
						if (!noHeader)
						{
							try
							{
								ControlCollection collection = page.Header.Controls;
								LiteralControl sharedLink = null;
								LiteralControl styleEndLink = null;

								int insertTagBefore;
								int cssLinkEndIndex;

								// if any styles client-side were generated, split control into two parts:
								// 1. css links
								// 2. customized style -- has to be appended for later styles to override
								if (optimizedStyles != null)
								{
									// Link tags come before the style block. Only the link part is
									// placed among the header links, and the style block is added
									// at the end so that it overrides earlier styles.
									int iS = optimizedStyles.IndexOf("<style ");
									if (iS >= 0)
									{
										styleEndLink = new LiteralControl(iS > 0 ? optimizedStyles.Substring(iS) : optimizedStyles);
										sharedLink = new LiteralControl(iS > 0 ? optimizedStyles.Substring(0, iS) : string.Empty);
									}
									else
									{
										sharedLink = new LiteralControl(optimizedStyles);
									}
								}

								insertTagBefore = collection.Count;
								int firstLinkTag = insertTagBefore - 1;
								cssLinkEndIndex = firstLinkTag;

								//REMINDER: IF you changes this code, please check docking ext. code !!!!

								int t;
								// This scans the header from the end for the last stylesheet link
								// or link-like literal. If the last control is an ig_shared.css
								// link, the links are appended after it directly.
								for (t = cssLinkEndIndex; t >= 0; t--)
								{
									// we need to find the last css link control: it is 1 for most tiles
									// or last one for Docking, then other style will be inserted after that link
									if (collection[t] is HtmlLink)
									{
										insertTagBefore = t;
										if (((HtmlLink)collection[t]).Href.ToLower(CultureInfo.InvariantCulture).IndexOf("ig_shared.css") >= 0)
										{
											if (t != firstLinkTag || sharedLink == null)
												break;
											
											collection.Add(sharedLink);
											sharedLink = null;
											firstLinkTag++;
											break;
										}
									}
									else
									{
										string lText = string.Empty;
										int lStyleIndex = 0;
										if (collection[t] is LiteralControl)
										{
											lText = ((LiteralControl)collection[t]).Text;

											lStyleIndex = lText.IndexOf("ig_shared.css");
											// we need to check if this is the literal control the adds link to
											// server resources! For example, in SP .Net 2.0 and ASP.NET AJAX,
											// link is not in the form of HtmlLink!
											if (lText.IndexOf("<link") >= 0 || lText.IndexOf("<style") >= 0 || lText.IndexOf("<script") >= 0
												|| lText.IndexOf("<LINK") >= 0 || lText.IndexOf("<STYLE") >= 0)
												insertTagBefore = t;
										}
										// if we already found it before .Net 2.0 or ASP.NET AJAX !!! we save the index
										// we will process <link> text even if there is no location specified
										// although it may not be referenced ig css, one of the pre-.net 2.0 sites that were upgraded
										// to .Net 2.0 had link added w/o runat=server, but it was in fact ig css !
										if (lStyleIndex > 0)
										{
											int end = lText.IndexOf('>', lStyleIndex + 12);
											int start = lStyleIndex;
											// this is more reliable as we may have unclosed previous tag that is not <link !!!
											while (start-- > 0)
											{
												if(lText[start] == '<')
													break;
											}
											if (end > 0 && start > 0)
											{
												// This takes the text of the tag containing
												// "ig_shared.css", without its delimiters, and
												// treats it as a link only if it reads like a single
												// link tag with href=.
												lText = lText.Substring(start + 1, end - start - 2);
												// not only it shoudl have href=" but it shuld be the only tag in text (a bit more reliable)
												if (lText.IndexOf('>') < 0 && lText.IndexOf('>') < 0 
													&& lText.IndexOf("link ") >= 0 && lText.IndexOf("href=") > 0)
												{
													if (t != firstLinkTag || sharedLink == null)
														break;
													
													collection.Add(sharedLink);
													sharedLink = null;
													firstLinkTag++;
													break;
												}
											}
										}
									}
								}

								// REMINDER: IF you changes this code, please check docking ext. code !!!!

								// this is the full term html for pages that are not in asp.net ajax mode
								// we need to know if the ecode will get into html generated by page, which is not guaranted
								if (sharedLink != null)
								{
									cssLinkEndIndex = t + 1;
									if (cssLinkEndIndex < insertTagBefore)
										cssLinkEndIndex = insertTagBefore;

									// The links go right after the last found link when that lies
									// within the original controls. Otherwise they are appended.
									if (cssLinkEndIndex <= firstLinkTag && insertTagBefore <= firstLinkTag)
									{
										collection.AddAt(cssLinkEndIndex, sharedLink);
									}
									else
									{
										collection.Add(sharedLink);
										firstLinkTag++;
									}

									if (styleEndLink != null)
									{
										collection.Add(styleEndLink);
									}
								}

								// if we found ig css link, we are inserting shared css between it and following styles, 
								// which ever comes the last
								if (sharedCss != null && !ClientScript.IsCdnStyleCombiningEnabled())
								{
									LiteralControl cssLink = new LiteralControl(sharedCss);
	
									// there may not be styles - no components at all
									if (insertTagBefore <= firstLinkTag)
									{
										collection.AddAt(insertTagBefore, cssLink);
									}
									else
									{
										collection.Add(cssLink);
									}
								}
							}
							catch (Exception)
							{
								noHeader = true;
							}
						}

						if (noHeader)
						{
							// old header version
							if (sharedCss != null)
							{
								page.ClientScript.RegisterClientScriptBlock(typeof(CssBuilder),
									"IG_SHARED_CSS_LINKS_Agent", sharedCss);
							}

							if (optimizedStyles != null)
							{
								page.ClientScript.RegisterClientScriptBlock(typeof(CssBuilder),
									RegistrationKey, optimizedStyles);
							}
						}
					}
				}
			}
		}

		internal void OnRender(Control control, HtmlTextWriter writer)
		{
			if (design)
			{
				// creates array list of design time styles
				ResetControlDesignStyles(control);

				// fire the event to embedded controls
				IProvideAppStyling ps = control as IProvideAppStyling;
				if (ps != null)
					ps.InitializeStyles();
			
				return;
			}
			
			// if the must render has not ever be requested or we have already rendered this builder - don't do anything
			if (!useRender || finished)
				return;

			// mark that this is the last render in request
			finished = true;

			// Render output needs more than 7 characters to be worth wrapping, and more than 7
			// characters in total to be written at all.
			StringBuilder html = AppendStyles();
			if (html != null && html.Length > 7)
				html.Insert(0, "<style type=\"text/css\">").Append("</style>");

			html = InsertLinks(html);

			// get rid of page to protect from possility to render second time
			page = null;

			if (html == null || html.Length < 8)
				return;

			writer.Write("<span style=\"display:none\">&nbsp;</span>");
			
			// Render shared css into html

			// The trick of opening invisible span is used to allow Trident load css links
			// as it will decide if it will load further css into head or body based on the 
			// event that inside or after last css link in head.
			// this is the only way I found to prevent Trident from reloading css files more 
			// than once per each span (other spans between links and css do not help)
			// in addition, the trick prevent Trident to "autostart", i.e. to load css into
			// head regardless of the controls generating it
			string optimizedCss = BuildSharedCssLinks(string.Empty);
			if (optimizedCss != null)
			{
				writer.Write(optimizedCss);
			}

			// Render app css in span
			writer.Write(html.ToString());
		}

		internal void AddStyle(Control control, Style style, int priority)
		{
			// The priority must be between 0 and 1000. Anything outside that range throws.
			if (priority < 0 || priority > 1000)
				throw new ArgumentException("The priority in AddStyle should be in range of 0...1000. Value " + 
					priority.ToString() + " is invalid.");

			// Temporary clean up internal class
			// we do this in case the source of data for the style did not provide any styling data
			// in this case, setting internal value to null, means - do not use this style
			// possibly good for styles that have been used before that became unused in current
			// situation (developer changed his mind in code on what style has to be applied)
			style.internalClass = string.Empty;

			// if style is empty - don't add it
			// there are no styling object popuated, or literal is empty
			if (!Style.IsDataPossible(style, false))
				return;

			ArrayList list = null;

			StyleWrapper wrapper;

			// Page is not loaded at this time
			if (design)
			{
				CssBuilder.ControlDesignWrapper cWp = GetControlDesignWrapper(control, true);

				// during design time, always add style to list at the end
				list = cWp.Styles;
				
				style.internalClass = string.Format(CultureInfo.InvariantCulture,
					CssValueDesignFormat,
					cWp.Index,
					(cWp.CssIndex++));
			}
			else
			{
				if (styles == null)
					styles = new ArrayList();

				// NOTE: ID is delivered by outside code, calculates the correct unique id, not always the same as style.GetType GUID
				// (components may override its own controls with their own styles)
				list = styles;

				string strCssID = style.cssKey;
				if (strCssID == null)
				{
					strCssID = cssID.ToString(CultureInfo.InvariantCulture);
					++cssID;
				}

				// The run-time class name is "ig_", the control ClientID hash in hex, then the css
				// key or a running counter, for example "ig_1a2b_3".
				style.internalClass = string.Format(CultureInfo.InvariantCulture, CssValueRunFormat,
					control.ClientID.GetHashCode(), strCssID);
			}

			wrapper = new StyleWrapper(style, priority, control);

			// We are adding styles from lowest priority to highest priority
			// the style will override all lower priority styles properties with non-null/-0 values
			// in other words: all properties with style priority 1 
			// will be applied first to all styles of type BaseBorderStyle.
			// Then all properties with priority 2 then 3 then 4
			int i = list.Count;
			while (i-- > 0)
			{
				StyleWrapper compareStyle = list[i] as StyleWrapper;

				if (compareStyle != null && wrapper.Priority >= compareStyle.Priority)
					break;
			}
			list.Insert(i + 1, wrapper);
		}

		internal AppStylingManager Asm
		{
			get
			{
				// do not use property, because it creates control if it does not exist, lets
				// app check first from outside internals
				if (this.asm == null)
				{
					Infragistics.WebUI.Shared.CssBuilder.ControlDesignWrapper controlWrapper = null;
					WebControl control = null;
					if (this.controls != null && this.controls.Count > 0)
					{
						// as it is first one, the ClassSchema will provide architect time initial state styling
						// id styling data is picked up from classschema file (IGrid)
						controlWrapper = this.controls[0] as CssBuilder.ControlDesignWrapper;
						if (controlWrapper != null)
						{
							control = controlWrapper.Control as WebControl;
						}
						else if (this.controls[0] is object [])
						{
							control = ((object [])this.controls[0])[0] as WebControl;
						}
					}

					// With no HttpContext the design-time manager is loaded by reflection. A load
					// or lookup failure throws here.
					if (System.Web.HttpContext.Current == null)
					{
                        string strAssembly = AssemblyRef.Design;
						// Use the partial name to accommodate running applications from .net core, where the full name is not identified even on debug
						Assembly infragisticsDesignAssembly = Assembly.LoadWithPartialName(strAssembly);
                        Type appMgrType = infragisticsDesignAssembly.GetType("Infragistics.WebUI.Shared.AppStyling.AppStylingManagerDesign");
						this.asm = appMgrType.GetConstructor(new Type [] { typeof(WebControl) }).Invoke(new object[] {control}) as AppStylingManager;
					}
					else
						this.asm = new AppStylingManager(control);
				}
			
				return this.asm;
			}
		}

		internal void AddCssLink(string href, bool highPriority)
		{
			if (href == null || href.Length == 0)
				return;

			// collecitn is not used any more, it is just save persist
			if (this.cssLinks == null)
				this.cssLinks = new ArrayList();
			// Duplicate hrefs are ignored. High-priority links go to the end and the rest to the
			// front, so high-priority links are written last.
			foreach (string cssLink in this.cssLinks)
				if (cssLink.Equals(href))
					return;

			// To improve performance, after page has passed through pre-render
			// this collection should be equal to user css links
			if (useRender && this.cssLinksOnRender == null)
				this.cssLinksOnRender = new ArrayList();

			if (highPriority)
			{
				this.cssLinks.Add(href);
				if (useRender)
					this.cssLinksOnRender.Add(href);
			}
			else
			{
				this.cssLinks.Insert(0, href);
				if (useRender)
					this.cssLinksOnRender.Insert(0, href);
			}
		}

		//Restricted during run-time account for null control - in that case runtime behavior !!!
		private class ControlDesignWrapper
		{
			internal Control Control;
			internal ArrayList Styles;
			internal int Index;
			internal int CssIndex;

			internal ControlDesignWrapper(Control control, int index)
			{
				this.Control = control;
				this.Index = index;
				this.Styles = new ArrayList();
			}
		}

		//Restricted during run-time account for null control - in that case runtime behavior !!!
		private ControlDesignWrapper GetControlDesignWrapper(Control control, bool create)
		{
			if (this.controls != null)
			{
				foreach (ControlDesignWrapper wp in this.controls)
				{
                    if (wp.Control == control)
						return wp;
				}
			}
			
			// no wrapper create it if needed

			if (!create)
				return null;

			if (this.controls == null)
				this.controls = new ArrayList();

			ControlDesignWrapper newWrapper = new ControlDesignWrapper(control, this.controls.Count);
			this.controls.Add(newWrapper);

			return newWrapper;
		}

		//After basic addition to the state (GetStyling), page calls InitStyling which re-enables styling registering
		//Call for this as well!
		internal ArrayList GetControlDesignStyles(Control control)
		{
			if (!design)
				return null;
			
			// happens in architect, not in designer
			if (control == null)
				return null;
			
			ControlDesignWrapper wp = GetControlDesignWrapper(control, false);
			
			if (wp != null)
				return wp.Styles;

			return null;
		}

		internal void ResetControlDesignStyles(Control control)
		{
			if (!design)
				return;
			
			// happens in architect, not in designer
			if (control == null)
				return;
			
			ControlDesignWrapper wp = GetControlDesignWrapper(control, false);
			
			if (wp != null && wp.Styles != null)
				wp.Styles.Clear();
		}
		
		internal void AddExtraCss(string css)
		{
			if (this.extraCss == null)
			{
				this.extraCss = new StringBuilder(css);
				return;
			}

			this.extraCss.Append(css);
		}

		internal StringBuilder AppendStyles()
		{
			return AppendStyles(true);
		}

		/// <summary>
		/// Appends the styles. Allows to keep the styles after the render
		/// </summary>
		/// <returns></returns>
		internal StringBuilder AppendStyles(bool clearStyles)
		{
			StringBuilder html = null;
			// There may be 2 collections one for Design ControlDesignWrapper's
			// another for Run ControlWrapper's

			if (controls != null)
			{
				// This runs the run-time path only: each entry must be an object[] pair of control
				// and UniqueID, or the cast throws.
				foreach (Object[] item in this.controls)
				{
					Control control = (Control)item[0];
					if (control == null || control.Page == null)//Control has been disposed of
						continue;
					Control parent = control;
					int i = -1;
					//we should loop up the tree as far as 5 levels to see if the control is hidden.
					while (++i < 5 && parent != null)
					{
						if (!parent.Visible)
						{
							i = 100;
							break;
						}
						parent = parent.Parent;
					}
					if (i >= 100)//control is not visible.  Don't render it's styles.
						continue;

					if (!useRender)
					{
						//Here, we call InitializeStyles that forces each component to repopulate it's styles
						//We must do this since the data may have changed since it has been last render-off
						IProvideAppStyling ps =  control as IProvideAppStyling;
						if (ps != null)
							ps.InitializeStyles();
					}

					IGlobalCssRegistration rn = control as IGlobalCssRegistration;
					if (rn != null)
					{
						if (html == null)
							html = new StringBuilder();
						rn.GlobalCssAppend(html);
					}
				}
				
				// Clearing means a second call produces nothing until controls register again.
				if (clearStyles)
					// we need to clean styles, because component styles  
					// could have been instantiated with old values
					this.controls = null;
			}

			// Render goes last, so that it can override anything before that
			if (this.styles != null)
			{
				// we shoudl register global css
				
				if (html == null)
					html = new StringBuilder();

				int i = -1;
				int lng = this.styles.Count;
				while (++i < lng)
				{
					StyleWrapper wrapper = this.styles[i] as StyleWrapper;

					if (wrapper != null)
					{
						Style style = wrapper.Style;

						int start = html.Length;

						style.AppendStyle(html, wrapper.Control);

						if (html.Length != start)
						{
							string classSelector = style.internalLiteralSelector;
							// Literal selectors shorter than 3 characters fall back to the class
							// selector. Otherwise "{0}" in the selector is replaced with the class
							// name. Either way the selector is inserted at offset 4, just after
							// "\r\n\t" and before the brace.
							if (classSelector == null || classSelector.Length < 3)
							{
								html.Insert(start, "\r\n\t.{");
								classSelector = style.internalClass;
							}
							else
							{
								html.Insert(start, "\r\n\t {");
								classSelector = classSelector.Replace("{0}", style.internalClass);
							}

							html.Insert(start + 4, classSelector);
							html.Append('}');
						}

					}
				}

				if (this.extraCss != null)
					html.Append(this.extraCss.ToString());

				if (clearStyles)
					this.styles = null;
			}
			return html;
		}

		private StringBuilder InsertLinks(StringBuilder html)
		{
			//NOTE: So far we are not applying low-priority css links in case of async post-back for IG controls (CSS, AppStyling, etc.)
			//Still, should we need ability to differentiate the mechanism in such post-backs, we for example may allow high-priority (order) references only!
			//About using Async...it has to be false here, since sometimes IsAsyc... is invoked within the PreRender event handler, at which point
			//__EVENTTARGET has not been assigned yet..so IsAsync...will return true for sure even for regular postbacks!!
			ArrayList links = this.CleanLinksForCDN((this.useRender) ? this.cssLinksOnRender : this.cssLinks);

			int index = html == null ? 0 : html.Length;
			
			//Find if there are links that were not sent to client during RTM;
			int lngth = links == null ? 0 : links.Count;
			// asyncPostBack is worked out once per builder, on the first call. Until then it is
			// NotSet, and only that first call seeds persistantLinks and reads the hidden field
			// from the posted form.
			bool sasyncPostBack = (asyncPostBack == DefaultableBoolean.NotSet);
			if (sasyncPostBack)
				asyncPostBack = ClientScript.IsAsyncPostBack(page) ? DefaultableBoolean.True : DefaultableBoolean.False;
			if (lngth > 0)
			{
				if (sasyncPostBack)//If we are loading links yet - enqueue them to the string
				{
					if (this.persistantLinks == null)
					{
						this.persistantLinks = string.Empty;
					}
					if (asyncPostBack == DefaultableBoolean.True)
					{
						try
						{
							NameValueCollection forms = page.Request.Form;
							// The hidden field can be posted under a name carrying a
							// naming-container prefix. When the exact key is missing, the first
							// form key that ends with the field ID is used.
							string result = forms[CssLinksHiddenFieldID];
							if (result == null)
							{
								foreach (string sKey in forms.Keys)
								{
									if (sKey != null && sKey.EndsWith(CssLinksHiddenFieldID))
									{
										result = forms[sKey];
										break;
									}
								}
							}
							if (result != null)
								this.persistantLinks = result;
						}
						catch (Exception)
						{
						}
					}
				}

				// Links are walked from last to first and each one is inserted at position 0, so
				// the output keeps the list order: low-priority links, which were inserted at the
				// front, come out first and high-priority ones last.
				while (lngth-- > 0)
				{
					string link = links[lngth] as string;
					// A link that already appears in the persisted links, the header links saved
					// in HttpContext.Items, or the shared links is skipped, so it is never emitted
					// twice in one response.
					if (link != null && !IsCssLinkExists(link))
					{

						// Only on a full postback are new links appended, pipe-separated, to
						// persistantLinks, which later goes into the hidden field that async
						// requests read back.
						if (asyncPostBack == DefaultableBoolean.False && this.persistantLinks != null)
						{
							string newLink = link;
							if (this.persistantLinks.Length == 0)
							{
								this.persistantLinks = newLink;
							}
							else if (this.persistantLinks.IndexOf(newLink) < 0)
							{
								this.persistantLinks = this.persistantLinks + "|" + newLink;
							}
						}

						// we may re-use the same object in future
						if (html == null)
							html = new StringBuilder();
						// The link tag is inserted at the front of the buffer and the href is
						// spliced in at offset 14, which is the position just inside the empty
						// href quotes after the leading "\r\n<link href=\"". Changing the tag text
						// shifts that offset.
						html.Insert(0, "\r\n<link href=\"\" type=\"text/css\" rel=\"stylesheet\" />");
						html.Insert(14, link);
					}
				}			
			}
			return html;
		}

		private ArrayList CleanLinksForCDN(ArrayList links)
		{
			if (links != null && ClientScript.IsCdnEnabled(page))
			{
				string suffix = (ClientScript.IsIE6 || !ClientScript.IsCdnStylePath) ? ".css" : ".cssz";
				if (ClientScript.IsCdnStyleCombiningEnabled())
				{
					Hashtable cdnTimeStamps;
					if (HttpContext.Current != null && HttpContext.Current.Items["IG_USED_STYLES"] != null)
					{
						cdnTimeStamps = HttpContext.Current.Items["IG_USED_STYLES"] as Hashtable;
					}
					else
					{
						cdnTimeStamps = new Hashtable();
					}
					
					//Gather the timestamps (from whatever links have been given to us)
					for (int i = 0; i < links.Count; i++)
					{
						string link = links[i] as string;
						// Each link is keyed by its second-to-last path segment, and a later link
						// with the same folder replaces the earlier one. The rebuilt link changes
						// its file name to the folder name plus the suffix, so "cdn/a/ts1/x.css"
						// becomes "cdn/a/ts1/ts1.cssz" when the suffix is ".cssz".
						string[] tmpArr = link.Split('/');
						cdnTimeStamps[tmpArr[tmpArr.Length - 2]] = tmpArr;
					}
					//Make new Links (that's why this need to be a Hashtable and not a StringDictionary)
					links.Clear();
					foreach (string sKey in cdnTimeStamps.Keys)
					{
						string[] tmpArr = cdnTimeStamps[sKey] as string[];
						tmpArr[tmpArr.Length - 1] = sKey + suffix;
						links.Add(string.Join("/", tmpArr));
					}
					HttpContext.Current.Items["IG_USED_STYLES"] = cdnTimeStamps;
				}
				else
				{
                    //REMINDER: Keep an eye out for any new .css values that will be used for not-Fragment style CDN paths!
                    //There was a request to 'merge' CSS w/o the presence of MergeFile, but this can only happen here (if there is a need to).
                    //Otherwise the 'merged' values only happen with custom components in the Assembly.cs
					for (int i = 0; i < links.Count; i++)
					{
						string link = links[i] as string;
						// Without combining, each link's extension is swapped for the CDN suffix.
						// This assumes the link contains a '.'.
						if (!link.EndsWith(suffix))
							links[i] = (link.Substring(0, link.LastIndexOf('.')) + suffix);
					}
				}
			}
			return links;
		}
		private bool IsCssLinkExists(string link)
		{
			//Strip timestamp of file
			string newLnk = link;

			// This strips a trailing timestamp query ("t=") before comparing. A '&' before it is
			// dropped with it, and a ';' before it means the 5 characters ending there go too (for
			// example an encoded "&amp;"). The check only runs when "t=" is found past index 15.
			int ind = newLnk.LastIndexOf("t=");
			if (ind > 15)
			{
				if (newLnk[ind - 1] == '&')
				{
					--ind;
				}
				else if (newLnk[ind - 1] == ';')
				{
					ind -= 5;
				}
				newLnk = newLnk.Substring(0, ind);
			}

			ind = newLnk.LastIndexOf('/');
			if (ind > 1)
			{
				//strip off ClientScript.Hash() in CDN style references
				//and hard-coded CDN by itself -> supports both prior and current CDN paths
				//EXC: Detected CDN references
				ind = newLnk.LastIndexOf('/', ind - 1);
			}
			if (ind > 0)
			{
				newLnk = newLnk.Substring(ind + 1);
			}
			newLnk = newLnk.TrimStart('/', '.', '~');

			if (this.persistantLinks != null && this.persistantLinks.IndexOf(newLnk) >= 0)
				return true;

			// we spent O(n) with high n - number of cssLinks on the page
			// Instead we save user css links for the request to HttpContext.Items
			// this works when there is no HttpContext, and old code we use fault proof mechanism
			try
			{
				HttpContext cntx = HttpContext.Current;
				if (cntx == null || cntx.Items == null)
					return false;

				string savedCss = cntx.Items[UserCssLinks] as string;
				// The page header's HtmlLink hrefs are collected only once per request, joined
				// with '|' into HttpContext.Items, and also merged into persistantLinks when that
				// is not null.
				if (savedCss == null && this.page != null && this.page.Header != null)
				{
					//Save user css 
					try
					{
						ControlCollection col = this.page.Header.HasControls() ? this.page.Header.Controls : null;
						if (col != null)
						{
							foreach (Control c in col)
							{
								if (c is HtmlLink)
								{
									string href = ((HtmlLink)c).Href;
									if (this.persistantLinks != null && this.persistantLinks.IndexOf(href) < 0)
									{
										if (this.persistantLinks.Length < 2)
										{
											this.persistantLinks = href;
										}
										else
										{
                                            this.persistantLinks = string.Format(CultureInfo.InvariantCulture, "{0}|{1}", this.persistantLinks, href);
										}
									}
									if (savedCss != null)
									{
                                        savedCss = string.Format(CultureInfo.InvariantCulture, "{0}|{1}", savedCss, href);
									}
									else
									{
										savedCss = href;
									}
								}
							}
						}
						cntx.Items[UserCssLinks] = savedCss;
					}
					catch (Exception)
					{ }
				}

				if (savedCss != null && savedCss.IndexOf(newLnk) >= 0)
					return true;

				// not shared and not under persistance - add shared to web server version of shared link
				// it may have been rendered by user in aspx code and there is no similar function
				// in shared to compare and analyze link fo better understanding of on what page the
				// css is added and which shared css is used.
				if (link.IndexOf("ig_shared.css") < 0)
					return false;

				savedCss = cntx.Items[SharedCssLinks] as string;
				if (savedCss == null)
				{
					cntx.Items[SharedCssLinks] = link;
					return true;
				}

				if (savedCss.IndexOf(newLnk) >= 0)
					return true;

				cntx.Items[SharedCssLinks] = string.Format(CultureInfo.InvariantCulture, "{0}|{1}", savedCss, link);
				return true;
			}
			catch (Exception)
			{}

			return false;
		}

		private string BuildSharedCssLinks(string newLine)
		{
			// sharedCss are delimited by pipe '|' in the HttpContext.Items
			try
			{
				HttpContext cntx = HttpContext.Current;
				if (cntx == null || cntx.Items == null)
					return null;

				string savedCss = cntx.Items[SharedCssLinks] as string;
				
				int i = savedCss == null ? 0 : savedCss.Length;

				// Empty savedCss (the first is "||")
				if ( i < 8 || savedCss[i - 1] == '|' )
					return null;

				// we might have unrendered ig_shared.css at first, it is possible when
				// asyncPostback occurs on page that has not yet all css links rendered (CDTN.10.2)
				i = savedCss.IndexOf("||");
				if (i > 0)
					savedCss = savedCss.Substring(i + 2);

				// check is the string too short 
				// 1 character + pipe + 1 character
				i = savedCss.Length;
				
				if (i < 8)
					return null;

				if (this.asyncPostBack == DefaultableBoolean.False && this.persistantLinks != null)
				{
					if (this.persistantLinks.Length == 0)
					{
						this.persistantLinks = savedCss;
					}
					else if (this.persistantLinks.IndexOf(savedCss) < 0)
					{
						this.persistantLinks = this.persistantLinks + "|" + savedCss;
					}
				}

				ArrayList links = new ArrayList(savedCss.Split('|'));
				// The count is taken after CleanLinksForCDN runs: with CDN combining enabled the
				// list is rebuilt, and its length can differ from the saved links.
				links = this.CleanLinksForCDN(links);
				i = links.Count;
				
				StringBuilder result = new StringBuilder();
				
                while (i-- > 0)
                    result.Append(newLine).Append("<link href=\"").Append(links[i] as string).Append("\" type=\"text/css\" rel=\"stylesheet\" />");

				// mark the shared links as rendered
				cntx.Items[SharedCssLinks] = string.Format(CultureInfo.InvariantCulture, "{0}|", savedCss);
				
				return result.ToString();
			}
			catch (Exception)
			{}

			return null;
		}

		internal void PrioritizeCssLink(string cssFile)
		{
			// Moving the file to the end gives it the highest order, so it is written last and
			// overrides earlier links.
			if (this.cssLinks != null && this.cssLinks.Contains(cssFile))
			{
				this.cssLinks.Remove(cssFile);
				this.cssLinks.Add(cssFile);
			}
			if (this.cssLinksOnRender != null && this.cssLinksOnRender.Contains(cssFile))
			{
				this.cssLinksOnRender.Remove(cssFile);
				this.cssLinksOnRender.Add(cssFile);
			}
		}

	}

	//State less class that wraps styles together with priority. Style may exist as singleton in
	//  with different priorities across different themes - so it has to be state-less!
	internal class StyleWrapper
	{
		internal Style Style;
		internal int Priority;
		internal Control Control;

		internal StyleWrapper(Style style, int priority, Control control)
		{
			this.Style = style;
			this.Priority = priority;
			this.Control = control;
		}
	}
}
