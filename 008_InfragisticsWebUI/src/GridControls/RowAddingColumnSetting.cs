using System;
using System.Web.UI;
using System.ComponentModel;
using Infragistics.Web.UI.Framework.Data;
using System.Text;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Class for Row Adding Column Setting
    /// </summary>
    public class RowAddingColumnSetting : ColumnEditSetting
    {
        #region Members
        /// <summary>
        /// These are the state keys for the typed default and its string form. The two are kept in
        /// step by the setters below.
        /// </summary>
        private const string DefaultValueId = "RA0";
        private const string DefaultValueAsStringId = "RA1";
        #endregion // Members

        #region Constructors

        /// <summary>
        /// Represents a column setting of row editing events.
        /// </summary>
        public RowAddingColumnSetting(WebDataGrid grid)
            : base(grid)
        { }

        /// <summary>
        /// Represents a column setting of row editing events.
        /// </summary>
        public RowAddingColumnSetting()
        { }
        #endregion // Constructors

        #region Properties

        #region Public
        /// <summary>
        /// The default value of the column while creating a new row.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [LocalizedDescription("LD_P_DefaultValueID")]
        [System.ComponentModel.Browsable(false)]
        public object DefaultValue
        {
            get
            {
                object defaultValue = null;
                return this.GetValue<object>(DefaultValueId, defaultValue);
            }

            set
            {
                this.SetValue<object>(DefaultValueId, value);
                // The string form is updated along with the object, so that a later
                // ConvertStringToObject call rebuilds an equal value instead of an old one.
                this.SetValue<string>(DefaultValueAsStringId, value != null ? value.ToString() : null);
            }
        }

        /// <summary>
        /// The default string value of the column while creating a new row.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [LocalizedDescription("LD_P_DefaultValueID")]
        public string DefaultValueAsString
        {
            get
            {
                return this.GetValue<string>(DefaultValueAsStringId, null);
            }

            set
            {
                this.SetValue<string>(DefaultValueAsStringId, value);
                // The string is converted into a typed DefaultValue right away when a grid is
                // attached and the control is not in design mode. Otherwise only the string is
                // kept, and the conversion happens again at save time.
                this.ConvertStringToObject(value);                
            }
        }

        internal void ConvertStringToObject(string value)
        {
            // With no grid, or in design mode, the field type cannot be known, so DefaultValue is
            // left unchanged.
            if (this.Grid != null && !this.Grid.RunBot.DesignMode)
            {
                // convert the appropriate object for the data field type.
                ControlDataField field = this.Grid.Fields.FromKey(this.ColumnKey);
                // If the column key matches no field, nothing is converted and DefaultValue keeps
                // whatever it held before.
                if (field != null)
                {
                    try
                    {
                        if (value == null)
                        {
                            // user wants no value.
                            this.SetValue<object>(DefaultValueId, null);
                        }
                        else if (value == string.Empty)
                        {
                            // string field, empty string allowed.
                            if (field.Type == typeof(string))
                            {
                                // Only string fields keep an empty string. For example, "" on an
                                // int column becomes null, not 0.
                                this.SetValue(DefaultValueId, string.Empty);
                            }
                            else
                            {
                                // empty string not valid for other types.
                                this.SetValue<object>(DefaultValueId, null);
                            }
                        }
                        else
                        {
                            // Conversion failures of both kinds are turned into a single
                            // InvalidCastException that names the text, the column key and the
                            // type.
                            this.SetValue(DefaultValueId, DataBot.ChangeType(value, field.Type));
                        }
                    }
                    catch (FormatException)
                    {
                        throw new InvalidCastException(string.Format(SR.GetString("WDG_RowAddingDefaultValue"), DefaultValueAsString, this.ColumnKey, field.Type));
                    }
                    catch (InvalidCastException)
                    {
                        throw new InvalidCastException(string.Format(SR.GetString("WDG_RowAddingDefaultValue"), DefaultValueAsString, this.ColumnKey, field.Type));
                    }
                }
            }
        }

        /// <summary>
        /// Saves any state that was modified after the TrackViewState method was called.
        /// </summary>
        protected override void SaveClientProperties()
        {
            base.SaveClientProperties();

            // perform a conversion first to ensure 'DefaultValue' is up to date.
            this.ConvertStringToObject(this.DefaultValueAsString);
            // DateTime values get their own encoding, because the separators in a normal date
            // string would interfere with JSON parsing on the client.
            if (this.DefaultValue != null && this.DefaultValue != System.DBNull.Value
                // special handling for escaping date values given they contain separators that are meant for JSON parsing
                && (typeof(DateTime).IsAssignableFrom(this.DefaultValue.GetType()) || typeof(Nullable<DateTime>).IsAssignableFrom(this.DefaultValue.GetType())))
            {
                // For example, 2020-03-05 14:07:09.250 is written as "2020~3~5~14~7~9~250". The
                // parts are not zero-padded, and the time zone kind is dropped.
                DateTime dt = (DateTime)this.DefaultValue;
                String datetimeEscaped = string.Format("{0}~{1}~{2}~{3}~{4}~{5}~{6}",
                        dt.Year.ToString(),
                        dt.Month.ToString(),
                        dt.Day.ToString(),
                        dt.Hour.ToString(),
                        dt.Minute.ToString(),
                        dt.Second.ToString(),
                        dt.Millisecond.ToString());
                WriteClientOnlyProperty("radv", this.BaseGrid.JavaScriptSerializer.Serialize(datetimeEscaped));
            }
            else
            {
                // Null and DBNull values are serialized as they are here.
                WriteClientOnlyProperty("radv", this.BaseGrid.JavaScriptSerializer.Serialize(this.DefaultValue));
            }

            // Only GridField columns get a display value. Any other field type gets only "radv".
            var field = this.Grid != null ? this.Grid.Fields.FromKey(this.ColumnKey) as GridField : null;
            if (field != null)
            {
                // special handling for boolean types
                if (field is ICheckBoxField)
                {
                    var cbFld = field as ICheckBoxField;
                    // For check box columns, the tri-state value is sent as an integer instead of
                    // as formatted text.
                    WriteClientOnlyProperty("radc", ((int)cbFld.CalculateState(this.DefaultValue)).ToString());
                }
                else // handle all other types
                {
                    // The display text uses the column's own formatting, so the new row shows the
                    // default value the same way as existing cells.
                    WriteClientOnlyProperty("radt", ((GridField)this.Grid.Fields.FromKey(this.ColumnKey)).FormatValue(this.DefaultValue));
                }
            }
        }
        #endregion // Public

        #endregion // Properties
    }
}
