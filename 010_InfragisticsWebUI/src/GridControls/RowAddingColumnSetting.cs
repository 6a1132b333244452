using System;
using System.Text;

using System.Web.UI;
using System.ComponentModel;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Framework.Data;

namespace	Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Represents a column setting object that specifies the behavior for adding rows in the grid
	/// </summary>
	public class RowAddingColumnSetting : ColumnEditSetting
	{
		/// <summary>
		/// DefaultValue and its string form are stored separately and kept in step by both setters.
		/// </summary>
		private const string DefaultValueId = "RA0";
		private const string DefaultValueAsStringId = "RA1";

		/// <summary>
		/// Creates a new instance of the <see cref="RowAddingColumnSetting"/> class
		/// </summary>
		/// <param name="grid"></param>
		public RowAddingColumnSetting(WebDataGrid grid)
			: base(grid)
		{
		}

		/// <summary>
		/// Creates and instance of the <see cref="RowAddingColumnSetting"/> class.
		/// </summary>
		public RowAddingColumnSetting()
		{
		}

		/// <summary>
		/// The default value used for this column when a new row is added.
		/// </summary>
		[DefaultValue(null)]
		[Browsable(false)]
		[LocalizedDescription("LD_P_DefaultValueID")]
		public object DefaultValue
		{
			get
			{
				return this.GetValue<object>(RowAddingColumnSetting.DefaultValueId, null);
			}
			set
			{
				SetValue(RowAddingColumnSetting.DefaultValueId, value);
				// The string form uses ToString, so any type round-trips only if it converts back
				// from that text.
				SetValue(RowAddingColumnSetting.DefaultValueAsStringId, value == null ? null : value.ToString());
				
			}
		}

		/// <summary>
		/// The default value as a string; it is converted to the column's type.
		/// </summary>
		[DefaultValue(null)]
		[LocalizedDescription("LD_P_DefaultValueID")]
		public string DefaultValueAsString
		{
			get
			{
				return this.GetValue<string>(RowAddingColumnSetting.DefaultValueAsStringId, null);
			}
			set
			{
				SetValue(RowAddingColumnSetting.DefaultValueAsStringId, value);
				// Setting the string also recomputes the typed value when a grid and a matching
				// field exist.
				this.ConvertStringToObject(value);
				
			}
		}
		internal void ConvertStringToObject(string value)
		{
			// Without a grid, in design mode, or with no field for ColumnKey, the typed value is
			// left unchanged.
			if ( Grid!=null && !Grid.RunBot.DesignMode )
			{
				// Convert string into the actual type
				Infragistics.Web.UI.ControlDataField cdf = Grid.Fields.FromKey(ColumnKey);
				if (cdf != null)
				{
					try
					{
						if (value == null) {
							SetValue(RowAddingColumnSetting.DefaultValueId, null);
						}
						// An empty string stays an empty string for string columns and becomes null
						// for other types, so that null means no default value was specified.
						else if (value == String.Empty) {
							if (cdf.Type == typeof(string)) {
								SetValue(RowAddingColumnSetting.DefaultValueId, "");
							}
							else
								SetValue(RowAddingColumnSetting.DefaultValueId, null);
						}
						else {
							// The string is converted to the field's type.
							SetValue(RowAddingColumnSetting.DefaultValueId, DataBot.ChangeType(value, cdf.Type));
						}
					}
					catch (FormatException)
					{
						// Both conversion failures are reported as InvalidCastException, with the
						// message naming the value, the column key and the type.
						throw new InvalidCastException(String.Format(SR.GetString("WDG_RowAddingDefaultValue"), this.DefaultValueAsString, this.ColumnKey, cdf.Type));
					}
					catch (InvalidCastException)
					{
						throw new InvalidCastException(String.Format(SR.GetString("WDG_RowAddingDefaultValue"), this.DefaultValueAsString, this.ColumnKey, cdf.Type));
					}
				}
			}
		}

		/// <summary>
		/// for the initial value of a checkbox field we will need to also update the radc client value
		/// dates need to be sent as their parts and converted on the client side to preserve the date format
		/// </summary>
		protected override void SaveClientProperties()
		{
			base.SaveClientProperties();
			// The typed value is rebuilt from the string first, so the string form wins when the
			// two differ.
			ConvertStringToObject(this.DefaultValueAsString);
			
			if (this.DefaultValue != null && this.DefaultValue != DBNull.Value)
			{
				if (typeof(DateTime).IsAssignableFrom(this.DefaultValue.GetType()) || typeof(DateTime?).IsAssignableFrom(this.DefaultValue.GetType()))
				{
					// Dates go to the client as parts in the form
					// Year~Month~Day~Hour~Minute~Second~Millisecond, without zero padding (a month
					// of 3 gives "3"), so that no server date format is involved.
					DateTime dtv = (DateTime)this.DefaultValue;

					string dtval = string.Format("{0}~{1}~{2}~{3}~{4}~{5}~{6}",
						dtv.Year.ToString(),
						dtv.Month.ToString(),
						dtv.Day.ToString(),
						dtv.Hour.ToString(),
						dtv.Minute.ToString(),
						dtv.Second.ToString(),
						dtv.Millisecond.ToString());

					this.WriteClientOnlyProperty("radv", BaseGrid.JavaScriptSerializer.Serialize(dtval));
				}
				else {
					this.WriteClientOnlyProperty("radv", BaseGrid.JavaScriptSerializer.Serialize(this.DefaultValue));
				}
			}
			else {
				// Null and DBNull are serialized as they are.
				this.WriteClientOnlyProperty("radv", BaseGrid.JavaScriptSerializer.Serialize(this.DefaultValue));
			}

			//check if the field is a checkbox field and update the checked client state
			GridField f = Grid != null ? Grid.Fields.FromKey(this.ColumnKey) as GridField : null;
			if (f != null)
			{
				if (f is ICheckBoxField)
				{
					ICheckBoxField f2 = f as ICheckBoxField;
					// Checkbox fields get their check state as an integer. Other fields get the
					// text produced by the field's formatter.
					this.WriteClientOnlyProperty("radc", ((int)f2.CalculateState(this.DefaultValue)).ToString());
				}
				else {
					this.WriteClientOnlyProperty("radt", ((GridField)Grid.Fields.FromKey(this.ColumnKey)).FormatValue( this.DefaultValue));
				}
			}
		}
	}
}
