/*
 * Defines a splitter pane that adds collapse, lock and size settings to a content pane and sends
 * them to the client. Each setting lives in the inherited property store under its own index, read
 * with GetValue and written with SetValue. The three size setters reject negative values and any
 * unit other than pixels or percent, then store the unit as an invariant-culture string.
 * SaveClientProperties adds the client-only size and margin entries, when set, before the base
 * class writes its own properties.
 */
using System;
using System.ComponentModel;

using System.Drawing;
using System.Web;
using System.Web.UI;




using Infragistics.Shared;
using System.Globalization;
using Infragistics.Web.UI.Framework;
using System.Web.UI.WebControls;
using System.Security.Permissions;

namespace Infragistics.Web.UI.LayoutControls
{	
	/// <summary>	
	/// Extends the <see cref="ContentPane"/> class.
	/// </summary>
	public class SplitterPane : ContentPane
	{
		#region Constants
		/// <summary>
		/// Indexes into the inherited property store; each public property below reads and writes
		/// exactly one of them, so two properties sharing an index would overwrite each other.
		/// </summary>
		private const int SplitterPaneCollapsed = 5;
		private const int SplitterPaneCollapsedDirection = 6;
		private const int SplitterPaneLocked = 7;
		private const int SplitterPaneMaxSize = 8;
		private const int SplitterPaneMinSize = 9;
		private const int SplitterPaneSize = 10;
		/// <summary>
		/// One past the highest index in use (10) and returned by PropCount; a new property at
		/// index 11 would need this raised to 12.
		/// </summary>
		private const int SplitterPanePropCount = 11;
		#endregion //Constants

		/// <summary>
		/// Raw size text that SaveClientProperties forwards unchanged; the empty default keeps it
		/// from being written at all.
		/// </summary>
		internal string InitialSize = string.Empty;

		/// <summary>
		/// Sent to the client as "margin" only when greater than zero, so 0 or a negative value
		/// sends nothing.
		/// </summary>
		internal int MarginFlag = 0;

		#region Hidden Inherited Properties


		/// <summary>
		/// Hidden.
		/// </summary>




		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override bool Visible
		{
			// Behaves exactly like the base property; only the attributes differ, hiding it from
			// the property grid and from code completion.
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

		#endregion //Hidden Inherited Properties

		#region Constructor
		/// <summary>
		/// Initializes a new instance of this class
		/// </summary>
		public SplitterPane()
		{
		}
		#endregion //Constructor

		#region Properties

		#region Public



		#region CssClass
		/// <summary>
		/// The CSS class to apply to this SplitterPane.
		/// </summary>




		[System.ComponentModel.DefaultValue( "" ),
        NotifyParentProperty( true ),
        LocalizedDescription("LD_SplitterPane_P_CssClass")]		
		public new string CssClass 
		{ 
			get 
			{ 
				return base.CssClass; 
			}
			set 
			{ 
				base.CssClass = value; 
			}
		}
		#endregion //CssClass

		#region Collapsed




		[
            System.ComponentModel.DefaultValue(false), 
            LocalizedDescription("LD_SplitterPane_P_Collapsed"), 
            NotifyParentProperty( true ) 
        ]
        public bool Collapsed
		{
			get
			{
				// Falls back to false when nothing has been stored, matching the DefaultValue
				// attribute.
				return (bool)this.GetValue( SplitterPaneCollapsed, false );
			}

			set
			{
				this.SetValue( SplitterPaneCollapsed, value );
			}
		}
		#endregion //Collapsed

		#region CollapsedDirection




		[ 
            System.ComponentModel.DefaultValue( CollapseDirection.None ), 
            LocalizedDescription("LD_SplitterPane_P_CollapsedDirection"), 
            NotifyParentProperty( true ) 
        ]
        public CollapseDirection CollapsedDirection
		{
			get
			{
				// Returns CollapseDirection.None until a direction is stored.
				return (CollapseDirection)this.GetValue( SplitterPaneCollapsedDirection, CollapseDirection.None );
			}

			set
			{
				this.SetValue( SplitterPaneCollapsedDirection, value );
			}
		}
		#endregion //CollapsedDirection

		#region Locked




		[
            System.ComponentModel.DefaultValue(false), 
            LocalizedDescription("LD_SplitterPane_P_Locked"), 
            NotifyParentProperty( true ) 
        ]
        public bool Locked
		{
			get
			{
				return (bool)this.GetValue( SplitterPaneLocked, false );
			}

			set
			{
				this.SetValue( SplitterPaneLocked, value );
			}
		}
		#endregion //Locked

		#region MaxSize




		[ 
            System.ComponentModel.DefaultValue( typeof( Unit ), "" ), 
            LocalizedDescription("LD_SplitterPane_P_MaxSize"), 
            NotifyParentProperty( true ) 
        ]
        public Unit MaxSize
		{
			get
			{
				// Returns Unit.Empty when nothing has been stored; the setter stores an empty Unit
				// as an empty string.
				return (Unit)this.GetValue(SplitterPaneMaxSize, Unit.Empty, false);
			}

			set
			{
				// check that value is greater or equal to 0 or empty
				if ( !value.IsEmpty )
				{
					// Checks the number only, so Unit.Pixel(-5) throws here while 0px passes; the
					// unit check below then rejects types such as Em, Ex or Point, for example
					// 2em.
					if ( value.Value < 0 )
					{
						// Uses the localized message when the resource lookup returns text, and
						// the built-in English message when it returns null or an empty string.
						string msg = SR.GetString("LS_SplitterPane_MaxSizeNegativeException");
						if (null == msg || msg.Length == 0)
							msg = "SplitterPane.MaxSize property can not be set to negative value";
						throw new ArgumentException(msg);
					}
					// validate that unit type isn't Em or Ex
					if (!value.Type.Equals(UnitType.Pixel) 
						&& !value.Type.Equals(UnitType.Percentage))
					{
						string msg = SR.GetString("LS_SplitterPane_MaxSizeUnitException");
						if (null == msg || msg.Length == 0)
							msg = "SplitterPane.MaxSize property can be set only to UnitType Pixel or Percentage";
						throw new ArgumentException(msg);
					}
				}
				// Stores an invariant-culture string, so Unit.Percentage(30) is kept as "30%" and
				// Unit.Pixel(100) as "100px" whatever the server culture; an empty unit skips both
				// checks and is kept as an empty string.
				this.SetValue( 
					SplitterPaneMaxSize, 
					value.IsEmpty ? string.Empty :
					value.ToString(CultureInfo.InvariantCulture) );
			}
		}
		#endregion //MaxSize

		#region MinSize




		[
            System.ComponentModel.DefaultValue(typeof(Unit), "10px"), 
            LocalizedDescription("LD_SplitterPane_P_MinSize"), 
            NotifyParentProperty( true ) 
        ]
        public Unit MinSize
		{
			get
			{
				// Defaults to 10 pixels, which must stay in step with the "10px" DefaultValue
				// attribute above so the designer treats an unchanged value as the default.
				return (Unit)this.GetValue(SplitterPaneMinSize, Unit.Pixel(10), false);
			}

			set
			{
				// check that value is greater or equal to 0 or empty
				if ( !value.IsEmpty )
				{
					if ( value.Value < 0 )
					{
						string msg = SR.GetString("LS_SplitterPane_MinSizeNegativeException");
						if (null == msg || msg.Length == 0)
							msg = "SplitterPane.MinSize property can not be set to negative value";
						throw new ArgumentException(msg);
					}
					// validate that unit type isn't Em or Ex
					if (!value.Type.Equals(UnitType.Pixel) 
						&& !value.Type.Equals(UnitType.Percentage))
					{
						string msg = SR.GetString("LS_SplitterPane_MinSizeUnitException");
						if (null == msg || msg.Length == 0)
							msg = "SplitterPane.MinSize property can be set only to UnitType Pixel or Percentage";
						throw new ArgumentException(msg);
					}
				}				
				// Stored the same way as MaxSize, after the same two checks on sign and unit type.
				this.SetValue( 
					SplitterPaneMinSize, 
					value.IsEmpty? string.Empty :
					value.ToString(CultureInfo.InvariantCulture));
			}
		}
		#endregion //MinSize

		#region Size




		[ 
            System.ComponentModel.DefaultValue( typeof( Unit ), "" ), 
            LocalizedDescription("LD_SplitterPane_P_Size"), 
            NotifyParentProperty( true ) 
        ]
        public Unit Size
		{
			get
			{
				// Returns Unit.Empty until a size is stored; this stored Size is separate from
				// InitialSize, which is what SaveClientProperties sends as "size".
				return (Unit)this.GetValue(SplitterPaneSize, Unit.Empty, false);
			}

			set
			{
				// check that value is greater or equal to 0 or empty
				if ( !value.IsEmpty )
				{
					if ( value.Value < 0 )
					{
						string msg = SR.GetString("LS_SplitterPane_SizeNegativeException");
						if (null == msg || msg.Length == 0)
							msg = "SplitterPane.Size property can not be set to negative value";
						throw new ArgumentException(msg);
					}
					// validate that unit type isn't Em or Ex
					if (!value.Type.Equals(UnitType.Pixel) 
						&& !value.Type.Equals(UnitType.Percentage))
					{
						string msg = SR.GetString("LS_SplitterPane_SizeUnitException");
						if (null == msg || msg.Length == 0)
							msg = "SplitterPane.Size property can be set only to UnitType Pixel or Percentage";
						throw new ArgumentException(msg);
					}
				}
				this.SetValue( 
					SplitterPaneSize, 
					value.IsEmpty ? string.Empty :
					value.ToString(CultureInfo.InvariantCulture));
			}
		}
		#endregion //Size
		#endregion //Public

		#region Protected

		#region PropCount

		/// <summary>
		/// Overridden. Returns the count of serializable properties in this class.
		/// </summary>
		protected override int PropCount
		{
			get 
			{ 
				// Tells the base class how many property slots this type uses, covering every
				// index up to 10.
				return SplitterPanePropCount;
			}
		}
		#endregion //PropCount
		#endregion //Protected

		#endregion //Properties

		#region Methods

		#region Overridden

		#region SaveClientProperties
		/// <summary>
		/// Overridden. Saves property values to client script. 
		/// </summary>
		protected override void SaveClientProperties()
		{
			// only write the size if it has been set, otherwise the client will 
			// assume it is dynamically sized
			if ( this.InitialSize.Length > 0 )
				this.WriteClientOnlyProperty( "size", this.InitialSize );

			// only if some margin value has been set write it to client properties
			if ( this.MarginFlag > 0 )
				this.WriteClientOnlyProperty("margin", this.MarginFlag);

			// Runs after the two client-only entries are written, so the base class adds its
			// properties after size and margin.
			base.SaveClientProperties();
		}
		#endregion //SaveClientProperties


		#endregion //Overridden

		#endregion //Methods	
	}
}
