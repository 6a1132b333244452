using System;
using System.ComponentModel;
using Infragistics.Web.UI;
using System.Drawing.Design;

#region Infragistics Source Cleanup Region

#if !INVISIBLE
using Infragistics.Shared;
#endif

#endregion // Infragistics Source Cleanup Region

namespace Infragistics.Web.UI.GridControls
{
	public class GridClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
	{
		
		protected internal GridClientEvents( WebDataGrid owner , bool trackViewState )
            : base( owner, trackViewState )
        {		
			this.AddNames( GridClientEvents._namesLocal );
		}

		private const string DesignAssembly = "Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		// Keep NumberOfProperties equal to NumberOfPropertiesLocal + # of base class client events
		private const int KeyDownID = 3;
		private const int KeyPressID = KeyDownID + 1;
		private const int KeyUpID = KeyPressID + 1;
		private const int MouseOverID = KeyUpID + 1;
		private const int MouseOutID = MouseOverID + 1;
		private const int MouseMoveID = MouseOutID + 1;
		private const int MouseDownID = MouseMoveID + 1;
		private const int MouseUpID = MouseDownID + 1;
		private const int ClickID = MouseUpID + 1;
		private const int ContextMenuID = ClickID + 1;
		private const int DoubleClickID = ContextMenuID + 1;
		private const int DataBindingID = DoubleClickID + 1;
		private const int DataBoundID = DataBindingID + 1;
		private const int HeaderCheckBoxClickingID = DataBoundID + 1;
		private const int HeaderCheckBoxClickedID = HeaderCheckBoxClickingID + 1;
		private const int RowRenderingID = HeaderCheckBoxClickedID + 1;
		private const int RowRenderedID = RowRenderingID + 1;
		private const int NumberOfPropertiesLocal = 17;
		protected const int NumberOfProperties = 20;
		

		/// <summary>
		/// Specifies the client side script that will be executd when the user pressed a key .
		/// </summary>
		/// <value>The keyDown.</value>
		/// <remarks>
		/// <p class="body">This function accepts two parameters (sender, and eventArgs). The <strong>sender</strong>
		/// parameter represents the object that fired the event. The <strong>eventArgs</strong> 
		/// parameter is an instance of the <a href="BrowserEventArgs_members.html">BrowserEventArgs</a> object,
		/// which exposes properties to access any modifier keys that were pressed and the code of the keystroke.
		/// The <strong>sender</strong> object is passed as a string representation of the object. To obtain a reference to the <a href="WebDataGrid.html">WebDataGrid</a> object,
		/// use the $find function 
		/// available to Ajax.NET and the ScriptManager control. For more information, see the overview topic 
		/// on <a href="Infragistics2.WebUI.UltraWebGrid.ExtendFunctionality.html">extending the grid's functionality using client-side script</a>.
		///</p>
		/// </remarks>
		/// <seealso cref="KeyPress" />
		/// <seealso cref="KeyUp" />
		[LocalizedDescription("LD_CV_GridEventsKeyDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssembly, typeof(UITypeEditor))]
		
		[Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs" )]
		[Framework.SwitchToDesignView( true )]
		public string KeyDown
		{
			get
			{
				return this.GetProperty(KeyDownID);
			}
			set
			{
				this.SetProperty(KeyDownID, value);
			}
		
		}

		/// <summary>
		/// Specifies the client side script that will be executd when a key is pressed .
		/// </summary>
		/// <value>The KeyPress javascript function name.</value>
		/// <remarks>
		/// <p class="body">This function accepts two parameters (sender, and eventArgs). The <strong>sender</strong>
		/// parameter represents the object that fired the event. The <strong>eventArgs</strong> 
		/// parameter is an instance of the <a href="BrowserEventArgs_members.html">BrowserEventArgs</a> object,
		/// which exposes properties to access any modifier keys that were pressed and the code of the keystroke.
		/// The <strong>sender</strong> object is passed as a string representation of the object. To obtain a reference to the <a href="WebDataGrid.html">WebDataGrid</a> object,
		/// use the $find function 
		/// available to Ajax.NET and the ScriptManager control. For more information, see the overview topic 
		/// on <a href="Infragistics2.WebUI.UltraWebGrid.ExtendFunctionality.html">extending the grid's functionality using client-side script</a>.
		///</p>
		/// </remarks>
		/// <seealso cref="KeyUp" />
		/// <seealso cref="KeyDown" />
		[LocalizedDescription("LD_CV_GridEventsKeyPress")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssembly, typeof(UITypeEditor))]
		
		[Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs" )]
		[Framework.SwitchToDesignView( true )]
		public string KeyPress
		{
			get
			{
				return this.GetProperty(KeyPressID);
			}
			set
			{
				this.SetProperty(KeyPressID, value);
			}
		
		}

		/// <summary>
		/// Specifies the client side script that will be executd when the user releases a keyboard key .
		/// </summary>
		/// <value>The keyUp function name.</value>
		/// <remarks>
		/// <p class="body">This function accepts two parameters (sender, and eventArgs). The <strong>sender</strong>
		/// parameter represents the object that fired the event. The <strong>eventArgs</strong> 
		/// parameter is an instance of the <a href="BrowserEventArgs_members.html">BrowserEventArgs</a> object,
		/// which exposes properties to access any modifier keys that were pressed and the code of the keystroke.
		/// The <strong>sender</strong> object is passed as a string representation of the object. To obtain a reference to the <a href="WebDataGrid.html">WebDataGrid</a> object,
		/// use the $find function 
		/// available to Ajax.NET and the ScriptManager control. For more information, see the overview topic 
		/// on <a href="Infragistics2.WebUI.UltraWebGrid.ExtendFunctionality.html">extending the grid's functionality using client-side script</a>.
		///</p>
		/// </remarks>
		/// <seealso cref="KeyDown" />
		/// <seealso cref="KeyPress" />
		[LocalizedDescription("LD_CV_GridEventsKeyUp")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssembly, typeof(UITypeEditor))]
		
		[Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs" )]
		[Framework.SwitchToDesignView( true )]
		public string KeyUp
		{
			get
			{
				return this.GetProperty(KeyUpID);
			}
			set
			{
				this.SetProperty(KeyUpID, value);
			}
		
		}

		/// <summary>
		/// Specifies the client side script that will be executd when a the mouse is moved over a web page element.
		/// </summary>
		/// <value>The MouseOver javascript function name.</value>
		/// <remarks>
		/// <p class="body">This function accepts two parameters (sender, and eventArgs). The <strong>sender</strong>
		/// parameter represents the object that fired the event. The <strong>eventArgs</strong> 
		/// parameter is an instance of the <a href="ItemEventArgs_members.html">ItemEventArgs</a> object,
		/// which exposes properties to access the current cell or row that the mouse pointer is hovering over.
		/// The <strong>sender</strong> object is passed as a string representation of the object. To obtain a reference to the <a href="WebDataGrid.html">WebDataGrid</a> object,
		/// use the $find function 
		/// available to Ajax.NET and the ScriptManager control. For more information, see the overview topic 
		/// on <a href="Infragistics2.WebUI.UltraWebGrid.ExtendFunctionality.html">extending the grid's functionality using client-side script</a>.
		///</p>
		/// </remarks>
		/// <seealso cref="MouseOut" />
		[LocalizedDescription("LD_CV_GridEventsMouseOver")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssembly, typeof(UITypeEditor))]
		
		[Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs" )]
		[Framework.SwitchToDesignView( true )]
		public string MouseOver
		{
			get
			{
				return this.GetProperty(MouseOverID);
			}
			set
			{
				this.SetProperty(MouseOverID, value);
			}
		
		}

		/// <summary>
		/// Specifies the client side script that will be executd when the user moves the mouse away from a web page element.
		/// </summary>
		/// <value>The MouseOut javascript function name.</value>
		/// <remarks>
		/// <p class="body">This function accepts two parameters (sender, and eventArgs). The <strong>sender</strong>
		/// parameter represents the object that fired the event. The <strong>eventArgs</strong> 
		/// parameter is an instance of the <a href="ItemEventArgs_members.html">ItemEventArgs</a> object,
		/// which exposes properties to access the current cell or row that the mouse pointer is hovering over.
		/// The <strong>sender</strong> object is passed as a string representation of the object. To obtain a reference to the <a href="WebDataGrid.html">WebDataGrid</a> object,
		/// use the $find function 
		/// available to Ajax.NET and the ScriptManager control. For more information, see the overview topic 
		/// on <a href="Infragistics2.WebUI.UltraWebGrid.ExtendFunctionality.html">extending the grid's functionality using client-side script</a>.
		///</p>
		/// </remarks>
		/// <seealso cref="MouseOver" />
		[LocalizedDescription("LD_CV_GridEventsMouseOut")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssembly, typeof(UITypeEditor))]
		
		[Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs" )]
		[Framework.SwitchToDesignView( true )]
		public string MouseOut
		{
			get
			{
				return this.GetProperty(MouseOutID);
			}
			set
			{
				this.SetProperty(MouseOutID, value);
			}
		
		}

		/// <summary>
		/// Specifies the client side script that will be executd when the user moves the mouse .
		/// </summary>
		/// <value>The MouseMove javascript function name.</value>
		/// <remarks>
		/// <p class="body">This function accepts two parameters (sender, and eventArgs). The <strong>sender</strong>
		/// parameter represents the object that fired the event. The <strong>eventArgs</strong> 
		/// parameter is an instance of the <a href="ItemEventArgs_members.html">ItemEventArgs</a> object,
		/// which exposes properties to access the current cell or row that the mouse pointer is hovering over.
		/// The <strong>sender</strong> object is passed as a string representation of the object. To obtain a reference to the <a href="WebDataGrid.html">WebDataGrid</a> object,
		/// use the $find function 
		/// available to Ajax.NET and the ScriptManager control. For more information, see the overview topic 
		/// on <a href="Infragistics2.WebUI.UltraWebGrid.ExtendFunctionality.html">extending the grid's functionality using client-side script</a>.
		///</p>
		/// </remarks>
		[LocalizedDescription("LD_CV_GridEventsMouseMove")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssembly, typeof(UITypeEditor))]
		
		[Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs" )]
		[Framework.SwitchToDesignView( true )]
		public string MouseMove
		{
			get
			{
				return this.GetProperty(MouseMoveID);
			}
			set
			{
				this.SetProperty(MouseMoveID, value);
			}
		
		}

		/// <summary>
		/// Specifies the client side script that will be executd when the user pushes a mouse button down over a web page element.
		/// </summary>
		/// <value>The MouseDown javascript function name.</value>
		/// <remarks>
		/// <p class="body">This function accepts two parameters (sender, and eventArgs). The <strong>sender</strong>
		/// parameter represents the object that fired the event. The <strong>eventArgs</strong> 
		/// parameter is an instance of the <a href="ItemEventArgs_members.html">ItemEventArgs</a> object,
		/// which exposes properties to access the current cell or row that the mouse pointer is hovering over.
		/// The <strong>sender</strong> object is passed as a string representation of the object. To obtain a reference to the <a href="WebDataGrid.html">WebDataGrid</a> object,
		/// use the $find function 
		/// available to Ajax.NET and the ScriptManager control. For more information, see the overview topic 
		/// on <a href="Infragistics2.WebUI.UltraWebGrid.ExtendFunctionality.html">extending the grid's functionality using client-side script</a>.
		///</p>
		/// </remarks>
		/// <seealso cref="MouseUp" />
		[LocalizedDescription("LD_CV_GridEventsMouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssembly, typeof(UITypeEditor))]
		
		[Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs" )]
		[Framework.SwitchToDesignView( true )]
		public string MouseDown
		{
			get
			{
				return this.GetProperty(MouseDownID);
			}
			set
			{
				this.SetProperty(MouseDownID, value);
			}
		
		}

		/// <summary>
		/// Specifies the client side script that will be executd when the user releases a mouse button over a web page element.
		/// </summary>
		/// <value>The MouseUp javascript function name.</value>
		/// <remarks>
		/// <p class="body">This function accepts two parameters (sender, and eventArgs). The <strong>sender</strong>
		/// parameter represents the object that fired the event. The <strong>eventArgs</strong> 
		/// parameter is an instance of the <a href="ItemEventArgs_members.html">ItemEventArgs</a> object,
		/// which exposes properties to access the current cell or row that the mouse pointer is hovering over.
		/// The <strong>sender</strong> object is passed as a string representation of the object. To obtain a reference to the <a href="WebDataGrid.html">WebDataGrid</a> object,
		/// use the $find function 
		/// available to Ajax.NET and the ScriptManager control. For more information, see the overview topic 
		/// on <a href="Infragistics2.WebUI.UltraWebGrid.ExtendFunctionality.html">extending the grid's functionality using client-side script</a>.
		///</p>
		/// </remarks>
		/// <seealso cref="MouseDown" />
		[LocalizedDescription("LD_CV_GridEventsMouseUp")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssembly, typeof(UITypeEditor))]
		
		[Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs" )]
		[Framework.SwitchToDesignView( true )]
		public string MouseUp
		{
			get
			{
				return this.GetProperty(MouseUpID);
			}
			set
			{
				this.SetProperty(MouseUpID, value);
			}
		
		}

        /// <summary>
        /// Specifies the client side script that will be executed when the user right-clicks over the web page.
        /// </summary>
        /// <value>The ContextMenu javascript function name.</value>
        /// <remarks>
        /// <p class="body">This function accepts two parameters (sender, and eventArgs). The <strong>sender</strong>
        /// parameter represents the object that fired the event. The <strong>eventArgs</strong> 
        /// parameter is an instance of the <a href="ItemEventArgs_members.html">ItemEventArgs</a> object,
        /// which exposes properties to access the current cell or row that the mouse pointer is hovering over.
        /// The <strong>sender</strong> object is passed as a string representation of the object. To obtain a reference to the <a href="WebDataGrid.html">WebDataGrid</a> object,
        /// use the $find function 
        /// available to Ajax.NET and the ScriptManager control. For more information, see the overview topic 
        /// on <a href="Infragistics2.WebUI.UltraWebGrid.ExtendFunctionality.html">extending the grid's functionality using client-side script</a>.
        ///</p>
        /// </remarks>
        [LocalizedDescription("LD_CV_GridEventsContextMenu")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssembly, typeof(UITypeEditor))]

        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [Framework.SwitchToDesignView(true)]
        public string ContextMenu
        {
            get
            {
                return this.GetProperty(ContextMenuID);
            }
            set
            {
                this.SetProperty(ContextMenuID, value);
            }

        }

		/// <summary>
		/// Specifies the client side script that will be executd when the user clicks on a web page element.
		/// </summary>
		/// <value>The javascript function name for the Click event.</value>
		/// <remarks>
		/// <p class="body">This function accepts two parameters (sender, and eventArgs). The <strong>sender</strong>
		/// parameter represents the object that fired the event. The <strong>eventArgs</strong> 
		/// parameter is an instance of the <a href="ItemEventArgs_members.html">ItemEventArgs</a> object,
		/// which exposes properties to access the current cell or row that the mouse pointer is hovering over.
		/// The <strong>sender</strong> object is passed as a string representation of the object. To obtain a reference to the <a href="WebDataGrid.html">WebDataGrid</a> object,
		/// use the $find function 
		/// available to Ajax.NET and the ScriptManager control. For more information, see the overview topic 
		/// on <a href="Infragistics2.WebUI.UltraWebGrid.ExtendFunctionality.html">extending the grid's functionality using client-side script</a>.
		///</p>
		/// </remarks>
		[LocalizedDescription("LD_CV_GridEventsClick")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssembly, typeof(UITypeEditor))]
		
		[Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs" )]
		[Framework.SwitchToDesignView( true )]
		public string Click
		{
			get
			{
				return this.GetProperty(ClickID);
			}
			set
			{
				this.SetProperty(ClickID, value);
			}
		
		}

		/// <summary>
		/// Specifies the client side script that will be executd when the user double clicks on a web page element.
		/// </summary>
		/// <value>The DoubleClick javascript function name.</value>
		/// <remarks>
		/// <p class="body">This function accepts two parameters (sender, and eventArgs). The <strong>sender</strong>
		/// parameter represents the object that fired the event. The <strong>eventArgs</strong> 
		/// parameter is an instance of the <a href="ItemEventArgs_members.html">ItemEventArgs</a> object,
		/// which exposes properties to access the current cell or row that the mouse pointer is hovering over.
		/// The <strong>sender</strong> object is passed as a string representation of the object. To obtain a reference to the <a href="WebDataGrid.html">WebDataGrid</a> object,
		/// use the $find function 
		/// available to Ajax.NET and the ScriptManager control. For more information, see the overview topic 
		/// on <a href="Infragistics2.WebUI.UltraWebGrid.ExtendFunctionality.html">extending the grid's functionality using client-side script</a>.
		///</p>
		/// </remarks>
		[LocalizedDescription("LD_CV_GridEventsDoubleClick")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssembly, typeof(UITypeEditor))]
		
		[Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs" )]
		[Framework.SwitchToDesignView( true )]
		public string DoubleClick
		{
			get
			{
				return this.GetProperty(DoubleClickID);
			}
			set
			{
				this.SetProperty(DoubleClickID, value);
			}
		
		}

		/// <summary>
		/// Specifies the client side script that will be executed when the grid is data bound.
		/// </summary>
		/// <value>The javascript function name for the DataBinding event.</value>
		/// <remarks>
		/// <p class="body">This function accepts two parameters (sender, and eventArgs). The <strong>sender</strong>
		/// parameter represents the object that fired the event. The <strong>eventArgs</strong> 
		/// parameter is an instance of the <a href="CancelEventArgs_members.html">CancelEventArgs</a> object,
		/// which exposes the cancel property to allow data binding if it is canceled by setting cancel to true.
		/// The <strong>sender</strong> object is passed as a string representation of the object. To obtain a reference to the <a href="WebDataGrid.html">WebDataGrid</a> object,
		/// use the $find function 
		/// available to Ajax.NET and the ScriptManager control. For more information, see the overview topic 
		/// on <a href="Infragistics2.WebUI.UltraWebGrid.ExtendFunctionality.html">extending the grid's functionality using client-side script</a>.
		///</p>
		/// </remarks>
		/// <seealso cref="DataBound" />
		[LocalizedDescription("LD_CV_GridEventsDataBinding")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssembly, typeof(UITypeEditor))]
		
		[Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEventArgs" )]
		[Framework.SwitchToDesignView( true )]
		public string DataBinding
		{
			get
			{
				return this.GetProperty(DataBindingID);
			}
			set
			{
				this.SetProperty(DataBindingID, value);
			}
		
		}

		/// <summary>
		/// Specifies the client side script that will be executed after the grid is data bound.
		/// </summary>
		/// <value>The javascript function name for the DataBound event.</value>
		/// <remarks>
		/// <p class="body">This function accepts two parameters (sender, and eventArgs). The <strong>sender</strong>
		/// parameter represents the object that fired the event. The <strong>eventArgs</strong> 
		/// parameter is an instance of the <a href="EventArgs_members.html">EventArgs</a> object.
		/// The <strong>sender</strong> object is passed as a string representation of the object. To obtain a reference to the <a href="WebDataGrid.html">WebDataGrid</a> object,
		/// use the $find function 
		/// available to Ajax.NET and the ScriptManager control. For more information, see the overview topic 
		/// on <a href="Infragistics2.WebUI.UltraWebGrid.ExtendFunctionality.html">extending the grid's functionality using client-side script</a>.
		///</p>
		/// </remarks>
		/// <seealso cref="DataBinding" />
		[LocalizedDescription("LD_CV_GridEventsDataBound")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssembly, typeof(UITypeEditor))]
		
		[Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid" )]
		[Framework.SwitchToDesignView( true )]
		public string DataBound
		{
			get
			{
				return this.GetProperty(DataBoundID);
			}
			set
			{
				this.SetProperty(DataBoundID, value);
			}
		
		}

		/// <summary>
		/// Specifies the client side script that will be executed when the user clicks the header checkbox. 
		/// </summary>
		/// <value>The HeaderCheckBoxClicking event name.</value>
		/// <remarks>
		/// <p class="body">This function accepts two parameters (sender, and eventArgs). The <strong>sender</strong>
		/// parameter represents the object that fired the event. The <strong>eventArgs</strong> 
		/// parameter is an instance of the <a href="Infragistics.Web.UI.GridControls.CancelHeaderCheckBoxEventArgs.html">CancelHeaderCheckBoxEventArgs</a> object,
		/// which allows you to control if the clicking event for the checkbox is canceled.
		/// The <strong>sender</strong> object is passed as a string representation of the object. To obtain a reference to the <a href="WebDataGrid.html">WebDataGrid</a> object,
		/// use the $find function 
		/// available to Ajax.NET and the ScriptManager control. For more information, see the overview topic 
		/// on <a href="Infragistics2.WebUI.UltraWebGrid.ExtendFunctionality.html">extending the grid's functionality using client-side script</a>.
		///</p>
		/// </remarks>
		[LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicking")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssembly, typeof(UITypeEditor))]
		
		[Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelHeaderCheckBoxEventArgs" )]
		[Framework.SwitchToDesignView( true )]
		public string HeaderCheckBoxClicking
		{
			get
			{
				return this.GetProperty(HeaderCheckBoxClickingID);
			}
			set
			{
				this.SetProperty(HeaderCheckBoxClickingID, value);
			}
		
		}

		/// <summary>
		/// Specifies the client side script that will be executed when the user clicks the header checkbox. 
		/// </summary>
		/// <value>The HeaderCheckBoxClicked event name.</value>
		/// <remarks>
		/// <p class="body">This function accepts two parameters (sender, and eventArgs). The <strong>sender</strong>
		/// parameter represents the object that fired the event. The <strong>eventArgs</strong> 
		/// parameter is an instance of the <a href="Infragistics.Web.UI.GridControls.HeaderCheckBoxEventArgs.html">HeaderCheckBoxEventArgs</a> object. The HeaderCheckBoxClicked event can be used to change the WebDataGrid's display property based on the enabled or disabled state of the header checkbox.
		/// The <strong>sender</strong> object is passed as a string representation of the object. To obtain a reference to the <a href="WebDataGrid.html">WebDataGrid</a> object,
		/// use the $find function 
		/// available to Ajax.NET and the ScriptManager control. For more information, see the overview topic 
		/// on <a href="Infragistics2.WebUI.UltraWebGrid.ExtendFunctionality.html">extending the grid's functionality using client-side script</a>.
		///</p>
        /// <p class="body"> The following sample demonstrates how to take action during the HeaderCheckBoxClicked event.</p>
        /// 
        /// <p class="body">Include the following code in your ASPX page.</p>
        /// <code lang="JavaScript">
        /// function HeaderCheckBoxClicked(sender, e) { var args = e.get_CheckBoxState(); if (args == 0) { document.forms[0].button.disabled
        /// = 'false'; } if (args == 1) { document.forms[0].button.disabled = 'false'; } else { document.forms[0].button.disabled = 'true'; } }</code>
        /// 
        /// <p class="body">Register the HeaderCheckBoxClicked event to the server-side <strong>ClientEvents</strong> property.</p>
        ///<code lang="JavaScript">
        ///WebDataGrid1.ClientEvents.HeaderCheckBoxClicked = "HeaderCheckBoxClicked";</code>
		/// </remarks>
		[LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicked")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssembly, typeof(UITypeEditor))]
		
		[Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.HeaderCheckBoxEventArgs" )]
		[Framework.SwitchToDesignView( true )]
		public string HeaderCheckBoxClicked
		{
			get
			{
				return this.GetProperty(HeaderCheckBoxClickedID);
			}
			set
			{
				this.SetProperty(HeaderCheckBoxClickedID, value);
			}
		
		}

		/// <summary>
		/// Specifies the client side script that will be executed when a row is rendered.
		/// </summary>
		/// <value>The RowRendering javascript function name.</value>
		/// <remarks>
		/// <p class="body">This function accepts two parameters (sender, and eventArgs). The <strong>sender</strong>
		/// parameter represents the object that fired the event. The <strong>eventArgs</strong> 
		/// parameter is an instance of the <a href="RowRenderingEventArgs_members.html">RowRenderingEventArgs</a> object,
		/// which exposes the relevant row associated with the event.
		/// The <strong>sender</strong> object is passed as a string representation of the object. To obtain a reference to the <a href="WebDataGrid.html">WebDataGrid</a> object,
		/// use the $find function 
		/// available to Ajax.NET and the ScriptManager control. For more information, see the overview topic 
		/// on <a href="Infragistics2.WebUI.UltraWebGrid.ExtendFunctionality.html">extending the grid's functionality using client-side script</a>.
		///</p>
		/// </remarks>
		/// <seealso cref="RowRendered" />
		[LocalizedDescription("LD_CV_GridEventsRowRendering")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssembly, typeof(UITypeEditor))]
		
		[Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderingEventArgs" )]
		[Framework.SwitchToDesignView( true )]
		public string RowRendering
		{
			get
			{
				return this.GetProperty(RowRenderingID);
			}
			set
			{
				this.SetProperty(RowRenderingID, value);
			}
		
		}

		/// <summary>
		/// Specifies the client side script that will be executed when a row is rendered. 
		/// <para>The event is fired for a given row as the last step of the rendering process of the row. For cases, when ScrollingMode is set to Virtual or Deferred the last batch of rows will not have the RowRendered events deferred onto the client. This means that in the end of the scroll operation the RowRendered events for the last batch (relevant for that scroll) of rows will not fire.</para>
		/// </summary>
		/// <value> The RowRendered javascript function name.</value>
		/// <remarks>
		/// <p class="body">This function accepts two parameters (sender, and eventArgs). The <strong>sender</strong>
		/// parameter represents the object that fired the event. The <strong>eventArgs</strong> 
		/// parameter is an instance of the <a href="RowRenderingEventArgs_members.html">RowRenderingEventArgs</a> object.
		/// The HeightChanged property of the event is set to true by default 
		/// when the event is called for a given row but it can be overriden.
		/// The <strong>sender</strong> object is passed as a string representation of the object. To obtain a reference to the <a href="WebDataGrid.html">WebDataGrid</a> object,
		/// use the $find function 
		/// available to Ajax.NET and the ScriptManager control. For more information, see the overview topic 
		/// on <a href="Infragistics2.WebUI.UltraWebGrid.ExtendFunctionality.html">extending the grid's functionality using client-side script</a>.
		///</p>
		/// </remarks>
		/// <seealso cref="RowRendering" />
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssembly, typeof(UITypeEditor))]
		
		[LocalizedDescription("LD_CV_GridEventsRowRendered")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderedEventArgs" )]
		[Framework.SwitchToDesignView( true )]
		public string RowRendered
		{
			get
			{
				return this.GetProperty(RowRenderedID);
			}
			set
			{
				this.SetProperty(RowRenderedID, value);
			}
		
		}

        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            Framework.AutoPostBackFlags flags = ((WebDataGrid)this.Owner).AutoPostBackFlags;

            switch (indexOfClientEventName)
            {
                case KeyDownID:
                    return AutoPostBackFlag.Off;

                case HeaderCheckBoxClickedID:
                    return flags.HeaderCheckBoxChecked ?
                        ((WebDataGrid)this.Owner).EnableAjax ? AutoPostBackFlag.Async : AutoPostBackFlag.On :
                        AutoPostBackFlag.Off;

                default:
                    return base.PostBackAction(indexOfClientEventName);
            }
        }

        private static string[] _namesLocal = new string[] { "KeyDown", "KeyPress", "KeyUp", "MouseOver", "MouseOut", "MouseMove", "MouseDown", "MouseUp", "Click", "ContextMenu", "DoubleClick", "DataBinding", "DataBound", "HeaderCheckBoxClicking", "HeaderCheckBoxClicked", "RowRendering", "RowRendered" };
	}



}
