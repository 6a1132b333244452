using System;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    #region BehaviorCount Class
    /// <summary>
    /// Holds a single integer, the number of behaviors, in property slot 0 of the ObjectBase store.
    /// </summary>
    internal class BehaviorCount : ObjectBase
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="BehaviorCount"/> class.
        /// </summary>
        /// <param name="count">The count.</param>
        public BehaviorCount(int count)
        {
            // Goes through the property setter, so even a count of 0 is written into the slot
            // rather than left unset.
            Count = count;
        }
        #endregion

        #region Count
        /// <summary>
        /// Gets and sets the number of Behaviors that exist.
        /// </summary>
        [DefaultValue(0)]
        public int Count
        {
            get 
            {
                // The slot is read as a nullable int because it holds nothing until Count is first
                // set.
                int? val = GetValue<int?>(0);
                // An unset slot reads as 0, which matches the DefaultValue(0) declared on the
                // property.
                return val.HasValue ? (int)val : 0;
            }
            set 
            { 
                // Writes straight to slot 0 with no range check, so a negative count is stored as
                // given.
                SetValue(0, value); 
            }
        }
        #endregion

        #region PropCount
        /// <summary>
        /// Gets the total number of properties defined in the class that is deriving from this class.
        /// </summary>
        protected override int PropCount
        {
            // Only one slot is used (index 0). If another property is added, raise this number, or
            // the slot index falls outside the declared count.
            get { return 1; }
        }
        #endregion
    }
    #endregion
    #region GridClientEvents

    /// <summary>
    /// Represents the object that defines the JavaScript event handlers that can be specified on the 
    /// <see cref="WebDataGrid"/> control as well as returning the name of the event as defined by 
    /// the framework.
    /// </summary>
    public class GridClientEvents : ClientEventsBase
    {
        #region Constants
        /// <summary>
        /// These IDs are slot indexes shared with the base class and must stay consecutive from 3.
        /// Each ID equals 3 plus the position of its name in _namesLocal, so KeyDown at position 0
        /// is 3 and RowRendered at position 16 is 19. Slots 0 to 2 are left to the base class, as
        /// the "+ 3" in NumberOfProperties shows. Inserting, removing or reordering an ID without
        /// doing the same in _namesLocal pairs a handler with the wrong event name.
        /// </summary>
        private const int KeyDownID = 3;
        private const int KeyPressID = 4;
        private const int KeyUpID = 5;
        private const int MouseOverID = 6;
        private const int MouseOutID = 7;
        private const int MouseMoveID = 8;
        private const int MouseDownID = 9;
        private const int MouseUpID = 10;
        private const int ClickID = 11;
        private const int ContextMenuID = 12;
        private const int DoubleClickID = 13;
        private const int DataBindingID = 14;
        private const int DataBoundID = 15;
        private const int HeaderCheckBoxClickingID = 16;
        private const int HeaderCheckBoxClickedID = 17;
        private const int RowRenderingID = 18;
        private const int RowRenderedID = 19;
        /// <summary>
        /// Must equal the number of entries in _namesLocal (17) and the count of IDs 3 to 19.
        /// NumberOfProperties adds the 3 base slots, giving 20, so a derived class that adds its
        /// own events should start its IDs at 20.
        /// </summary>
        private const int NumberOfPropertiesLocal = 17;

        /// <summary>
        /// Gets the total number of properties in use. This includes the number of properties on this object as well as the number of
        /// properties in a derived class (if applicable).
        /// </summary>
        protected const int NumberOfProperties = NumberOfPropertiesLocal + 3;

        #endregion

        #region Public Constructor
        /// <summary>
        /// Protected constructor.  Initializes a new instance of the <see cref="GridClientEvents"/> class.
        /// </summary>
        /// <param name="owner">Reference to a grid object.</param>
        /// <param name="trackViewState">Indicates whether to track any modifications to the properties' view state</param>
        protected internal GridClientEvents(WebDataGrid owner, bool trackViewState)
            : base(owner, trackViewState)
        {       
            // Registers this class's event names after the base names, so the name list lines up
            // with the slot IDs. An index of 3 + i maps to _namesLocal[i].
            AddNames(_namesLocal);
        }

        #endregion // Public Constructor

        #region Public Properties

        #region KeyDown

		/// <summary>
		/// Occurs when KeyDown event is being processed.
        /// </summary>
        /// <returns>The name of the event as defined by the framework.</returns>
		[LocalizedDescription("LD_CV_GridEventsKeyDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[global::System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(global::System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
		public string KeyDown {
			get { 	
				// Reads slot 3. This slot must keep the same index as the "KeyDown" name, because
				// PostBackAction tests that same ID to switch postback off.
				return GetProperty(KeyDownID); 
			}
			set { 
				// Stores the handler name as given. An empty string matches the DefaultValue of ""
				// and means no handler is set.
				SetProperty(KeyDownID, value);

			}
		}

		#endregion //KeyDown

		#region KeyPress

		/// <summary>
		/// Occurs when KeyPress event is being processed.
        /// </summary>
        /// <returns>The name of the event as defined by the framework.</returns>
		[LocalizedDescription("LD_CV_GridEventsKeyPress")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[global::System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(global::System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
		public string KeyPress {
			get { 	
				// Slot 4 pairs with "KeyPress", the second entry in _namesLocal.
				return GetProperty(KeyPressID); 
			}
			set { 
				SetProperty(KeyPressID, value);

			}
		}

		#endregion //KeyPress

		#region KeyUp

		/// <summary>
		/// Occurs when KeyUp event is being processed.
        /// </summary>
        /// <returns>The name of the event as defined by the framework.</returns>
		[LocalizedDescription("LD_CV_GridEventsKeyUp")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[global::System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(global::System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
		public string KeyUp {
			get { 	
				return GetProperty(KeyUpID); 
			}
			set { 
				SetProperty(KeyUpID, value);

			}
		}

		#endregion //KeyUp

		#region MouseOver

		/// <summary>
		/// Occurs when MouseOver event is being processed.
        /// </summary>
        /// <returns>The name of the event as defined by the framework.</returns>
		[LocalizedDescription("LD_CV_GridEventsMouseOver")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[global::System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(global::System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		public string MouseOver {
			get { 	
				// Slot 6 pairs with "MouseOver". The mouse events take ItemEventArgs on the
				// client, while the key events take BrowserEventArgs.
				return GetProperty(MouseOverID); 
			}
			set { 
				SetProperty(MouseOverID, value);

			}
		}

		#endregion //MouseOver

		#region MouseOut

		/// <summary>
		/// Occurs when MouseOut event is being processed.
        /// </summary>
        /// <returns>The name of the event as defined by the framework.</returns>
		[LocalizedDescription("LD_CV_GridEventsMouseOut")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[global::System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(global::System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		public string MouseOut {
			get { 	
				return GetProperty(MouseOutID); 
			}
			set { 
				SetProperty(MouseOutID, value);

			}
		}

		#endregion //MouseOut

		#region MouseMove

		/// <summary>
		/// Occurs when MouseMove event is being processed.
        /// </summary>
        /// <returns>The name of the event as defined by the framework.</returns>
		[LocalizedDescription("LD_CV_GridEventsMouseMove")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[global::System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(global::System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		public string MouseMove {
			get { 	
				return GetProperty(MouseMoveID); 
			}
			set { 
				SetProperty(MouseMoveID, value);

			}
		}

		#endregion //MouseMove

		#region MouseDown

		/// <summary>
		/// Occurs when MouseDown event is being processed.
        /// </summary>
        /// <returns>The name of the event as defined by the framework.</returns>
		[LocalizedDescription("LD_CV_GridEventsMouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[global::System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(global::System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		public string MouseDown {
			get { 	
				return GetProperty(MouseDownID); 
			}
			set { 
				SetProperty(MouseDownID, value);

			}
		}

		#endregion //MouseDown

		#region MouseUp

		/// <summary>
		/// Occurs when MouseUp event is being processed.
        /// </summary>
        /// <returns>The name of the event as defined by the framework.</returns>
		[LocalizedDescription("LD_CV_GridEventsMouseUp")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[global::System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(global::System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		public string MouseUp {
			get { 	
				return GetProperty(MouseUpID); 
			}
			set { 
				SetProperty(MouseUpID, value);

			}
		}

		#endregion //MouseUp

		#region ContextMenu

		/// <summary>
		/// Occurs when contextMenu event is being processed.
        /// </summary>
        /// <returns>The name of the event as defined by the framework.</returns>
		[LocalizedDescription("LD_CV_GridEventsContextMenu")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[global::System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(global::System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		public string ContextMenu {
			get { 	
				// Slot 12 pairs with "ContextMenu", which sits after "Click" in _namesLocal. This
				// property is declared before Click, but the order of slot IDs follows the name
				// list, not the order of declarations.
				return GetProperty(ContextMenuID); 
			}
			set { 
				SetProperty(ContextMenuID, value);

			}
		}

		#endregion //ContextMenu

		#region Click

		/// <summary>
		/// Occurs when Click event is being processed.
        /// </summary>
        /// <returns>The name of the event as defined by the framework.</returns>
		[LocalizedDescription("LD_CV_GridEventsClick")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[global::System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(global::System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		public string Click {
			get { 	
				// Slot 11 pairs with "Click", the ninth entry in _namesLocal.
				return GetProperty(ClickID); 
			}
			set { 
				SetProperty(ClickID, value);

			}
		}

		#endregion //Click

		#region DoubleClick

		/// <summary>
		/// Occurs when DoubleClick event is being processed.
        /// </summary>
        /// <returns>The name of the event as defined by the framework.</returns>
		[LocalizedDescription("LD_CV_GridEventsDoubleClick")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[global::System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(global::System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		public string DoubleClick {
			get { 	
				return GetProperty(DoubleClickID); 
			}
			set { 
				SetProperty(DoubleClickID, value);

			}
		}

		#endregion //DoubleClick

		#region DataBinding

		/// <summary>
		/// Occurs when DataBinding event is being processed.
        /// </summary>
        /// <returns>The name of the event as defined by the framework.</returns>
		[LocalizedDescription("LD_CV_GridEventsDataBinding")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[global::System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(global::System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
		public string DataBinding {
			get { 	
				// Slot 14 pairs with "DataBinding". Its client arguments are CancelEventArgs, so
				// the handler can cancel the binding.
				return GetProperty(DataBindingID); 
			}
			set { 
				SetProperty(DataBindingID, value);

			}
		}

		#endregion //DataBinding

		#region DataBound

		/// <summary>
		/// Occurs when DataBound event is being processed.
        /// </summary>
        /// <returns>The name of the event as defined by the framework.</returns>
		[LocalizedDescription("LD_CV_GridEventsDataBound")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[global::System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(global::System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid")]
		public string DataBound {
			get { 	
				// Slot 15 pairs with "DataBound". It declares only a sender, with no event
				// arguments.
				return GetProperty(DataBoundID); 
			}
			set { 
				SetProperty(DataBoundID, value);

			}
		}

		#endregion //DataBound

		#region HeaderCheckBoxClicking

		/// <summary>
		/// Occurs when the header checkbox in the header is about to be checked or unchecked.
		/// </summary>
		/// <example>
		/// <para></para>
		/// <code lang="c#">
		/// &lt;%@ Register Assembly="Infragistics.Web.UI.GridControls" Namespace="Infragistics.Web.UI.GridControls" TagPrefix="ig" %&gt; 
		/// &lt;%@ Register assembly="System.Web.Extensions, Version=1.0.61025.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" namespace="System.Web.UI" tagprefix="asp" %&gt;
		/// &lt;asp:ScriptManager ID="ScriptManager1" runat="server" /&gt;
		/// &lt;ig:WebDataGrid ID="UltraWebGrid1" runat="server" EnableAjax="true" OnHeaderCheckBoxClicked="UltraWebGrid1_HeaderCheckBoxClicked"&gt; 
		/// &lt;ClientEvents HeaderCheckBoxClicking="HeaderCheckBoxClicking" /&gt;
		///
		///     &lt;ClientSideEvents HeaderCheckBoxClicking="HeaderCheckBoxClicking" /&gt;
		///
		///     &lt;Behaviors&gt;
		///         &lt;ig:CellSelection&gt;
		///             &lt;RowMovingSettings HeaderCheckBoxVisible="true" /&gt;
		///             &lt;RowSelectors HeaderCheckBoxVisible="true" /&gt;
		///         &lt;/ig:CellSelection&gt;
		///     &lt;/Behaviors&gt;
		/// &lt;/ig:WebDataGrid&gt;
		///
		///
		/// &lt;script type="text/javascript"&gt;
		///     function HeaderCheckBoxClicking (sender, args) {
		///         // cancel the operation
		///         args.set_cancel(true);
		///         // do other work elsewhere... like popping a dialog and then continuing the operation later
		///     }
		/// &lt;/script&gt;
		/// </code>
		/// </example>
        /// <returns>The name of the event as defined by the framework.</returns>
		[LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicking")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[global::System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(global::System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelHeaderCheckBoxEventArgs")]
		public string HeaderCheckBoxClicking {
			get { 	
				// Slot 16 pairs with "HeaderCheckBoxClicking". This cancellable event has no
				// special case in PostBackAction, so it uses the base postback rule.
				return GetProperty(HeaderCheckBoxClickingID); 
			}
			set { 
				SetProperty(HeaderCheckBoxClickingID, value);

			}
		}

		#endregion // HeaderCheckBoxClicking

		#region HeaderCheckBoxClicked

		/// <summary>
		/// Occurs when the header checkbox in the header is checked or unchecked
		/// </summary>
		/// <example>
		/// <para></para>
		/// <code lang="c#">
		/// &lt;%@ Register Assembly="Infragistics.Web.UI.GridControls" Namespace="Infragistics.Web.UI.GridControls" TagPrefix="ig" %&gt;
		/// &lt;%@ Register assembly="System.Web.Extensions, Version=1.0.61025.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" namespace="System.Web.UI" tagprefix="asp" %&gt;
		///
		///
		/// &lt;asp:ScriptManager ID="ScriptManager1" runat="server" /&gt;
		///
		/// &lt;ig:WebDataGrid ID="UltraWebGrid1" runat="server" EnableAjax="true" &gt;
		///     &lt;Behaviors&gt;
		///         &lt;ig:CellSelection&gt;
		///             &lt;RowMovingSettings HeaderCheckBoxVisible="true" /&gt;
		///             &lt;RowSelectors HeaderCheckBoxVisible="true" /&gt;
		///             &lt;RowMovingSettings DisableNotValidMovingRows="true" /&gt;
		///         &lt;/ig:CellSelection&gt;
		///     &lt;/Behaviors&gt;
		///     &lt;ClientSideEvents HeaderCheckBoxClicked="HeaderCheckBoxClicked" /&gt; 
		///
		/// &lt;/ig:WebDataGrid&gt;
		///
		/// &lt;script language="javascript" type="text/javascript"&gt;
		/// function HeaderCheckBoxClicked (sender, args) {
		///        var s = 'HeaderCheckBoxChecked=' + args.getHeaderCheckBox().checked + '\n';
		///        s += 'Column=' + args.getColumn().get_key() + '\n';
		///        s += 'RowSelectors=' + args.getRowSelectors() + '\n';
		///        s += 'RowMoving=' + args.getRowMoving();
		///        alert(s);
		///    }
		///    
		/// &lt;/script&gt;
		///
		/// </code>
		/// </example>
        /// <returns>The name of the event as defined by the framework.</returns>
		[LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicked")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[global::System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(global::System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.HeaderCheckBoxEventArgs")]
		public string HeaderCheckBoxClicked {
			get { 	
				// Slot 17 pairs with "HeaderCheckBoxClicked". Whether it posts back depends on the
				// grid's AutoPostBackFlags and EnableAjax; see PostBackAction.
				return GetProperty(HeaderCheckBoxClickedID); 
			}
			set { 
				SetProperty(HeaderCheckBoxClickedID, value);

			}
		}

		#endregion // HeaderCheckBoxClicked

        #region RowRendering

		/// <summary>
		/// Occurs when a row is being rendered
        /// </summary>
        /// <returns>The name of the event as defined by the framework.</returns>
		[LocalizedDescription("LD_CV_GridEventsRowRendering")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[global::System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(global::System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderingEventArgs")]
		public string RowRendering {
			get { 	
				// Slot 18 pairs with "RowRendering", the second-to-last name in the list.
				return GetProperty(RowRenderingID); 
			}
			set { 
				SetProperty(RowRenderingID, value);

			}
		}

		#endregion // RowRendering

		#region RowRendered

		/// <summary>
		/// Occurs when a row is rendered
		/// <p class="body">This event can be used control the state of a row after it has been rendered.
		/// For instance, you can set the background color of the row or a cell in a row in respond to some user activity.</p>
		/// <p class="body">When using the WebDataGrid and WebHierarchicalDataGrid, you can also use GridClientEventArgs for this event. It exposes an instance of IGridRow for each row.
		/// </p>
		/// </summary>
		/// <example>
		/// <para></para>
		/// <code lang="c#">
		/// &lt;%@ Register Assembly="Infragistics.Web.UI.GridControls" Namespace="Infragistics.Web.UI.GridControls" TagPrefix="ig" %&gt;
		/// &lt;%@ Register assembly="System.Web.Extensions, Version=1.0.61025.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" namespace="System.Web.UI" tagprefix="asp" %&gt;
		///
		/// &lt;asp:ScriptManager ID="ScriptManager1" runat="server" /&gt;
		/// &lt;ig:WebDataGrid id="WebDataGrid1" runat="server" OnRowDataBound="WebDataGrid1_RowDataBound" &gt;
		///     &lt;ClientEvents RowRendered="RowRendered"&gt;
		/// &lt;/ig:WebDataGrid&gt;
		///
		/// &lt;script type="text/javascript"&gt;
		/// function RowRendered(sender, args){
		///     var row = args.getRow();
		///     if (row.get_dataItem().CompanyName == "Bottom Dollar Markets" &amp;&amp;
		///         row.get_cell(0).get_value() == "The company name is:")
		///         {
		///          row.get_element().style.backgroundColor = '#87CEFA';
		///         }
		/// }
		/// &lt;/script&gt;
		/// </code>
		/// </example>
        /// <returns>The name of the event as defined by the framework.</returns>
		[LocalizedDescription("LD_CV_GridEventsRowRendered")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[global::System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(global::System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderedEventArgs")]
		public string RowRendered {
			get { 	
				// Slot 19 is the last ID and pairs with "RowRendered", the last entry in
				// _namesLocal. A new event should take ID 20 and be appended to that list.
				return GetProperty(RowRenderedID); 
			}
			set { 
				SetProperty(RowRenderedID, value);

			}
		}

		#endregion // RowRendered

		#endregion // Public Properties

        #region Overrides

        /// <summary>
        /// Returns an enumeration which indicates whether the client event should result in an async or a sync postback.
        /// </summary>
        /// <param name="indexOfClientEventName">The index of the ClientEvent name to check.</param>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // KeyDown never posts back, whatever the base class would decide for it.
            // HeaderCheckBoxClicked is decided from the owning grid: Off unless
            // AutoPostBackFlags.HeaderCheckBoxChecked is set, then Async when EnableAjax is on and
            // a full postback (On) otherwise. Every other index falls through to the base rule.
            // The cast of Owner to WebDataGrid holds because the constructor only accepts a
            // WebDataGrid owner.
            if (indexOfClientEventName == KeyDownID)
                return AutoPostBackFlag.Off;
            else if (indexOfClientEventName == HeaderCheckBoxClickedID)
            {
                // HeaderCheckBoxClicked only causes a server roundtrip if AutoPostBackFlags.HeaderCheckBoxChecked is true 
                // and it will always cause an async roundtrip if the grid's AJAX functionality is enabled.
                return (!((WebDataGrid)Owner).AutoPostBackFlags.HeaderCheckBoxChecked) ? 
                    AutoPostBackFlag.Off : 
                    ((WebDataGrid)Owner).EnableAjax ? AutoPostBackFlag.Async : AutoPostBackFlag.On;
            }
            else
                return base.PostBackAction(indexOfClientEventName);
        }

        #endregion // Overrides

        #region Private Var

        // These are names of the JavaScript event handlers.
        private static string[] _namesLocal =
            {
                  "KeyDown"
                , "KeyPress"
                , "KeyUp"
                , "MouseOver"
                , "MouseOut"
                , "MouseMove"
                , "MouseDown"
                , "MouseUp"
                , "Click"
                , "ContextMenu"
                , "DoubleClick"
                , "DataBinding"
                , "DataBound"
                , "HeaderCheckBoxClicking"
                , "HeaderCheckBoxClicked"
				, "RowRendering"
				, "RowRendered"
            };
        #endregion
    }
    #endregion
}
