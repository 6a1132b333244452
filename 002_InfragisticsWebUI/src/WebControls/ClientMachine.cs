/*
 * Detects the requesting browser from an ASP.NET page request. FillValues reads
 * HttpBrowserCapabilities and the user-agent string, refines the version from an "rv:" token and
 * from an X-UA-Compatible meta tag in the page header, and sets public flags for browser family,
 * IE version mode, up-level support, Mac and XP platforms, and a Netscape version number.
 * SetIEMajorVersion can force the IE version: called before FillValues the value is stored and
 * applied once IE is detected, called after it recomputes the IE flags at once. IsReady becomes
 * true only when FillValues reaches its end without an early return or HttpException. The static
 * IsWebCrawler uses no instance state.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

namespace Infragistics.WebUI.WebControls
{
	/// <summary>
	/// Internal helper class to indentify the client's browser.
	/// </summary>
	public class ClientMachine
	{
		/// <summary>
		/// Forced IE major version set by SetIEMajorVersion; -1 means nothing is forced and
		/// FillValues derives the IE flags from MajorVersion.
		/// </summary>
		private int _ieVersion = -1;

		public static bool IsWebCrawler(Page p)
		{
			// A null page, or one whose Site is in design mode, is never reported as a crawler; &&
			// binds tighter than ||, so the Site test applies only to a non-null page.
			if (p == null || p.Site != null && p.Site.DesignMode)
				return false;
			string userAgent = p.Request.UserAgent;
			System.Web.HttpBrowserCapabilities browser = p.Request.Browser;

			string b = browser.Browser;

			// Capability names listed here return false before the Crawler flag or any user-agent
			// substring is examined, so an agent containing a listed token such as "Search" is
			// still not a crawler when the capabilities name one of these browsers.
			if (b == "IE" || b == "Firefox" || b == "Netscape" || b == "Opera" ||
				b == "AppleMAC-Safari")
			{
				//  Safari identifies itself as "AppleMAC-Safari"
				return false;
			}
			// A "Mozilla" capability name whose user agent contains "firefox" in any letter case
			// is also treated as a browser.
			if (b == "Mozilla" && !string.IsNullOrEmpty(userAgent) && userAgent.ToLowerInvariant().IndexOf("firefox") >= 0)
				return false;

			// Otherwise the capabilities Crawler flag or any listed substring decides. Matching is
			// case-sensitive except for "fast", which is tested against the lower-cased agent, so
			// "googlebot" in lower case does not match the "Googlebot" entry.
			return browser.Crawler ||
				(userAgent != null &&
				(
				userAgent.IndexOf( "almaden" ) >= 0 ||  // IBM Almaden
				userAgent.IndexOf( "Arachnoidea" ) >= 0 ||
				userAgent.IndexOf( "CipinetBot" ) >= 0 ||
				userAgent.IndexOf( "DoCoMo" ) >= 0 ||
				userAgent.IndexOf( "EuripBot" ) >= 0 ||
				userAgent.ToLower( ).IndexOf( "fast" ) >= 0 ||
				userAgent.IndexOf( "Gaisbot" ) >= 0 ||
				userAgent.IndexOf( "Gigabot" ) >= 0 ||
				userAgent.IndexOf( "Googlebot" ) >= 0 ||
				userAgent.IndexOf( "grub" ) >= 0 ||
				userAgent.IndexOf( "gsa" ) >= 0 ||  // New Googlebit
				userAgent.IndexOf( "inktomi" ) >= 0 || 
				userAgent.IndexOf( "ichiro" ) >= 0 || 
				userAgent.IndexOf( "infoseek" ) >= 0 || 
				userAgent.IndexOf( "libwww" ) >= 0 || 
				userAgent.IndexOf( "MSNBOT" ) >= 0 ||  //Msn search
				userAgent.IndexOf( "Search" ) >= 0 || 
				userAgent.IndexOf( "Scooter" ) >= 0 || 
				userAgent.IndexOf( "Site" ) >= 0 || 
				userAgent.IndexOf( "Snoopy" ) >= 0 || 
				userAgent.IndexOf( "Spider" ) >= 0 || 
				userAgent.IndexOf( "Sharepoint" ) >= 0 || //Sharepoint 
				(userAgent.IndexOf( "Vagabondo" )>=0) ) //Web Site finder (vagabondo.net)
				);

		}

		public ClientMachine()
		{
		}

		// Allow forcing the IE version
		//
		public void SetIEMajorVersion(int major)
		{
			// The value is stored even while IsIE is still false, so a later FillValues call that
			// detects IE applies it.
			this._ieVersion = major;

			if (this.IsIE == false)
				return;

			this.IsIE6 = (this._ieVersion == 6);
			this.IsIE7 = (this._ieVersion == 7);
			this.IsIE8 = (this._ieVersion == 8);
			this.IsIE9 = (this._ieVersion == 9);
			// IsIE9Plus and IsIE10Plus are open-ended: a forced 11 sets both while IsIE6 through
			// IsIE9 stay false.
			this.IsIE9Plus = (this._ieVersion > 8);
			this.IsIE10Plus = (this._ieVersion > 9);
			this.IsIE7Compat = false;
			this.IsIEStandards = false;

			// Versions 6 and 7 map to IsIE7Compat and every other forced version to IsIEStandards;
			// both were cleared just above, so exactly one of them is true afterwards.
			if ( this.IsIE6 || this.IsIE7 )
			{
				this.IsIE7Compat = true;
			}
			else
			{
				this.IsIEStandards = true;
			}
		}

		public void FillValues(System.Web.UI.Control control)
		{
			// A control that is not on a page leaves every flag at its default and IsReady false.
			Page p = control.Page;

			if (p == null)
				return;
            System.Web.HttpRequest request = null;
			try
			{
                request = p.Request;
                if (request == null)
                    return;

                System.Web.HttpBrowserCapabilities browser = request.Browser;

                if (browser == null)
                    return;

                String userAgent = request.UserAgent;

                int i;

                char mmi;

                bool otherPlatform = false;

                // IsIE is cleared because the IE branch below is the only place that sets it.
                // MinorVersion truncates the capability's double, so 0.5 becomes 0.
                this.IsIE = false;
                this.MajorVersion = browser.MajorVersion;
                this.MinorVersion = (int)browser.MinorVersion;

                // When capabilities report a major version below 1, the number after "rv:" is
                // used. For "rv:11.0) like Gecko" the substring is "11.0) like Gecko", the scan
                // stops at ')' with rvIndex 4, and "11.0" parses to 11. At least two digit-or-dot
                // characters are required, so "rv:9)" is left unparsed, and the scan never
                // inspects the substring's last character.
                if (MajorVersion < 1 && !string.IsNullOrEmpty(userAgent))
                {
                    int rvIndex = userAgent.IndexOf("rv:");
                    if (rvIndex >= 0)
                    {
                        string majorVersion = userAgent.Substring(rvIndex + 3);
                        rvIndex = -1;
                        while (++rvIndex < (majorVersion.Length - 1))
                        {
                            if (!char.IsDigit(majorVersion[rvIndex]) && majorVersion[rvIndex] != '.')
                                break;
                        }

                        double majorVersionParsed;
                        if (rvIndex > 1 && double.TryParse(majorVersion.Substring(0, rvIndex), out majorVersionParsed))
                            this.MajorVersion = (int)majorVersionParsed;
                    }
                }

                // Opera 9 is reporting itself as Internet Explorer and so the client capabilities are incorrect
                // Code added to separate Opera and Internet Explorer in this case
                string b = browser.Browser;


                // The checks run in this order and only the first match sets a family flag, so a
                // capability name containing both "Opera" and "IE" sets only IsOpera.
                if (b.IndexOf("Opera") >= 0)
                {
                    this.IsOpera = true;
                }
                else if (b.IndexOf("Chrome") >= 0)
                {
                    this.IsChrome = true;
                }
                else if (b.IndexOf("IE") >= 0 || (!string.IsNullOrEmpty(userAgent) && userAgent.IndexOf("Trident") >= 0))
                {
                    // A "Trident" token in the user agent also counts as IE even when the
                    // capability name lacks "IE".
                    this.IsIE = true;

                    if (p != null && p.Header != null && p.Header.Controls != null)
                    {
                        List<HtmlMeta> metas = new List<HtmlMeta>();

                        foreach (Control control2 in p.Header.Controls)
                        {
                            // The exact type comparison means controls derived from HtmlMeta are
                            // skipped.
                            if (control2 != null && control2.GetType() == typeof(HtmlMeta))
                            {
                                HtmlMeta mc = (HtmlMeta)control2;

                                if (mc != null && mc.HttpEquiv == "X-UA-Compatible" && mc.Content.StartsWith("IE="))
                                {
                                    int assumedIEVersion;
                                    // The first matching meta ends the search either way: "IE=8"
                                    // sets MajorVersion to 8, while a non-numeric value such as
                                    // "IE=edge" breaks out and keeps the reported version.
                                    if (!int.TryParse(mc.Content.Replace("IE=", ""), out assumedIEVersion))
                                        break;

                                    this.MajorVersion = assumedIEVersion;
                                    break;
                                }
                            }
                        }
                    }

                    // Allow being able to parameterize the version
                    if (this._ieVersion != -1)
                    {
                        // A forced version replaces the flag computation, but MajorVersion keeps
                        // the detected or meta-tag value.
                        this.SetIEMajorVersion(this._ieVersion);
                    }
                    else
                    {
                        // Same mapping as SetIEMajorVersion, applied to the detected or meta-tag
                        // version.
                        this.IsIE6 = (this.MajorVersion == 6);
                        this.IsIE7 = (this.MajorVersion == 7);
                        this.IsIE8 = (this.MajorVersion == 8);
                        this.IsIE9 = (this.MajorVersion == 9); 
                        this.IsIE9Plus = (this.MajorVersion > 8);
                        this.IsIE10Plus = (this.MajorVersion > 9);

                        // This needs to be true for IE 8 as well
                        //
                        if (this.IsIE6 || this.IsIE7)
                        {
                            this.IsIE7Compat = true;
                        }
                        else
                        {
                            this.IsIEStandards = true;
                        }
                    }
                }
                else if (b.IndexOf("Netscape") >= 0)
                {
                    this.IsNetscape = true;
                }
                else if (b.IndexOf("Gecko") >= 0 || b.IndexOf("Firefox") >= 0)
                {
                    // In some cases the browser reports itself as Gecko so we
                    // should treat it as firefox.
                    //
                    this.IsFirefox = true;
                    // IsFirefox20 is set for any 2.x version, and IsFirefox15 for 1.5 or later in
                    // the 1.x line and for every 2.x, so a 3.x version sets neither.
                    this.IsFirefox20 = (
                        browser.MajorVersion == 2 &&
                        browser.MinorVersion >= 0.0);
                    this.IsFirefox15 = this.IsFirefox20 ||
                        (
                        browser.MajorVersion == 1 &&
                        browser.MinorVersion >= 0.5);
                }
                else
                {
                    // No family matched; this also makes the Windows NT search below start at
                    // position 0 and so skip.
                    otherPlatform = true;
                }

                // Capabilities decide first (W3C DOM major 1 or later plus JavaScript); failing
                // that, IsOpera, IsFirefox, or IE/Netscape above major version 4 count as
                // up-level.
                IsUpLevel = (browser.W3CDomVersion.Major >= 1 && browser.JavaScript);

                if (!this.IsUpLevel)
                    IsUpLevel = this.IsOpera || this.IsFirefox ||
                        ((this.IsIE || this.IsNetscape) && this.MajorVersion > 4);

                string platform = browser.Platform;
                if (platform != null)
                {
                    // A platform containing "mac" sets IsMac and marks the platform as other;
                    // "winnt" clears platform so the user agent is inspected for the Windows
                    // version. Opera skips both Windows tests.
                    platform = platform.ToLower(System.Globalization.CultureInfo.InvariantCulture);
                    if (platform.IndexOf("mac") >= 0)
                        IsMac = otherPlatform = true;
                    else if (!IsOpera)
                    {
                        if (platform.IndexOf("winxp") >= 0)
                            IsXP = true;
                        else if (platform.IndexOf("winnt") >= 0)
                            platform = null; //	The could be running on Vista so we need to examine the User Agent
                    }
                }

                // Without a user agent the method returns before IsReady is set, so it stays
                // false.
                if (userAgent == null)
                    return;

                // ASP.NET doesn't detect that Firefox 1.5 is an uplevel browser
                //
                if (!IsFirefox && userAgent.IndexOf("Firefox") >= 0)
                    this.IsUpLevel = this.IsFirefox = true;

                // Runs when platform is null or was cleared, or when family or platform was
                // classed as other; IsSafari is only set here.
                if (platform == null || otherPlatform)
                {
                    IsSafari = userAgent.IndexOf("Safari") >= 0;

                    // "Windows NT " is 11 characters, so i+11 is the major digit and i+13 the
                    // minor digit. "5.1", any major 6–9 and a two-digit major such as "10.0" set
                    // IsXP, while "5.0" does not. A match at position 0 is ignored.
                    i = otherPlatform ? 0 : userAgent.IndexOf("Windows NT");
                    // The length check keeps index i+13 inside the string.
                    if (i > 0 && userAgent.Length > i + 13)
                    {
                        mmi = userAgent[i + 11];
                        if (mmi >= '1' && mmi <= '9' && char.IsDigit(userAgent[i + 12]))
                            IsXP = true;
                        else if (mmi >= '5' && mmi <= '9')
                        {
                            if (mmi > '5')
                                IsXP = true;
                            else if (userAgent[i + 12] == '.')
                            {
                                mmi = userAgent[i + 13];
                                if (mmi >= '1' && mmi <= '9')
                                    IsXP = true;
                            }
                        }
                    }
                }


                if (IsNetscape)
                {
                    // "Netscape6/" is 10 characters, so i+12 is the digit after "6.":
                    // "Netscape6/6.2" gives 60 + 2 = 62. A match at position 0 falls through to
                    // the "Netscape/" form.
                    i = userAgent.IndexOf("Netscape6/");
                    if (i > 0)
                    {
                        NetscapeVersion = 60;
                        if (userAgent.Length > i + 12)
                        {
                            mmi = userAgent[i + 12];
                            if (mmi > '0' && mmi <= '9')
                                NetscapeVersion += mmi - '0';
                        }
                    }
                    else
                    {
                        // "Netscape/" is 9 characters, so i+9 is the major digit and i+11 the
                        // minor: "Netscape/7.1" gives 70 + 1 = 71. A zero digit adds nothing, and
                        // a zero major leaves NetscapeVersion at 0.
                        i = userAgent.IndexOf("Netscape/");
                        if (i > 0 && userAgent.Length > i + 9)
                        {
                            mmi = userAgent[i + 9];
                            if (mmi > '0' && mmi <= '9')
                            {
                                NetscapeVersion = (mmi - '0') * 10;
                                if (userAgent.Length > i + 11)
                                {
                                    mmi = userAgent[i + 11];
                                    if (mmi > '0' && mmi <= '9')
                                        NetscapeVersion += mmi - '0';
                                }
                            }
                        }
                    }
                    // For Netscape, IsXP is kept only at version 71 or later, or when IsFirefox is
                    // set.
                    if (IsXP && !IsFirefox && NetscapeVersion < 71)
                        IsXP = false;
                }
                // Reached only on a full pass; WebControlBase.Client checks this flag before
                // calling FillValues again.
                IsReady = true;
            }
            catch (System.Web.HttpException)
            {
            }
            // Runs after the catch as well, so a Safari match set before an HttpException still
            // forces IsUpLevel true and IsXP false.
            if (IsSafari)
            {
                IsUpLevel = true;
                IsXP = false;
                
            }
		}

		/// <summary>
		/// IsUpLevel starts true and MajorVersion 6 until FillValues overwrites them.
		/// </summary>
		public bool IsUpLevel            = true;
		public bool IsIE;
		public bool IsIEStandards;
		public bool IsIE6;
		public bool IsIE7;
		public bool IsIE7Compat;
		public bool IsIE8;
		public bool IsIE9;
		public bool IsIE9Plus;
		public bool IsIE10Plus;
		public bool IsNetscape;
		public bool IsFirefox;
		public bool IsFirefox15;
		public bool IsFirefox20;
		public bool IsMac;
		public bool IsXP;
		public bool IsSafari;
		public bool IsIE4;

		/// <summary>
		/// Netscape version as major times ten plus the minor digit, e.g. 71; stays 0 when not
		/// Netscape or not parsed.
		/// </summary>
		public int  NetscapeVersion;
		public int  MajorVersion    = 6;
		public int  MinorVersion;

        public bool IsChrome;

        public bool IsOpera;
		public bool IsReady;
	}
}
