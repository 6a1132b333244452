using System;
using Infragistics.Web.UI.Framework;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Contains <see cref="GridCell"/> <b>client-bindings</b> members, which are used in the <see cref="RowEditingTemplate"/> instance.
	/// </summary>
	public class RowEditingClientBindingCollection : ObjectCollection
	{
		#region Static Fields
		/// <summary>
		/// Maps a full type name to its row index in _supportedControls. It is filled lazily on
		/// first construction, so the static JavaScriptGetter/JavaScriptSetter methods find nothing
		/// until some collection instance has been created.
		/// </summary>
		private static Hashtable _supportedControlMap;
		/// <summary>
		/// Maps a full type name of a control that never gets a binding to its row index in
		/// _excludedControls. It is filled lazily by the same constructor call.
		/// </summary>
		private static Hashtable _excludedControlMap;


		#region Supported and Excluded controls

		#region Supported controls table
		/// <summary>
		/// Each row is { full type name, getter script, setter script }. {ClientID}, {UniqueID} and
		/// {value} are placeholders in the script text. Index 1 is read as the getter and index 2
		/// as the setter, so every row must keep that order and length.
		/// </summary>
		private static string[][] _supportedControls = new string[][] {
				 // Asp.net server controls
				new string[] { "System.Web.UI.WebControls.TextBox",
					"$get({ClientID}).value",
					"$get({ClientID}).value={value} == null ? '' : {value}"
				},
				new string[] { "System.Web.UI.WebControls.CheckBox",
					"$get({ClientID}).checked",
					"$get({ClientID}).checked={value}"
				},
				new string[] { "System.Web.UI.WebControls.Calendar",
					"$get({ClientID}).value",
					"$get({ClientID}).value={value}"
				},
				new string[] { "System.Web.UI.WebControls.DropDownList",
					"$get({ClientID}).value",
					"$get({ClientID}).value={value}"
				},
				new string[] { "System.Web.UI.WebControls.ListBox",
					"$get({ClientID}).value",
					"$get({ClientID}).value={value}"
				},
				new string[] { "System.Web.UI.WebControls.RadioButtonList",
					"(function(){\r\n" +
						"\tvar r_b_elems=document.getElementsByName({UniqueID});\r\n" +
						"\tfor(var i=0;i<r_b_elems.length;i++)\r\n" +
						"\t\tif(r_b_elems[i].checked)\r\n" +
						"\t\t\treturn r_b_elems[i].value;\r\n" +
						"\treturn null;\r\n" +
					"})()",

					"{\r\n" +
						"\tvar $rbl$=document.getElementsByName({UniqueID});\r\n" +
						"\tfor(var $i$=0;$i$<$rbl$.length;$i$++)\r\n" +
						"\t\tif($rbl$[$i$].checked=($rbl$[$i$].value=={value} ? true : false))\r\n" +
						"\t\t\tbreak;\r\n" +
					"}"
				},

				// Ig Web server components
				new string[] { "Infragistics.WebUI.WebCombo.WebCombo",
					"igcmbo_getComboById({ClientID}).getValue()",
					"igcmbo_getComboById({ClientID}).setValue({value})"
				},
				new string[] { "Infragistics.WebUI.WebDataInput.WebTextEdit",
					"igedit_getById({ClientID}).getValue()",
					"igedit_getById({ClientID}).setValue({value})"
				},
				new string[] { "Infragistics.WebUI.WebDataInput.WebNumericEdit",
					"igedit_getById({ClientID}).getValue()",
					"igedit_getById({ClientID}).setValue({value})"
				},
				new string[] { "Infragistics.WebUI.WebDataInput.WebCurrencyEdit",
					"igedit_getById({ClientID}).getValue()",
					"igedit_getById({ClientID}).setValue({value})"
				},
				new string[] { "Infragistics.WebUI.WebDataInput.WebDateTimeEdit",
					"igedit_getById({ClientID}).getValue()",
					"igedit_getById({ClientID}).setValue({value})"
				},
				new string[] { "Infragistics.WebUI.WebDataInput.WebMaskEdit",
					"igedit_getById({ClientID}).getValue()",
					"igedit_getById({ClientID}).setValue({value})"
				},
				new string[] { "Infragistics.WebUI.WebDataInput.WebPercentEdit",
					"igedit_getById({ClientID}).getValue()",
					"igedit_getById({ClientID}).setValue({value})"
				},
				new string[] { "Infragistics.WebUI.WebSchedule.WebDateChooser",
					"igdrp_getComboById({ClientID}).getValue()",
					"igdrp_getComboById({ClientID}).setValue({value})"
				},

				// Ig Web Ajax controls
				new string[] { "Infragistics.Web.UI.EditorControls.WebTextEditor",
					"$find({ClientID}).get_value()",
					"$find({ClientID}).set_value({value})"
				},
				new string[] { "Infragistics.Web.UI.EditorControls.WebMaskEditor",
					"$find({ClientID}).get_value()",
					"$find({ClientID}).set_value({value})"
				},
				new string[] { "Infragistics.Web.UI.EditorControls.WebNumericEditor",
					"$find({ClientID}).get_value()",
					"$find({ClientID}).set_value({value})"
				},
				new string[] { "Infragistics.Web.UI.EditorControls.WebPercentEditor",
					"$find({ClientID}).get_value()",
					"$find({ClientID}).set_value({value})"
				},
				new string[] { "Infragistics.Web.UI.EditorControls.WebCurrencyEditor",
					"$find({ClientID}).get_value()",
					"$find({ClientID}).set_value({value})"
				},
				new string[] { "Infragistics.Web.UI.EditorControls.WebDateTimeEditor",
					"$find({ClientID}).get_value()",
					"$find({ClientID}).set_value({value})"
				},
				new string[] { "Infragistics.Web.UI.EditorControls.WebDatePicker",
					"$find({ClientID}).get_value()",
					"$find({ClientID}).set_value({value})"
				},
				new string[] { "Infragistics.Web.UI.EditorControls.WebMonthCalendar",
					"$find({ClientID}).get_value()",
					"$find({ClientID}).set_value({value})"
				},
				new string[] { "Infragistics.Web.UI.EditorControls.WebRating",
					"$find({ClientID}).get_value()",
					"$find({ClientID}).set_value({value})"
				},

				// There are no third party controls
		};
		#endregion Supported controls table

		#region Excluded controls table
		/// <summary>
		/// Matching is by exact full type name, so a subclass of a listed type is not excluded
		/// unless its own name is added here.
		/// </summary>
		private static string[] _excludedControls = new string[] {
													 "System.Web.UI.WebControls.Label",
													 "System.Web.UI.WebControls.BaseDataList",
													 "System.Web.UI.WebControls.Button",
													 "System.Web.UI.WebControls.TableRow",
													 "System.Web.UI.WebControls.Table",
													 "System.Web.UI.WebControls.TableCell",
													 "System.Web.UI.WebControls.Image",
													 "System.Web.UI.WebControls.LinkButton",
													 "System.Web.UI.WebControls.DataListItem",
													 "System.Web.UI.WebControls.FileUpload",
													 "System.Web.UI.WebControls.HyperLink",
													 "System.Web.UI.WebControls.LoginName",
													 "System.Web.UI.WebControls.Panel",
													 "System.Web.UI.WebControls.SiteMapNodeItem",
													 "System.Web.UI.WebControls.ValidationSummary"
								   };
		#endregion Excluded controls table

		#endregion Supported and Excluded controls
		#endregion Static Fields

		private RowEditingTemplate _editRow;

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public RowEditingClientBindingCollection()
		{
			// Both constructors must run this, because the static lookups above read the maps
			// directly and do not initialise them.
			InitStaticFields();
		}
		/// <summary>
		/// Override Constructor
		/// </summary>
		public RowEditingClientBindingCollection( RowEditingTemplate editRow )
		{
			_editRow = editRow;
			InitStaticFields();
		}
		#endregion Constructor

		/// <summary>
		/// Returns a reference to the parent instance of RowEditingTemplate.
		/// </summary>
		public RowEditingTemplate RowEditing
		{
			get
			{
				return _editRow;
			}
		}

		/// <summary>
		/// This fills each map once, only while it is still null. The null check and the fill are
		/// not synchronised, so two first-time constructions at the same moment can both build a
		/// map; the content is the same either way.
		/// </summary>
		private void InitStaticFields()
		{
			if ( _supportedControlMap == null )
			{
				_supportedControlMap = new Hashtable( 10 );
				// Names are unique in the table. If a name were repeated, the later row would win,
				// because the indexer overwrites the earlier entry.
				for ( int i = 0; i < _supportedControls.Length; i++ )
				{
					_supportedControlMap[ _supportedControls[ i ][ 0 ] ] = i;
				}
			}
			if ( _excludedControlMap == null )
			{
				_excludedControlMap = new Hashtable( 10 );
				for ( int i = 0; i < _excludedControls.Length; i++ )
				{
					_excludedControlMap[ _excludedControls[ i ] ] = i;
				}
			}
		}

		/// <summary>
		/// Returns a JavaScript getter for the client-side editor control that matches the specified type.
		/// </summary>
		/// <param name="controlType">A type instance that is used to match a client-side control.</param>
		/// <returns></returns>
		public static string JavaScriptGetter( Type controlType )
		{
			// A null type yields an empty script rather than an exception, the same result as an
			// unsupported type.
			if ( controlType == null )
				return string.Empty;
			return JavaScriptGetter( controlType.FullName );
		}

		/// <summary>
		/// Returns a JavaScript getter for the client-side editor control that matches the specified type.
		/// </summary>
		/// <param name="controlTypeName">A string type that is used to match a client-side control.</param>
		/// <returns></returns>
		public static string JavaScriptGetter( string controlTypeName )
		{
			// The order must be check excluded before supported to avoid inheritance issue
			if ( _excludedControlMap[ controlTypeName ] == null &&
				_supportedControlMap[ controlTypeName ] != null )
			{
				// The excluded check runs before the supported one, so a name listed in both
				// tables gets no getter. The row index comes from the map and is cast back from a
				// boxed int.
				return _supportedControls[ ( int ) _supportedControlMap[ controlTypeName ] ][ 1 ];
			}
			// An empty string means there is no client getter for this control type.
			return string.Empty;
		}

		/// <summary>
		/// Returns a JavaScript setter for the client-side editor control that matches the specified type.
		/// </summary>
		/// <param name="controlType">A type instance that is used to match a client-side control.</param>
		/// <returns></returns>
		public static string JavaScriptSetter( Type controlType )
		{
			if ( controlType == null )
				return string.Empty;
			return JavaScriptSetter( controlType.FullName );
		}

		/// <summary>
		/// Returns a JavaScript setter for the client-side editor control that matches the specified type.
		/// </summary>
		/// <param name="controlTypeName">A string type that is used to match a client-side control.</param>
		/// <returns></returns>
		public static string JavaScriptSetter( string controlTypeName )
		{
			// The order must be check excluded before supported
			if ( _excludedControlMap[ controlTypeName ] == null &&
				_supportedControlMap[ controlTypeName ] != null )
			{
				// Index 2 of the row is the setter script, which still holds the {value}
				// placeholder.
				return _supportedControls[ ( int ) _supportedControlMap[ controlTypeName ] ][ 2 ];
			}
			return string.Empty;
		}

		/// <summary>
		/// Updates the client bindings collection to match the controls within the template.
		/// </summary>
		public void SyncWithControls( ControlCollection controls )
		{
		}

		/// <summary>
		/// This flattens a control tree depth-first into list, keeping only WebControls whose exact
		/// type is not excluded. It still recurses into excluded controls, so their children can be
		/// collected. The recursion depth equals the tree depth.
		/// </summary>
		private void StraightenControlCollection( ControlCollection controls, List<WebControl> list )
		{
			foreach ( Control control in controls )
			{
				if ( control is WebControl &&
					_excludedControlMap[ control.GetType().FullName ] == null )
					list.Add( control as WebControl );
				StraightenControlCollection( control.Controls, list );
			}
		}

		#region Helper methods
		/// <summary>
		/// Returns the position of the client binding associated with the specified control, or -1.
		/// </summary>
		protected internal int GetControlPosition( WebControl control )
		{
			// This is a linear scan by control ID, so the first binding wins if IDs repeat. A
			// control with a null ID matches a binding whose ControlID is also null.
			for ( int i = 0; i < this.Count; i++ )
			{
				if ( this[ i ].ControlID == control.ID )
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Creates collection object
		/// </summary>
		/// <param name="objectType">Object type</param>
		/// <returns>Collection object</returns>
		protected internal override ICollectionObject CreateCollectionObject( string objectType )
		{
			// Only this exact type name is created during state loading. Any other name returns
			// null.
			if ( objectType == "RowEditingClientBinding" ) return new RowEditingClientBinding();
			return null;
		}
		#endregion Helper methods

		#region Add
		/// <summary>
		/// Adds a <see cref="RowEditingClientBinding"/> to the collection.
		/// </summary>
		/// <param name="item">A <see cref="RowEditingClientBinding"/> instance.</param>
		public virtual int Add( RowEditingClientBinding item )
		{
			// Add the new item to the collection
			int index = this.InternalAdd( item );
			// An item added after tracking has started must track its own view state too, or its
			// later changes would not be saved.
			if ( ( (IStateManager)this ).IsTrackingViewState ) ( (IStateManager)item ).TrackViewState();

			// Notify the item that it has been added to the collection
			( (ICollectionObject)item ).OnAddedToCollection( this );
			return index;
		}
		#endregion Add

		#region Indexers
		/// <summary>
		/// Returns an instance of the <see cref="RowEditingClientBinding"/> at the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		public new RowEditingClientBinding this[ int index ]
		{
			get
			{
				return ( RowEditingClientBinding )this.List[ index ];
			}
			set
			{
				this.List[ index ] = value;
			}
		}
		/// <summary>
		/// Returns an instance of the <see cref="RowEditingClientBinding"/> matched by the specified column key.
		/// </summary>
		/// <param name="columnKey">The column's key.</param>
		public new RowEditingClientBinding this[ string columnKey ]
		{
			get
			{
				for ( int i = 0; i < this.Count; i++ )
				{
					// This is a linear scan returning the first binding with this key, or null
					// when none matches.
					if ( this[ i ].ColumnKey == columnKey )
						return this[ i ];
				}
				return null;
			}
		}
		#endregion Indexers
	}
}
