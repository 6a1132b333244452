using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Drawing.Design;
using Infragistics.Web.UI.Framework;
using System.Web.UI.Design;
using System.Threading;
using System.Text;
using System.Globalization;

using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Framework.Persistence;
namespace Infragistics.Web.UI.EditorControls
{

	#region WebNumericEditor server control 

	/// <summary>
	///	A text editor control designed for numeric data types.
	/// </summary>
	/// <remarks>
	/// <p class="body">
	/// Using this control is just like using the standard ASP.NET TextBox control used 
	/// in single line mode. From a user's perspective,the differences are that this 
	/// control formats the number string as the user types it,  therefore making it 
	/// impossible for the user to enter invalid numbers, and allows setting minimum 
	/// and maximum values via <see cref="MaxValue"/> and <see cref="MinValue"/> 
	/// properties.
	/// </p>
	/// <p class="body">
	/// To programmatically get the current numeric value of this control, you must use
	/// either <see cref="ValueDouble"/>, <see cref="ValueInt"/>, or other similarly 
	/// named legacy properties.
	/// </p>
	/// </remarks>
	[ 
	ToolboxData("<{0}:WebNumericEditor runat=\"server\"></{0}:WebNumericEditor>"),
	ToolboxBitmap(typeof(WebNumericEditor),"WebNumericEditor.png"),
	UltraLicense("WebNumericEditor")
	]
	[ValidationProperty("ValidationValueText")]
	public class WebNumericEditor: WebTextEditor
	{
		#region constants and fields

		internal const string MinimumDecimalsID = "A1";
		private const string NegativeCssClassID = "B1";
		private const string CultureID = "D1";

		internal const string DisplayFactorID = "E1";
		private const string NullValueID = "F1";
		private const string MaximumDecimalsID = "G1";

		private CultureInfo culture;
		private NumberFormatInfo numberFormat;

		private char dotChar;
		private char minusChar;

		internal int endOfInteger;
		internal bool validateLimits;

		#endregion constants and fields

		/// <summary>
		///	Default constructor.
		/// </summary>
		public WebNumericEditor(): base ()
		{
			_editType = (int)WebTextEditType.Double;
		}

		#region properties

		#region Data

		/// <summary>
		/// Gets or sets the type of the value of the <see cref="ValueText"/> field.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to determine the type of the value returned by <see cref="Value"/> property, 
		/// and set on the paired <see cref="ValueText"/> field.
		/// </p>
		/// </remarks>
		[ 
		LocalizedCategory("LC_Data"),
		LocalizedDescription("LD_NumericEditor_DataMode"),
		DefaultValue(NumericDataMode.Double),
		NotifyParentProperty(true)
		] 
		public NumericDataMode DataMode
		{
			get 
			{
				object o = ViewState["F"];
				if (o is NumericDataMode)
				{
					return (NumericDataMode)o;
				}
				return NumericDataMode.Double;
			}
			set 
			{
				ViewState ["F"] = value;
				WebTextEditor.UpdateDesigner(this, "Value");
			}
		}

		/// <summary>
		/// Gets or sets the value that should be used when the <see cref="Value"/> property is empty (<see cref="ValueText"/> is empty, and
		/// <see cref="WebTextEditor.Nullable"/> is false).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to prevent returning null values, which can be problematic for some applications.
		/// </p>
		/// <p class="body">
		/// Default value depends on the value of the <see cref="DataMode"/> property: for single and double precision values it is <see langword="double.NaN"/>; 
		/// for decimal it is <see cref="Decimal.Zero"/>; for all other modes it is zero.
		/// </p>
		/// </remarks>
		[
		LocalizedCategory("LC_Data"),
		LocalizedDescription("LD_NumericEditor_NullValue"),
		NotifyParentProperty(true)
		]
		public double NullValue
		{
			get
			{
				object o = ViewState[NullValueID];
				// An unset NullValue is NaN. It stays NaN for nullable controls and the Double and
				// Float modes, and becomes 0 for any mode ordered after Float.
				double val = (o is double) ? (double)o : double.NaN;
				if (double.IsNaN(val))
				{
					if (this.Nullable)
					{
						return val;
					}
					if (this.DataMode > NumericDataMode.Float)
					{
						return 0;
					}
				}
				return val;
			}
			set
			{
				this.ViewState[NullValueID] = value;
				this.UpdateDesigner();
			}
		}

		/// <exclude/>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeNullValue()
		{
			object o = this.ViewState[NullValueID];
			return (o is double) && !double.IsNaN((double)o);
		}

		/// <exclude/>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetNullValue()
		{
			this.NullValue = double.NaN;
			this.UpdateDesigner();
		}

		#endregion Data

		#region Behavior

		/// <summary>
		///	Gets or sets the CSS class to be applied to the text when the 
		/// value is negative.
		/// </summary>
		[ 
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_NumericEditor_NegativeCssClass"),
		DefaultValue(""),
		NotifyParentProperty(true)
		]

		public string NegativeCssClass
		{
			get 
			{
				object val = ViewState[NegativeCssClassID];
				if (!(val is string))
				{
					return "";
				}
				return (string)val;
			}
			set 
			{
				ViewState[NegativeCssClassID] = value;
			}
		}

		/// <summary>
		/// Gets or sets the minimum number of decimal places displayed in the numeric editor.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// If the value of this property is equal or greater than zero,
		/// it is possible that the value will have extra zeroes appended to the end.
		/// For example, if <see cref="MinDecimalPlaces"/> property is set to 2,
		/// entering "56.3" will produce "56.30".
		/// </p>
		/// </remarks>
		[ 
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_NumericEditor_MinDecimalPlaces"),
		DefaultValue(0),
		NotifyParentProperty(true)
		]
		
		public virtual int? MinDecimalPlaces
		{
			get
			{
				object val = ViewState[MinimumDecimalsID];
				if (val is int)
				{
					return new int?((int)val);
				}
				// "null" is stored as a string so an explicit null can be told apart from an unset
				// value, which reads back as 0.
				if (val is string && "null".Equals((string)val))
				{
					return new int?();
				}
				return new int?(0);
			}
			set
			{
				if (!value.HasValue)
				{
					ViewState[MinimumDecimalsID] = "null";
					return;
				}
				ViewState[MinimumDecimalsID] = (int)value;
			}
		}
		
		/// <summary>
		/// Gets or sets the maximum number of decimal places displayed in the numeric editor.
		/// </summary>
		[ 
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_NumericEditor_MaxDecimalPlaces"),
		DefaultValue(null),
		NotifyParentProperty(true)
		]
		public int? MaxDecimalPlaces
		{
			get
			{
				object val = ViewState[MaximumDecimalsID];
				if (val is int)
				{
					return new int?((int)val);
				}
				return new int?();
			}
			set
			{
				if (value.HasValue)
				{
					ViewState[MaximumDecimalsID] = (int)value;
					return;
				}
				ViewState[MaximumDecimalsID] = null;
			}
		}
		/// <summary>
		///	Gets or sets the value by which displayed value is increased/decreased 
		/// before it is displayed to the user, and reverted back when it is set 
		/// as the entered value.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to display values that are greater than maximum or 
		/// less than minimum allowed value for this control.  For example, if the 
		/// maximum value for this control is 150000, and some values need to be 
		/// displayed in the range from 200,000 to 500,000, setting <see cref="DisplayFactor"/> 
		/// property to 10 will just do this.
		/// </p>
		/// </remarks>
		[ 
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_NumericEditor_DisplayFactor"),
		DefaultValue(1),
		NotifyParentProperty(true)
		]

		public virtual int DisplayFactor
		{
			get
			{
				object val = ViewState[DisplayFactorID];
				if (!(val is int))
				{
					return 1;
				}
				return (int)val;
			}
			set 
			{
				// Rounds the value down to a power of ten between 1 and 1000000. For example 250
				// becomes 100, and 0 or a negative becomes 1. AdjustTextForFactor counts zeros and
				// depends on this.
				if (value < 10)
				{
					value = 1;
				}
				else
				if (value < 100)
				{
					value = 10;
				}
				else
				if (value < 1000)
				{
					value = 100;
				}
				else
				if (value < 10000)
				{
					value = 1000;
				}
				else
				if (value < 100000)
				{
					value = 10000;
				}
				else
				if (value < 1000000)
				{
					value = 100000;
				}
				else
				{
					value = 1000000;
				}
				ViewState[DisplayFactorID] = value;
			}
		}

		/// <summary>
		/// Get/Set the value that is added to the currently selected value when 
		/// the up-spin button is pressed.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// <see cref="SpinDelta"/> is used mainly with numeric editor, but also 
		/// applies to date and time editors.
		/// </p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior"),NotifyParentProperty(true), DefaultValue(1d), LocalizedDescription("LD_NumericEditor_SpinDelta")]
		public new double SpinDelta
		{
			get
			{
				return GetSpinDelta();
			}
			set
			{
				RunBot.SetValue(SpinDeltaID, value);
			}
		}

		/// <summary>
		/// Gets or sets the maximum logical value of the control.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The value assigned to <see cref="MaxValue"/> property is enforced only by 
		/// this control - it has no affect on value validation done by the server, 
		/// and setting it to <see langword="double.NaN"/> removes this requirement.
		/// </p>
		/// <p class="body">
		/// The currency control assigns value
		/// 9223372036854775807 by default, the percent editor assigns value 10000
		/// and the regular numeric editor uses <see langword="double.NaN"/>. 
		/// </p>
		/// </remarks>
		[
		LocalizedCategory("LC_Data"),
		LocalizedDescription("LD_NumericEditor_MaxValue"),
		DefaultValue(double.NaN),
		TypeConverter(typeof(StringDoubleConverter)),
		NotifyParentProperty(true)
		]
		public double MaxValue
		{
			get
			{
				object val = ViewState["S"];
				if (!(val is double))
				{
					return double.NaN;
				}
				return (double)val;
			}
			set 
			{
				ViewState ["S"] = value;
				UpdateDesigner();
			}
		}

		/// <summary>
		///	Gets or sets the minimum logical value of the control.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The value assigned to <see cref="MinValue"/> property is enforced only by 
		/// this control - it has no affect on value validation done by the server, 
		/// and setting it to <see langword="double.NaN"/> removes this requirement.
		/// </p>
		/// <p class="body">
		/// The currency control assigns value
		/// -9223372036854775808 by default, the percent editor assigns value -10000
		/// and the regular numeric editor uses <see langword="double.NaN"/>. 
		/// </p>
		/// </remarks>
		[
		LocalizedCategory("LC_Data"),
		LocalizedDescription("LD_NumericEditor_MinValue"),
		DefaultValue(double.NaN),
		TypeConverter(typeof(StringDoubleConverter)),
		NotifyParentProperty(true)
		]
		public double MinValue
		{
			get
			{
				object val = ViewState["R"];
				if (!(val is double))
				{
					return double.NaN;
				}
				return (double)val;
			}
			set 
			{
				ViewState ["R"] = value;
				UpdateDesigner();
			}
		}

		/// <summary>
		///	Set/Get the state of the SelectionOnFocus property
		/// </summary>
		[DefaultValue(SelectionOnFocus.SelectAll),LocalizedDescription("LD_TextEditor_SelectionOnFocus")] 
		public override SelectionOnFocus SelectionOnFocus
		{
			get
			{
				object val = ViewState["B"];
				if (!(val is SelectionOnFocus))
				{
					return SelectionOnFocus.SelectAll;
				}
				return (SelectionOnFocus) val;
			}
			set
			{
				ViewState["B"] = value;
			}
		}

		/// <exclude/>
		[DefaultValue(HorizontalAlign.Right),LocalizedDescription("LD_TextEditor_HorizontalAlign")]
		public override HorizontalAlign HorizontalAlign
		{
			get
			{
				object val = ViewState["N"];
				if (!(val is HorizontalAlign))
				{
					return HorizontalAlign.Right;
				}
				return (HorizontalAlign)val;
			}
			set 
			{
				ViewState ["N"] = value;
			}
		}

		/// <exclude/>
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Always)]
		[LocalizedDescription("LD_TextEditor_Nullable")]
		public override bool Nullable
		{
			get 
			{
				return base.Nullable;
			}
			set 
			{
				base.Nullable = value;
			}
		}
		#endregion Behavior

		#region Appearance
		/// <exclude />
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool EnableAltPlusDigits
		{
			get
			{
				return false;
			}
			set { }
		}

		/// <exclude />
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override TextBoxMode TextMode
		{
			get
			{
				return base.TextMode;
			}
			set	{ }
		}

		/// <exclude />
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override MultiLine MultiLine
		{
			get
			{
				return base.MultiLine;
			}
		}
		#endregion Appearance

		#region Value

		/// <summary>
		/// Gets or sets the <see cref="ValueText"/> as a <see cref="System.Double"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to get and set numeric value of type double.  
		/// It is a preferred method of getting this property over the <see cref="Value"/> property and direct
		/// parsing of the <see cref="ValueText"/> because, empty value causes exception in many cases when other methods are used.
		/// </p>
		/// </remarks>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		[PersistenceIgnore()]
		public double ValueDouble
		{
			get
			{
				object val = GetFromCleanText(NumericDataMode.Double, false);
				if (val is float)
				{
					val = (double)(float)val;
				}
				try
				{
					int modifier = this.DisplayFactor;
					double dVal = (double)val;
					// numericFactorState 1 means the raw stored number is returned, with no
					// division by DisplayFactor; NumberToString uses this.
					if (numericFactorState == 1 || modifier == 1 || double.IsNaN(dVal))
					{
						return dVal;
					}
					return dVal / modifier;
				}
				catch (InvalidCastException)
				{
				}
				return double.NaN;
			}
			set 
			{
				if (double.IsNaN(value))
				{
					ValueText = string.Empty;
					return;
				}
				int modifier = this.DisplayFactor;
				// Stored text holds the value multiplied by DisplayFactor, and the getters divide
				// it back. For example 2.5 with a factor of 100 is stored as "250".
				if (numericFactorState != 1)
				{
					if (modifier > 1)
					{
						value *= modifier;
					}
				}
				ValueText = value.ToString(CultureInfo.InvariantCulture);
			}
		}

#region Archived ValueXXX properties

		/// <summary>
		/// Gets or sets the <see cref="ValueText"/> as a <see cref="System.Single"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to get and set numeric value of type float.  
		/// It is a preferred method of getting this property over the <see cref="Value"/> property and direct
		/// parsing of the <see cref="ValueText"/> because, empty value causes exception in many cases when other methods are used.
		/// </p>
		/// </remarks>
		[ 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		[PersistenceIgnore()]
		public float ValueFloat
		{
			get
			{
				try
				{
					float val = (float)GetFromCleanText(NumericDataMode.Float, false);
					int modifier = this.DisplayFactor;
					if (numericFactorState == 1 || modifier == 1 ||
						float.IsNaN(val))
					{
						return val;
					}
					return val / modifier;
				}
				catch (InvalidCastException)
				{
				}
				return float.NaN;
			}
			set 
			{
				if (float.IsNaN(value))
				{
					ValueText = string.Empty;
					return;
				}
				int modifier = this.DisplayFactor;
				if (numericFactorState != 1)
				{
					if (modifier > 1)
					{
						value *= modifier;
					}
				}
				ValueText = value.ToString(CultureInfo.InvariantCulture);
			}
		}
		/// <summary>
		/// Gets or sets the <see cref="ValueText"/> as a <see cref="System.Int64"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to get and set numeric value of type long.  
		/// It is a preferred method of getting this property over the <see cref="Value"/> property and direct
		/// parsing of the <see cref="ValueText"/> because, empty value causes exception in many cases when other methods are used.
		/// </p>
		/// </remarks>
		[ 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		[PersistenceIgnore()]
		public long ValueLong
		{
			get
			{
				try
				{
					long val = (long)GetFromCleanText(NumericDataMode.Long, false);
					int modifier = this.DisplayFactor;
					if (numericFactorState != 1 && modifier > 1)
					{
						val /= modifier;
					}
					return val;
				}
				catch (InvalidCastException)
				{
				}
				return 0;
			}
			set
			{
				int modifier = this.DisplayFactor;
				if (numericFactorState == 0 && modifier > 1)
				{
					value *= modifier;
				}
				ValueText = value.ToString(CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="ValueText"/> as an integer.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to get and set numeric value of type int.  
		/// It is a preferred method of getting this property over the <see cref="Value"/> property and direct
		/// parsing of the <see cref="ValueText"/> because, empty value causes exception in many cases when other methods are used.
		/// </p>
		/// </remarks>
		[ 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		[PersistenceIgnore()]
		public int ValueInt
		{
			get
			{
				try
				{
					int val = (int)GetFromCleanText(NumericDataMode.Int, false);
					int modifier = this.DisplayFactor;
					if (numericFactorState == 0 && modifier > 1)
					{
						val /= modifier;
					}
					return val;
				}
				catch (InvalidCastException)
				{
				}
				return 0;
			}
			set
			{
				int modifier = this.DisplayFactor;
				if (numericFactorState == 0)
				{
					if (modifier > 1)
					{
						value *= modifier;
					}
				}
				ValueText = value.ToString(CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="ValueText"/> as a <see cref="System.Int16"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to get and set numeric value of type short.  
		/// It is a preferred method of getting this property over the <see cref="Value"/> property and direct
		/// parsing of the <see cref="ValueText"/> because, empty value causes exception in many cases when other methods are used.
		/// </p>
		/// </remarks>
		[ 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		[PersistenceIgnore()]
		public short ValueShort
		{
			get
			{
				try
				{
					short val = (short)GetFromCleanText(NumericDataMode.Short, false);
					int modifier = this.DisplayFactor;
					if (numericFactorState == 0 && modifier > 1)
					{
						val /= (short)modifier;
					}
					return val;
				}
				catch (InvalidCastException)
				{
				}
				return 0;
			}
			set
			{
				int modifier = this.DisplayFactor;
				if (numericFactorState == 0)
				{
					if (modifier > 1)
					{
						value *= (short)modifier;
					}
				}
				ValueText = value.ToString(CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="ValueText"/> as a <see cref="System.Byte"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to get and set numeric value of type byte.  
		/// It is a preferred method of getting this property over the <see cref="Value"/> property and direct
		/// parsing of the <see cref="ValueText"/> because, empty value causes exception in many cases when other methods are used.
		/// </p>
		/// </remarks>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		[PersistenceIgnore()]
		public byte ValueByte
		{
			get
			{
				try
				{
					byte val = (byte)GetFromCleanText(NumericDataMode.Byte, false);
					int modifier = this.DisplayFactor;
					if (numericFactorState == 0 && modifier > 1)
					{
						val /= (byte)modifier;
					}
					return val;
				}
				catch (InvalidCastException)
				{
				}
				return 0;
			}
			set
			{
				int modifier = this.DisplayFactor;
				if (numericFactorState == 0)
				{
					if (modifier > 1)
					{
						value *= (byte)modifier;
					}
				}
				ValueText = value.ToString(CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="ValueText"/> as a <see cref="System.Decimal"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to get and set numeric value of type decimal.  
		/// It is a preferred method of getting this property over the <see cref="Value"/> property and direct
		/// parsing of the <see cref="ValueText"/> because, empty value causes exception in many cases when other methods are used.
		/// </p>
		/// </remarks>
		[ 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		[PersistenceIgnore()]
		public decimal ValueDecimal
		{
			get
			{
				try
				{
					decimal val = (decimal)GetFromCleanText(NumericDataMode.Decimal, false);
					int modifier = this.DisplayFactor;
					if (numericFactorState == 0 && modifier > 1)
					{
						val /= modifier;
					}
					return val;
				}
				catch (InvalidCastException)
				{
				}
				return Decimal.Zero;
			}
			set
			{
				int modifier = this.DisplayFactor;
				if (numericFactorState == 0)
				{
					if (modifier > 1)
					{
						value *= modifier;
					}
				}
				ValueText = value.ToString(CultureInfo.InvariantCulture);
			}
		}

#endregion Archived ValueXXX properties

		/// <summary>
		/// Gets or sets the plain string value of the control.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This is the most reliable property for manipulating the value of this control.
		/// When you assign a string value to this property, it is expected to 
		/// have a format that can be resolved back to a number via <see cref="System.Convert.ToDouble(System.String, System.IFormatProvider)"/>
		/// method using <see cref="CultureInfo.InvariantCulture"/> culture.
		/// If this number differs from the one that can be deteremined from 
		/// the <see cref="Text" /> property, both will be readjusted to a 
		/// proper value: <see cref="ValueText" /> string will be readjusted 
		/// to a string representing the value reslting from conversions when 
		/// <see cref="DisplayFactor" /> or <see cref="DataMode" /> properties
		/// are factored in, assuring that both values remain equal after this 
		/// call.
		/// </p>
		/// </remarks>
		[ 
		Browsable(false), 
		EditorBrowsable(EditorBrowsableState.Never),
		DefaultValue("")
		]
		public string ValueText
		{
			get { return this.PersistantText; }
			set { this.PersistantText = value; }
		}

		/// <summary>
		///	Used for client-side validation.  This should not be used outside of this class.
		/// </summary>
		[ 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),EditorBrowsable(EditorBrowsableState.Never)
		]
		public string ValidationValueText
		{
			get 
			{
				double val = this.ValueDouble;
				if (double.IsNaN(val))
				{
					return string.Empty;
				}
				Thread thread = Thread.CurrentThread;
				CultureInfo culture = thread == null ? null : thread.CurrentCulture;
				if (culture == null)
				{
					culture = CultureInfo.InvariantCulture;
				}
				return val.ToString(culture);
			}
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="ValueText"/> as a number.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to get and set numeric value of specific type, determined by 
		/// the <see cref="DataMode"/> property.
		/// You must use the <see cref="DataMode"/> property to get the type of value
		/// being held by the control setting this property, and only set it with a type appropriate.
		/// If you need to get the numeric value quickly and don't want to check for value types and
		/// convert them afterwards, then use other, strongly typed properties, such as 
		/// the <see cref="ValueText"/> or its type specific wrappers, such as <see cref="ValueInt"/>.
		/// If you don't know upfront what kind of value is being stored there,  use Convert class.
		/// </p>
		/// </remarks>
		[
		TypeConverter(typeof(NullValueStringConverter)),
		LocalizedDescription("LD_TextEditor_Value")
		]
		public override object Value
		{
			get
			{
				object val = GetFromCleanText(this.DataMode, true);
				if (val == null)
				{
					if (!Nullable)
					{
						return GetNullValue(this.DataMode, false);
					}
					return null;
				}

				int modifier = this.DisplayFactor;
				if (numericFactorState == 1 || modifier == 1)
				{
					return val;
				}

				if (val is double)
				{
					double dVal = (double)val;
					// Zero and NaN are returned as they are; other values are divided back by the
					// display factor.
					return (dVal == 0 || double.IsNaN(dVal)) ? dVal : dVal / modifier;
				}
				if (val is float)
				{
					float fVal = (float)val;
					return (fVal == 0 || float.IsNaN(fVal)) ? fVal : fVal / modifier;
				}
				if (val is decimal)
				{
					return (decimal)val / modifier;
				}
				if (val is long)
				{
					// Integer modes divide with truncation, so stored digits below the factor are
					// lost. For example 1234 with a factor of 100 reads as 12.
					return (long)val / modifier;
				}
				if (val is int)
				{
					return (int)val / modifier;
				}
				if (val is short)
				{
					return (short)val / (short)modifier;
				}
				if (val is byte)
				{
					return (byte)val / (byte)modifier;
				}

				return val;
			}
			set
			{
				// A null assignment becomes NaN, which the double setter turns into empty text.
				// The DBNull check below therefore handles only DBNull.
				if (value == null)
				{
					value = double.NaN;
				}
				if (value is double || value is double?)
				{
					this.ValueDouble = (double)value;
					return;
				}
				if (value is float || value is float?)
				{
					this.ValueFloat = (float)value;
					return;
				}
				if (value is long || value is long?)
				{
					this.ValueLong = (long)value;
					return;
				}
				if (value is int || value is int?)
				{
					this.ValueInt = (int)value;
					return;
				}
				if (value is short || value is short?)
				{
					this.ValueShort = (short)value;
					return;
				}
				if (value is byte || value is byte?)
				{
					this.ValueByte = (byte)value;
					return;
				}
				if (value is decimal || value is decimal?)
				{
					this.ValueDecimal = (decimal)value;
					return;
				}
				if (value == null || value is System.DBNull)
				{
					value = string.Empty;
				}
				if (!(value is string))
				{
					try
					{
						// An unknown numeric type is first unboxed as a decimal. If that cast
						// fails, its ToString text is parsed instead.
						ValueDecimal = (decimal)value;
						return;
					}
					catch (InvalidCastException)
					{
					}
					try
					{
						value = value.ToString();
					}
					catch (SystemException)
					{
						value = string.Empty;
					}
				}
				// Bit 2 asks SetTxt to scale the typed text by DisplayFactor at design time.
				// Clearing it with &= 1 right after keeps it from leaking into later assignments.
				if (DesignMode && DataMode != NumericDataMode.Text)
				{
					numericFactorState |= 2;
				}
				Text = (string)value;
				numericFactorState &= 1;
			}
		}

		/// <exclude />
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected override bool ShouldSerializeValue()
		{
			return this.ValueText.Length > 0;
		}

		/// <exclude />
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void ResetValue()
		{
			this.ValueText = string.Empty;
			this.UpdateDesigner();
		}

		/// <summary>
		/// Gets or sets the current string representation of the <see cref="ValueText"/> number.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to manage the value of this control in the numeric format that is currently selected (such as currency) using
		/// formats appropriate for current culture.  For example, for a numeric editor value of 34345.78, setting this property to "(234,87)"
		/// (taking culture with Spanish currency, for example), will cause the numeric editor to display -$234.87.  
		/// </p>
		/// <p class="body">
		/// Using only reliable characters, such as digital, 
		/// decimal dot, and a minus sign is a more flexible and culture agnostic way of setting the <see cref="Text"/> property.
		/// </p>
		/// </remarks>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		LocalizedDescription("LD_TextEditor_Text")
		]
		public override string Text
		{
			get { return this.GetTxt(); }
			set { this.ValueText = this.SetTxt(value); }
		}

		/// <exclude />
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected override bool ShouldSerializeText()
		{
			return this.ShouldSerializeValue();
		}

#endregion Value

		#region Globalization
		
		internal NumberFormatInfo NumberFormat
		{
			get
			{
				if (numberFormat != null)
				{
					return numberFormat;
				}
				CultureInfo ci = this.Culture;
				if (ci == null)
				{
					ci = Thread.CurrentThread == null ? CultureInfo.CurrentCulture : Thread.CurrentThread.CurrentCulture;
				}
				// The format is cached. The Culture setter clears the cache, so it must run
				// whenever the culture changes.
				numberFormat = ci.NumberFormat;
				return numberFormat;
			}
		}

		/// <summary>
		/// Gets or sets the value indicating the culture that is used by the editor control to determine the value
		/// format to be used.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property is used only when default value of culture-sensitive editor property has been changed.
		/// Please note that the <see cref="Value"/> property does not automatically assume the numeric format of
		/// this editor  - because the control is [designed to be] layout and styling agnostic, not tied to any specific 
		/// values or value types, one must explicitly use the <see cref="Text"/> property to get it formatted properly.
		/// </p>
		/// </remarks>
		[
		EditorAttribute(typeof(UITypeEditor), typeof(CultureInfoConverter)), 
		NotifyParentProperty(true), 
		LocalizedCategory("LC_Appearance"),LocalizedDescription("LD_NumericEditor_Culture")
		] 
		public CultureInfo Culture
		{
			get
			{
				if (culture == null)
				{
					object val = ViewState[CultureID];
					// Only names longer than one character are parsed, so the empty string saved
					// for a null culture at run time gives no culture. A bad name is ignored and
					// the thread culture is used.
					if (val is string && ((string)val).Length > 1)
					{
						try
						{
							culture = new CultureInfo((string)val);
						}
						catch (ArgumentException)
						{
						}
					}
				}
				return culture;
			}
			set 
			{
				if (value != null)
				{
					// A neutral culture has no full number format, so it is rejected. An invariant
					// culture chosen in the designer counts as no culture.
					if (value.IsNeutralCulture)
					{
						throw new ArgumentException(SR.GetString("LS_WebTextEditor_NoNeutralCultureInfo")); 
					}
					if (this.DesignMode &&
						value.EnglishName.StartsWith("Invariant"))
					{
						value = null;
					}
				}
				culture = value;
				if (DesignMode && value == null)
				{
					ViewState.Remove(CultureID);
				}
				else
				{
					ViewState[CultureID] = value == null ? string.Empty : value.Name;
				}
				numberFormat = null;
			}
		}

		/// <exclude />
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCulture()
		{
			object val = ViewState[CultureID];
			return val is string && ((string)val).Length > 1;
		}

		/// <exclude />
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetCulture()
		{
			this.Culture = null;
			this.UpdateDesigner();
		}

		#endregion Globalization (Culture)
		#endregion properties

		#region methods

		internal double ValidateRange(double d)
		{
			double e = this.MinValue;
			if (!double.IsNaN(e))
			{
				// Limits are kept in display units, while d is the scaled stored number, so each
				// limit is multiplied by DisplayFactor before comparing.
				e *= this.DisplayFactor;
				if (d < e)
				{
					return e;
				}
			}
			e = this.MaxValue;
			if (!double.IsNaN(e))
			{
				e *= this.DisplayFactor;
				if (d > e)
				{
					return e;
				}
			}
			return d;
		}

		/// <exclude/>
		public override string GetClientText()
		{
			return this.GetTxt();
		}

		/// <summary>
		/// Gives the value used for an empty entry in the type of the mode, clamped to the range.
		/// With dbl true, a double is returned for use by AllowsNaN. Unsigned modes turn negatives
		/// into 0, and NaN becomes the type's zero, except in Double and Float.
		/// </summary>
		private object GetNullValue(NumericDataMode type, bool dbl)
		{
			double dVal = this.NullValue;
			bool isNaN = double.IsNaN(dVal);
			if (!isNaN)
			{
				dVal = this.ValidateRange(dVal);
			}
			switch (type)
			{
				case (NumericDataMode.Double):
				{
					return dVal;
				}
				case (NumericDataMode.Float):
				{
					if (dbl)
					{
						return dVal;
					}
					if (isNaN)
					{
						return float.NaN;
					}
					return (float)dVal;
				}
				case (NumericDataMode.Decimal):
				{
					if (dbl)
					{
						return isNaN ? 0 : dVal;
					}
					if (isNaN)
					{
						return Decimal.Zero;
					}
					return (decimal)dVal;
				}
				case (NumericDataMode.Text):
				{
					if (dbl)
					{
						return dVal;
					}
					if (isNaN)
					{
						return this.GetTxt(string.Empty);
					}
					return this.GetTxt(dVal);
				}
				case (NumericDataMode.Long):
				{
					if (dbl)
					{
						// With dbl true, the long result is boxed as a double, so the unbox in
						// AllowsNaN works. The same holds for the other integer cases.
						return isNaN ? 0.0 : (long)dVal;
					}
					if (isNaN)
					{
						return 0L;
					}
					return (long)dVal;
				}
				case (NumericDataMode.Ulong):
				{
					if (dbl)
					{
						return isNaN ? 0.0 : (ulong)dVal;
					}
					if (isNaN || dVal < 0)
					{
						return 0UL;
					}
					return (ulong)dVal;
				}
				case (NumericDataMode.Int):
				{
					if (dbl)
					{
						return isNaN ? 0.0 : (int)dVal;
					}
					if (isNaN)
					{
						return 0;
					}
					return (int)dVal;
				}
				case (NumericDataMode.Uint):
				{
					if (dbl)
					{
						return isNaN ? 0.0 : (uint)dVal;
					}
					if (isNaN || dVal < 0)
					{
						return 0U;
					}
					return (uint)dVal;
				}
				case (NumericDataMode.Short):
				{
					if (dbl)
					{
						return isNaN ? 0.0 : (short)dVal;
					}
					if (isNaN)
					{
						return (short)0;
					}
					return (short)dVal;
				}
				case (NumericDataMode.Ushort):
				{
					if (dbl)
					{
						return isNaN ? 0.0 : (ushort)dVal;
					}
					if (isNaN || dVal < 0)
					{
						return (ushort)0;
					}
					return (ushort)dVal;
				}
				case (NumericDataMode.Sbyte):
				{
					if (dbl)
					{
						return isNaN ? 0.0 : (sbyte)dVal;
					}
					if (isNaN)
					{
						return (sbyte)0;
					}
					return (sbyte)dVal;
				}
				case (NumericDataMode.Byte):
				{
					if (dbl)
					{
						return isNaN ? 0.0 : (byte)dVal;
					}
					if (isNaN || dVal < 0)
					{
						return (byte)0;
					}
					return (byte)dVal;
				}
				default:
				{
					return 0.0;
				}
			}
		}

		/// <summary>
		/// NaN when an empty entry is allowed to stay empty; otherwise the NullValue as a double,
		/// clamped to the range.
		/// </summary>
		internal double AllowsNaN
		{
			get
			{
				if (this.Nullable)
				{
					return double.NaN;
				}
				return (double)this.GetNullValue(this.DataMode, true);
			}
		}
		
		private object GetFromCleanText(NumericDataMode type)
		{
			return this.GetFromCleanText(this.ValueText, type, true);
		}

		private object GetFromCleanText(string text, NumericDataMode type)
		{
			return this.GetFromCleanText(text, type, true);
		}

		private object GetFromCleanText(NumericDataMode type, bool allowNull)
		{
			return this.GetFromCleanText(this.ValueText, type, allowNull);
		}

		/// <summary>
		/// Parses ValueText with the invariant culture, clamps it to MinValue/MaxValue scaled by
		/// DisplayFactor, then converts it to the type named by the mode. Empty or unparsable text
		/// gives null when allowNull is true; otherwise it falls back to AllowsNaN, and if that is
		/// NaN too, to the zero or NaN of the requested type.
		/// </summary>
		private object GetFromCleanText(string text, NumericDataMode type, bool allowNull)
		{
			double dVal = double.NaN;
			if (text.Length > 0)
			{
				try
				{
					dVal = Convert.ToDouble(text, CultureInfo.InvariantCulture);
				}
				catch (ArgumentException)
				{
				}
				catch (FormatException)
				{
				}
				catch (InvalidCastException)
				{
				}
				catch (OverflowException)
				{
					// On overflow, a minus sign in first position gives double.MinValue and no
					// minus gives double.MaxValue. A minus found past the second character, as in
					// "1E-9999", gives 0.
					dVal = (text.IndexOf('-') > 1) ? 0 : ((text.IndexOf('-') == 0) ? double.MinValue : double.MaxValue);
				}
			}
			// Without a null result the empty value becomes NullValue (after ValidateRange), or
			// stays NaN when Nullable is true.
			if (!allowNull && double.IsNaN(dVal))
			{
				dVal = this.AllowsNaN;
			}
			if (double.IsNaN(dVal))
			{
				if (allowNull)
				{
					return null;
				}
				switch (type)
				{
					case (NumericDataMode.Double):
					{
						return double.NaN;
					}
					case (NumericDataMode.Float):
					{
						return float.NaN;
					}
					case (NumericDataMode.Decimal):
					{
						return Decimal.Zero;
					}
					case (NumericDataMode.Text):
					{
						return GetTxt(string.Empty);
					}
					case (NumericDataMode.Long):
					{
						return 0L;
					}
					case (NumericDataMode.Ulong):
					{
						return 0UL;
					}
					case (NumericDataMode.Int):
					{
						return 0;
					}
					case (NumericDataMode.Uint):
					{
						return 0U;
					}
					case (NumericDataMode.Short):
					{
						return (short)0;
					}
					case (NumericDataMode.Ushort):
					{
						return (ushort)0;
					}
					case (NumericDataMode.Sbyte):
					{
						return (sbyte)0;
					}
					case (NumericDataMode.Byte):
					{
						return (byte)0;
					}
					default:
					{
						return 0;
					}
				}
			}
			// The clamp is applied before any integer conversion, so the per-type saturation below
			// only matters when no limit is set or the limit itself lies outside the type's range.
			dVal = this.ValidateRange(dVal);
			decimal decVal = 0;
			// The decimal path is tried only when the magnitude is inside decimal's range and
			// above 0.001, so exact decimal digits are kept for ordinary values. Tiny values and
			// zero go through the double path below.
			if ((dVal < 79228162514264337593543950336.0 && dVal > 0.001) || (dVal > -79228162514264337593543950336.0 && dVal < -0.001))
			{
				try
				{
					// The original text is parsed again as a decimal rather than converting dVal,
					// which avoids binary rounding. For example "0.1" stays exactly 0.1m.
					decVal = Convert.ToDecimal(text, CultureInfo.InvariantCulture);
				}
				catch (ArgumentException)
				{
				}
				catch (FormatException)
				{
				}
				catch (InvalidCastException)
				{
				}
			}
			// A zero decVal means either the decimal parse failed or the value was out of the
			// window above; both cases fall through to the double-based conversion.
			if (decVal != Decimal.Zero)
			{
				// Re-applies the range check to the decimal, because the text itself was parsed
				// unclamped. When the clamp changed the value, the clamped double replaces the
				// parsed digits.
				double d = this.ValidateRange(Convert.ToDouble(decVal));
				if (d != Convert.ToDouble(decVal))
				{
					decVal = (decimal)d;
				}
				switch (type)
				{
					case (NumericDataMode.Double):
					{
						return dVal;
					}
					case (NumericDataMode.Float):
					{
						return (float)decVal;
					}
					case (NumericDataMode.Long):
					{
						// These bounds are double approximations of the type limits, so values at
						// or beyond them saturate instead of throwing on the narrowing cast.
						if (dVal >= 9.2233720368547758E+18)
						{
							return long.MaxValue;
						}
						if (dVal <= -9.2233720368547758E+18)
						{
							return long.MinValue;
						}
						return (long)decVal;
					}
					case (NumericDataMode.Ulong):
					{
						if (dVal >= 18446744073709551616.0)
						{
							return ulong.MaxValue;
						}
						if (dVal <= 0)
						{
							return 0UL;
						}
						return (ulong)decVal;
					}
					case (NumericDataMode.Int):
					{
						if (dVal >= 2147483647.0)
						{
							return int.MaxValue;
						}
						if (dVal <= -2147483648.0)
						{
							return int.MinValue;
						}
						return (int)decVal;
					}
					case (NumericDataMode.Uint):
					{
						if (dVal >= 4294967295.0)
						{
							return uint.MaxValue;
						}
						if (dVal <= 0)
						{
							return 0U;
						}
						return (uint)decVal;
					}
					case (NumericDataMode.Short):
					{
						if (dVal >= 32767)
						{
							return (short)32767;
						}
						if (dVal <= -32768)
						{
							return (short)-32768;
						}
						return (short)decVal;
					}
					case (NumericDataMode.Ushort):
					{
						if (dVal >= 65535)
						{
							return (ushort)65535;
						}
						if (dVal <= 0)
						{
							return (ushort)0;
						}
						return (ushort)decVal;
					}
					case (NumericDataMode.Sbyte):
					{
						if (dVal >= 127)
						{
							return (sbyte)127;
						}
						if (dVal <= -128)
						{
							return (sbyte)-128;
						}
						return (sbyte)decVal;
					}
					case (NumericDataMode.Byte):
					{
						if (dVal >= 255)
						{
							return (byte)255;
						}
						if (dVal <= 0)
						{
							return (byte)0;
						}
						return (byte)decVal;
					}
					case (NumericDataMode.Text):
					{
						return this.GetTxt(decVal);
					}
					default:
					{
						return decVal;
					}
				}
			}
			// Reached for zero, for magnitudes of 0.001 or less, or for values outside decimal's
			// range. Each type saturates at its own limits.
			switch (type)
			{
				case (NumericDataMode.Decimal):
				{
					if (dVal >= 79228162514264337593543950336.0)
					{
						// Saturates at decimal.MaxValue (all 96 mantissa bits set, scale 0),
						// because the cast from a double this large would throw.
						return new decimal(-1, -1, -1, false, 0);
					}
					if (dVal <= -79228162514264337593543950336.0)
					{
						return new decimal(-1, -1, -1, true, 0);
					}
					return (decimal)dVal;
				}
				case (NumericDataMode.Float):
				{
					if (dVal >= 3.4028234663852886E+38)
					{
						return float.MaxValue;
					}
					if (dVal <= -3.4028234663852886E+38)
					{
						return float.MinValue;
					}
					return (float)dVal;
				}
				case (NumericDataMode.Long):
				{
					if (dVal >= 9.2233720368547758E+18)
					{
						return long.MaxValue;
					}
					if (dVal <= -9.2233720368547758E+18)
					{
						return long.MinValue;
					}
					return (long)dVal;
				}
				case (NumericDataMode.Ulong):
				{
					if (dVal >= 18446744073709551616.0)
					{
						return ulong.MaxValue;
					}
					if (dVal <= 0)
					{
						return 0UL;
					}
					return (ulong)dVal;
				}
				case (NumericDataMode.Int):
				{
					if (dVal >= 2147483647.0)
					{
						return int.MaxValue;
					}
					if (dVal <= -2147483648.0)
					{
						return int.MinValue;
					}
					return (int)dVal;
				}
				case (NumericDataMode.Uint):
				{
					if (dVal >= 4294967295.0)
					{
						return uint.MaxValue;
					}
					if (dVal <= 0)
					{
						return 0U;
					}
					return (uint)dVal;
				}
				case (NumericDataMode.Short):
				{
					if (dVal >= 32767)
					{
						return (short)32767;
					}
					if (dVal <= -32768)
					{
						return (short)-32768;
					}
					return (short)dVal;
				}
				case (NumericDataMode.Ushort):
				{
					if (dVal >= 65535)
					{
						return (ushort)65535;
					}
					if (dVal <= 0)
					{
						return (ushort)0;
					}
					return (ushort)dVal;
				}
				case (NumericDataMode.Sbyte):
				{
					if (dVal >= 127)
					{
						return (sbyte)127;
					}
					if (dVal <= -128)
					{
						return (sbyte)-128;
					}
					return (sbyte)dVal;
				}
				case (NumericDataMode.Byte):
				{
					if (dVal >= 255)
					{
						return (byte)255;
					}
					if (dVal <= 0)
					{
						return (byte)0;
					}
					return (byte)dVal;
				}
				case (NumericDataMode.Text):
				{
					return this.GetTxt(dVal);
				}
				default:
				{
					return dVal;
				}
			}
		}

		//Use this method to perform formatting on the data before setting the property Text.
		//Override this method to alter the formatting on the data before it is stored in the ValueText property.
		/// <exclude/>
		protected virtual string SetTxt(string value)
		{
			// Turns user-typed, culture-formatted text into the invariant form kept in ValueText:
			// digits, one dot, an optional leading minus and an optional exponent. Null, empty, or
			// text equal to NullText give an empty string.
			if (value == null || value.Length == 0 || value.Equals(NullText))
			{
				return string.Empty;
			}
			// Upper-casing lets a lower-case exponent marker match the 'E' checks below.
			value = value.ToUpper(CultureInfo.InvariantCulture);
			char c;
			char dotChar = GetDot();
			char minusChar = GetMinus();
			char dot = dotChar;
			int i;
			NumberFormatInfo nfi = this.NumberFormat;
			// Only the first occurrence of the currency or percent symbol is removed; any other
			// non-digit characters are dropped by the filter loop further down.
			if ((int)this._editType == (int)WebTextEditType.Currency)
			{
				string sym = nfi.CurrencySymbol;
				int len = sym == null ? 0 : sym.Length;
				if (len > 0)
				{
					i = value.IndexOf(sym);
					if (i >= 0)
					{
						value = value.Remove(i, len);
					}
				}
			}
			if ((int)this._editType == (int)WebTextEditType.Percent)
			{
				string sym = nfi.PercentSymbol;
				int len = sym == null ? 0 : sym.Length;
				if (len > 0)
				{
					i = value.IndexOf(sym);
					if (i >= 0)
					{
						value = value.Remove(i, len);
					}
				}
			}
			// In Text mode the culture's separator counts as the decimal point, and its first
			// character is used. It is stored as the invariant dot.
			if (this.DataMode == NumericDataMode.Text)
			{
				string sep = nfi.NumberDecimalSeparator;
				if ((int)this._editType > (int)WebTextEditType.Double)
				{
					sep = (int)this._editType == (int)WebTextEditType.Currency ?
						nfi.CurrencyDecimalSeparator : nfi.PercentDecimalSeparator;
				}
				if (sep != null && sep.Length > 0)
				{
					dot = sep[0];
				}
			}
			int e = value.IndexOf('E');
			// An 'E' counts as an exponent only when it is not the first character and something
			// follows it.
			bool scientific = e > 0 && e + 1 < value.Length;
			if (scientific)
			{
				i = e;
				c = value[i - 1];
				// The character before 'E' must be a digit or a decimal point, and the one after
				// must be a digit, '+' or minus. Otherwise the 'E' is treated as ordinary text and
				// dropped.
				scientific = (c >= '0' && c <= '9') || c == dotChar || c == dot;
				if (scientific)
				{
					c = value[++i];
					scientific = (c >= '0' && c <= '9') || c == '+' || c == minusChar;
					while (scientific && ++i < value.Length)
					{
						c = value[i];
						if (c < '0' || c > '9')
						{
							// Anything after the exponent digits is cut off. The loop goes on over
							// the shortened string, so it stops at the new end.
							value = value.Substring(0, i);
						}
					}
				}
			}
			// A negative value can be written with a minus sign or in accounting style, with an
			// opening and a closing parenthesis anywhere in the text.
			bool hasMinus = value.IndexOf('(') >= 0 && !(value.IndexOf(')') < 0);
			if (!hasMinus)
			{
				i = value.IndexOf(minusChar);
				if (i-- >= 0)
				{
					// A minus that sits directly after the exponent 'E' belongs to the exponent,
					// not to the number, so it does not make the value negative.
					if (!scientific || i < 0 || value[i] != 'E')
					{
						hasMinus = true;
					}
				}
			}
			StringBuilder str = new StringBuilder();
			bool hasDot = false;
			for (i = 0; i < value.Length; i++)
			{
				c = value[i];
				// Only the first decimal point is kept; later ones are dropped, so "1.2.3" becomes
				// "1.23".
				if (!hasDot && c == dot)
				{
					str.Append(dotChar);
					hasDot = true;
				}
				else
				if (c >= '0' && c <= '9')
				{
					str.Append(c);
				}
				else
				if (scientific)
				{
					if (i == e || (i == e + 1 && (c == minusChar || c == '+')))
					{
						str.Append(c);
					}
				}
			}
			// Bit 2 of numericFactorState is set only while Value is assigned at design time. In
			// that case the typed text is scaled up by DisplayFactor before it is stored.
			if (numericFactorState > 1)
			{
				AdjustTextForFactor(str, dotChar, dot, scientific);
			}
			// The sign is added after the factor adjustment so AdjustTextForFactor only ever sees
			// unsigned digits.
			if (hasMinus)
			{
				str.Insert(0, minusChar);
			}
			return str.ToString();
		}

		/// <summary>
		/// Multiplies the number held in str by DisplayFactor through text edits rather than
		/// arithmetic, so no precision is lost. A factor below 10 or an empty builder leaves it
		/// unchanged.
		/// </summary>
		private void AdjustTextForFactor(StringBuilder str, char dot1, char dot2, bool ePower)
		{
			int divide = this.DisplayFactor;
			int orgLen = str.Length;
			if (divide < 10 || orgLen < 1)
			{
				return;
			}

			// power is the number of decimal zeros in the factor, for example 1000 gives 3. The
			// setter only stores powers of ten, which keeps this count exact.
			int power = 0;
			while (divide > 1)
			{
				divide /= 10;
				power++;
			}
			// The 'E' search runs only for scientific input. Setting i to orgLen skips the loop
			// for plain numbers.
			int i = ePower ? 0 : orgLen;
			while (++i < orgLen)
			{
				if (str[i] == 'E')
				{
					break;
				}
			}
			int expon;
			if (i < orgLen)
			{
				// With an exponent, only the exponent changes: "1.5E3" with a factor of 100
				// becomes "1.5E5".
				expon = int.Parse(str.ToString(i + 1, orgLen - i - 1), CultureInfo.InvariantCulture);
				str.Length = i + 1;
				str.Append((expon + power).ToString(CultureInfo.InvariantCulture));
			}
			else
			{
				int zcnt = 0;
				int dotPos = -1;
				while (++dotPos < orgLen)
				{
					if (str[dotPos] == dot1 || str[dotPos] == dot2)
					{
						break;
					}
				}
				if (dotPos < orgLen)
				{
					// The dot is removed, zeros are padded on the right, and then the dot is put
					// back power places later. For example "12.345" with a factor of 100 gives
					// "1234.5".
					dot1 = str[dotPos];
					str.Remove(dotPos, 1);
				}
				while ((zcnt++ < power))
				{
					str.Append('0');
				}
				// A trailing dot, as in "12.", is not put back, so the result stays a plain
				// integer string.
				if (dotPos < orgLen - 1)
				{
					str.Insert(dotPos + power, dot1);
				}
			}
		}

		/// <exclude />
		private string GetTxt()
		{
			// validateLimits makes NumberToString read the stored value through ValueDouble and
			// clamp it, instead of formatting the raw argument. It is cleared right after, so
			// other callers get unclamped formatting.
			this.validateLimits = true;
			// The stored text goes in as a string and is parsed again, and clamped through
			// validateLimits.
			string ret = this.GetTxt(this.ValueText);
			this.validateLimits = false;
			return ret;
		}

		/// <summary>
		/// Determines how the specified value will be used to update the <see cref="Text"/> property.
		/// </summary>
		/// <param name="val">When this method is called to update the <see cref="Text"/> property, 
		/// this value is a <see cref="System.String"/> that the control uses to update the <see cref="Text"/> property.</param>
		/// <returns>
		/// Override this method to change the way the <see cref="Text"/> property is loaded in the control. 
		/// A <see cref="System.String"/> that represents the text displayed in the control.
		/// </returns>
		/// <remarks>
		/// Here is the example how to override this method:
		/// <code>
		/// <![CDATA[
		///		protected override string GetTxt(object val)
		///		{
		///			if (val is int ||
		///				val is uint ||
		///				val is short ||
		///				val is byte ||
		///				val is ushort ||
		///				val is sbyte)
		///			{
		///				return base.GetTxt(val) + " units";
		///			}
		///			return base.GetTxt(val);
		///		}
		/// ]]>
		/// </code>
		/// </remarks>
		protected virtual string GetTxt(object val)
		{
			// Builds the display text: fixed decimals, group separators by the culture's group
			// sizes, then the culture's negative pattern. Currency and percent symbols are not
			// added here.
			NumberFormatInfo nfi = this.NumberFormat as NumberFormatInfo;
			int negPattern = nfi.NumberNegativePattern;
			int decPlaces = nfi.NumberDecimalDigits;
			if (nfi.NegativeSign == null)
			{
				negPattern = 1;
				decPlaces = 2;
			}
			string dot = nfi.NumberDecimalSeparator;
			if (dot == null)
			{
				dot = ".";
			}
			string comma = nfi.NumberGroupSeparator;
			if (comma == null)
			{
				comma = ",";
			}
			int[] groupSizes = nfi.NumberGroupSizes;
			if (groupSizes == null || groupSizes.Length == 0)
			{
				groupSizes = new int[] {3};
			}
			int mdp;
			// MaxDecimalPlaces, when set, replaces the culture's decimal digit count as the
			// rounding precision.
			int? minDecPlaces = this.MaxDecimalPlaces;
			mdp = minDecPlaces.HasValue ? minDecPlaces.GetValueOrDefault() : -1;
			if (mdp >= 0)
			{
				decPlaces = mdp;
			}
			StringBuilder str = this.NumberToString(val, decPlaces, dot);
			if (str == null)
			{
				return string.Empty;
			}
			// endOfInteger is left by NumberToStringNoLimit as the integer-digit count, including
			// a leading minus. It is read right after the call, so the two calls must stay
			// together.
			int intDigits = this.endOfInteger;
			bool negated = str.Length > 0 &&
				(str[0] == this.GetMinus() || str[0] == '-');
			if (negated)
			{
				str.Remove(0, 1);
				intDigits--;
			}
			int gsd;
			int gsi = 0;
			int groupSize = groupSizes[0];
			gsd = groupSize;
			if (groupSize > 0)
			{
				// Walks the integer digits from right to left and inserts a separator each time
				// the current group is full. For example 1234567 with sizes {3} gives "1,234,567".
				while (--intDigits > 0)
				{
					if (--gsd == 0)
					{
						str.Insert(intDigits, comma);
						if (++gsi < groupSizes.Length)
						{
							if (groupSizes[gsi] > 0)
							{
								groupSize = groupSizes[gsi];
							}
							else
							{
								// value of zero means to
								// keep the last one set
								gsi = 1000;
							}
						}
						gsd = groupSize;
						// A group size of zero ends the grouping, so the remaining leading digits
						// are left ungrouped.
						if (gsd < 1)
						{
							break;
						}
					}
				}
			}
			if (negated)
			{
				// Follows the NumberFormatInfo.NumberNegativePattern values: 0 "(n)", 1 "-n", 2 "-
				// n", 3 "n-", 4 "n -". Anything else is treated as 1.
				switch (negPattern)
				{
					case (0):
					{
						str.Append(')').Insert(0, '(');
						break;
					}
					case (2):
					{
						str.Insert(0, ' ').Insert(0, nfi.NegativeSign);
						break;
					}
					case (3):
					{
						str.Append(nfi.NegativeSign);
						break;
					}
					case (4):
					{
						str.Append(' ').Append(nfi.NegativeSign);
						break;
					}
					default:
					{
						str.Insert(0, nfi.NegativeSign);
						break;
					}
				}
			}
			return str.ToString();
		}

		internal StringBuilder NumberToString(object val, int decPlaces, string dot)
		{
			// numericFactorState is set to 1 for the duration of the read, so ValueDouble returns
			// the raw stored number without dividing it by DisplayFactor. Range limits are
			// compared in that scaled unit.
			if (this.validateLimits)
			{
				this.numericFactorState = 1;
				double dVal = this.ValueDouble;
				this.numericFactorState = 0;
				if (double.IsNaN(dVal))
				{
					dVal = this.AllowsNaN;
				}
				else
				{
					dVal = this.ValidateRange(dVal);
				}
				val = dVal;
			}
			StringBuilder str = this.NumberToStringNoLimit(val, decPlaces, dot);
			if (str != null)
			{
				return str;
			}
			// When formatting fails and the control is nullable, null is returned and shows as
			// empty text. Otherwise zero is formatted.
			if (double.IsNaN(this.AllowsNaN))
			{
				return null;
			}
			return this.NumberToStringNoLimit(0.0, decPlaces, dot);
		}

		/// <summary>
		///	returns a stringBuilder object containing the processed number string
		/// </summary>
		private StringBuilder NumberToStringNoLimit(object val, int decPlaces, string dot)
		{
			NumericDataMode type = this.DataMode;
			if (val == null)
			{
				return null;
			}
			if(val is string)
			{
				if (((string)val).Length == 0)
				{
					return null;
				}
				// Text-mode strings may hold culture characters, so they are normalised with
				// SetTxt before being parsed as a double.
				if (this.DataMode == NumericDataMode.Text)
				{
					val = SetTxt((string)val);	
				}
				val = GetFromCleanText((string)val, type == NumericDataMode.Text ? NumericDataMode.Double : type);
			}

			if ((val is double && double.IsNaN((double)val)) ||
				(val is float && float.IsNaN((float)val)) ||
				val == null)
			{
				return null;
			}

			int mdp;
			int? minDecPlaces = this.MinDecimalPlaces;
			mdp = minDecPlaces.HasValue ? minDecPlaces.GetValueOrDefault() : -1;
			// MinDecimalPlaces raises the rounding precision when it exceeds the precision passed
			// in.
			if (mdp > decPlaces)
			{
				decPlaces = mdp;
			}

			if (type == NumericDataMode.Text)
			{
				type = (val is double) ? NumericDataMode.Double : NumericDataMode.Decimal;
			}

			string n = string.Empty;

			// Integer zeros are short-cut because the exponent and dot handling below expects a
			// non-empty digit string.
			if ((0).Equals(val) ||
				(0L).Equals(val) ||
				((short)0).Equals(val) ||
				((sbyte)0).Equals(val))
			{
				n = "0";
			}
			else
			{
				try
				{
					int i;
					long l;
					short sh;
					sbyte sb;
					decimal de;
					double dbl;
					bool isFloat;
					switch (type)
					{
						case (NumericDataMode.Long):
						{
							l = (long)val;
							n = l.ToString(CultureInfo.InvariantCulture);
							break;
						}
						case (NumericDataMode.Ulong):
						{
							ulong ul = (ulong)val;
							n = ul.ToString(CultureInfo.InvariantCulture);
							break;
						}
						case (NumericDataMode.Int):
						{
							i = (int)val;
							n = i.ToString(CultureInfo.InvariantCulture);
							break;
						}
						case (NumericDataMode.Uint):
						{
							uint ui = (uint)val;
							n = ui.ToString(CultureInfo.InvariantCulture);
							break;
						}
						case (NumericDataMode.Short):
						{
							sh = (short)val;
							n = sh.ToString(CultureInfo.InvariantCulture);
							break;
						}
						case (NumericDataMode.Ushort):
						{
							ushort us = (ushort)val;
							n = us.ToString(CultureInfo.InvariantCulture);
							break;
						}
						case (NumericDataMode.Sbyte):
						{
							sb = (sbyte)val;
							n = sb.ToString(CultureInfo.InvariantCulture);
							break;
						}
						case (NumericDataMode.Byte):
						{
							byte bt = (byte)val;
							n = bt.ToString(CultureInfo.InvariantCulture);
							break;
						}
						default: // Double, Float or Decimal
						{
							de = 0;
							dbl = double.NaN;
							isFloat = false;
							// These are assignments, not comparisons: isFloat becomes true for
							// both float and double, and only decimals take the else branch.
							if (isFloat = val is float)
							{
								dbl = (float)val;
							}
							else if (isFloat = val is double)
							{
								dbl = (double)val;
							}
							else
							{
								try
								{
									de = Math.Round((decimal)val, decPlaces);
								}
								catch (InvalidCastException)
								{
									n = null;
									break;
								}
							}
							if (isFloat)
							{
								if (double.IsNaN(dbl))
								{
									break;
								}
								dbl = Math.Round(dbl, decPlaces);
								// Values outside decimal's range, or with a magnitude below 0.001,
								// keep their double string, which may use E notation; the exponent
								// code below expands it. Everything else is converted to decimal
								// so no E notation appears.
								if (dbl >= 79228162514264337593543950336.0 ||
									dbl <= -79228162514264337593543950336.0 ||
									(dbl > -0.001 && dbl < 0.001))
								{
									n = dbl.ToString(CultureInfo.InvariantCulture);
									break;
								}
								de = (decimal)dbl;
							}
							n = de.ToString(CultureInfo.InvariantCulture);
							break;
						}
					}
				}
				catch (ArgumentException)
				{
					n = null;
				}
				catch (FormatException)
				{
					n = null;
				}
				catch (InvalidCastException)
				{
					n = null;
				}
			}
			if (n == null)
			{
				try
				{
					n = val.ToString();
				}
				catch (ArgumentException)
				{
					return null;
				}
				catch (FormatException)
				{
					return null;
				}
				if (n == null || n.Length == 0)
				{
					return null;
				}
				// The fallback ToString may use another separator; it is replaced with the
				// invariant dot so the dot search below finds it.
				n = n.Replace(dot, GetDot().ToString(CultureInfo.InvariantCulture));
			}
			n = n.ToUpper(CultureInfo.InvariantCulture);
			// The sign is taken off only in the scientific case, so the digit shifting works on
			// unsigned text. A plain "-12.5" keeps its minus here and GetTxt removes it.
			int e = n.IndexOf('E');
			bool negated = false;
			if (e > 0)
			{
				negated = n[0] == '-';
				if (n[0] == '+' || negated)
				{
					n = n.Substring(1);
					e--;
				}
			}
			int p = n.IndexOf(this.GetDot());
			StringBuilder str = new StringBuilder(n);
			int zcnt = str.Length;
			if (e > 0)
			{
				int expon = Convert.ToInt32(
					n.Substring(e + 1), CultureInfo.InvariantCulture);
				// A positive exponent moves the dot right and pads with zeros. For example
				// "1.5E+3" becomes "1500". The check is expon > 1, so an exponent of exactly 1
				// leaves the text unexpanded.
				if (expon > 1)
				{
					if (p >= 0)
					{
						str.Remove(p, 1);
						e--;
						zcnt--;
					}
					else
					{
						p = e;
					}
					str.Length = e;
					if (p + expon >= e)
					{
						while (p + expon > e++)
						{
							str.Append('0');
						}
					}
					else
					{
						str.Length = p + expon;
					}
					p = -1;
				}
				else
				if (expon < 0)
				{
					str.Length = e;
					if (p == 0)
					{
						str.Insert(0, '0');
					}
					else
					if (p < 0)
					{
						p = str.Length;
						str.Append(this.GetDot());
					}
					// Each pass moves the dot one place left and prepends a zero when needed. For
					// example "1.5E-3" becomes "0.0015".
					while ((expon++) < 0)
					{
						if ((--p) > 0)
						{
							str.Remove(p + 1, 1).Insert(p, this.GetDot());
						}
						else
						if (p == 0 && str[0] != '0')
						{
							str.Remove(1, 1).Insert(0, this.GetDot()).Insert(0, '0');
						}
						else
						{
							str.Insert(2, '0');
						}
					}
					p = 1;
				}
			}
			zcnt = str.Length;
			if (p >= 0)
			{
				// Integer modes and zero precision truncate at the dot. Otherwise the text is cut
				// to decPlaces digits after the dot; the value was already rounded above.
				if (type > NumericDataMode.Decimal || decPlaces < 1)
				{
					str.Length = p;
				}
				else
				if (zcnt > p + decPlaces)
				{
					str.Length = p + decPlaces + 1;
				}
				if (p < str.Length)
				{
					str.Remove(p, 1).Insert(p, dot);
				}
				// zcnt becomes the count of integer digits, which is then stored in endOfInteger
				// for the grouping in GetTxt.
				zcnt = p;
			}
			// With no MinDecimalPlaces (mdp < 0), zeros are padded up to decPlaces. With an
			// explicit value, the padding goes only up to that minimum.
			if (mdp != 0)
			{
				if (mdp < 0)
				{
					mdp = decPlaces;
				}
				if ((p < 0 && mdp > 0) || str.Length == p)
				{
					str.Append(dot);
					while ((mdp-- > 0))
					{
						str.Append('0');
					}
				}
				else
				{
					while (str.Length < p + mdp + 1)
					{
						str.Append('0');
					}
				}
			}
			if (negated)
			{
				str.Insert(0, '-');
				zcnt++;
			}
			this.endOfInteger = zcnt;
			return str;
		}

		/// <returns>The decimal dot character used in this style</returns>
		/// <remarks>Used internaly. Not intended to be used externally!</remarks>
		internal char GetDot()
		{
			// Cached once per instance. It returns the invariant culture's decimal point, not the
			// Culture property's separator.
			if (dotChar != 0)
			{
				return dotChar;
			}
			string dot;
			// Formats a probe number and takes the character after its first digit. If that
			// character is a digit, '.' (char 46) is used instead.
			double prbe = 2.50;
			dot = prbe.ToString(CultureInfo.InvariantCulture);
			char ch;
			if (dot.Length > 2)
			{
				ch = dot[1];
				if (ch < '0' || ch > '9')
				{
					return dotChar = ch;
				}
			}
			return dotChar = (char)46;
		}

		/// <returns>
		/// The "minus-like" character used in this style
		/// </returns>
		/// <remarks>
		/// Used internally. Not intended to be used externally!
		/// </remarks>
		internal char GetMinus()
		{
			// Cached the same way as the dot: the invariant sign of a formatted negative probe, or
			// '-' when that character is a digit.
			if (minusChar != 0)
			{
				return minusChar;
			}
			string minus;
			int prbe = -2;
			minus = prbe.ToString(CultureInfo.InvariantCulture);
			char ch;
			if (minus.Length > 1)
			{
				ch = minus[0];
				if (ch < '0' || ch > '9')
				{
					return minusChar = ch;
				}
			}
			return minusChar = (char)'-';
		}

		private string GetString()
		{
			return GetClientText();
		}

		/// <exclude/>
		public override void RenderProps(StringBuilder str)
		{
			// Writes the client settings as one comma-separated list in a fixed order: text,
			// separators, negative sign, symbol, patterns, mode, decimals, factor, min, max, null
			// value, CSS class, group sizes. The browser reads them by position, so the order and
			// count must not change.
			NumberFormatInfo nfi = this.NumberFormat as NumberFormatInfo;
			// nfi supplies the editor's own Culture. uicNfi is the thread culture, whose separator
			// is sent as the second dot the browser may accept.
			NumberFormatInfo uicNfi = (Thread.CurrentThread == null || Thread.CurrentThread.CurrentCulture == null) ? 
				nfi : Thread.CurrentThread.CurrentCulture.NumberFormat as NumberFormatInfo;
			if (uicNfi == null)
			{
				uicNfi = nfi;
			}


			string posFormat = "n";
			string negFormat = "-n";
			string dot = null;
			string dotCurr = null;
			string comma = null;
			string symbol = string.Empty;
			int[] groupSizes = null;
			int decPlaces = 2;
			string negSign = nfi.NegativeSign;
			
			switch ((int)this._editType)
			{
				case (int)WebTextEditType.Currency:
				{
					dot = nfi.CurrencyDecimalSeparator;
					dotCurr = uicNfi.CurrencyDecimalSeparator;
					// Maps NumberFormatInfo pattern numbers to templates in which 'n' is the
					// number and '$' is a placeholder for the symbol, whatever the symbol actually
					// is.
					switch (nfi.CurrencyPositivePattern)
					{
						case 1:
						{
							posFormat = "n$";
							break;
						}
						case 2:
						{
							posFormat = "$ n";
							break;
						}
						case 3:
						{
							posFormat = "n $";
							break;
						}
						default:
						{
							posFormat = "$n";
							break;
						}
					}
					switch (nfi.CurrencyNegativePattern)
					{
						case 1:
						{
							negFormat = "-$n";
							break;
						}
						case 2:
						{
							negFormat = "$-n";
							break;
						}
						case 3:
						{
							negFormat = "$n-";
							break;
						}
						case 4:
						{
							negFormat = "(n$)";
							break;
						}
						case 5:
						{
							negFormat = "-n$";
							break;
						}
						case 6:
						{
							negFormat = "n-$";
							break;
						}
						case 7:
						{
							negFormat = "n$-";
							break;
						}
						case 8:
						{
							negFormat = "-n $";
							break;
						}
						case 9:
						{
							negFormat = "-$ n";
							break;
						}
						case 10:
						{
							negFormat = "n $-";
							break;
						}
						case 11:
						{
							negFormat = "$ n-";
							break;
						}
						case 12:
						{
							negFormat = "$ -n";
							break;
						}
						case 13:
						{
							negFormat = "n- $";
							break;
						}
						case 14:
						{
							negFormat = "($ n)";
							break;
						}
						case 15:
						{
							negFormat = "(n $)";
							break;
						}
						default:
						{
							negFormat = "($n)";
							break;
						}
					}
					decPlaces = nfi.CurrencyDecimalDigits;
					comma = nfi.CurrencyGroupSeparator;
					groupSizes = nfi.CurrencyGroupSizes;
					if ((symbol = nfi.CurrencySymbol) == null)
					{
						symbol = "$";
					}
					break;
				}
				case (int)WebTextEditType.Percent:
				{
					switch (nfi.PercentPositivePattern)
					{
						case (1):
						{
							posFormat = "n$";
							break;
						}
						case (2):
						{
							posFormat = "$n";
							break;
						}
						default:
						{
							posFormat = "n $";
							break;
						}
					}

					switch (nfi.PercentNegativePattern)
					{
						case (1):
						{
							negFormat = "-n$";
							break;
						}
						case (2):
						{
							negFormat= "-$n";
							break;
						}
						default:
						{
							negFormat = "-n $";
							break;
						}
					}

					decPlaces = nfi.PercentDecimalDigits;
					dot = nfi.PercentDecimalSeparator;
					dotCurr = uicNfi.PercentDecimalSeparator;
					comma = nfi.PercentGroupSeparator;
					groupSizes = nfi.PercentGroupSizes;
					if ((symbol = nfi.PercentSymbol) == null)
					{
						symbol = "%";
					}
					break;
				}
				default:
				{
					dot = nfi.NumberDecimalSeparator;
					dotCurr = uicNfi.NumberDecimalSeparator;
					if (dot != null)
					{
						switch (nfi.NumberNegativePattern)
						{
							case (0):
							{
								negFormat = "(n)";
								break;
							}
							case (2):
							{
								negFormat = "- n";
								break;
							}
							case (3):
							{
								negFormat = "n-";
								break;
							}
							case (4):
							{
								negFormat = "n -";
								break;
							}
						}
					}
					decPlaces = nfi.NumberDecimalDigits;
					comma = nfi.NumberGroupSeparator;
					groupSizes = nfi.NumberGroupSizes;
					break;
				}
			}

			if (dot == null || dot.Length == 0)
			{
				dot = ".";
				decPlaces = 2;
			}
			if (dotCurr == null || dotCurr.Length == 0)
			{
				dotCurr = dot;
			}
			// With the hidden div wrapper, grouping is turned off (a single zero group size) and a
			// plain "-n" with '-' is used as the negative format.
			if (UseHiddenDivWrapper)
			{
				groupSizes = new int[1];
				negSign = "-";
				negFormat = "-n";
			}
			if (negSign == null)
			{
				negSign = "-";
			}
			else
			if (negFormat.IndexOf('-') >= 0)
			{
				// The '-' in a pattern template is swapped for the culture's negative sign before
				// it is sent.
				negFormat = negFormat.Replace("-", negSign);
			}
			if (comma == null)
			{
				comma = ",";
			}
			if (groupSizes == null || groupSizes.Length == 0)
			{
				groupSizes = new int[] {3};
			}

			NumericDataMode dataMode = this.DataMode;
			// Integer data modes in a plain numeric editor send zero decimals, so the browser does
			// not accept a fraction.
			if (dataMode > NumericDataMode.Decimal &&
				this._editType == (int)WebTextEditType.Double)
			{
				decPlaces = 0;
			}
			str.Append('"').Append(this.ToClientString(this.GetString())).Append("\",\"");
			str.Append(this.ToClientString(dot)).Append(this.ToClientString(dotCurr)).Append("\",\"");
			str.Append(this.ToClientString(comma)).Append("\",\"");
			str.Append(this.ToClientString(negSign)).Append("\",\"");
			str.Append(this.ToClientString(symbol)).Append("\",\"");
			str.Append(posFormat).Append("\",\"");
			str.Append(negFormat).Append("\",");
			str.Append((int)dataMode).Append(',');
			int minDecPlaces;
			int maxDecPlaces;
			int? minDecPlacesHashValue = this.MinDecimalPlaces;
			minDecPlaces = minDecPlacesHashValue.HasValue ? minDecPlacesHashValue.GetValueOrDefault(): -1;
			int? maxDecPlacesHashValue = this.MaxDecimalPlaces;
			maxDecPlaces = maxDecPlacesHashValue.HasValue ? maxDecPlacesHashValue.GetValueOrDefault(): -1;
			// A maximum below the minimum is raised to the minimum; -1 means not set.
			if (maxDecPlaces < minDecPlaces && maxDecPlaces >= 0)
			{
				maxDecPlaces = minDecPlaces;
			}
			if (minDecPlaces > decPlaces)
			{
				decPlaces = minDecPlaces;
			}
			// The browser gets explicit max/min decimals when they are set, and the culture's
			// count, raised to MinDecimalPlaces, when they are not.
			str.Append(maxDecPlaces >= 0 ? maxDecPlaces : decPlaces).Append(',');
			str.Append(minDecPlaces >= 0 ? minDecPlaces : decPlaces).Append(',');
			str.Append(this.DisplayFactor.ToString(CultureInfo.InvariantCulture)).Append(',');

			double dbl = this.MinValue;
			if (double.IsNaN(dbl))
			{
				switch (dataMode)
				{
					case (NumericDataMode.Float):
					{
						dbl = float.MinValue;
						break;
					}
					case (NumericDataMode.Decimal):
					{
						dbl = -79228162514264337593543950336.0;
						break;
					}
					case (NumericDataMode.Long):
					{
						dbl = -9.2233720368547758E+18;
						break;
					}
					case (NumericDataMode.Int):
					{
						dbl = -2147483648;
						break;
					}
					case (NumericDataMode.Short):
					{
						dbl = -32768;
						break;
					}
					case (NumericDataMode.Sbyte):
					{
						dbl = -128;
						break;
					}
					case (NumericDataMode.Ulong):
					case (NumericDataMode.Uint):
					case (NumericDataMode.Ushort):
					case (NumericDataMode.Byte):
					{
						dbl = 0;
						break;
					}
				}
			}
			// MaxLength caps the limits as well: n digits allow at most n nines. It is capped at
			// 17 because longer nine-strings are not exact in a double.
			int mcnt = this.MaxLength;
			if (mcnt > 17)
			{
				mcnt = 17;
			}
			long mnv = 0;
			if (mcnt > 0)
			{
				// mnv ends up with mcnt-1 nines for the lower bound, which leaves one character
				// for the minus sign. The upper bound below adds one more nine. For example a
				// MaxLength of 4 gives -999..9999.
				if (mcnt > 1)
				{
					mnv = 9L;
				}
				for (int i = 2; i < mcnt; i++)
				{
					mnv = mnv * 10 + 9;
				}
				if (double.IsNaN(dbl) || dbl < -mnv)
				{
					dbl = -mnv;
				}
			}
			if (!double.IsNaN(dbl))
			{
				// Each limit goes out as "1,value" when present or "0" when absent. It is
				// multiplied by DisplayFactor because the browser works with the scaled number.
				str.Append("1,").Append((dbl * this.DisplayFactor).ToString(CultureInfo.InvariantCulture));
			}
			else
			{
				str.Append('0');
			}
			str.Append(',');

			dbl = this.MaxValue;
			if (double.IsNaN(dbl))
			{
				switch (dataMode)
				{
					case (NumericDataMode.Float):
					{
						dbl = float.MaxValue;
						break;
					}
					case (NumericDataMode.Decimal):
					{
						dbl = 79228162514264337593543950336.0;
						break;
					}
					case (NumericDataMode.Long):
					{
						dbl = 9223372036854775807.0;
						break;
					}
					case (NumericDataMode.Ulong):
					{
						dbl = 18446744073709551616.0;
						break;
					}
					case (NumericDataMode.Int):
					{
						dbl = 2147483647;
						break;
					}
					case (NumericDataMode.Uint):
					{
						dbl = 4294967295.0;
						break;
					}
					case (NumericDataMode.Short):
					{
						dbl = 32767;
						break;
					}
					case (NumericDataMode.Ushort):
					{
						dbl = 65535;
						break;
					}
					case (NumericDataMode.Sbyte):
					{
						dbl = 127;
						break;
					}
					case (NumericDataMode.Byte):
					{
						dbl = 255;
						break;
					}
				}
			}
			if (mcnt > 0)
			{
				if (mcnt == 1)
				{
					mnv = 9L;
				}
				else
				{
					mnv = mnv * 10 + 9;
				}
				if (double.IsNaN(dbl) || dbl > mnv)
				{
					dbl = mnv;
				}
			}
			if (!double.IsNaN(dbl))
			{
				str.Append("1,").Append((dbl * this.DisplayFactor).ToString(CultureInfo.InvariantCulture));
			}
			else
			{
				str.Append('0');
			}
			str.Append(',');

			// Sends the value used for an empty entry, or absent ("0") when the control is
			// nullable.
			dbl = this.AllowsNaN;
			if (!double.IsNaN(dbl))
			{
				str.Append("1,").Append(dbl.ToString(CultureInfo.InvariantCulture));
			}
			else
			{
				str.Append('0');
			}
			str.Append(',');
			str.Append('"').Append(this.NegativeCssClass).Append("\",");
			str.Append(groupSizes[0]);
			// Group sizes stop at the first zero, which in NumberFormatInfo means the previous
			// size repeats.
			for (int i = 1; i < groupSizes.Length; i++)
			{
				if (groupSizes[i] < 1)
				{
					break;
				}
				str.Append(',').Append(groupSizes[i]);
			}
		}
		/// <exclude/>
		protected override string[] GetExtraPropertiesToUpdate()
		{
			return new string[] { "ValueText", "NullValue" };
		}

		/// <exclude />
		protected internal override void SetPostValue(string value)
		{
			// The posted value may carry, separated by the record separator '\x1E', the raw
			// invalid text and an InvalidValueType code after the value itself.
			string[] posts = null;
			if (value.IndexOf('\x1E') >= 0)
			{
				posts = value.Split('\x1E');
				value = posts[0];
			}
			// ValueText is stored before the invalid-entry data is read, so the event arguments
			// get the posted value through ValueDouble.
			ValueText = value;
			if (posts == null || posts.Length < 3)
			{
				return;
			}
			InvalidValueType it = InvalidValueType.Invalid;
			try
			{
				// A code that is not a number leaves the type as Invalid.
				it = (InvalidValueType)Convert.ToInt32(posts[2], CultureInfo.InvariantCulture);
			}
			catch (ArgumentException)
			{
			}
			catch (FormatException)
			{
			}
			this.invalidValue = new InvalidNumberEventArgs(posts[1], it, this.ValueDouble);
		}

		#region events

		/// <summary>
		/// Occurs when the numeric value of the control exceeds the 
		/// <see cref="WebNumericEditor.MaxValue" /> or <see cref="WebNumericEditor.MinValue" /> number
		/// that is enforced by this control.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this event to provide additional logic to handle those situations.  By default, this value is ignored -
		/// the value displayed in the control is corrected to force the value to withing the required range.
		/// </p>
		/// </remarks>
		[LocalizedCategory("LC_Action"), LocalizedDescription("LD_WebNumericEditor_E_InvalidValue")]
		public event InvalidValueHandler InvalidValue
		{
			add {this.Events.AddHandler(ServerEvent_InvalidValue, value);}
			remove{this.Events.RemoveHandler(ServerEvent_InvalidValue, value);}
		}

		/// <summary>
		/// Raises the InvalidValue event.
		/// </summary>
		protected internal virtual void OnInvalidValue(InvalidNumberEventArgs e)
		{
			if (e == null)
			{
				return;
			}
			InvalidValueHandler invalidValue = this.Events[ServerEvent_InvalidValue] as InvalidValueHandler;
			if (invalidValue != null)
			{
				invalidValue(this, e);
			}
		}

		#endregion events

		#endregion methods
	}

	#endregion WebNumericEditor
}
