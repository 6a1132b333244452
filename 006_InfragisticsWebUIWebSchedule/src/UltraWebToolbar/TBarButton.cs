namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar {
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    using Infragistics.WebUI.Shared;

    using Infragistics.WebUI.Design;

    
	/// <summary>
	/// A button item of the toolbar.
	/// </summary>
	public class TBarButton : Infragistics.WebUI.WebSchedule.UltraWebToolbar.TBFocusable, IStateManager, ITBarButton {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TBarButton class.
        /// </summary>
        public TBarButton() {
            initialize();
        }

        /// <summary>
        /// Initializes a new instance of the TBarButton class with the given text.
        /// </summary>
        public TBarButton(string text) {
            // Tracking starts before Text is set, so the text given to this constructor is marked
            // as changed and is saved in view state.
            this.TrackViewState();
            this.Text = text;
            this.initialize();
        }
        #endregion

        #region Internal Properties

        /// <summary>
        /// Reading and writing each style property back to itself makes sure all three style
        /// objects exist. They then track view state whenever IsTrackingViewState is already true.
        /// </summary>
        private void initialize() {
            this.eventFactory = EventFactory.CreateFactory(typeof(ButtonEvent));
            DefaultStyle = DefaultStyle;
            HoverStyle = HoverStyle;
            SelectedStyle = SelectedStyle;
        }

        /// <summary>
        /// Group button selection state modifier.
        /// </summary>
        public void Pressed(bool state) {
            this.Selected = state;
        }
        #endregion

        #region AutoPostBack Property
        /// <summary>
        /// Determines whether runat = server button will cause postback.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraWebToolbar_P_Button_AutoPostback")]
        [DefaultValue(true)]
        [NotifyParentProperty(true)]
        public bool AutoPostBack {
            get {
                object b = ViewState["AutoPost"];
                // A missing entry means true, so AutoPostBack is on by default.
                return (null == b) || (bool)b;
            }
            set { ViewState["AutoPost"] = value; }
        }
        #endregion

        #region Enabled Property
        /// <summary>
        /// Gets or sets whether the button is enabled.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraWebToolbar_P_Enabled")]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        public bool Enabled {
            get {
                object b = ViewState["Enabled"];
                return (null == b) || (bool)b;
            }
            // Outside the toolbar's initialization phase, and when not at design time, enabling a
            // button on a disabled toolbar throws InvalidOperationException. Disabling a button is
            // always allowed, and so is enabling it while the toolbar is not yet initialized or
            // when the button has no toolbar.
            set {
                UltraWebToolbar toolbar = ToolBar;
                if (toolbar != null) {
                    bool initializationPhase = toolbar.HasNotInitialized;

                    if (!initializationPhase) {
                        if (toolbar.Site == null || !(toolbar.Site.DesignMode)) {
                            if (value && !toolbar.Enabled) throw new InvalidOperationException(SR.GetString("LE_V2_EnableItemOnDisabledToolBar"));
                        }
                    }
                }
                ViewState["Enabled"] = value;
            }
        }

        /// <summary>
        /// Keeps the current Enabled value under "oldEnabled" and then disables the button.
        /// LoadEnabled puts it back. Because Enabled is set to false, this never hits the
        /// disabled-toolbar check.
        /// </summary>
        internal void SaveEnabled() {
            ViewState["oldEnabled"] = Enabled;
            Enabled = false;
        }

        /// <summary>
        /// Writes to view state directly instead of using the Enabled setter, so restoring true
        /// works even while the toolbar is disabled. When no value was saved, nothing changes,
        /// which makes a second call harmless.
        /// </summary>
        internal void LoadEnabled() {
            object old = ViewState["oldEnabled"];
            if (old != null) {
                ViewState["Enabled"] = (bool)old;
                ViewState["oldEnabled"] = null;
            }
        }
        #endregion

        #region Selected Property
        /// <summary>
        /// Specifies whether a button is initially selected.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraWebToolbar_P_Selected")]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        public bool Selected {
            get {
                // Any value that is not a bool, including a missing entry, reads as false.
                object o = ViewState["C"];
                if (!(o is bool)) {
                    return false;
                }
                return (bool)o;
            }
            // A selected button in a group writes false to the "C" entry of its sibling buttons,
            // so the change is kept in view state and at most one button in the group stays
            // selected.
            set {
                // True when the value is not changing. Setting the same value still writes view
                // state but skips the group and post-change work below.
                bool sm = value == Selected;
                ViewState["C"] = value;

                if (Parent is TBButtonGroup) {
                    TBButtonGroup parentGroup = (TBButtonGroup)Parent;
                    UltraWebToolbar toolbar = ToolBar;

                    if (!sm && parentGroup != null && toolbar != null) {
                        if (value) {
                            foreach (TBarButton button in parentGroup.Buttons) {
                                if (button != this) {
                                    button.ViewState["C"] = false;
                                }
                            }
                        }

                        // When the toolbar has postChangeValidate set to On, the change is marked
                        // on the toolbar, on the group and on this button. The button's mark is On
                        // for selected and Off for cleared.
                        if (toolbar.postChangeValidate == PostChange.On) {
                            parentGroup.postChangeState = toolbar.postChangeState = PostChange.On;
                            postChangeState = value ? PostChange.On : PostChange.Off;
                        }
                    }
                } else if (!sm) {
                    UltraWebToolbar toolbar = ToolBar;
                    if (toolbar != null) {
                        if (toolbar.postChangeValidate == PostChange.On) {
                            // Set amidst the dichotomy that parent toolbar has already rendered the state of this button.
                            // During SaveControlState event the toolbar will cause re-write of window.__toolbar to
                            // align with the value we set here.
                            toolbar.postChangeState = PostChange.On;
                            postChangeState = value ? PostChange.On : PostChange.Off;
                        }
                    }
                }
            }
        }
        #endregion

        #region Text Property

        /// <summary>
        /// Gets or sets the alternate text for the <see cref="Button"/>.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraWebToolbar_P_Text")]
        [Localizable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string Text {
            get {
                object b = ViewState["Text"];
                if (b != null) {
                    return (string)b;
                }
                return string.Empty;
            }
            set { ViewState["Text"] = value; }
        }
        #endregion

        #region Image properties

        #region Image Property

        /// <summary>
        /// Gets or sets the URL of the Default icon used to mark the <see cref="Button"/>.
        /// </summary>
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [FileEditorType(FileTypes.WebImageFiles)]
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Images")]
        [LocalizedDescription("LD_UltraWebToolbar_P_Image")]
        [UrlProperty()]
        [Browsable(false)]
        public string Image {
            get {
                return this.Images.DefaultImage.Url;
            }
            set {
                // The "specified" flag is set by the setter even when the value is empty. Only
                // ResetImage clears it.
                defaultImageSpecified = true;
                this.Images.DefaultImage.Url = value;
            }
        }

        /// <exclude/>
        [ EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetImage() {
            this.defaultImageSpecified = false;
            this.Images.DefaultImage.Reset();
        }

        /// <exclude/>
        [ EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetDisabledImage() {
            this.disabledImageSpecified = false;
            this.Images.DisabledImage.Reset();
        }

        /// <exclude/>
        [ EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetSelectedImage() {
            this.selectedImageSpecified = false;
            this.Images.SelectedImage.Reset();
        }

        /// <exclude/>
        [ EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetHoverImage() {
            this.hoverImageSpecified = false;
            this.Images.HoverImage.Reset();
        }

        #endregion

        #region TargetFrame Property
        /// <summary>
        /// Specifies the name of the Frame to be loaded when <see cref="TargetURL"/> property is set.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraWebToolbar_P_TargetFrame")]
        public string TargetFrame {
            get {
                object targetFrame = this.ViewState["TargetFrame"];
                if (targetFrame != null) {
                    return (string)targetFrame;
                }
                return null;
            }
            set {
                this.ViewState["TargetFrame"] = value;
            }
        }
        #endregion

        #region TargetURL Property
        /// <summary>
        /// Gets or sets the URL to navigate to when the <see cref="Button"/> is clicked.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraWebToolbar_P_TargetURL")]
        public string TargetURL {
            get {
                object targetURL = this.ViewState["TargetURL"];
                if (targetURL != null) {
                    return (string) targetURL;
                }
                return null;
            }
            set {
                this.ViewState["TargetURL"] = value;
            }
        }
        #endregion

        #region DisabledImage Property

        /// <summary>
        /// Specifies the URL of the Disabled icon used to mark the control.
        /// </summary>
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [FileEditorType(FileTypes.WebImageFiles)]
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Images")]
        [LocalizedDescription("LD_UltraWebToolbar_P_DisabledImage")]
        [UrlProperty()]
        [Browsable(false)]
        public string DisabledImage {
            get {
                return this.Images.DisabledImage.Url;
            }
            set {
                disabledImageSpecified = true;
                this.Images.DisabledImage.Url = value;
            }
        }

        #endregion

        #region HoverImage Property

        /// <summary>
        /// Specifies the URL of the Hover icon used to mark the control.
        /// </summary>
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [FileEditorType(FileTypes.WebImageFiles)]
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Images")]
        [LocalizedDescription("LD_UltraWebToolbar_P_HoverImage")]
        [UrlProperty()]
        [Browsable(false)]
        public string HoverImage {
            get {
                return this.Images.HoverImage.Url;
            }
            set {
                hoverImageSpecified = true;
                this.Images.HoverImage.Url = value;
            }
        }

        #endregion

        #region SelectedImage Property

        /// <summary>
        /// Specifies the URL of the Selected icon used to mark the control.
        /// </summary>
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [FileEditorType(FileTypes.WebImageFiles)]
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Images")]
        [LocalizedDescription("LD_UltraWebToolbar_P_SelectedImage")]
        [UrlProperty()]
        [Browsable(false)]
        public string SelectedImage {
            get {
                return this.Images.SelectedImage.Url;
            }
            set {
                selectedImageSpecified = true;
                this.Images.SelectedImage.Url = value;
            }
        }

        #endregion

        #region Images Property
        /// <summary>
        /// <p class="body">A <see cref="ButtonImageUrls"/> object that contains the selected, hover, disabled, and default image urls..</p>
        /// </summary>
        [DefaultValue("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedCategory("LC_Images")]
        [LocalizedDescription("LD_TBarButton_P_Images")]
        public ButtonImageUrls Images {
            // Created on first use with the current tracking state, so images created after
            // tracking starts still record their changes.
            get {
                if (_images == null) {
                    _images = new ButtonImageUrls(IsTrackingViewState);
                }
                return _images;
            }
        }

		#endregion

        #endregion

        #region Hover..Default..Image Provider Impl

		private IButtonImagePropertyProvider mBippImpl;

		/// <exclude/>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IButtonImagePropertyProvider bippImpl {
			get {
				return this.mBippImpl;
			}
			// The specified flags are taken as a snapshot when the provider is assigned. Setting
			// an image afterwards does not update the flags the provider already holds.
			set {
				this.mBippImpl = value;
				if ((this.mBippImpl != null) && this.mBippImpl.RequiresChangeIndicators) {
					this.mBippImpl.SpecifiedFlags = new SpecifiedFlagProvider(this.defaultImageSpecified, this.selectedImageSpecified, this.hoverImageSpecified, this.disabledImageSpecified);
				}
			}
		}

		private class SpecifiedFlagProvider : IButtonImagePropertySpecifiedFlagProvider {
			private bool mDefaultImageSpecified;
			private bool mSelectedImageSpecified;
			private bool mHoverImageSpecified;
			private bool mDisabledImageSpecified;
			public SpecifiedFlagProvider(bool defaultImageSpecified, bool selectedImageSpecified, bool hoverImageSpecified, bool disabledImageSpecified) {
				this.mDefaultImageSpecified  = defaultImageSpecified;
				this.mSelectedImageSpecified = selectedImageSpecified;
				this.mHoverImageSpecified    = hoverImageSpecified;
				this.mDisabledImageSpecified = disabledImageSpecified;
			}

			public bool IsDefaultImageSpecified {
				get {
					return mDefaultImageSpecified;
				}
			}

			public bool IsSelectedImageSpecified {
				get {
					return mSelectedImageSpecified;
				}
			}

			public bool IsHoverImageSpecified {
				get {
					return mHoverImageSpecified;
				}
			}

			public bool IsDisabledImageSpecified {
				get {
					return mDisabledImageSpecified;
				}
			}
		}
		#endregion

		#region ToolTip Property

		/// <summary>
		/// Gets or sets the alternate text for the <see cref="Button"/>.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraWebToolbar_P_ToolTip")]
		[NotifyParentProperty(true)]
		[Localizable(true)]
		public virtual string ToolTip {
			get {
				object b = ViewState["ToolTip"];
				if (b != null) {
					return (string)b;
				}
				return null;
			}
			set { ViewState["ToolTip"] = value; }
		}
		#endregion

		#region ImageAlign Property
		/// <summary>
		///		Specifies the alignment of the icon related to the text of the control.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraWebToolbar_P_ImageAlign")]
		[NotifyParentProperty(true)]
		[DefaultValue(ImageAlign.AbsMiddle)]
		public ImageAlign ImageAlign {
			get {
				object b = ViewState["ImageAlign"];
				if (b != null) {
					return (ImageAlign)b;
				}
				return ImageAlign.AbsMiddle;
			}
			set { ViewState["ImageAlign"] = value; }
		}
		#endregion

		#region ToggleButton Property
		/// <summary>
		/// Determines whether button will stay depressed (in Selected mode) after it is clicked.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraWebToolbar_P_ToggleButton")]
		[DefaultValue(false)]
		public bool ToggleButton {
			get {
				object b = ViewState["ToggleButton"];
				return (null != b) && (bool)b;
			}
			set { ViewState["ToggleButton"] = value; }
		}
		#endregion

		#region TargetUrlTriggerMode
		/// <summary>
		///Specifies how a <see cref="Button"/> when displayed as part of a <see cref="ButtonGroup"/> can trigger the
		///navigation depending on its selection state.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraWebToolbar_P_TargetUrlTriggerMode")]
		[DefaultValue(TargetUrlTriggerMode.OnToggleSelectOff)]
		public TargetUrlTriggerMode TargetUrlTriggerMode {
			get {
				object e = ViewState["TargetTrigger"];
				if (e != null) {
					return (TargetUrlTriggerMode)e;
				}
				return TargetUrlTriggerMode.OnToggleSelectOff;
			}
			set { ViewState["TargetTrigger"] = value; }
		}
		#endregion

		#region Internal

		#region Button Reference
		TBarButton ITBarButton.Button {
			get { return this; }
		}
		#endregion

		#region Default Image
		protected internal override bool HasDefaultImage {
			get {
				return (Image != null) && (Image.Length > 0);
			}
		}
		protected internal override bool HasHoverImage {
			get {
				return (HoverImage != null) && (HoverImage.Length > 0);
			}
		}
		protected internal override bool HasSelectedImage {
			get {
				return (SelectedImage != null) && (SelectedImage.Length > 0);
			}
		}
		protected internal bool HasDisabledImage {
			get {
				return (DisabledImage != null) && (DisabledImage.Length > 0);
			}
		}

		/// <summary>
		/// An assigned image provider takes the place of the button's own image properties.
		/// </summary>
		protected internal override string GetDefaultImage() {
			if (bippImpl != null) {
				return bippImpl.GetDefaultImage();
			}
			return Image;
		}
		protected internal override string GetSelectedImage() {
			if (bippImpl != null) {
				return bippImpl.GetSelectedImage();
			}
			return SelectedImage;
		}
		protected internal override string GetHoverImage() {
			if (bippImpl != null) {
				return bippImpl.GetHoverImage();
			}
			return HoverImage;
		}
		protected internal virtual string GetDisabledImage() {
			if (bippImpl != null) {
				return bippImpl.GetDisabledImage();
			}
			return DisabledImage;
		}
		#endregion

		#region Style
		internal Style style;

		/// <summary>
		///		Specifies the normal <see cref="Style"/> of the <see cref="Button"/>.
		///</summary>
		///<example>
		///		<p class="code">
		///			[Visual Basic]<br />
		///			<responseblock>UltraWebToolbar.Items("Tools").Buttons("Insert").DefaultStyle.BackColor = New System.Drawing.Color.Red()</responseblock>
		///		</p>
		///</example>
		///<example>
		///		<p class="body">
		///		Within the <b>UltraWebToolbar.DefaultStyle</b> there were three different layout settings: BorderWidth and BorderStyle of the <b>InitialButtonStyle</b> member 
		///		and also the <b>BoxMode</b> property. To become persistent I need to set <b>ForceStyle</b> to true, otherwise these three settings would stay lost 
		///		when calling one of the merge methods <b>MergeWith()</b>, because by default the method doesn't copy settings that match the members of the collection.
		///		</p>
		///		<p class="code">
		///			[Visual Basic]<br />
		///			<responseblock>UltraWebToolbar1.DefaultStyle.ForceStyle = True
		///UltraWebToolbar1.DefaultStyle.InitialButtonStyle.BorderWidth = 0
		///UltraWebToolbar1.DefaultStyle.InitialButtonStyle.BorderStyle = BorderStyle.NotSet
		///UltraWebToolbar1.DefaultStyle.BoxMode = BoxMode.CSS1.StyleSheet</responseblock>
		///		</p>
		///</example>
		///<seeAlso cref="ClientSideEvents.InitializeStyles"/>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraWebToolbar_P_DefaultStyle")]
		public Style DefaultStyle {
			get {
				if (this.style == null) {
					this.style = new Style();
					if (IsTrackingViewState) {
						((IStateManager)this.style).TrackViewState();
					}
				}
				return (Style)this.style;
			}
			set {
				this.style = value;
			}
		}

		/// <summary>
		///		Specifies the hover <see cref="Style"/> of the <see cref="Button"/>.
		///</summary>
		///<example>
		///		<p class="code">
		///			[Visual Basic]<br />
		///			<responseblock>UltraWebToolbar.Items("Tools").Buttons("Insert").HoverStyle.BackColor = New System.Drawing.Color.Red</responseblock>
		///		</p>
		///</example>
		///<example>
		///		<p class="body">
		///		Within the <b>UltraWebToolbar.HoverStyle</b> there were three different layout settings: BorderWidth and BorderStyle of the <b>InitialButtonStyle</b> member 
		///		and also the <b>BoxMode</b> property. To become persistent I need to set <b>ForceStyle</b> to true, otherwise these three settings would stay lost 
		///		when calling one of the merge methods <b>MergeWith()</b>, because by default the method doesn't copy settings that match the members of the collection.
		///		</p>
		///		<p class="code">
		///			[Visual Basic]<br />
		///			<responseblock>UltraWebToolbar1.HoverStyle.ForceStyle = True
		///UltraWebToolbar1.HoverStyle.InitialButtonStyle.BorderWidth = 0
		///UltraWebToolbar1.HoverStyle.InitialButtonStyle.BorderStyle = BorderStyle.NotSet
		///UltraWebToolbar1.HoverStyle.BoxMode = BoxMode.CSS1.StyleSheet</responseblock>
		///		</p>
		///</example>
		///<seeAlso cref="ClientSideEvents.InitializeStyles"/>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraWebToolbar_P_HoverStyle")]
		public Style HoverStyle {
			get {
				if (hoverStyle == null) {
					hoverStyle = new Style();
					if (IsTrackingViewState)
						((IStateManager)hoverStyle).TrackViewState();
				}
				return (Style)hoverStyle;
			}
			set {
				hoverStyle = value;
			}
		}
		internal Style hoverStyle;

		/// <summary>
		///		Specifies the selection <see cref="Style"/> of the <see cref="Button"/>.
		///</summary>
		///<example>
		///		<p class="code">
		///			[Visual Basic]<br />
		///			<responseblock>UltraWebToolbar.Items("Tools").Buttons("Insert").SelectedStyle.BackColor = New System.Drawing.Color.Red</responseblock>
		///		</p>
		///</example>
		///<example>
		///		<p class="body">
		///		Within the <b>UltraWebToolbar.SelectedStyle</b> there were three different layout settings: BorderWidth and BorderStyle of the <b>InitialButtonStyle</b> member 
		///		and also the <b>BoxMode</b> property. To become persistent I need to set <b>ForceStyle</b> to true, otherwise these three settings would stay lost 
		///		when calling one of the merge methods <b>MergeWith()</b>, because by default the method doesn't copy settings that match the members of the collection.
		///		</p>
		///		<p class="code">
		///			[Visual Basic]<br />
		///			<responseblock>UltraWebToolbar1.SelectedStyle.ForceStyle = True
		///UltraWebToolbar1.SelectedStyle.InitialButtonStyle.BorderWidth = 0
		///UltraWebToolbar1.SelectedStyle.InitialButtonStyle.BorderStyle = BorderStyle.NotSet
		///UltraWebToolbar1.SelectedStyle.BoxMode = BoxMode.CSS1.StyleSheet</responseblock>
		///		</p>
		///</example>
		///<seeAlso cref="ClientSideEvents.InitializeStyles"/>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraWebToolbar_P_SelectedStyle")]
		public Style SelectedStyle {
			get {
				if (selectedStyle == null) {
					selectedStyle = new Style();
					if (IsTrackingViewState)
						((IStateManager)selectedStyle).TrackViewState();
				}
				return (Style)selectedStyle;
			}
			set {
				selectedStyle = value;
			}
		}
		internal Style selectedStyle;

		////// <exclude/>
		protected internal override bool HasSelectedStyle {
			get { return ((selectedStyle != null) && (!selectedStyle.IsEmpty() || ((selectedStyle.CssClass != null) && (selectedStyle.CssClass.Length > 0)))); }
		}

		////// <exclude/>
		protected internal override bool HasDefaultStyle {
			get { return ((style != null) && (!style.IsEmpty() || ((style.CssClass != null) && (style.CssClass.Length > 0)))); }
		}

		////// <exclude/>
		protected internal override bool HasHoverStyle {
			get { return ((hoverStyle != null) && (!hoverStyle.IsEmpty() || (( hoverStyle.CssClass != null) && ( hoverStyle.CssClass.Length > 0)))); }
		}

		////// <exclude/>
		private string MergeWithDefaultClsName(string initialClassName) {
			if (initialClassName != null) {
				// Skin files do not use igtb_Button class name. Therefore, do not prepend it to the style names.
				if (!this.dontMergeDefaultClsName)
				return String.Format("igtb_Button {0}", initialClassName);
				else
					return initialClassName;
			}
			return String.Empty;
		}

		internal string DefaultClassName;
		internal string HoverClassName;
		internal string SelectedClassName;

		////// <exclude/>
		protected internal override string GetDefStyleClsName() {
			if (this.HasDefaultStyle) {
				if (this.DefaultStyle.CssClass != null && this.DefaultStyle.CssClass.Length > 0)
					return MergeWithDefaultClsName(this.DefaultStyle.CssClass);

				// The class name is built from the toolbar's client id and the indexes of the
				// items leading to this button, depending on the parent type.
				if (this.Parent is TBButtonGroup) {
					TBButtonGroup tbButtonGroup = (TBButtonGroup)this.Parent;
					UltraWebToolbar parentEx = (UltraWebToolbar)tbButtonGroup.Parent;

					// The generated name is the toolbar ClientID, then the group's index, then the
					// button's index, then "def". For example, ClientID "tb1" with group 2 and
					// button 0 gives "tb120def". Indexes are joined with no separator, so the name
					// depends on the button's current position.
					return tbButtonGroup.MergeWithDefaultClsName( 
							MergeWithDefaultClsName(
							parentEx.ClientID + parentEx.Items.Index(tbButtonGroup).ToString() + tbButtonGroup.Buttons.Index(this).ToString() + "def"));
				}
				else {
					UltraWebToolbar parentEx = (UltraWebToolbar)this.Parent;
					return MergeWithDefaultClsName(parentEx.ClientID + parentEx.Items.Index(this).ToString() + "def");
				}
			}
			else {
                if (this.Parent is TBButtonGroup) {
                    return MergeWithDefaultClsName(((TBButtonGroup)this.Parent).GetDefStyleClsName());
                } else return MergeWithDefaultClsName(((UltraWebToolbar)this.Parent).GetDefStyleClsName());
			}
		}

		////// <exclude/>
		protected internal override string GetHovStyleClsName() {
			if (this.HasHoverStyle) {
				if (this.HoverStyle.CssClass != null && this.HoverStyle.CssClass.Length > 0)
					return MergeWithDefaultClsName(this.HoverStyle.CssClass);

				// The class name is built from the toolbar's client id and the indexes of the
				// items leading to this button, depending on the parent type.
				if (this.Parent is TBButtonGroup) {
					TBButtonGroup tbButtonGroup = (TBButtonGroup)this.Parent;
					UltraWebToolbar parentEx = (UltraWebToolbar)tbButtonGroup.Parent;

					return tbButtonGroup.MergeWithDefaultClsName( 
							MergeWithDefaultClsName(
							parentEx.ClientID + parentEx.Items.Index(tbButtonGroup).ToString() + tbButtonGroup.Buttons.Index(this).ToString() + "hov"));
				}
				else {
					UltraWebToolbar parentEx = (UltraWebToolbar)this.Parent;
					return MergeWithDefaultClsName(parentEx.ClientID + parentEx.Items.Index(this).ToString() + "hov");
				} 
			}
			else {
				if (this.Parent is TBButtonGroup) {
					return MergeWithDefaultClsName(((TBButtonGroup)this.Parent).GetHovStyleClsName());
				} else return MergeWithDefaultClsName(((UltraWebToolbar) this.Parent).GetHovStyleClsName());
			}
		}

		////// <exclude/>
		protected internal override string GetSelStyleClsName() {
			if (this.HasSelectedStyle) {
				if (this.SelectedStyle.CssClass != null && this.SelectedStyle.CssClass.Length > 0)
					return MergeWithDefaultClsName(this.SelectedStyle.CssClass);

				// The class name is built from the toolbar's client id and the indexes of the
				// items leading to this button, depending on the parent type.
				if (this.Parent is TBButtonGroup) {
					TBButtonGroup tbButtonGroup = (TBButtonGroup)this.Parent;
					UltraWebToolbar parentEx = (UltraWebToolbar)tbButtonGroup.Parent;

					return tbButtonGroup.MergeWithDefaultClsName( 
							MergeWithDefaultClsName(
							parentEx.ClientID + parentEx.Items.Index(tbButtonGroup).ToString() + tbButtonGroup.Buttons.Index(this).ToString() + "sel"));
				}
				else {
					UltraWebToolbar parentEx = (UltraWebToolbar)this.Parent;
					return MergeWithDefaultClsName(parentEx.ClientID + parentEx.Items.Index(this).ToString() + "sel");
				} 
			}
			else {
                if (this.Parent is TBButtonGroup) {
                    return MergeWithDefaultClsName(((TBButtonGroup)this.Parent).GetSelStyleClsName());
                } else return MergeWithDefaultClsName(((UltraWebToolbar) this.Parent).GetSelStyleClsName());
			}
		}

		////// <exclude/>
		protected internal override string WriteDefaultStyle(ToolBarRendererBase renderer, string newline) {
			// ToolBar must not be null here, because its image directory is read before
			// HasDefaultStyle is checked.
			string themeImageDir = ToolBar.rp.ImageDirectory;
			if (HasDefaultStyle) {
                // The renderer's IsRenderingButton flag is set only while the default style is
                // written, and it is cleared afterwards. The selected and hover styles are written
                // without this flag.
                renderer.IsRenderingButton = true;
				string outString = renderer.writeStyles(
					this.DefaultStyleMerged,
					newline, themeImageDir
				);
                renderer.IsRenderingButton = false;
				return outString;
			}
			else {
				return "";
			}
		}

		////// <exclude/>
		protected internal override string WriteSelectedStyle(ToolBarRendererBase renderer, string newline) {
			string themeImageDir = this.ToolBar.rp.ImageDirectory;
			if (this.HasSelectedStyle) {
				return renderer.writeStyles(
					this.SelectedStyleMerged,
					newline, themeImageDir
				);
			}
			else {
				return "";
			}
		}

		////// <exclude/>
		protected internal override string WriteHoverStyle(ToolBarRendererBase renderer, string newline) {
			string themeImageDir = this.ToolBar.rp.ImageDirectory;
			if (this.HasHoverStyle) {
				return renderer.writeStyles(
					this.HoverStyleMerged,
					newline, themeImageDir
				);
			}
			else {
				return "";
			}
		}

		////// <exclude/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Style DefaultStyleMerged {
			// Starts from the button's own default style and then merges in the toolbar's default
			// style. The button's settings are copied first, so they take part in the merge before
			// anything from the toolbar.
			get {
				Style s = new Style();
				if (HasDefaultStyle) {
					((System.Web.UI.WebControls.Style) s).CopyFrom((System.Web.UI.WebControls.Style) DefaultStyle);
				}
				s.MergeWith(ToolBar.DefaultStyle, true);
				return s;
			}
		}

		////// <exclude/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Style HoverStyleMerged {
			// The order is: this button's hover style, then this button's default style (only when
			// a hover style is set), then the toolbar's merged hover style. Without its own hover
			// style, the button uses only the toolbar's values.
			get {
				Style s = new Style();
				if (this.HasHoverStyle) {
					((System.Web.UI.WebControls.Style) s).CopyFrom((System.Web.UI.WebControls.Style) this.HoverStyle);
					if (HasDefaultStyle) {
						s.MergeWith(DefaultStyle, true);
					}
				}
				s.MergeWith(ToolBar.HoverStyleMerged, true);
				return s;
			}
		}

		////// <exclude/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Style SelectedStyleMerged {
			// Uses the same order as HoverStyleMerged, but with the selected style.
			get {
				Style s = new Style();
				if(this.HasSelectedStyle)
				{
					((System.Web.UI.WebControls.Style) s).CopyFrom((System.Web.UI.WebControls.Style) this.SelectedStyle);
					if (HasDefaultStyle) {
						s.MergeWith(DefaultStyle, true);
					}
				}
				s.MergeWith(ToolBar.SelectedStyleMerged, true);
				return s;
			}
		}
		#endregion

		#endregion

		#region Visible

		/// <summary>
		/// Indicates whether a server control is rendered as UI on the page.
		/// </summary>
		[PersistenceMode(PersistenceMode.Attribute)]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraWebToolbar_Button_P_Visible")]
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [NotifyParentProperty(true)]
        public bool Visible {
			// Only false is ever stored under "Viz". A missing entry means visible, so a visible
			// button keeps no view state for this property.
			get {
				object b = ViewState["Viz"];
				return (null == b);
			}
			// The toolbar is consulted only when the value really changes, and it can veto the
			// change by returning false. A button with no toolbar always accepts the new value.
			set {
                bool proceed = true;
                if (ToolBar != null) {
                    bool currentState = (null == ViewState["Viz"]);
                    if (currentState != value) {                    
                        proceed = ToolBar.OnVisibleChanging(this, value);
                    }
                }
                if ( proceed )
				    ViewState["Viz"] = (value ? null : (object)false);
			}
        }

		#endregion
		#region IClonable Support
		////// <exclude/>
		public object Clone() {
			// Styles and image URLs are copied into new objects. Setting Selected on the clone
			// runs the group and post-change logic above. Setting Enabled can throw if the clone's
			// toolbar is disabled.
			Infragistics.WebUI.WebSchedule.UltraWebToolbar.TBarButton b = (Infragistics.WebUI.WebSchedule.UltraWebToolbar.TBarButton)base.Clone();
			// Clone the styles..
			// ViewState is intentionally left as new

			if (DefaultStyle != null) {
				b.DefaultStyle = new Style();
				((System.Web.UI.WebControls.Style) b.DefaultStyle).CopyFrom((System.Web.UI.WebControls.Style) this.DefaultStyle);
			}
			if (SelectedStyle != null) {
				b.SelectedStyle = new Style();
				((System.Web.UI.WebControls.Style) b.SelectedStyle).CopyFrom((System.Web.UI.WebControls.Style) this.SelectedStyle);
			}
			if (HoverStyle != null) {
				b.HoverStyle = new Style();
				((System.Web.UI.WebControls.Style) b.HoverStyle).CopyFrom((System.Web.UI.WebControls.Style) this.HoverStyle);
			}
			
			// Each copied image setter also marks that image as specified on the clone.
			b.DisabledImage = (DisabledImage != null ? String.Copy(DisabledImage) : null);
			b.HoverImage = (HoverImage != null ? String.Copy(HoverImage) : null);
			b.Image = (Image != null ? String.Copy(Image) : null);
			b.SelectedImage = (SelectedImage != null ? String.Copy(SelectedImage) : null);
			b.TargetFrame = (TargetFrame != null ? String.Copy(TargetFrame) : null);
			b.TargetURL = (TargetURL != null ? String.Copy(TargetURL) : null);
			b.Text = (Text != null ? String.Copy(Text) : null);
			b.ToolTip = (ToolTip != null ? String.Copy(ToolTip) : null);
			b.Tag = this.Tag;
			b.Enabled = this.Enabled;
			b.ImageAlign = this.ImageAlign;
			b.Selected = this.Selected;
			b.TabIndex = this.TabIndex;
			b.AutoPostBack = this.AutoPostBack;
			b.AccessKey = this.AccessKey;
			return b;
		}
		#endregion
		#region ToString
		////// <exclude/>
		public override string ToString() {
			return "Button (\""+Text+"\")";
		}
		#endregion

        #region IStateManager Interface support
        #region IStateManager members
        bool IStateManager.IsTrackingViewState {
			get {
				return IsTrackingViewState;
			}
		}

		/// <summary>
		/// Expects either null or the five-slot array built by SaveViewState: slot 0 is the base
		/// state, slots 1 to 3 are the default, selected and hover styles, and slot 4 is the image
		/// URLs. Any other length throws, so a slot added or removed in SaveViewState must be
		/// matched here.
		/// </summary>
		void IStateManager.LoadViewState(object savedState) {
			object[] data = null;
			object baseData = null;
			if (savedState != null) {
				data = (object[])savedState;
				if (data.Length != 5) {
					throw new ArgumentException(SR.GetString("LE_V2_Exception_3"));
				}
				baseData = data[0];
			}
			// The base state is loaded even when savedState is null, so the base class always gets
			// its LoadViewState call. A null slot leaves that part's current values as they are.
			LoadViewState(baseData);
			if ((data != null) && (data[1] != null)) {
				((IStateManager)DefaultStyle).LoadViewState(data[1]);
			}
			if ((data != null) && (data[2] != null)) {
				((IStateManager)SelectedStyle).LoadViewState(data[2]);
			}
			if ((data != null) && (data[3] != null)) {
				((IStateManager)HoverStyle).LoadViewState(data[3]);
			}
			if ((data != null) && (data[4] != null)) {
				((IStateManager)this.Images).LoadViewState(data[4]);
			}
		}

		object IStateManager.SaveViewState() {
			object baseState = null;
			object defaultState = null;
			object selectedState = null;
			object hoverState = null;
			baseState = SaveViewState();
			// A style with no settings and no CssClass is not saved. Its slot stays null and
			// LoadViewState skips it on the next post.
			if (HasDefaultStyle) {
				defaultState = ((IStateManager)DefaultStyle).SaveViewState();
			}
			if (HasSelectedStyle) {
				selectedState = ((IStateManager)SelectedStyle).SaveViewState();
			}
			if (HasHoverStyle) {
				hoverState = ((IStateManager)HoverStyle).SaveViewState();
			}
			object stuffState = null;
			if (this._images != null) {
				stuffState = ((IStateManager)this._images).SaveViewState();
			}

			// Returns null when every part is null, so a button with no changes adds nothing to
			// view state. When any part has state, all five slots are written, keeping the fixed
			// layout LoadViewState checks for.
			if ((baseState != null) || (defaultState != null) || (selectedState != null) || (hoverState != null) || (stuffState != null)) {
				object[] myState = new object[5];
				myState[0] = baseState;
				myState[1] = defaultState;
				myState[2] = selectedState;
				myState[3] = hoverState;
				myState[4] = stuffState;
				return myState;
			} else {
				return null;
			}
		}

		/// <summary>
		/// The styles are created here if they do not exist yet, so all three style objects track
		/// changes from now on. The image collection is only told to track once it exists; when it
		/// is created later, it is built with the current tracking flag.
		/// </summary>
		void IStateManager.TrackViewState() {
			TrackViewState();
			((IStateManager)DefaultStyle).TrackViewState();
			((IStateManager)SelectedStyle).TrackViewState();
			((IStateManager)HoverStyle).TrackViewState();
			if (this._images != null) {
				((IStateManager)this._images).TrackViewState();
			}
		}
		#endregion
        #endregion

		protected EventFactory eventFactory;
		private ButtonImageUrls _images;
		private bool _imagesResolverAssigned = false;
		private bool defaultImageSpecified;
		private bool selectedImageSpecified;
		private bool hoverImageSpecified;
		private bool disabledImageSpecified;
	}
}
