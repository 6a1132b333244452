/*
 * Maps server control types to client-side JavaScript snippets that read or write a templated
 * editor control's value, and holds the RowEditingClientBinding entries of a row editing template.
 * Two static tables, one of supported types with getter and setter scripts and one of excluded
 * types, become type-name Hashtables the first time any instance is constructed. The static
 * JavaScriptGetter and JavaScriptSetter read those maps. Bindings added through Add start
 * view-state tracking when the collection already tracks, and they learn their parent collection,
 * which gives them the template through RowEditing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;

using Infragistics.Web.UI.Framework;


namespace Infragistics.Web.UI.GridControls
{
	#region RowEditingClientBindingCollection
    public class RowEditingClientBindingCollection : ObjectCollection
    {


        #region Static data tables
        /// <summary>
        /// Each row is {full type name, getter script, setter script}: index 0 is the lookup key, 1
        /// is returned by JavaScriptGetter and 2 by JavaScriptSetter. Scripts carry the
        /// placeholders {ClientID}, {UniqueID} and {value}, which are not substituted here. The
        /// TextBox setter parses as value = ({value} == null ? '' : {value}), so a null writes an
        /// empty string. The RadioButtonList getter returns the checked button's value or null. Its
        /// setter sets each button's checked flag to whether that button's value equals {value},
        /// stopping at the first match.
        /// </summary>
        private static string[][] _supportedControls = {
                                  #region Standard Web Controls
                                  new string[]{ 
                                        "System.Web.UI.WebControls.TextBox" 
                                      , 
@"$get({ClientID}).value"
                                      ,
@"$get({ClientID}).value={value} == null ? '' : {value}"
                                  },

                                  new string[]{ 
                                        "System.Web.UI.WebControls.CheckBox" 
                                        , 
@"$get({ClientID}).checked"
                                        ,
@"$get({ClientID}).checked={value}"
                                  },

                                  new string[]{ 
                                        "System.Web.UI.WebControls.Calendar" 
                                        , 
@"$get({ClientID}).value"
                                        ,
@"$get({ClientID}).value={value}"
                                  },

                                  new string[]{ 
                                        "System.Web.UI.WebControls.DropDownList" 
                                        , 
@"$get({ClientID}).value"
                                        ,
@"$get({ClientID}).value={value}"
                                  },

                                  new string[]{ 
                                        "System.Web.UI.WebControls.ListBox" 
                                        , 
@"$get({ClientID}).value"
                                        ,
@"$get({ClientID}).value={value}"
                                  },

                                  new string[]{ 
                                        "System.Web.UI.WebControls.RadioButtonList" 
                                        , 
@"(function(){
	var r_b_elems=document.getElementsByName({UniqueID});
	for(var i=0;i<r_b_elems.length;i++)
		if(r_b_elems[i].checked)
			return r_b_elems[i].value;
	return null;
})()"
                                        ,

@"{
	var $rbl$=document.getElementsByName({UniqueID});
	for(var $i$=0;$i$<$rbl$.length;$i$++)
		if($rbl$[$i$].checked=($rbl$[$i$].value=={value} ? true : false))
			break;
}"
                                  },

                                #endregion Standard Web Controls

                                #region Infragistics NSDTs
                                  new string[]{ 
                                        "Infragistics.WebUI.WebCombo.WebCombo" 
                                        , 
@"igcmbo_getComboById({ClientID}).getValue()"
                                        ,
@"igcmbo_getComboById({ClientID}).setValue({value})"
                                  },



                                  new string[]{ 
                                        "Infragistics.WebUI.WebDataInput.WebTextEdit" 
                                        , 
@"igedit_getById({ClientID}).getValue()"
                                        ,
@"igedit_getById({ClientID}).setValue({value})"
                                  },

                                  new string[]{ 
                                        "Infragistics.WebUI.WebDataInput.WebNumericEdit" 
                                        , 
@"igedit_getById({ClientID}).getValue()"
                                        ,
@"igedit_getById({ClientID}).setValue({value})"
                                  },

                                  new string[]{ 
                                        "Infragistics.WebUI.WebDataInput.WebCurrencyEdit" 
                                        , 
@"igedit_getById({ClientID}).getValue()"
                                        ,
@"igedit_getById({ClientID}).setValue({value})"
                                  },

                                  new string[]{ 
                                        "Infragistics.WebUI.WebDataInput.WebDateTimeEdit" 
                                        , 
@"igedit_getById({ClientID}).getValue()"
                                        ,
@"igedit_getById({ClientID}).setValue({value})"
                                  },

                                  new string[]{ 
                                        "Infragistics.WebUI.WebDataInput.WebMaskEdit" 
                                        , 
@"igedit_getById({ClientID}).getValue()"
                                        ,
@"igedit_getById({ClientID}).setValue({value})"
                                  },

                                  new string[]{ 
                                        "Infragistics.WebUI.WebDataInput.WebPercentEdit" 
                                        , 
@"igedit_getById({ClientID}).getValue()"
                                        ,
@"igedit_getById({ClientID}).setValue({value})"
                                  },



                                  new string[]{ 
                                        "Infragistics.WebUI.WebSchedule.WebDateChooser" 
                                        , 
@"igdrp_getComboById({ClientID}).getValue()"
                                        ,
@"igdrp_getComboById({ClientID}).setValue({value})"
                                  },

                                #endregion Infragistics NSDTs

                                #region Infragistics Editors
                                  
                                  new string[]{ 
                                        "Infragistics.Web.UI.EditorControls.WebTextEditor" 
                                        , 
@"$find({ClientID}).get_value()"
                                        ,
@"$find({ClientID}).set_value({value})"
                                  },

                                  new string[]{ 
                                        "Infragistics.Web.UI.EditorControls.WebMaskEditor" 
                                        , 
@"$find({ClientID}).get_value()"
                                        ,
@"$find({ClientID}).set_value({value})"
                                  },

                                  new string[]{ 
                                        "Infragistics.Web.UI.EditorControls.WebNumericEditor" 
                                        , 
@"$find({ClientID}).get_value()"
                                        ,
@"$find({ClientID}).set_value({value})"
                                  },

                                  new string[]{ 
                                        "Infragistics.Web.UI.EditorControls.WebPercentEditor" 
                                        , 
@"$find({ClientID}).get_value()"
                                        ,
@"$find({ClientID}).set_value({value})"
                                  },

                                  new string[]{ 
                                        "Infragistics.Web.UI.EditorControls.WebCurrencyEditor" 
                                        , 
@"$find({ClientID}).get_value()"
                                        ,
@"$find({ClientID}).set_value({value})"
                                  },

                                  new string[]{ 
                                        "Infragistics.Web.UI.EditorControls.WebDateTimeEditor" 
                                        , 
@"$find({ClientID}).get_value()"
                                        ,
@"$find({ClientID}).set_value({value})"
                                  },

                                  new string[]{ 
                                        "Infragistics.Web.UI.EditorControls.WebDatePicker" 
                                        , 
@"$find({ClientID}).get_value()"
                                        ,
@"$find({ClientID}).set_value({value})"
                                  },

                                  new string[]{ 
                                        "Infragistics.Web.UI.EditorControls.WebMonthCalendar" 
                                        , 
@"$find({ClientID}).get_value()"
                                        ,
@"$find({ClientID}).set_value({value})"
                                  },

                                  new string[]{ 
                                        "Infragistics.Web.UI.EditorControls.WebRating" 
                                        , 
@"$find({ClientID}).get_value()"
                                        ,
@"$find({ClientID}).set_value({value})"
                                  },
                                #endregion Infragistics Editors
                                  };
        /// <summary>
        /// Types listed here never get a script, even if also put in _supportedControls, and
        /// StraightenControlCollection skips them while still walking their children. No name
        /// currently appears in both tables.
        /// </summary>
        private static string[] _excludedControls = 
                                  { 
                                        "System.Web.UI.WebControls.Label" 
                                      , "System.Web.UI.WebControls.BaseDataList" 
                                      , "System.Web.UI.WebControls.Button" 
                                      , "System.Web.UI.WebControls.TableRow" 
                                      , "System.Web.UI.WebControls.Table" 
                                      , "System.Web.UI.WebControls.TableCell" 
                                      , "System.Web.UI.WebControls.Image" 
                                      , "System.Web.UI.WebControls.LinkButton" 
                                      , "System.Web.UI.WebControls.DataListItem" 
                                      , "System.Web.UI.WebControls.FileUpload" 
                                      , "System.Web.UI.WebControls.HyperLink" 
                                      , "System.Web.UI.WebControls.LoginName" 
                                      , "System.Web.UI.WebControls.Panel" 
                                      , "System.Web.UI.WebControls.SiteMapNodeItem" 
                                      , "System.Web.UI.WebControls.ValidationSummary" 
                                  };

        /// <summary>
        /// Maps a full type name to its row index in _supportedControls; built lazily by
        /// InitStaticFields and shared by all instances.
        /// </summary>
        private static System.Collections.Hashtable _supportedControlMap;
        /// <summary>
        /// Maps a full type name to its position in _excludedControls; only whether a key is
        /// present is ever tested.
        /// </summary>
        private static System.Collections.Hashtable _excludedControlMap;
        #endregion Static data tables

        /// <summary>
        /// The template this collection belongs to; null when the parameterless constructor is
        /// used.
        /// </summary>
        private RowEditingTemplate _editRow;

        #region Constructors
        public RowEditingClientBindingCollection()
            : base()
        {
            // Makes sure the static lookup maps exist even for collections created without a
            // template.
            this.InitStaticFields();
        }

        public RowEditingClientBindingCollection(RowEditingTemplate editRow)
            : base()
        {
            this._editRow = editRow;
            // Filling the maps here is what lets the static JavaScriptGetter and JavaScriptSetter
            // find entries, since only the constructors call InitStaticFields.
            this.InitStaticFields();
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Lets a binding reach its template through its parent collection when it writes its
        /// client properties.
        /// </summary>
        public RowEditingTemplate RowEditing
        {
            get { return _editRow; }
        }
        #endregion Properties

        #region Methods
        private void InitStaticFields()
        {
            // Each map is built only while its field is still null, so later instances reuse the
            // first build; the two checks are independent.
            if (_supportedControlMap == null)
            {
                // Capacity is the row count plus 10 spare slots; with the 23 rows shown, that is
                // 33.
                _supportedControlMap = new System.Collections.Hashtable(_supportedControls.Length + 10);
                // Keys by the type name in column 0; if a name appeared twice, the later row's
                // index would win. Example: CheckBox maps to 1, so lookups return
                // _supportedControls[1].
                for (int i = 0; i < _supportedControls.Length; i++)
                    _supportedControlMap[_supportedControls[i][0]] = i;
            }
            if (_excludedControlMap == null)
            {
                _excludedControlMap = new System.Collections.Hashtable(_excludedControls.Length + 10);
                // Same pattern for the 15 excluded names, giving a capacity of 25.
                for (int i = 0; i < _excludedControls.Length; i++)
                    _excludedControlMap[_excludedControls[i]] = i;
            }
        }

        /// <summary>
        /// A null type gives an empty string. Otherwise the lookup goes by FullName, so only the
        /// exact listed types match; a subclass of TextBox, whose FullName differs, gets no script.
        /// </summary>
        public static string JavaScriptGetter(Type controlType)
        {
            if (controlType == null)
                return string.Empty;

            return JavaScriptGetter(controlType.FullName);
        }

        public static string JavaScriptGetter(string controlTypeName)
        {
            // A name gets a script only when it is absent from the exclusion map and present in
            // the supported map. Hashtable returns null for a missing key, so unknown names fall
            // through. Example: "System.Web.UI.WebControls.CheckBox" yields row 1's getter
            // "$get({ClientID}).checked", while "System.Web.UI.WebControls.Label" is excluded and
            // yields an empty string.
            if (_excludedControlMap[controlTypeName] == null
                && _supportedControlMap[controlTypeName] != null)
                return _supportedControls[(int)_supportedControlMap[controlTypeName]][1];
            // An empty string means there is no known getter for this type.
            return string.Empty;
        }

        /// <summary>
        /// Mirrors JavaScriptGetter but returns column 2, the setter script.
        /// </summary>
        public static string JavaScriptSetter(Type controlType)
        {
            if (controlType == null)
                return string.Empty;

            return JavaScriptSetter(controlType.FullName);
        }

        public static string JavaScriptSetter(string controlTypeName)
        {
            // Same exclusion-then-support test as the getter; for DropDownList it returns
            // "$get({ClientID}).value={value}".
            if (_excludedControlMap[controlTypeName] == null
                && _supportedControlMap[controlTypeName] != null)
                return _supportedControls[(int)_supportedControlMap[controlTypeName]][2];
            return string.Empty;
        }


        public void SyncWithControls(System.Web.UI.ControlCollection controls)
        {
        }

        /// <summary>
        /// Flattens a control tree depth-first into list, putting each parent ahead of its
        /// children.
        /// </summary>
        private void StraightenControlCollection(System.Web.UI.ControlCollection controls
            , System.Collections.Generic.List<System.Web.UI.WebControls.WebControl> list)
        {
            foreach (System.Web.UI.Control ctl in controls)
            {
                // Adds only WebControl instances whose exact type is not excluded; plain Controls
                // and excluded types are skipped themselves.
                if (ctl is System.Web.UI.WebControls.WebControl
                    && _excludedControlMap[ctl.GetType().FullName] == null)
                    list.Add(ctl as System.Web.UI.WebControls.WebControl);

                // Recurses into every control's children, including skipped ones, so a TextBox
                // inside an excluded Panel is still collected.
                StraightenControlCollection(ctl.Controls, list);
            }
        }

        /// <summary>
        /// Scans the bindings in order, comparing each ControlID to the control's ID, and returns
        /// the first matching index, so with duplicates the earliest wins.
        /// </summary>
        protected internal int GetControlPosition(System.Web.UI.WebControls.WebControl control)
        {
            for (int i = 0; i < this.Count; i++)
                if (this[i].ControlID == control.ID)
                    return i;
            // Returns -1 when no binding names this control, which includes an empty collection.
            return -1;
        }

        protected internal override ICollectionObject CreateCollectionObject(string objectType)
        {
            // The string matches what RowEditingClientBinding reports from
            // ICollectionObject.GetObjectType; any other string gives null.
            if(objectType=="RowEditingClientBinding")
                return new RowEditingClientBinding();

            return null;
        }
        #endregion Methods

        #region ObjectCollection implementation

        public virtual int Add(RowEditingClientBinding item)
        {
            int ret = this.InternalAdd(item);
            // An item added after the collection began tracking view state starts tracking too,
            // because changes made before TrackViewState are not recorded in view state. The
            // OnAddedToCollection call that follows sets the item's parent link, which
            // RowEditingClientBinding.SaveClientProperties uses to reach RowEditing.
            if(((System.Web.UI.IStateManager)this).IsTrackingViewState)
                ((System.Web.UI.IStateManager)item).TrackViewState();
            ((ICollectionObject)item).OnAddedToCollection(this);
            return (int) ret;
        }
        #endregion ObjectCollection implementation

        #region Collection redefinitions

        public RowEditingClientBinding this[int index]
        {
            get
            {
                return (RowEditingClientBinding)this.List[index];
            }
            set
            {
                // Replaces the entry in place; unlike Add, it neither starts view-state tracking
                // on the new item nor calls OnAddedToCollection on it.
                this.List[index] = value;
            }
        }

        /// <summary>
        /// Finds a binding by column key with a case-sensitive linear scan; the first match wins,
        /// and null comes back when none matches.
        /// </summary>
        public RowEditingClientBinding this[String columnKey]
        {
            get
            {
                for (int i = 0; i < this.Count; i++)
                    if (this[i].ColumnKey == columnKey)
                        return this[i];
                return null;
            }
        }

        #endregion Collection redefinitions
    }
	#endregion RowEditingClientBindingCollection
}
