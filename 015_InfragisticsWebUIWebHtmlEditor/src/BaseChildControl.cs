/*
 * Supplies the shared base for the editor's child controls and a style class that can be reset and
 * tested for emptiness. BaseChildControl keeps Key and Act in view state and finds its owning
 * editor from an explicit reference or by walking up to four parents. Visibility and the
 * localization resolver both follow that owner. SaveItemViewState packs identity and appearance
 * into one separator-delimited string, and LoadItemViewState restores the appearance fields from
 * the split pieces. BaseStyle adds Clear and IsEmpty over the same set of style properties.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing.Design;
namespace Infragistics.WebUI.WebHtmlEditor{

	[ ToolboxItem( false ) ]
	public class BaseChildControl : System.Web.UI.WebControls.WebControl, System.Web.UI.INamingContainer{

		/// <summary>
		/// Explicit owner; when null, OwnerEditor searches the parent chain instead.
		/// </summary>
		private WebHtmlEditor _ownerEditor;
		/// <summary>
		/// Exposed read-only through DialogID and carried over by CopyProps.
		/// </summary>
		internal String _dialogID=String.Empty;


		/// <summary>
		/// Only this constructor sets predictable client IDs; the internal owner constructor leaves
		/// ClientIDMode unchanged.
		/// </summary>
		public BaseChildControl():base()
		{
			ClientIDMode = System.Web.UI.ClientIDMode.Predictable;
		}

		internal BaseChildControl(WebHtmlEditor owner):base(){
			_ownerEditor=owner;
		}

		[NotifyParentProperty(true),DefaultValue(""),LocalizedDescription("LD_BaseChildControl_P_Key")]
		public virtual string Key{
			get {
				object o=ViewState["Key"];
				return (o is string) ? (string)o : String.Empty ;
			}
			set { ViewState["Key"]=value; }
		}


		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string ActName {
			get {
				string key=Key;
				return ( key.Length > 0 )?key:Act.ToString();
			}
		}

		[Browsable(false),DefaultValue(ActionType.None),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual ActionType Act {
			get {
				object o=ViewState["Act"];
				if(o is ActionType) return (ActionType)o;
				else if(o is int) return (ActionType)(int)o;
				return ActionType.None;
			}
			set { ViewState["Act"]=value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string DialogID {
			get{return _dialogID;}
		}

		[NotifyParentProperty(true)]
		public override System.Drawing.Color BackColor {
			get {
				try{ return base.BackColor ;}catch(System.Exception){}
				return System.Drawing.Color.Empty;
			}
			set{ base.BackColor=value; }
		}
		[NotifyParentProperty(true)]
		public override System.Drawing.Color BorderColor {
			get {
				try{ return base.BorderColor ;}catch(System.Exception){}
				return System.Drawing.Color.Empty;
			}
			set{ base.BorderColor=value; }
		}
		[NotifyParentProperty(true)]
		public override BorderStyle BorderStyle {
			get {return base.BorderStyle ;}
			set{ base.BorderStyle=value; }
		}
		[NotifyParentProperty(true)]
		public override Unit BorderWidth {
			get { return base.BorderWidth ;}
			set{ base.BorderWidth=value; }
		}
		[NotifyParentProperty(true)]
		public override string CssClass {
			get {return base.CssClass;}
			set{ base.CssClass=value; }
		}
		[NotifyParentProperty(true)]
		public override System.Web.UI.WebControls.FontInfo Font {
			get {return base.Font;}
		}
		[NotifyParentProperty(true)]
		public override System.Drawing.Color ForeColor {
			get {
				try{return base.ForeColor;}catch(System.Exception){}
				return System.Drawing.Color.Empty;
			}
			set{ base.ForeColor=value;	}
		}
		[NotifyParentProperty(true)]
		public override Unit Height {
			get {
				try{return base.Height;}catch(System.Exception){}
				return Unit.Empty;
			}
			set{ base.Height=value;	}
		}
		[NotifyParentProperty(true)]
		public override Unit Width {
			get{
				try{return base.Width;}catch(System.Exception){}
				return Unit.Empty;
			}
			set{ base.Width=value; }
		}

		[NotifyParentProperty(true)]
		public override bool Enabled {
			get {return base.Enabled ;}
			set{ base.Enabled=value; }
		}
		[NotifyParentProperty(true)]
		public override string ToolTip {
			get {return base.ToolTip; }
			set{ base.ToolTip=value; }
		}
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool Visible{
			get {
				WebHtmlEditor e=OwnerEditor;
				return ( e == null || e.IsDesignMode || e.Visible );
			} set{ }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string ID {
			get{ return base.ID;}
			set{	base.ID=value;	}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string AccessKey {
			get {return base.AccessKey;}
			set{ base.AccessKey=value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override short TabIndex {
			get {return base.TabIndex;}
			set{ base.TabIndex=value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool EnableViewState {
			get {return base.EnableViewState;	}
			set{ base.EnableViewState=value; }
		}



		/// <summary>
		/// Falls back to Shared.GetDummyResolver when there is no owner or the owner's resolver is
		/// null.
		/// </summary>
		internal LocalizationResolver Resolver{
			get{
				LocalizationResolver resolver=null;
				WebHtmlEditor e=OwnerEditor;
				if(e!=null){
					resolver=e.Resolver;
				}
				if(resolver==null){
					resolver=Shared.GetDummyResolver();
				}
				return resolver;
			}
		}

		/// <summary>
		/// The parent walk stops after four levels, so an editor that is the fifth ancestor is not
		/// found and null is returned.
		/// </summary>
		internal WebHtmlEditor OwnerEditor {
			get {
				if(_ownerEditor!=null) return _ownerEditor;
				System.Web.UI.Control c=this;
				for(int i=0;i<4;i++){
					c=c.Parent;
					if(c==null) return null;
					if(c is WebHtmlEditor){
						return (WebHtmlEditor)c;
					}
				}
				return null;
			}
			set {_ownerEditor=value;}
		}
		/// <summary>
		/// Checks the parent, then the grandparent, then the explicit owner's Toolbar; the last
		/// step uses the field, not OwnerEditor, so it is skipped when no owner was assigned.
		/// </summary>
		internal Toolbar OwnerToolbar{
			get{
				System.Web.UI.Control parent=Parent;
				Toolbar tb=parent as Toolbar;
				if(tb==null && parent!=null){
					tb=parent.Parent as Toolbar;
				}
				if(tb==null && _ownerEditor!=null){
					tb=_ownerEditor.Toolbar;
				}
				return tb;
			}
		}

		public override string ToString() {
			return Act.ToString();
		}

		/// <summary>
		/// Matches on Key equality, or on Act only when action is not None, so passing None matches
		/// by key alone; returns null when neither matches.
		/// </summary>
		public virtual BaseChildControl FindByKeyOrType(ActionType action ,string key){
			if(Key.Equals(key) || ( action != ActionType.None && Act == action)){
				return this;
			}
			return null;
		}

		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void CopyProps(System.Web.UI.WebControls.WebControl src){
			if(src==null) return ;
			WebHtmlEditor.CopyStyle(this,src);
			CopyBaseAttributes(src);
			Enabled=src.Enabled;
			ToolTip=src.ToolTip;
			BaseChildControl bcc=src as BaseChildControl;
			if(bcc==null)return;
			Act=bcc.Act;
			Key=bcc.Key;
			_ownerEditor=bcc._ownerEditor;
			_dialogID=bcc._dialogID;
		}

		/// <summary>
		/// Exposes the protected TrackViewState, and the guard keeps it from being started twice.
		/// </summary>
		internal void TrackViewStateInternal(){
			if(!IsTrackingViewState)TrackViewState();
		}

		/// <summary>
		/// script must be non-null; a non-empty script becomes onclick, and an empty one disables a
		/// button except in design mode.
		/// </summary>
		internal void WriteScript(System.Web.UI.HtmlTextWriter writer,WebHtmlEditor owner,string script,bool button){
			if(script.Length>0){
				writer.AddAttribute("onclick",script);
			}
			else if(button && !owner.IsDesignMode){
				writer.AddAttribute(HtmlTextWriterAttribute.Disabled,"disabled");
			}
		}

		/// <summary>
		/// Produces eleven fields joined by '\x04': act, index, Act as int, Key, ToolTip, BackColor
		/// ARGB, BorderColor ARGB, BorderWidth, Width, Height, BorderStyle as int. Unset values
		/// become empty fields, and invariant culture keeps numbers parseable on any server
		/// culture.
		/// </summary>
		internal virtual string SaveItemViewState(string act,int index){
			return String.Format(CultureInfo.InvariantCulture,"{0}{1}{2}{1}{3}{1}{4}{1}{5}{1}{6}{1}{7}{1}{8}{1}{9}{1}{10}{1}{11}",
			act,'\x04',index,(int)Act,Key,ToolTip,
			BackColor.IsEmpty?String.Empty:(BackColor.ToArgb().ToString(CultureInfo.InvariantCulture)),
			BorderColor.IsEmpty?String.Empty:(BorderColor.ToArgb()).ToString(CultureInfo.InvariantCulture),
			BorderWidth.IsEmpty?String.Empty:BorderWidth.ToString(CultureInfo.InvariantCulture),
			Width.IsEmpty?String.Empty:Width.ToString(CultureInfo.InvariantCulture),
			Height.IsEmpty?String.Empty:Height.ToString(CultureInfo.InvariantCulture),
			(BorderStyle==BorderStyle.NotSet)?String.Empty:((int)BorderStyle).ToString(CultureInfo.InvariantCulture))	;
		}

		/// <summary>
		/// Expects the split array from SaveItemViewState, with at least eleven entries; entries 0
		/// to 2 are left to the caller and Act is not restored here. An empty entry leaves that
		/// property unchanged, so opaque red saved as -65536 comes back through
		/// Color.FromArgb(-65536).
		/// </summary>
		internal virtual void LoadItemViewState(string[] flags){
			Key=flags[3];
			ToolTip=flags[4];
			if(flags[5].Length>0){
				BackColor=System.Drawing.Color.FromArgb(Int32.Parse(flags[5],CultureInfo.InvariantCulture));
			}
			if(flags[6].Length>0){
				BorderColor=System.Drawing.Color.FromArgb(Int32.Parse(flags[6],CultureInfo.InvariantCulture));
			}
			if(flags[7].Length>0){
				BorderWidth=Unit.Parse(flags[7],CultureInfo.InvariantCulture);
			}
			if(flags[8].Length>0){
				Width=Unit.Parse(flags[8],CultureInfo.InvariantCulture);
			}
			if(flags[9].Length>0){
				Height=Unit.Parse(flags[9],CultureInfo.InvariantCulture);
			}
			if(flags[10].Length>0){
				BorderStyle=(BorderStyle)Int32.Parse(flags[10],CultureInfo.InvariantCulture);
			}
		}
	}//end class


	/// <summary>
	/// Passing a StateBag makes the style read and write that bag directly.
	/// </summary>
	public class BaseStyle : System.Web.UI.WebControls.Style{
		internal BaseStyle(System.Web.UI.StateBag bag):base(bag){
		}

		internal BaseStyle(bool trackViewState){
			System.GC.SuppressFinalize(this);

			if(trackViewState){
				TrackViewState();
			}
		}

		/// <summary>
		/// Each property is assigned only when it is not already empty, so untouched properties get
		/// no new view-state entry.
		/// </summary>
		public virtual void Clear() {
			if( !BackColor.IsEmpty ) BackColor=System.Drawing.Color.Empty;
			if( !BorderColor.IsEmpty ) BorderColor=System.Drawing.Color.Empty;
			if( BorderStyle != BorderStyle.NotSet ) BorderStyle=BorderStyle.NotSet;
			if( !BorderWidth.IsEmpty ) BorderWidth=Unit.Empty;
			if( CssClass.Length > 0 ) CssClass=String.Empty;
			if( !ForeColor.IsEmpty ) ForeColor=System.Drawing.Color.Empty;
			if( !Height.IsEmpty ) Height=Unit.Empty;
			if( !Width.IsEmpty ) Width=Unit.Empty;
			if( Font.Bold ) Font.Bold=false;
			if( Font.Italic ) Font.Italic=false;
			if( Font.Overline ) Font.Overline=false;
			if( Font.Strikeout ) Font.Strikeout=false;
			if( Font.Underline ) Font.Underline=false;
			if( Font.Name.Length > 0 ) Font.Name="";
		}

		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsEmpty{
			get{
				if(BackColor.IsEmpty && BorderColor.IsEmpty && BorderStyle==BorderStyle.NotSet
					&& BorderWidth.IsEmpty && CssClass.Length==0 && ForeColor.IsEmpty
					&& Height.IsEmpty && Width.IsEmpty && !Font.Bold && !Font.Italic && !Font.Overline
					&& !Font.Strikeout && !Font.Underline && Font.Name.Length==0){
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Empty style yields an empty string; otherwise a localized marker from SR.
		/// </summary>
		public override String ToString()
		{
			if(IsEmpty)
			{
				return String.Empty;
			}
			return SR.GetString("LD_HasData");
		}



	}//end class
}//namespace
