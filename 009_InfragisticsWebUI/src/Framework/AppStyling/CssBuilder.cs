/*
 * Collects stylesheet links and style blocks requested by controls and emits them once per page.
 * The output goes into the page header as literal controls, into client script blocks, or straight
 * into the render output. GetCssBuilder keeps one builder per page in the request's
 * HttpContext.Items, or in a static array when no context exists. Controls call OnInit,
 * OnPreRender and OnRender in page lifecycle order: OnInit queues the control and hooks
 * PreRenderComplete, OnPreRender picks header insertion or render-time output, and OnRender writes
 * what remains, only once. IsCssLinkExists skips links already in the head, in a hidden form field
 * carried across async postbacks, or among shared links. In design mode each control keeps its own
 * style list in a wrapper.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Globalization;
using System.Collections.Specialized;
using System.Web.UI.WebControls;
using Infragistics.Live;
using System.Reflection;

namespace Infragistics.Web.UI.Framework.AppStyling
{
	/// <summary>
	/// One instance serves one page, and its fields fill up over the page lifecycle, so the order
	/// OnInit, OnPreRender, OnRender matters.
	/// </summary>
	internal class CssBuilder
	{
		private Page page;
		/// <summary>
		/// At runtime this holds the controls registered in OnInit. In design mode it holds
		/// ControlDesignWrapper entries, which is why Asm checks both kinds at index 0.
		/// </summary>
		private ArrayList controls;
		private ArrayList cssLinks;
		/// <summary>
		/// Links added after useRender became true; once render mode is on, InsertLinks reads this
		/// list instead of cssLinks, so only late links are written.
		/// </summary>
		private ArrayList cssLinksOnRender;
		/// <summary>
		/// True when output must happen in OnRender: during an async postback, or after OnPreRender
		/// has already placed the first block.
		/// </summary>
		private bool useRender;
		/// <summary>
		/// Set by the first runtime OnRender that writes, so later calls write nothing.
		/// </summary>
		private bool finished;
		private bool design;
		/// <summary>
		/// Used only when there is no HttpContext; GetCssBuilder clears it whenever a context with
		/// Items is found.
		/// </summary>
		private static CssBuilder[] staticArray;
		/// <summary>
		/// Start of the current static array generation; an add more than five hours later starts a
		/// new array.
		/// </summary>
		private static DateTime staticTime = DateTime.Now;
		private AppStylingManager asm;
		/// <summary>
		/// Keeps PreRenderComplete from being subscribed more than once.
		/// </summary>
		private bool HasPreRenderComplete;
		/// <summary>
		/// Pipe-separated list of emitted links. On async postbacks it is read back from the hidden
		/// field; on normal requests OnPreRenderComplete writes it there.
		/// </summary>
		private String persistantLinks;
		/// <summary>
		/// Stays None until the first runtime OnPreRender, then True or False from the
		/// ScriptManager state.
		/// </summary>
		private DefaultableBoolean asyncPostBack;
		/// <summary>
		/// When true, the style block is emitted even if the registry reports no CSS entries.
		/// </summary>
		private bool creatIgStyle;
		internal const String RegistrationKey = "IG_APP_CSS_OUT_AIKIDO";

		private const String CssValueRunFormat = "ig_{0}";
		private const String CssValueDesignFormat = "ig_{0}_{1}";
		private const String SharedCssLinks = "IG_SHARED_CSS_LINKS";
		private const String UserCssLinks = "IG_USER_CSS_LINKS";
		/// <summary>
		/// Naming containers can prefix the posted key, so OnPreRender also matches form keys
		/// ending with this ID.
		/// </summary>
		private const string CssLinksHiddenFieldID = "_IG_CSS_LINKS_";

		#region Constructors
		/// <summary>
		/// Private; runtime instances come only from GetCssBuilder.
		/// </summary>
		private CssBuilder(Page page, bool design, bool creatIgStyle)
		{
			this.page = page;
			this.design = design;
			this.creatIgStyle = creatIgStyle;
		}

		/// <summary>
		/// Design-time pairing of a control with its own style list; Index is the control's
		/// position in controls when the wrapper was made.
		/// </summary>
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

		/// <summary>
		/// Construtor for Design Bot
		/// </summary>
		internal CssBuilder()
		{
		}

		#endregion Constructors

		#region Statics

		/// <summary>
		/// Can only switch the flag on; passing false keeps the current value.
		/// </summary>
		internal void ForceIgStyleCreation(bool creatIgStyle)
		{
			if (creatIgStyle)
				this.creatIgStyle = creatIgStyle;
		}

		internal bool IsPageCorrect(Page page)
		{
			return this.page == page;
		}

		/// <summary>
		/// With a null control only the context lookup can succeed, so this returns the most
		/// recently registered builder in Items, or null when there is none or no context.
		/// </summary>
		internal static CssBuilder GetRuntimeCssBuilder()
		{
			return GetCssBuilder(null, false);
		}

		/// <summary>
		/// Search order: context array from last to first, then the static array; a new builder is
		/// made only when the control and its page are non-null. A null control matches any builder
		/// in the context array.
		/// </summary>
		internal static CssBuilder GetCssBuilder(Control control, bool design)
		{
			HttpContext context = HttpContext.Current;
			CssBuilder cssBuilder = null;
			CssBuilder[] cssBuilders = null;
			Page ctlPage = null;
			if (control != null)
				ctlPage = control is Page ? (Page)control : control.Page;

			bool useElement = context != null && context.Items != null;
			if (useElement)
			{
				// With a context present the static array is dropped, so the static search below
				// finds nothing.
				staticArray = null;
				cssBuilders = context.Items[CssBuilder.RegistrationKey] as CssBuilder[];
				if (cssBuilders != null)
				{
					int j = cssBuilders.Length;

					// Walking backward returns the most recently added matching builder.
					while (j-- > 0)
					{
						cssBuilder = cssBuilders[j];

						if (cssBuilder != null && (control == null || cssBuilder.page == ctlPage))
							return cssBuilder;
					}
				}
			}
			if (control == null || ctlPage == null)
				return null;
			int i = -1;
			int arrayLength = staticArray == null ? 0 : staticArray.Length;
			while (++i < arrayLength)
			{
				cssBuilder = staticArray[i];
				if (cssBuilder.page == ctlPage)
					return cssBuilder;
			}

			// The ig style flag is set when the requesting control implements IIgStyling.
			cssBuilder = new CssBuilder(ctlPage, design, typeof(IIgStyling).IsAssignableFrom(control.GetType()));

			if (useElement)
			{
				// Appending copies into an array one longer; a length 2 array becomes length 3
				// with the new builder at index 2.
				if (cssBuilders == null)
					cssBuilders = new CssBuilder[] { cssBuilder };
				else
				{
					int leng = cssBuilders.Length;
					CssBuilder[] temp = new CssBuilder[leng + 1];
					temp[leng] = cssBuilder;
					while (leng-- > 0)
						temp[leng] = cssBuilders[leng];
					cssBuilders = temp;
				}
				context.Items[CssBuilder.RegistrationKey] = cssBuilders;
			}
			else
			{
				// Prunes entries whose page has no Site, or whose Site text contains "DummySite"
				// after position 0 and equals the new page's Site text. Each removal shifts later
				// entries left and steps i back, so the shifted entry is checked too.
				int leng = arrayLength;
				i = -1;
				while (++i < arrayLength)
				{
					bool remove = staticArray[i].page.Site == null;
					if (!remove && ctlPage.Site != null)
					{
						String p2 = staticArray[i].page.Site.ToString();
						if (p2.IndexOf("DummySite") > 0)
							remove = p2.Equals(ctlPage.Site.ToString());
					}
					if (remove)
					{
						int jj = i--;
						arrayLength--;
						while (++jj <= arrayLength)
							staticArray[jj - 1] = staticArray[jj];
					}
				}
				// If exactly one entry was removed, the freed last slot is reused. Example: length
				// 3, one removed, arrayLength 2, new builder stored at index 2.
				if (leng - arrayLength == 1)
				{
					staticArray[arrayLength] = cssBuilder;
					return cssBuilder;
				}
				// now is the current time minus five hours; a staticTime earlier than that, an
				// empty array or more than 20 entries starts a new generation.
				DateTime now = DateTime.Now - new TimeSpan(5, 0, 0);
				if (arrayLength < 1 || arrayLength > 20 || now > staticTime)
				{
					arrayLength = 0;
					staticTime = DateTime.Now;
				}
				CssBuilder[] temp;
				if (arrayLength == 0)
					temp = new CssBuilder[] { cssBuilder };
				else
				{
					temp = new CssBuilder[arrayLength + 1];
					temp[arrayLength] = cssBuilder;
					while (arrayLength-- > 0)
						temp[arrayLength] = staticArray[arrayLength];
				}
				staticArray = temp;
			}
			return cssBuilder;
		}
		#endregion Statics

		#region Methods

		/// <summary>
		/// Design mode only creates the wrapper. At runtime it remembers the page, subscribes once
		/// to PreRenderComplete and adds the control without duplicates.
		/// </summary>
		internal void OnInit(Control control)
		{
			if (design)
			{
				this.GetControlDesignWrapper(control, true).CssIndex = 0;
				return;
			}

			if (this.page == null)
				this.page = control.Page;

			if (!this.HasPreRenderComplete && control.Page != null)
			{
				this.HasPreRenderComplete = true;
				this.page.PreRenderComplete += this.OnPreRenderComplete;
			}

			if (this.controls == null)
				this.controls = new ArrayList();
			if (this.controls.IndexOf(control) < 0)
				this.controls.Add(control);
		}

		/// <summary>
		/// Does nothing without a page form. On non-AJAX requests it emits the registry style
		/// block. It then stores persistantLinks in the hidden field so a later async postback
		/// knows what is loaded.
		/// </summary>
		private void OnPreRenderComplete(object sender, EventArgs e)
		{
			Page p = this.page ?? ((Control)sender).Page;
			if (p == null || p.Form == null)
				return;

			if (!AppSettings.IsAjaxPostBack)
			{
				if (this.Asm.HasCssRegistry || this.creatIgStyle)
				{
					// During an async postback or with no head, the CSS goes to the client-side
					// appendStyles helper; otherwise a script appends a style element to the head.
					if (ScriptManager.GetCurrent(p).IsInAsyncPostBack || p.Header == null)
						ScriptManager.RegisterClientScriptBlock((Control)sender, typeof(ControlMain), Guid.NewGuid().ToString(), String.Format("typeof($IG) !== 'undefined' && $IG.ControlMain.prototype.__appendStyles('{0}');", this.Asm.CssRegistry.GetStyleBlock((Page)p, false, this.creatIgStyle)).Replace("\r\n", String.Empty), true);
					else
					{
						
						// Line breaks are removed so the CSS fits in a single-line JavaScript
						// string literal.
						String normalStyle = this.Asm.CssRegistry.GetStyleBlock((Page)sender, false, this.creatIgStyle).Replace("\r\n", String.Empty);
						StringBuilder script = new StringBuilder();
						script.AppendLine("if (document.head || (document.getElementsByTagName && document.getElementsByTagName('head') && document.getElementsByTagName('head').length > 0)) { ");
						script.AppendLine("var docHead = (document.head ? document.head : document.getElementsByTagName('head')[0]); ");
						script.AppendLine("var style = document.createElement('style'); ");
						script.AppendLine(String.Format("style.id =\"{0}\";", this.Asm.CssRegistry.igStyleId));
						script.AppendLine("style.type = 'text/css';");
						script.AppendLine("var __ig_css = \"" + normalStyle + "\";");
						// Older Internet Explorer exposes styleSheet.cssText on style elements,
						// while other browsers take a text node child.
						script.AppendLine("if (style.styleSheet) { style.styleSheet.cssText =__ig_css;}");
						script.AppendLine("else { style.appendChild(document.createTextNode(__ig_css));}");
						script.AppendLine("docHead.appendChild(style);");
						script.AppendLine("} ");
						ScriptManager.RegisterClientScriptBlock((Control)sender, typeof(ControlMain), Guid.NewGuid().ToString(), script.ToString(), true);
					}
				}
			}
			// Only a normal postback writes the field; None (OnPreRender never ran) and True both
			// return here.
			if (this.asyncPostBack != DefaultableBoolean.False) 
				return;
			try
			{
				// A control with this ID that is not a HiddenField is left alone; an existing
				// field gets the list appended after a '|'.
				Control cc = p.Form.FindControl(CssLinksHiddenFieldID);
				if (cc == null || cc is HiddenField)
				{
					HiddenField h = cc == null ? new HiddenField() : (HiddenField)cc;
					if (cc == null)
					{
						h.Value = this.persistantLinks;
						h.ID = CssLinksHiddenFieldID;
						p.Form.Controls.Add(h);
					}
					else
					{
						h.Value += "|" + this.persistantLinks;
					}
				}
			}
			catch (Exception exp) { }
		}

		/// <summary>
		/// On its first runtime call this sets asyncPostBack and, when async, switches to render
		/// mode and reads the posted link list. Queued visible controls then initialize styles, and
		/// links are written to the head.
		/// </summary>
		internal void OnPreRender(Control control)
		{
			if (design)
				return;

			if (this.page == null)
				this.page = control.Page;

			if (this.asyncPostBack == DefaultableBoolean.None)
			{
				ScriptManager sm = this.page == null ? null : ScriptManager.GetCurrent(this.page);
				this.asyncPostBack = sm != null && sm.IsInAsyncPostBack ? DefaultableBoolean.True : DefaultableBoolean.False;

				// Empty rather than null lets later code append to the list; null means nothing is
				// tracked.
				if (this.persistantLinks == null)
					this.persistantLinks = String.Empty;

				if (this.asyncPostBack == DefaultableBoolean.True)
					if (this.page != null)
					{
						try
						{
							this.useRender = true;
							NameValueCollection form = this.page.Request.Form;
							String value = form[CssLinksHiddenFieldID];
							if (value == null)
							{
								// The posted key may carry a naming container prefix, so any key
								// ending with the field ID is accepted.
								foreach (String key in form.Keys)
								{
									if (key != null && key.EndsWith(CssLinksHiddenFieldID))
									{
										value = form[key];
										break;
									}
								}
							}

							if (value != null)
								this.persistantLinks = value;
						}
						catch (Exception exp) { }
					}
			}

			if (this.controls != null)
			{
				foreach (Control c in this.controls)
				{
					Control parent = c;
					// Checks the control and up to four ancestors; a hidden one sets count to 100
					// and the control is skipped. A hidden panel two levels up skips the control,
					// but ancestors beyond the fifth level are not checked.
					int count = -1;
					while (++count < 5)
					{
						if (parent == null)
							break;
						if (!parent.Visible)
						{
							count = 100;
							break;
						}
						parent = parent.Parent;
					}
					if (count < 100)
					{
						if (!this.useRender)
						{
							IControlMain icm = c as IControlMain;
							if (icm != null)
							{
								IProvideAppStyling ipas = icm.RunBot;
								if (ipas != null)
									ipas.InitializeStyles();
							}
						}
					}
				}
				// Clearing the list means later OnPreRender calls skip the loop; in render mode it
				// is kept so each control can initialize its own styles below.
				if (!this.useRender)
					this.controls = null;
			}
			
			if (this.useRender)
			{
				if (this.controls != null && this.controls.IndexOf(control) >= 0)
				{
					IControlMain icm = control as IControlMain;
					if (icm != null)
					{
						IProvideAppStyling ipas = icm.RunBot;
						if (ipas != null)
							ipas.InitializeStyles();
					}
				}
				return;
			}

			StringBuilder html = new StringBuilder();
			html = this.InsertLinks(html);
			// Set after InsertLinks has read cssLinks, so links added from now on go to
			// cssLinksOnRender and are written by OnRender.
			this.useRender = true; 
			this.WriteStyleBlock(control, html, null);
		}

		/// <summary>
		/// In design mode it clears and rebuilds the styles of an IControlMain and returns; other
		/// controls fall through to the runtime path, which writes once and only in render mode.
		/// </summary>
		internal void OnRender(Control control, HtmlTextWriter writer)
		{
			if (this.design)
			{
				this.ResetControlDesignStyles(control);

				IControlMain icm = control as IControlMain;
				if (icm != null)
				{
					IProvideAppStyling ipas = icm.RunBot;
					if (ipas != null)
						ipas.InitializeStyles();
					return;
				}
			}

			if (!this.useRender || this.finished)
				return;
			this.finished = true;

			StringBuilder html = new StringBuilder();
			html = this.InsertLinks(html);

			this.WriteStyleBlock(control, html, writer);
		}
		#endregion Methods

		#region Properties

		/// <summary>
		/// Created lazily from the first registered WebControl, unwrapping a design wrapper if
		/// needed. Without an HttpContext it tries to build a design-time subclass by reflection
		/// and falls back to the base class.
		/// </summary>
		internal Infragistics.Web.UI.AppStylingManager Asm
		{
			get
			{
				if (this.asm == null)
				{
					CssBuilder.ControlDesignWrapper cdw = null;
					WebControl wc = null;

					if (this.controls != null && this.controls.Count > 0)
					{
						cdw = this.controls[0] as CssBuilder.ControlDesignWrapper;
						if (cdw != null)
							wc = cdw.Control as WebControl;
						else
							wc = this.controls[0] as WebControl;
					}
					if (HttpContext.Current == null)
					{
						Assembly designAssembly = Assembly.Load("Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb");
						Type designASMType = designAssembly != null ? designAssembly.GetType("Infragistics.Web.UI.AppStylingManagerDesign") : null;
						if (designASMType != null)
							this.asm = (AppStylingManager)Activator.CreateInstance(designASMType, wc);
						else
							this.asm = new AppStylingManager(wc);
					}
					else
						this.asm = new AppStylingManager(wc);
					this.asm.EnsureInitialized(wc);
				}
				return this.asm;
			}
		}

		internal ArrayList CssLinks
		{
			get
			{
				if (this.cssLinks == null)
					this.cssLinks = new ArrayList();
				return this.cssLinks;
			}
		}

		#endregion Properties

		#region Other

		/// <summary>
		/// Empty and already present links are ignored. High-priority links go to the end and
		/// others to the front. InsertLinks keeps list order in its output, so high-priority sheets
		/// come later and win cascade ties.
		/// </summary>
		internal void AddCssLink(string href, bool highPriority)
		{
			if (href == null || href.Length == 0)
				return;
			if (IsCssLinkExists(href))
				return;

			foreach (string ss in this.CssLinks)
			{
				if (ss.Equals(href))
					return;
			}

			// The render list is created only once render mode is on.
			if (this.useRender && this.cssLinksOnRender == null)
				this.cssLinksOnRender = new ArrayList();

			if (highPriority)
			{
				this.CssLinks.Add(href);
				if (this.useRender)
					this.cssLinksOnRender.Add(href);
			}
			else
			{
				this.CssLinks.Insert(0, href);
				if (this.useRender)
					this.cssLinksOnRender.Insert(0, href);
			}
		}

		private bool IsCssLinkExists(String link)
		{
			String trimmed = link;
			// This drops a trailing "t=" query parameter so that links differing only in it
			// compare equal. A preceding '&' is dropped with it. A preceding ';' is taken as the
			// end of an encoded "&amp;", so five more characters go: i - 5 lands on the '&'.
			int i = trimmed.LastIndexOf("t=");
			if (i > 15)
			{
				if (trimmed[i - 1] == '&')
					i--;
				else if (trimmed[i - 1] == ';')
					i -= 5;
				trimmed = trimmed.Substring(0, i);
			}
			// Keeps the last two path segments. For "~/styles/ig/ig_shared.css", the last '/' is
			// at 11 and the one before it at 8, giving "ig/ig_shared.css".
			i = trimmed.LastIndexOf('/');
			if (i > 1)
				i = trimmed.LastIndexOf('/', i - 1);
			if (i > 0)
				trimmed = trimmed.Substring(i + 1);
			trimmed = trimmed.TrimStart('/', '.', '~');
			if (this.persistantLinks != null)
				if (this.persistantLinks.IndexOf(trimmed) >= 0)
					return true;

			try
			{
				HttpContext context = HttpContext.Current;
				if (context == null || context.Items == null)
					return false;

				// The head's links are collected once per request and cached in Items; if the head
				// has none, the cache stays null and is rebuilt on later calls.
				String userUrls = context.Items[UserCssLinks] as String;
				if (userUrls == null)
				{
					if (this.page != null && this.page.Header != null)
					{
						try
						{
							ControlCollection cc = this.page.Header == null || !this.page.Header.HasControls() ? null : this.page.Header.Controls;
							if (cc != null)
							{
								foreach (Control c in cc)
								{
									if (c is HtmlLink)
									{
										String idd = ((HtmlLink)c).Href;
										if (this.persistantLinks != null)
											if (this.persistantLinks.IndexOf(idd) < 0)
											{
												// An empty tracked list is replaced rather than
												// given a leading '|'.
												if (this.persistantLinks.Length < 2)
													this.persistantLinks = idd;
												else
													this.persistantLinks = String.Format(CultureInfo.InvariantCulture, "{0}|{1}", this.persistantLinks, idd);
											}

										if (userUrls != null)
											userUrls = String.Format(CultureInfo.InvariantCulture, "{0}|{1}", userUrls, idd);
										else
											userUrls = idd;
									}
								}
							}

							context.Items[UserCssLinks] = userUrls;
						}
						catch (Exception exp) { }
					}
				}

				if (userUrls != null && userUrls.IndexOf(trimmed) >= 0)
					return true;

				// A link that is not ig_shared.css and was found nowhere counts as new.
				if (link.IndexOf("ig_shared.css") < 0)
					return false;

				// Every ig_shared.css link is recorded for BuildSharedCssLinks and reported as
				// existing, so it is never written as an ordinary link.
				String shared = context.Items[SharedCssLinks] as String;
				if (shared == null)
				{
					context.Items[SharedCssLinks] = link;
					return true;
				}

				if (shared.IndexOf(trimmed) >= 0)
					return true;

				context.Items[SharedCssLinks] = String.Format(CultureInfo.InvariantCulture, "{0}|{1}", shared, link);
				return true;
			}
			catch (Exception exp) { }
			return false;
		}

		/// <summary>
		/// Turns the shared links recorded by IsCssLinkExists into link tags. A trailing '|' marks
		/// them as already emitted, and null is returned for that case or when fewer than eight
		/// characters remain.
		/// </summary>
		private String BuildSharedCssLinks()
		{
			try
			{
				HttpContext context = HttpContext.Current;
				if (context == null || context.Items == null)
					return null;

				String shared = context.Items[SharedCssLinks] as String;
				int i = shared == null ? 0 : shared.Length;
				if (i < 8 || shared[i - 1] == '|')
					return null;

				// After emission the value is "X|", and a later link makes it "X||Y", so only the
				// part after "||" is new.
				i = shared.IndexOf("||");
				if (i > 0)
					shared = shared.Substring(i + 2);

				i = shared.Length;
				if (i < 8)
					return null;

				if (this.asyncPostBack == DefaultableBoolean.False)
				{
					if (this.persistantLinks != null)
					{
						if (this.persistantLinks.Length == 0)
							this.persistantLinks = shared;
						else if (this.persistantLinks.IndexOf(shared) < 0)
							this.persistantLinks = this.persistantLinks + "|" + shared;
					}
				}

				
				ArrayList links = new ArrayList(shared.Split('|'));
				i = links.Count;
				links = CleanLinksForCDN(links);

				StringBuilder sb = new StringBuilder();

				// Tags are appended from the last split entry to the first.
				while (i-- > 0)
					sb.Append("\r\n<link href=\"")
						.Append(links[i] as String)
						.Append("\" type=\"text/css\" rel=\"stylesheet\" />");

				// The trailing '|' marks these links as emitted for later calls in this request.
				context.Items[SharedCssLinks] = String.Format(CultureInfo.InvariantCulture, "{0}|", shared);

				return sb.ToString();
			}
			catch (Exception exp) { }
			return null;
		}

		/// <summary>
		/// Linear search; each entry is cast to ControlDesignWrapper, so it is meant for design
		/// mode, where controls holds wrappers.
		/// </summary>
		private ControlDesignWrapper GetControlDesignWrapper(Control control, bool create)
		{
			if (this.controls != null)
			{
				foreach (ControlDesignWrapper cdw in this.controls)
					if (cdw.Control == control)
						return cdw;
			}

			if (!create)
				return null;

			if (this.controls == null)
				this.controls = new ArrayList();

			ControlDesignWrapper ret = new ControlDesignWrapper(control, this.controls.Count);
			this.controls.Add(ret);
			return ret;
		}

		/// <summary>
		/// Returns null outside design mode or when the control has no wrapper.
		/// </summary>
		internal ArrayList GetControlDesignStyles(Control control)
		{
			if (this.design && control != null)
			{
				ControlDesignWrapper cdw = this.GetControlDesignWrapper(control, false);
				if (cdw != null)
					return cdw.Styles;
			}

			return null;
		}

		internal void ResetControlDesignStyles(Control control)
		{
			if (this.design && control != null)
			{
				ControlDesignWrapper cdw = this.GetControlDesignWrapper(control, false);
				if (cdw != null && cdw.Styles != null)
					cdw.Styles.Clear();
			}
		}

		/// <summary>
		/// Uses the render list in render mode, applies the CDN rules, skips links that already
		/// exist and records new ones on normal requests. Tags are built front-first while walking
		/// backward, so output order matches list order.
		/// </summary>
		private StringBuilder InsertLinks(StringBuilder html)
		{

			ArrayList theLinks = CleanLinksForCDN(useRender ? cssLinksOnRender : cssLinks);

			int j = theLinks == null ? 0 : theLinks.Count;
			while (j-- > 0)
			{
				String src = theLinks[j] as String;
				if (src != null)
				{
					if (!IsCssLinkExists(src))
					{
						if (this.asyncPostBack == DefaultableBoolean.False)
							if (this.persistantLinks != null)
							{
								if (this.persistantLinks.Length == 0)
									this.persistantLinks = src;
								else if (this.persistantLinks.IndexOf(src) < 0)
									this.persistantLinks = this.persistantLinks + "|" + src;
							}

						if (html == null)
							html = new StringBuilder();
						html.Insert(0, "\r\n<link href=\"\" type=\"text/css\" rel=\"stylesheet\" />");
						// "\r\n" plus "<link href=\"" is 14 characters, so the source lands
						// between the empty quotes.
						html.Insert(14, src);
					}
				}
			}
			return html;
		}

		/// <summary>
		/// Applies only when the CDN is enabled. The extension becomes ".cssz" unless the browser
		/// is IE6 or the gzip debug flag is off, in which case it is ".css". The list is changed in
		/// place.
		/// </summary>
		private ArrayList CleanLinksForCDN(ArrayList links)
		{
			if (links != null && AppSettings.IsCdnEnabled(this.page))
			{
				String fileExt = AppSettings.IsIE6 || !AppSettings._debugCdnStylesUseGZip
					? ".css"
					: ".cssz";


				if (AppSettings.IsCdnStyleCombiningEnabled())
				{
					// Use dictionary to clean out older versions.
					Hashtable dictionary;
					if (HttpContext.Current != null && HttpContext.Current.Items["IG_USED_STYLES"] != null)
					{
						dictionary = HttpContext.Current.Items["IG_USED_STYLES"] as Hashtable;
					}
					else
					{
						dictionary = new Hashtable();
					}
					// Links are keyed by their folder, so a later link in the same folder replaces
					// an earlier one. For "a/b/grid/x.css" the key is "grid" and the rebuilt link
					// is "a/b/grid/grid.css". The table persists in Items, so earlier links in the
					// request return, in hash order.
					for (int k = 0; k < links.Count; k++)
					{
						string[] temp = (links[k] as string).Split('/');
						dictionary[temp[temp.Length - 2]] = temp;
					}

					links.Clear();
					foreach (string key in dictionary.Keys)
					{
						string[] tmpString = dictionary[key] as string[];
						tmpString[tmpString.Length - 1] = key + fileExt;
						links.Add(string.Join("/", tmpString));
					}
					HttpContext.Current.Items["IG_USED_STYLES"] = dictionary;
				}
				else
				{
					for (int i = 0; i < links.Count; i++)
					{
						string temp = links[i] as string;
						// "x.css" becomes "x.cssz" when gzip is on, and "x.cssz" becomes "x.css"
						// when it is off.
						if (!temp.EndsWith(fileExt))
						{
							links[i] = temp.Substring(0, temp.LastIndexOf('.')) + fileExt;
						}
					}
				}
			}

			return links;
		}

		/// <summary>
		/// With a head, no writer and a normal postback, blocks are inserted into the head
		/// controls. Otherwise they go to the writer, or are registered as client script blocks.
		/// </summary>
		private void WriteStyleBlock(Control control, StringBuilder html, HtmlTextWriter writer)
		{
			String sharedCssLinks = this.BuildSharedCssLinks();

			// Text shorter than 10 characters is treated as empty.
			String styleBlock = html == null || html.Length < 10 ? null : html.ToString();
			if (styleBlock == null && sharedCssLinks == null)
				return;

			Page page = control.Page;
			HtmlHead head = page == null ? null : page.Header;
			if (head != null && writer == null && this.asyncPostBack == DefaultableBoolean.False)
			{
				bool bailOut = false;
				try
				{
					ControlCollection cc = head.Controls;
					LiteralControl include = styleBlock != null ? new LiteralControl(styleBlock) : null;
					int count = cc.Count;
					int last = count - 1;
					int index = last;
					int firstLink = -1;
					// Scans the head backward; count ends at the earliest link, style or script
					// control seen, and firstLink at the last HtmlLink. The scan stops at an
					// ig_shared.css link, appending the block first only if that link is the last
					// control.
					while (index >= 0)
					{
						if (cc[index] is HtmlLink)
						{
							count = index;
							if (firstLink < 0)
								firstLink = index;
							if (((HtmlLink)cc[index]).Href.ToLower(CultureInfo.InvariantCulture).IndexOf("ig_shared.css") >= 0)
							{
								if (index != last)
									break;
								if (include != null)
								{
									cc.Add(include);
									include = null;
									last++;
								}
								break;
							}
							index--;
						}
						else
						{
							String lc = String.Empty;
							int jj = 0;
							if (cc[index] is LiteralControl)
							{
								lc = ((LiteralControl)cc[index]).Text;
								jj = lc.IndexOf("ig_shared.css");
								if (lc.IndexOf("<link") >= 0 || lc.IndexOf("<style") >= 0 || lc.IndexOf("<script") >= 0 || lc.IndexOf("<LINK") >= 0 || lc.IndexOf("<STYLE") >= 0)
									count = index;
							}
							if (jj > 0)
							{
								int k = lc.IndexOf('>', jj + 12);
								int w = jj;
								while (w-- > 0)
									if (lc[w] == '<')
										break;
								if (k > 0 && w > 0)
								{
									// Takes the tag text between '<' and the character before '>',
									// so it can be checked for a link with an href.
									lc = lc.Substring(w + 1, k - w - 2);
									if (lc.IndexOf('>') < 0 && lc.IndexOf('>') < 0 && lc.IndexOf("link ") >= 0 && lc.IndexOf("href=") > 0)
									{
										if (index != last)
											break;
										if (include != null)
										{
											cc.Add(include);
											include = null;
											last++;
										}
										break;
									}
								}
							}
							index--;
						}
					}
					if (include != null)
					{
						// Placement starts just after where the scan stopped, or at 0 after a full
						// scan. A style block goes after the last HtmlLink when the scan reached 0
						// or the block has no link tag. It never goes before count.
						index++;
						if (styleBlock.IndexOf("<style ") >= 0 && firstLink >= 0)
						{
							if (index == 0 || styleBlock.IndexOf("<link ") < 0)
								index = firstLink + 1;
						}
						if (index < count)
							index = count;
						if (index <= last && count <= last)
							cc.AddAt(index, include);
						else
						{
							cc.Add(include);
							last++;
						}
					}
					// Shared links go before the earliest link-like control unless style combining
					// is on.
					if (sharedCssLinks != null && !AppSettings.IsCdnStyleCombiningEnabled())
					{
						include = new LiteralControl(sharedCssLinks);
						if (count <= last)
							cc.AddAt(count, include);
						else
							cc.Add(include);
					}
				}
				catch (Exception exp)
				{
					// Any failure falls through to the writer or client script output below.
					bailOut = true;
				}
				if (!bailOut)
					return;
			}

			if (writer != null)
			{
				writer.Write("\r\n<span style=\"display:none\">&nbsp;</span>");

				if (sharedCssLinks != null)
					writer.Write(sharedCssLinks);

				if (styleBlock != null)
					writer.Write(styleBlock);    
			}
			else if (page != null)
			{
				// Registration is keyed by type and key, so each block is added to the page only
				// once.
				if (sharedCssLinks != null)
					page.ClientScript.RegisterClientScriptBlock(typeof(CssBuilder), "IG_SHARED_CSS_LINKS_Bot", sharedCssLinks);
				if (styleBlock != null)
					page.ClientScript.RegisterClientScriptBlock(typeof(CssBuilder), CssBuilder.RegistrationKey, styleBlock);
			}
		}

		#endregion Other
	}
}
