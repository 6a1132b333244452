using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.LayoutControls
{
	#region SplitterPane

	/// <summary>
	/// The <b>SplitterPane</b> control represents a pane in the parent <i>WebSplitter</i> — a configurable splitter control that horizontally or vertically separates two viewable areas; 
	/// </summary>
	
	public class SplitterPane : ContentPane
	{
		#region	Members

		/// <summary>
		/// Sent to the client as "margin" only when greater than zero; zero means nothing is
		/// written.
		/// </summary>
		internal int MarginFlag = 0;
		/// <summary>
		/// Sent to the client as "size" only when non-empty. Empty by default, so no size is
		/// emitted unless something assigns it.
		/// </summary>
		internal string InitialSize = string.Empty;
		#endregion	//Members	

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="SplitterPane"/> class.
		/// </summary>
		public SplitterPane()
		{
		}

		#endregion Constructor
				
		#region Base class overrides

		/// <summary>
		/// Gets or sets whether to display / reserve space for the SplitterPane..
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

		/// <summary>
		/// Gets or sets the control CSS class name.
		/// </summary>
		/// 
		/// <remarks>
		/// <p class="body">
		/// Use this property to specify the style of the control's borders, text, and colors that is stored in an external cascading style sheet (CSS) file instead of, or in addition to, the control's properties or styles. The settings of control CSS class override any settings that the control inherits from a page or from any themes, but might be overridden by settings directly on a control.
		/// </p>
		/// </remarks>
		
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_SplitterPane_P_CssClass")]
		public string CssClass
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

		#endregion //Base class overrides


		#region Properties
		/// <summary>
		/// Gets or sets the value indicating whether the panes is rendered in collapsed state initially.
		/// </summary>
		
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[LocalizedDescription("LD_SplitterPane_P_Collapsed")]
		public bool Collapsed
		{
			get
			{
				// Storage slots 5 through 10 hold this pane's own values. They must stay distinct
				// and below PropCount.
				return base.GetValue ( 5 , false );
			}
			set
			{
				base.SetValue ( 5 , value );
			}
		}

		/// <summary>
		/// Gets or sets the diretion of the pane.
		/// </summary>
		
		[NotifyParentProperty(true)]
		[DefaultValue(CollapseDirection.None)]
		[LocalizedDescription("LD_SplitterPane_P_CollapsedDirection")]
		public CollapseDirection CollapsedDirection
		{
				get
				{
					// Falls back to None when the slot has never been set.
					return (CollapseDirection)base.GetValue ( 6 , CollapseDirection.None );
				}
				set
				{
					base.SetValue ( 6 , value );
				}
		}

		/// <summary>
		/// Gets or sets the value of locking the pane. 
		/// </summary>
		/// <remarks>If the value is set to <b>true</b> the <see cref="SplitterPane"/> cannot be collapsed or its size changed via the UI.</remarks>
		
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[LocalizedDescription("LD_SplitterPane_P_Locked")]
		public bool Locked
		{
			get
			{
				return base.GetValue ( 7 , false );
			}
			set
			{
				base.SetValue ( 7 , value );
			}
		}
		
		/// <summary>
		/// Gets or sets the maximum size of the pane.
		/// </summary>
		/// <remarks>The value of the <b>MaxSize</b> property can be set to any positive value or </remarks>
		
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(System.Web.UI.WebControls.Unit), "")]
		[LocalizedDescription("LD_SplitterPane_P_MaxSize")]
		public System.Web.UI.WebControls.Unit MaxSize
		{
			// Returns Unit.Empty when unset, meaning no maximum was given.
			get
			{
				return base.GetValue ( 8 , 
					System.Web.UI.WebControls.Unit.Empty , false );
			}
			set
			{
				// Empty is accepted without checks and clears the stored value to an empty string.
				if ( false == value.IsEmpty )
				{
					// Zero passes; only values below zero are rejected. For example,
					// Unit.Pixel(-5) throws here.
					if ( value.Value < 0 )
					{
						string msg = SR.GetString("LS_SplitterPane_MaxSizeNegativeException");
						// Uses the built-in English text when the localized resource is missing or
						// empty, so the exception always has a message.
						if (msg == null || msg.Length == 0) msg = "SplitterPane.MaxSize property can not be set to negative value";
						throw new ArgumentException( msg );
					}
					else if ( false == value.Type.Equals ( System.Web.UI.WebControls.UnitType.Pixel ) &&
						false == value.Type.Equals ( System.Web.UI.WebControls.UnitType.Percentage ) )
					{
						string msg = SR.GetString("LS_SplitterPane_MaxSizeUnitException");
						if (msg == null || msg.Length == 0) msg = "SplitterPane.MaxSize property can be set only to UnitType Pixel or Percentage";
						throw new ArgumentException( msg );
					}
				}

				// Stored as text formatted with the invariant culture, so a value like 12.5% keeps
				// its dot under any server culture. Unit.Percentage(50) is stored as "50%".
				base.SetValue ( 8, 
					value.IsEmpty ? string.Empty :
								value.ToString ( 
									System.Globalization.CultureInfo.InvariantCulture ) );
			}
		}
		
		/// <summary>
		/// Gets or sets the minimum size of the pane.
		/// </summary>
		/// <remarks>The value of the <b>MinSize</b> property can be set to any positive value or </remarks>
		
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(System.Web.UI.WebControls.Unit), "10px")]
		[LocalizedDescription("LD_SplitterPane_P_MinSize")]
		public System.Web.UI.WebControls.Unit MinSize
		{
			get
			{
				// An unset MinSize reads as 10 pixels, matching the DefaultValue attribute.
				// Setting Unit.Empty stores an empty string, which may read back as this default
				// rather than empty.
				return base.GetValue ( 9 , 
					System.Web.UI.WebControls.Unit.Pixel ( 10 ) , false );
			}
			set
			{
				// Same rules as MaxSize: empty is allowed, negatives throw, and only pixel or
				// percentage units are accepted. Nothing here checks MinSize against MaxSize or
				// Size.
				if ( false == value.IsEmpty )
				{
					if ( value.Value < 0 )
					{
						string msg = SR.GetString("LS_SplitterPane_MinSizeNegativeException");
						if (msg == null || msg.Length == 0) msg = "SplitterPane.MinSize property can not be set to negative value";
						throw new ArgumentException( msg );
					}
					else if ( false == value.Type.Equals ( System.Web.UI.WebControls.UnitType.Pixel ) &&
						false == value.Type.Equals ( System.Web.UI.WebControls.UnitType.Percentage ) )
					{
						string msg = SR.GetString("LS_SplitterPane_MinSizeUnitException");
						if (msg == null || msg.Length == 0) msg = "SplitterPane.MinSize property can be set only to UnitType Pixel or Percentage";
						throw new ArgumentException( msg );
					}
				}

				// Stored with the invariant culture so the text is parsed the same way regardless
				// of the server's culture settings.
				base.SetValue ( 9, 
					value.IsEmpty ? string.Empty :
					            value.ToString ( 
										System.Globalization.CultureInfo.InvariantCulture ) );
			}
		}
	
		/// <summary>
		/// Gets or sets the size of the pane.
		/// </summary>
	
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(System.Web.UI.WebControls.Unit), "")]
		[LocalizedDescription("LD_SplitterPane_P_Size")]
		public System.Web.UI.WebControls.Unit Size
		{
			get
			{
				// Returns Unit.Empty when unset, meaning no explicit size was given.
				return base.GetValue ( 10 ,
					System.Web.UI.WebControls.Unit.Empty , false );
			}
			set
			{
				// Same validation as MaxSize and MinSize. Zero is permitted; negative or
				// non-pixel/percentage units throw ArgumentException.
				if ( false == value.IsEmpty )
				{
					if ( value.Value < 0 )
					{
						string msg = SR.GetString("LS_SplitterPane_SizeNegativeException");
						if (msg == null || msg.Length == 0) msg = "SplitterPane.Size property can not be set to negative value";
						throw new ArgumentException( msg );
					}
					else if ( false == value.Type.Equals ( System.Web.UI.WebControls.UnitType.Pixel ) &&
						false == value.Type.Equals ( System.Web.UI.WebControls.UnitType.Percentage ) )
					{
						string msg = SR.GetString("LS_SplitterPane_SizeUnitException");
						if (msg == null || msg.Length == 0) msg = "SplitterPane.Size property can be set only to UnitType Pixel or Percentage";
						throw new ArgumentException( msg );
					}
				}

				// Invariant-culture text, for example Unit.Pixel(200) stored as "200px".
				base.SetValue ( 10 , 
					value.IsEmpty ? string.Empty :
					value.ToString ( System.Globalization.CultureInfo.InvariantCulture ) );
			}
		}

		/// <summary>
		/// Gets the number of the serializable properties.
		/// </summary>
		protected override int PropCount
		{
			get
			{
				// Must be one more than the highest slot used here (10). Adding a property at slot
				// 11 requires raising this value.
				return 11;
			}
		}
		

		#endregion //Properties

		#region Save Client Properties

		/// <summary>
		/// Saves ClientOnly properties
		/// </summary>
		
		protected override void SaveClientProperties()
		{
			// Client-only values are written before the base class writes its own client
			// properties.
			if ( this.InitialSize.Length > 0 )
				this.WriteClientOnlyProperty( "size" , this.InitialSize );

			if ( this.MarginFlag > 0)
				this.WriteClientOnlyProperty( "margin" , this.MarginFlag );
		
			// Called last so the base class's client properties follow the pane-specific ones.
			base.SaveClientProperties();
		}

		#endregion Save Client Properties
	}
	#endregion //SplitterPane

	#region SplitterPaneCollection

	/// <summary>
	/// Represents a strongly typed <b>SplittePane</b> collection.
	/// </summary>
	/// 
	
	public class SplitterPaneCollection : LayoutPaneCollection
	{
		internal WebSplitter WebSplitter
		{
			get
			{
				// Null when the owning control is not a WebSplitter, because of the "as" cast.
				return base.ControlMain as WebSplitter;
			}
		}

		/// <summary>
		/// Creates new <see cref="SplitterPane" /> object and adds it to the collection.
		/// </summary>
		/// <returns>The <see cref="SplitterPane" /> object which has been added.</returns>
		public SplitterPane Add()
		{
			// Create a new Pane
			SplitterPane pane = (SplitterPane)this.CreateLayoutPane();

			// Call the VB and C#-safe Add method
			this.Add( pane );

			// Return the new SplitterPane so the developer can work with it
			return pane;
		}

		/// <summary>
		/// Adds given <see cref="SplitterPane"/> to the collection.
		/// </summary>
		/// <param name="pane">The <see cref="SplitterPane"/> to add.</param>
		public void Add( SplitterPane pane )
		{
			this.InternalAdd( pane );
		}

		/// <summary>
		/// Inserts <see cref="SplitterPane "/>at given index.
		/// </summary>
		/// <param name="index">Index at tab to be inserted to.</param>
		/// <param name="pane">The <see cref="SplitterPane"/> to insert.</param>
		public void Insert( int index, SplitterPane pane )
		{
			this.InternalInsert( index, pane );
		}

		/// <summary>
		/// Removes given <see cref="SplitterPane"/> from the collection.
		/// </summary>
		/// <param name="pane">The <see cref="SplitterPane"/> to remove.</param>
		public void Remove( SplitterPane pane )
		{
			base.Remove( pane );
		}

		/// <summary>
		/// Returns the index of given <see cref="SplitterPane"/>.
		/// </summary>
		/// <param name="pane">The <see cref="SplitterPane"/> which index to locate.</param>
		/// <returns>The index of given object.</returns>
		public int IndexOf( SplitterPane pane )
		{
			return base.IndexOf( pane );
		}
		
		/// <summary>
		/// Returns true if the collection contains given <see cref="SplitterPane"/>.
		/// </summary>
		/// <param name="pane">The <see cref="SplitterPane"/> to find.</param>
		/// <returns>True if the given pane is found.</returns>
		public bool Contains( SplitterPane pane )
		{
			return base.Contains( pane );
		}

		/// <summary>
		/// Gets <see cref="SplitterPane"/> object at given index.
		/// </summary>
		public new SplitterPane this[ int index ]
		{
			get
			{
				// The cast throws InvalidCastException if an item in the collection is not a
				// SplitterPane.
				return (SplitterPane)base[ index ];
			}
			set
			{
				base[ index ] = value;
			}
		}
	}
	#endregion //SplitterPaneCollection
}
