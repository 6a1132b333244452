using System;
using System.ComponentModel;

namespace Infragistics.Web.UI.EditorControls
{

    /// <summary>
    /// Data for the events associated with changes to a <see cref="WebTextEditor"/>'s value on the server.
    /// </summary>
    public class TextEditorValueChangedEventArgs : System.EventArgs
    {
        private object _newValue;
        private object _oldValue;

        /// <summary>
        /// Both values are stored as given, with no null check or conversion.
        /// </summary>
        internal TextEditorValueChangedEventArgs(object newValue, object oldValue)
		{
			_newValue = newValue;
			_oldValue = oldValue;
		}

        /// <summary>
        /// Returns the old value of the WebTextEditor.
        /// </summary>
		public object OldValue
		{
			get {	return _oldValue; }
		}

        /// <summary>
        /// Returns the new value of the WebTextEditor.
        /// </summary>
        public object NewValue
        {
            get { return _newValue; }
        }
    }

    /// <summary>
    /// Server event args of the InvalidDateEntered
    /// </summary>
    public class InvalidDateEventArgs : System.EventArgs
    {
        /// <summary>
        /// Each date part is read by indexing this array with a DateTimeElement value. The array
        /// must have an entry at every index those properties use, or the getters throw
        /// IndexOutOfRangeException, or NullReferenceException when the array is null.
        /// </summary>
        private int[] fields;
        private InvalidValueType type;
        /// <summary>
        /// The MinValue initializer is always overwritten by the constructor argument.
        /// </summary>
        private DateTime value = DateTime.MinValue;

        internal InvalidDateEventArgs(int[] fields, InvalidValueType type, DateTime value)
		{
            this.fields = fields;
			this.type = type;
			this.value = value;
		}

        /// <summary>
        /// Returns the Year as an <see cref="int"/>.
        /// </summary>
        public int Year
        {
            get { return fields[(int)WebDateTimeEditor.DateTimeElement.Year]; }
        }

        /// <summary>
        /// Returns the Month as an <see cref="int"/>.
        /// </summary>
        public int Month
        {
            get { return fields[(int)WebDateTimeEditor.DateTimeElement.Month]; }
        }

        /// <summary>
        /// Returns the Day as an <see cref="int"/>.
        /// </summary>
        public int Day
        {
            get { return fields[(int)WebDateTimeEditor.DateTimeElement.Day]; }
        }

        /// <summary>
        /// Returns the Hours as an <see cref="int"/>.
        /// </summary>
        public int Hours
        {
            get { return fields[(int)WebDateTimeEditor.DateTimeElement.Hour]; }
        }

        /// <summary>
        /// Returns the Minutes as an <see cref="int"/>.
        /// </summary>
        public int Minutes
        {
            get { return fields[(int)WebDateTimeEditor.DateTimeElement.Minutes]; }
        }

        /// <summary>
        /// Returns the Seconds as an <see cref="int"/>.
        /// </summary>
        public int Seconds
        {
            get { return fields[(int)WebDateTimeEditor.DateTimeElement.Seconds]; }
        }

        /// <summary>
        /// Returns the Milliseconds as an <see cref="int"/>.
        /// </summary>
        public int Milliseconds
        {
            get { return fields[(int)WebDateTimeEditor.DateTimeElement.Milliseconds]; }
        }

        /// <summary>
        /// Returns the suggested <see cref="DateTime"/> value.
        /// This is the last valid value, or <b>null</b> is there wasn't one.
        /// </summary>
        public DateTime SuggestedValue
        {
            get { return value; }
        }

        /// <summary>
        /// Returns the Invalid <see cref="InvalidValueType"/>.
        /// </summary>
        public InvalidValueType Type
		{
			get { return type; }
		}
    }

    /// <summary>
    /// Server event args of the InvalidNumberEntered
    /// </summary>
    public class InvalidNumberEventArgs : System.EventArgs
    {
        private InvalidValueType type;
        private string text;
        /// <summary>
        /// The NaN initializer is always overwritten by the constructor argument.
        /// </summary>
        private double value = double.NaN;

        internal InvalidNumberEventArgs(string text, InvalidValueType type, double value)
        {
			this.text = text;
			this.type = type;
			this.value = value;
		}

        /// <summary>
        /// Returns the text as a <see cref="string"/>.
        /// </summary>
        public string Text
        {
            get { return text; }
        }

        /// <summary>
        /// Returns the suggested double value.
        /// This is the last valid value, or <b>null</b> is there wasn't one.
        /// </summary>
        public double SuggestedValue
        {
            get { return value; }
        }

        /// <summary>
        /// Returns the Invalid <see cref="InvalidValueType"/>.
        /// </summary>
        public InvalidValueType Type
		{
			get { return type; }
		}
    }

    /// <summary>
    /// Holds information for multi-line support in text editor
    /// </summary>
    public class MultiLine : Framework.ObjectBase
    {

		#region Constants

		// IMPORTANT: Do not rename any of these properties since the json serializer relies on the name. Additionally, ensure that the values of the event string
		// are identical to the ids, since the client-side json serializer uses them 

		private const string ColumnsID	= "A";
		private const string RowsID		= "B";
		private const string WrapID		= "C";
		private const string OverflowID	= "D";

		#endregion Constants

		#region Constructor

		internal MultiLine(bool trackViewState)
			: base(trackViewState){
		}

		#endregion Constructor
		
		/// <summary>
		/// Indicates the distribution of text that has overflowed the content area of the element.
		/// </summary>
		/// <value>
		/// <p class="body">
		/// Value	Description
        /// Auto	New columns are created as needed and a horizontal scrollbar can be used 
		/// to view the overflowing content.
        /// Break	New columns are not created, the content is injected into the 
        /// visible area changing the height of the text editor.
		/// </p>
		/// </value>
        [LocalizedDescription("LD_TextEditor_MultiLine_Overflow")]
        [DefaultValue(ContentOverflow.Auto)]
        [NotifyParentProperty(true)]
        public ContentOverflow Overflow
        {
			// The enum is stored as an int, with Auto as the default when unset.
			get { return (ContentOverflow)base.GetValue(OverflowID, (int)ContentOverflow.Auto); }
			set { this.SetValue(OverflowID, (int)value); }
		}

        /// <summary>
        /// Returns or sets the number of rows to be displayed by the <see cref="WebTextEditor"/> control.
        /// </summary>
        [LocalizedDescription("LD_TextEditor_MultiLine_Rows")]
        [DefaultValue(2)]
        [NotifyParentProperty(true)]
        public int Rows
        {
			// These fallback defaults must match the DefaultValue attributes and the values
			// IsEmpty compares against: Rows 2, Columns 20, Wrap true, Overflow Auto.
			get { return GetValue(RowsID, 2); }
			set { this.SetValue(RowsID, value); }
		}
		
        /// <summary>
        /// Returns or sets the number of columns to be displayed by the <see cref="WebTextEditor"/> control
        /// </summary>
        [LocalizedDescription("LD_TextEditor_MultiLine_Columns")]
        [DefaultValue(20)]
        [NotifyParentProperty(true)]
        public int Columns
        {
            get { return GetValue(ColumnsID, 20); }
            set { this.SetValue(ColumnsID, value); }
        }

        /// <summary>
        /// Returns or sets the wrap column setting.  
        /// </summary>
        [LocalizedDescription("LD_TextEditor_MultiLine_Wrap")]
        [DefaultValue(true)]
        [NotifyParentProperty(true)]
        public bool Wrap
        {
			get { return GetValue(WrapID, true); }
			set { this.SetValue(WrapID, value); }
		}

		#region Methods

		/// <summary>
		/// Returns blank for the designer when nothing differs from the defaults.
		/// </summary>
		public override string ToString()
		{
			if (this.IsEmpty)
				return string.Empty;

			return SR.GetString("LD_HasData");
		} 
		#endregion Methods
		#region Properties

		public override bool IsEmpty
		{
			get
			{
				if (!this.IsDataPossible)
					return true;

				// Empty means every property still holds its default value. If a default changes
				// in a getter, this comparison must change with it, or a default-valued object
				// will report that it has data.
				return (this.Wrap && this.Columns == 20 && this.Rows == 2 && this.Overflow == ContentOverflow.Auto);
			}
		}
		#endregion Properties
	}
}
