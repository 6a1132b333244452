using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// A text editor of a date and time. The value is kept as invariant text; the editor shows it in
	/// its display format and culture, and keeps it within its min and max.
	/// </summary>
	[ToolboxData("<{0}:WebDateTimeEditor runat=\"server\"></{0}:WebDateTimeEditor>")]
	[UltraLicense("WebDateTimeEditor")]
	public class WebDateTimeEditor : WebTextEditor
	{
		internal const string DropDownCalendarIDID = "A2";
		internal const string AlwaysInEditModeID = "B2";
		internal const string OpenCalendarOnFocusID = "C2";
		internal const string EditModeID = "D2";
		private const string CultureID = "D1";

		/// <summary>
		/// The invariant form in which the value is kept and posted.
		/// </summary>
		internal const string ValueFormat = "yyyy-MM-dd HH:mm:ss";

		/// <summary>
		/// The fields of a date, by their index in the fields of an invalid date.
		/// </summary>
		public enum DateTimeElement
		{
			Year,
			Month,
			Day,
			Hour,
			Minutes,
			Seconds,
			Milliseconds
		}

		private CultureInfo _culture;

		public WebDateTimeEditor()
		{
			_editType = 2;
		}

		[LocalizedCategory("LC_Behavior"), NotifyParentProperty(true)]
		public CultureInfo Culture
		{
			get
			{
				string name = this.ViewState[CultureID] as string;
				if (_culture == null && !string.IsNullOrEmpty(name))
					_culture = new CultureInfo(name);
				return _culture;
			}
			set
			{
				_culture = value;
				this.ViewState[CultureID] = value == null ? string.Empty : value.Name;
			}
		}

		private CultureInfo FormatCulture
		{
			get { return this.Culture ?? Thread.CurrentThread.CurrentCulture; }
		}

		/// <summary>
		/// The .NET date format in which the value shows; "d", the culture's short date, by default.
		/// </summary>
		[LocalizedCategory("LC_Appearance"), DefaultValue("d"), NotifyParentProperty(true)]
		public string DisplayModeFormat
		{
			get { return this.ViewState[DisplayFormatID] as string ?? "d"; }
			set { this.ViewState[DisplayFormatID] = value; }
		}

		/// <summary>
		/// The .NET date format of the value while it is edited.
		/// </summary>
		[LocalizedCategory("LC_Appearance"), DefaultValue("d"), NotifyParentProperty(true)]
		public string EditModeFormat
		{
			get { return this.ViewState["EditModeFormat"] as string ?? "d"; }
			set { this.ViewState["EditModeFormat"] = value; }
		}

		[LocalizedCategory("LC_Behavior"), DefaultValue(DateDataMode.Date)]
		public DateDataMode DataMode
		{
			get { object value = this.ViewState["DataMode"]; return value == null ? DateDataMode.Date : (DateDataMode)value; }
			set { this.ViewState["DataMode"] = value; }
		}

		[LocalizedCategory("LC_Behavior"), NotifyParentProperty(true)]
		public DateTime MinValue
		{
			get { object o = this.ViewState[MinValueID]; return o is DateTime ? (DateTime)o : DateTime.MinValue; }
			set { this.ViewState[MinValueID] = value; }
		}

		[LocalizedCategory("LC_Behavior"), NotifyParentProperty(true)]
		public DateTime MaxValue
		{
			get { object o = this.ViewState[MaxValueID]; return o is DateTime ? (DateTime)o : DateTime.MaxValue; }
			set { this.ViewState[MaxValueID] = value; }
		}

		/// <summary>
		/// The date of the editor, DateTime.MinValue when it holds none.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTime Date
		{
			get
			{
				DateTime date;
				if (DateTime.TryParseExact(this.PersistantText, ValueFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
					return date;
				return DateTime.MinValue;
			}
			set { this.PersistantText = this.Limit(value).ToString(ValueFormat, CultureInfo.InvariantCulture); }
		}

		/// <summary>
		/// The date as a DateTime; null when the editor is empty and nullable.
		/// </summary>
		public override object Value
		{
			get
			{
				if (this.PersistantText.Length == 0 && this.Nullable)
					return null;
				return this.Date;
			}
			set
			{
				if (value == null || value is DBNull)
					this.PersistantText = string.Empty;
				else if (value is DateTime)
					this.Date = (DateTime)value;
				else
					this.Text = value.ToString();
			}
		}

		/// <summary>
		/// The date in the display format and culture; set, the text is read in that culture.
		/// </summary>
		public override string Text
		{
			get
			{
				if (this.PersistantText.Length == 0)
					return string.Empty;
				return this.Date.ToString(this.DisplayModeFormat, this.FormatCulture);
			}
			set
			{
				DateTime date;
				if (string.IsNullOrEmpty(value))
					this.PersistantText = string.Empty;
				else if (DateTime.TryParse(value, this.FormatCulture, DateTimeStyles.None, out date))
					this.Date = date;
			}
		}

		internal DateTime Limit(DateTime date)
		{
			if (date < this.MinValue)
				return this.MinValue;
			if (date > this.MaxValue)
				return this.MaxValue;
			return date;
		}

		private static int[] Fields(DateTime date)
		{
			return new int[] { date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second, date.Millisecond };
		}

		/// <summary>
		/// Takes the posted date, in the invariant form; a date out of the min and max is moved to
		/// the nearer limit, and one that is no date leaves the value as it was. Either is reported
		/// through InvalidValue.
		/// </summary>
		protected internal override void SetPostValue(string value)
		{
			DateTime date;
			if (value.Length == 0)
				this.PersistantText = string.Empty;
			else if (!DateTime.TryParseExact(value, ValueFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
				this.invalidValue = new InvalidDateEventArgs(new int[7], InvalidValueType.Invalid, this.Date);
			else
			{
				this.Date = date;
				if (this.Date != date)
					this.invalidValue = new InvalidDateEventArgs(Fields(date), InvalidValueType.MinMaxLimit, this.Date);
			}
		}

		/// <summary>
		/// The id of the calendar that drops down for this editor; none here.
		/// </summary>
		protected internal virtual string GetCalendarID()
		{
			return string.Empty;
		}

		public override void RenderProps(StringBuilder str)
		{
			str.Append('"').Append(this.ToClientString(this.PersistantText)).Append("\",\"");
			str.Append(this.ToClientString(this.Text)).Append("\",\"");
			str.Append(this.MinValue.ToString(ValueFormat, CultureInfo.InvariantCulture)).Append("\",\"");
			str.Append(this.MaxValue.ToString(ValueFormat, CultureInfo.InvariantCulture)).Append("\",\"");
			str.Append(this.ToClientString(this.GetCalendarID())).Append('"');
		}

		public event InvalidValueHandler InvalidValue
		{
			add { this.Events.AddHandler(ServerEvent_InvalidValue, value); }
			remove { this.Events.RemoveHandler(ServerEvent_InvalidValue, value); }
		}

		protected internal virtual void OnInvalidValue(InvalidDateEventArgs e)
		{
			InvalidValueHandler handler = this.Events[ServerEvent_InvalidValue] as InvalidValueHandler;
			if (handler != null && e != null)
				handler(this, e);
		}
	}
}
