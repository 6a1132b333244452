using System.ComponentModel;                                using System;
using System.Web.UI;                                        using System.Collections;
using System.Text;                                          using System.Reflection;
using System.Drawing.Design;                                using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;           using System.Globalization;
using System.Web;                                           using System.Xml.Serialization;
using System.Web.UI.Design;                                 using System.Text.RegularExpressions;
using Infragistics.WebUI.Shared;                            // Presentation Styles

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
	/// <summary>
	/// The base class for a Tab or TabSeparator in an UltraWebTab control.
	/// </summary>
	public abstract class TabItem : IStateManager
	{
		/// <summary>
		/// Short keys for entries in the item's StateBag. Each must stay unique, and renaming one
		/// stops values saved under the old key from loading after a postback.
		/// </summary>
		internal const string
			Default_Image				= "T_A" ,
			Hover_Image					= "T_B" ,
			Selected_Image				= "T_C" ,
			Disabled_Image				= "T_D" ,
			Tag_				= "T_E" ,		Text_				= "T_F" ,
			Key_				= "T_G" ,		Visible_			= "T_K" ,
			Enabled_			= "T_L" ,		Url_				= "T_U" ,
			Border_Style		= "T_Q" ,		Border_Width		= "T_W" ,
			Border_Color		= "T_Y" ,		Tool_Tip			= "T_T" ,
			Image_Alignment		= "T_I" ,		UserControl_Url		= "T_J" ,
			ContentPaneID		= "T_M" ,		NextRowID		    = "T_O" ,
			ScrollableID		= "T_P" ,		AccessKeyID		    = "T_R" ,
			AsyncOptionID		= "T_Z" ,		FrameTitleID		= "T_0" ,
			EnableRelativeLayoutID	= "T_1"			;

        /// <summary>
        /// Only the Style getter assigns this field; SaveViewState and TrackViewState read it
        /// directly and skip or pass it as it stands.
        /// </summary>
        internal Infragistics.WebUI.Shared.Style	style;
        internal bool						isTrackingViewState;
        internal StateBag					viewState;
        internal UltraWebTab				owner;
        internal bool						isTab;
        internal bool						edge;
        internal string[]					cssNames;

        internal TabItem()
		{
        }

        /// <summary>
        /// Text is set before tracking starts, so it counts as initial state. A null text leaves
        /// the default empty string.
        /// </summary>
        internal TabItem(string text, bool isTrack)
		{
			if (text != null)
				Text = text;
			if (isTrack)
				TrackViewState();
		}		
		
		/// <summary>
		/// Gets or sets the default image to display in the Item.
		/// </summary>
		[ LocalizedCategory("LC_Appearance")
		, LocalizedDescription("LD_TabItem_P_DefaultImage")
		, NotifyParentProperty(true)
		, DefaultValue("")
		, Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))
		]
		public string DefaultImage
		{
			get { return StyleHelper.GetProp(ViewState, Default_Image, String.Empty); }
			set { StyleHelper.SetProp(ViewState, Default_Image, value, String.Empty); }
		}

		/// <summary>
		/// Gets the item's Style.
		/// </summary>
		[ LocalizedCategory("LC_Appearance")
		, LocalizedDescription("LD_TabItem_P_Style")
		, TypeConverter(typeof(ExpandableObjectConverter))
		, NotifyParentProperty(true)
		, PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Infragistics.WebUI.Shared.Style Style
		{
			// The result is stored back into the field so that SaveViewState, which reads only the
			// field, sees the same instance callers changed.
			get { return style = StyleHelper.GetProp(style, isTrackingViewState); }
            set { StyleHelper.SetProp(Style, value); }
		}

		/// <summary>
		/// Gets or sets a user defined data object.
		/// </summary>
		[ LocalizedCategory("LC_Data")
		, DefaultValue(null)
		, LocalizedDescription("LD_TabItem_P_Tag")
		, TypeConverter(typeof(TagConverter))
		, NotifyParentProperty(true)
		]
		public object Tag
		{
			// Reads the raw entry, so an unset Tag returns null.
			get { return ViewState[ Tag_ ]; }
			set { StyleHelper.SetProp(ViewState, Tag_, value, null); }
		}

		/// <summary>
		/// Gets or sets a key that identifies the item within the Tabs collection.
		/// </summary>
		[ LocalizedCategory("LC_Data")
		, LocalizedDescription("LD_TabItem_P_Key")
		, NotifyParentProperty(true)
		, DefaultValue(null)
		]
		public string Key
		{
			get { return StyleHelper.GetProp(ViewState, Key_, null); }
			set { StyleHelper.SetProp(ViewState, Key_, (object)value, null); }
		}

		/// <summary>
		/// Gets or sets the Text to be displayed in the button.
		/// </summary>
		[ LocalizedCategory("LC_Appearance")
		, LocalizedDescription("LD_TabItem_P_Text")
		, NotifyParentProperty(true)
		, DefaultValue("")
		, Localizable(true)
		]
		public string Text
		{
			get { return StyleHelper.GetProp(ViewState, Text_, String.Empty); }
			set 
			{ 
				// The exact string "NotSet" is never stored; it becomes "NotSet " with a trailing
				// space, and that is what the getter returns.
				if ("NotSet".Equals(value))
					value += " ";
				StyleHelper.SetProp(ViewState, Text_, value, String.Empty); 
			}
		}

		/// <summary>
		/// Gets or sets the type of alignment (left, right, center) of the image relative to the text.
		/// </summary>
		[ LocalizedCategory("LC_Appearance")
		, LocalizedDescription("LD_TabItem_P_ImageAlignment")
		, NotifyParentProperty(true)
		, DefaultValue( System.Web.UI.WebControls.ImageAlign.Left )
		]
		public System.Web.UI.WebControls.ImageAlign ImageAlign
		{
			get { return StyleHelper.GetProp(ViewState, Image_Alignment, System.Web.UI.WebControls.ImageAlign.Left); }
			set { StyleHelper.SetProp(ViewState, Image_Alignment, value, System.Web.UI.WebControls.ImageAlign.Left); }
		}


		/// <summary>
		/// Indicates whether this item should be rendered. 
		/// </summary>
		[ LocalizedCategory("LC_Appearance")
		, LocalizedDescription("LD_TabItem_P_Visible")
		, NotifyParentProperty(true)
		, DefaultValue(true)
		]
		public bool Visible
		{
			get { return StyleHelper.GetProp(ViewState, Visible_, true); }
			set 
			{ 
				// The owner's selected index is reset before the new visibility is stored.
				if (owner != null) owner.rp.ResetSelectedIndex();
				StyleHelper.SetProp(ViewState, Visible_, value, true); 
			}
		}

		/// <summary>
		/// Gets or sets whether the next tab should be rendered on the next row.
		/// </summary>
		[ LocalizedCategory("LC_Appearance")
		, LocalizedDescription("LD_TabItem_P_NextRow")
		, NotifyParentProperty(true)
		, DefaultValue(false)
		]
		public bool NextRow
		{
			get { return StyleHelper.GetProp(ViewState, NextRowID, false); }
			set { StyleHelper.SetProp(ViewState, NextRowID, value, false); }
		}

		/// <summary>
		/// Gets a reference to the UltraWebTab to which this object belongs.
		/// </summary>
		[ Browsable(false)
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public UltraWebTab Owner
		{
			get { return owner; }
		}

		/// <summary>
		/// Falls back from Text to Key to a placeholder. In design mode with MultiRow display it
		/// also appends a row label.
		/// </summary>
		public override string ToString()
		{		
			string str = Text;
			if (StyleHelper.String0(str).Length == 0)
			{
				str = Key;
				if (StyleHelper.String0(str).Length == 0)
					str = isTab? "[Tab]" : "[Separator]";
			}

			if (owner != null && owner.IsDesign && owner.DisplayMode == DisplayMode.MultiRow)
			{
				// Walks the items in order, counting row breaks until it reaches this item.
				int rowCount = 0;
				for (int i = 0; i < owner.Tabs.Count; i++)
				{
					TabItem ti = owner.Tabs[i];
					if (i == 0)
					{
						if (ti == this)
						{
							str += "[1st Row]";
							break;
						}
						// Apart from the first item, only items whose own NextRow is true can
						// receive a row label.
						if (NextRow == false)
							break;
						continue;
					}

					TabItem last = owner.Tabs[i-1];
					if (ti.NextRow)
					{
						// A Tab that follows a separator with NextRow does not add another row;
						// the pair counts as one break. A break at index 1 after a leading
						// separator is not counted either.
						if (!(ti is Tab) || last is Tab || !last.NextRow)
						{
							if (i > 1 || last is Tab)
								rowCount++;
						}

						if (ti == this)
						{
							// The post-increment adds one for the first row. Example: the first
							// counted break makes rowCount 1, the test passes, and rowCount
							// becomes 2, giving " [2nd Row]". No label is added when the previous
							// item is a separator with NextRow.
							if (rowCount++ > 0 && (!last.NextRow || !(last is TabSeparator)))
							{
								string rstr = string.Empty;
								if (rowCount == 2)
									rstr = " [2nd Row]";
								else if (rowCount == 3)
									rstr = " [3rd Row]";
								else
									rstr = " [" + rowCount.ToString() + "th Row]";
								str += rstr;
								break;
							}
						}
					}
				}
			}

			return str;
		}

        /// <summary>
        /// Copies only style, text, default image, tag, visibility and key; ImageAlign, NextRow and
        /// the other images stay as they were. Values go through the setters, so they are tracked
        /// if this item is tracking. source must not be null.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void CopyFrom(TabItem source)
		{
            ((System.Web.UI.WebControls.Style)Style).CopyFrom(source.Style);
			Text		 = source.Text;
			DefaultImage = source.DefaultImage;
			Tag			 = source.Tag;
			Visible		 = source.Visible;
			Key			 = source.Key;
		}

		#region Private Members
		/// <summary>
		/// Created on first use, with case-sensitive keys. A bag created after tracking began
		/// starts tracking at once, so later sets are saved.
		/// </summary>
		internal StateBag ViewState
		{
			get
			{
				if ( this.viewState == null )
				{
					this.viewState = new StateBag( false );

					if ( this.isTrackingViewState )
						((IStateManager) this.viewState).TrackViewState();				
				}

				return this.viewState;
			}
		}
		#endregion Private Members
		#region IStateManager members


		bool IStateManager.IsTrackingViewState
		{
			get { return this.isTrackingViewState; }
		}


        /// <summary>
        /// Starts tracking, then marks every existing entry and the style dirty. The whole state is
        /// then saved on the next SaveViewState, including values set before tracking began.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void SetDirty()
		{
			TrackViewState();

			if ( this.viewState != null )
				foreach ( string key in this.viewState.Keys )
					this.viewState.SetItemDirty( key, true );

            StyleHelper.DirtyState(style);
		}

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object SaveViewState()
		{
            // Slot 0 holds the item's own state and slot 1 the style's. Null is returned when both
            // are empty, so the collection stores nothing for this item.
            Object[] values = new Object[2];

			if ( this.viewState!= null)
				values[0] = ((IStateManager) this.viewState).SaveViewState();

			// save the view state for the style
			if ( this.style != null )
				values[1] = ((IStateManager) this.style).SaveViewState();

			if ( values[0] == null && values[1] == null )
				return null;

			return values;
		}

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void LoadViewState(object savedState)
		{
			// Null, or anything that is not an object array, is ignored.
			if ( !(savedState is object[]) )   
				return;

			object[] values = (object[])savedState;

			// Loading goes through the ViewState and Style properties, which create the bag and
			// the style on demand.
			if ( values.Length > 0 && values[0] != null)
				((IStateManager)this.ViewState).LoadViewState( values[0] );

			// load the view state for the style
			if ( values.Length >= 2 && values[1] != null )
				((IStateManager) this.Style).LoadViewState( values[1] );
		}

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void TrackViewState()
		{
			// Repeated calls do nothing.
			if ( isTrackingViewState )
				return;

			isTrackingViewState = true;

			if ( this.viewState != null )
				((IStateManager)this.viewState).TrackViewState();

			// track changes for the Style
			StyleHelper.TrackState(style);
		}
		#endregion
	}
    /// <summary>
    /// Convert the Tag to string.
    /// </summary>
    /// <remarks>
    /// This can't be in design assembly.
    /// </remarks>
    public class TagConverter : TypeConverter
    {
        /// <summary>
        /// Determine whether converter could convert a value to string.
        /// </summary>
        /// <param name="context">The object context.</param>
        /// <param name="sourceType">The type want to convert from.</param>
        /// <returns>True is serializable to code expression, otherwise is False.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }
        /// <summary>
        /// If string convert to string, pass.
        /// </summary>
        /// <param name="context">The object context.</param>
        /// <param name="culture">The culture info. Not used.</param>
        /// <param name="value">The Tag object.</param>
        /// <returns>string.</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Strings pass through unchanged.
            if (value != null && value is string) return value;
            return base.ConvertFrom(context, culture, value);
        }
        /// <summary>
        /// Convert to string.
        /// </summary>
        /// <param name="context">The object context.</param>
        /// <param name="culture">The culture info. Not used.</param>
        /// <param name="value">The Tag object.</param>
        /// <param name="destinationType">String, or InstanceDescriptor.</param>
        /// <returns>String expression.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // The value object itself is returned, not converted; null becomes an empty
                // string.
                if (value != null)
                {
                    return value;
                }
                else
                    return "";
            }
            if (destinationType == typeof(InstanceDescriptor))
            {
                try
                {
                    // Describes the value as new string(char[]) built from value.ToString(). A
                    // SecurityException falls through to the base converter.
                    ConstructorInfo ci = typeof(string).GetConstructor(new Type[] { typeof(char[]) });
                    string str = value.ToString();
                    return new InstanceDescriptor(ci, new object[] { str.ToCharArray() });
                }
                catch (System.Security.SecurityException) { }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
        /// <summary>
        /// Convert to InstanceDescriptor only.
        /// </summary>
        /// <param name="context">The object context.</param>
        /// <param name="destinationType">The type want convert to.</param>
        /// <returns>true is lsitted, otherwise false.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

    }
}
