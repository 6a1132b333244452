using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.ComponentModel;
using Infragistics.WebUI.WebControls;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	#region ImageUrls

	/// <summary>
	/// Manages the default image url.
	/// </summary>
	public class ImageUrls : IStateManager
	{
		private bool _isTrackingViewState = false;
		private StateBag _viewState = null;
		private SimpleImage _defaultImage = null;

		private IProvideImageDirectoryResolution _resolver;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ImageUrls() { }

		/// <summary>
		/// Constructor.
		/// </summary>
		public ImageUrls(bool isTrackingViewState)
		{
			// Passing true makes images and state created later start tracking at once, for
			// objects built after tracking has begun on the owner.
			_isTrackingViewState = isTrackingViewState;
		}

		#region Properties

		/// <summary>
		/// The image url.
		/// </summary>
		[DefaultValue("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_UltraWebToolbar_P_Image")]
		public SimpleImage DefaultImage
		{
			get 
			{
				if (_defaultImage == null)
				{
					// Created on first read, so just reading the property makes the instance exist
					// and be saved in view state.
					_defaultImage = new SimpleImage((IProvideImageDirectoryResolution)null);

					// no need to track changes because self resolving

					if ( _isTrackingViewState )
						((IStateManager)_defaultImage).TrackViewState();
				}

				return _defaultImage;
			}
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Called during serialization to determine if serialization is necessary.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual bool ShouldSerialize()
		{
			// False when the image was never created, as reading DefaultImage would create it.
			if (_defaultImage != null && _defaultImage.ShouldSerialize())
				return true;

			return false;
		}

		/// <summary>
		/// Reset the itemized collection.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void Reset()
		{
			if (_defaultImage != null)
				_defaultImage.Reset();

			if (_viewState != null)
				_viewState.Clear();
		}
		#endregion //Methods

		#region IStateManager Members

		/// <summary>
		/// Holds the state information associated with the style. Non-public fields within the style are not stored in the style's ViewState.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get
			{
				if (_viewState == null)
				{
					_viewState = new StateBag();
					if (_isTrackingViewState)
						((IStateManager)_viewState).TrackViewState();
				}
				return _viewState;
			}
		}

		/// <summary>
		/// Gets whether changes are being tracked.
		/// </summary>
		bool IStateManager.IsTrackingViewState
		{
			get { return _isTrackingViewState; }
		}

		#region load view state

		/// <summary>
		/// Restores state which was previously saved with <see cref="ImageUrls.SaveViewState"/>.
		/// </summary>
		void IStateManager.LoadViewState(object savedState)
		{
			if (savedState != null)
				OnLoadViewState(savedState);
		}

		/// <summary>
		/// Called when restoring view state.
		/// </summary>
		protected virtual void OnLoadViewState(object savedState)
		{
			object[] state = savedState as object[];
			// Slot layout is fixed: 0 is this object's StateBag, 1 is DefaultImage; subclasses add
			// slots after these. State with fewer than two slots is ignored.
			if (state != null && state.Length >= 2)
			{
				if (state[0] != null)
					((IStateManager)ViewState).LoadViewState(state[0]);

				// Goes through DefaultImage rather than the field, so the image is created when
				// saved state exists for it.
				if (state[1] != null)
					((IStateManager)DefaultImage).LoadViewState(state[1]);
			}
		}
		#endregion //load view state

		#region save view state

		/// <summary>
		/// Returns an object whose value can be persisted to the view state of the page.
		/// </summary>
		object IStateManager.SaveViewState()
		{
			ArrayList stateArray = new ArrayList();

			// save to the array list
			ArrayList stateList = (ArrayList)OnSaveViewState(stateArray);

			// create an object array from the array list
			object[] state = stateList.ToArray();

			// keep track of how many array elements contain state info
			// (i.e. determine if the state array really contains any state)
			int stateCount = state.Length;
			// Empty slots are kept as nulls so positions stay stable; only when every slot is null
			// is null returned, so nothing is stored.
			for (int i = 0; i < state.Length; i++)
			{
				if (state[i] == null)
					stateCount--;
			}

			// if state array contains state, return it
			if (stateCount != 0)
				return (object)state;

			// otherwise return null
			return (object)null;
		}

		/// <summary>
		/// collects view state object. Recursive for classes inherited from ImageUrls
		/// </summary>
		protected virtual IList OnSaveViewState(IList stateList)
		{
			object viewState = null;
			// An empty StateBag saves null, keeping the slot empty without dropping it.
			if (ViewState.Count > 0)
				viewState = ((IStateManager)ViewState).SaveViewState();
			stateList.Add(viewState);

			object image = null;
			if (_defaultImage != null)
				image = ((IStateManager)_defaultImage).SaveViewState();
			stateList.Add(image);

			return stateList;
		}

		#endregion //save view state

		#region track view state

		/// <summary>
		/// Causes any changes made on the style to be saved as part of the ViewState of the control.
		/// </summary>
		void IStateManager.TrackViewState()
		{
			// Set the flag before notifying, so images created later in OnTrackViewState or
			// afterwards also start tracking.
			_isTrackingViewState = true;
			OnTrackViewState();
		}

		/// <summary>
		/// Called when tracking view state, enables view state tracking for control.
		/// </summary>
		protected virtual void OnTrackViewState()
		{
			if (_viewState != null)
				((IStateManager)_viewState).TrackViewState();

			if (_defaultImage != null)
				((IStateManager)_defaultImage).TrackViewState();
		}
		#endregion //track view state

		#endregion //IStateManager Members

	}
	#endregion //ImageUrls

	#region ButtonImageUrls

	/// <summary>
	/// Manages the default, selected, hover and disabled image urls of a button.
	/// </summary>
	public class ButtonImageUrls : ImageUrls, IStateManager
	{
		private SimpleImage _selectedImage = null;
		private SimpleImage _hoverImage = null;
		private SimpleImage _disabledImage = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ButtonImageUrls() { }

		/// <summary>
		/// Constructor.
		/// </summary>
		public ButtonImageUrls(bool isTrackingViewState) : base(isTrackingViewState) { }

		#region Properties

		/// <summary>
		/// The image url.
		/// </summary>
		[DefaultValue("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_UltraWebToolbar_P_SelectedImage")]
		public SimpleImage SelectedImage
		{
			get
			{
				if (_selectedImage == null)
				{
					_selectedImage = new SimpleImage((IProvideImageDirectoryResolution)null);

					// Reads the flag through the interface because the base field is private; it
					// matches the base constructor argument or a later TrackViewState.
					if (((IStateManager)this).IsTrackingViewState)
						((IStateManager)_selectedImage).TrackViewState();
				}
				return _selectedImage;
			}
		}

		/// <summary>
		/// The image url.
		/// </summary>
		[DefaultValue("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_UltraWebToolbar_P_HoverImage")]
		public SimpleImage HoverImage
		{
			get
			{
				if (_hoverImage == null)
				{
					_hoverImage = new SimpleImage((IProvideImageDirectoryResolution)null);

					if (((IStateManager)this).IsTrackingViewState)
						((IStateManager)_hoverImage).TrackViewState();
				}
				return _hoverImage;
			}
		}

		/// <summary>
		/// The image url.
		/// </summary>
		[DefaultValue("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_UltraWebToolbar_P_DisabledImage")]
		public SimpleImage DisabledImage
		{
			get
			{
				if (_disabledImage == null)
				{
					_disabledImage = new SimpleImage((IProvideImageDirectoryResolution)null);

					if (((IStateManager)this).IsTrackingViewState)
						((IStateManager)_disabledImage).TrackViewState();
				}
				return _disabledImage;
			}
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Called during serialization to determine if serialization is necessary.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ShouldSerialize()
		{
			// True as soon as any created image, the default one included, has something to save.
			if (!base.ShouldSerialize())
			{
				if (_selectedImage == null || !_selectedImage.ShouldSerialize())
				{
					if (_hoverImage == null || !_hoverImage.ShouldSerialize())
					{
						if (_disabledImage == null || !_disabledImage.ShouldSerialize())
							return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Reset the itemized collection.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void Reset()
		{
			// Base first, so the default image and shared StateBag are cleared along with the
			// extra images.
			base.Reset();

			if (_selectedImage != null) _selectedImage.Reset();
			if (_hoverImage != null) _hoverImage.Reset();
			if (_disabledImage != null) _disabledImage.Reset();
		}

		#endregion //Methods

		#region IStateManager Members

		#region load view state

		/// <summary>
		/// Called when restoring view state.
		/// </summary>
		protected override void OnLoadViewState(object savedState)
		{
			// Base loads slots 0 and 1; this class owns slots 2 to 4 in the order selected, hover,
			// disabled, matching OnSaveViewState.
			base.OnLoadViewState(savedState);

			object[] state = savedState as object[];
			if (state != null && state.Length >= 5)
			{
				if (state[2] != null)
					((IStateManager)SelectedImage).LoadViewState(state[2]);
				if (state[3] != null)
					((IStateManager)HoverImage).LoadViewState(state[3]);
				if (state[4] != null)
					((IStateManager)DisabledImage).LoadViewState(state[4]);
			}
		}
		#endregion //load view state

		#region save view state

		/// <summary>
		/// collects view state object.
		/// </summary>
		protected override IList OnSaveViewState(IList stateList)
		{
			// The base slots must be added first so these three land at indexes 2, 3 and 4.
			stateList = base.OnSaveViewState(stateList);

			object selectedImage = null;
			if (_selectedImage != null)
				selectedImage = ((IStateManager)_selectedImage).SaveViewState();
			stateList.Add(selectedImage);

			object hoverImage = null;
			if (_hoverImage != null)
				hoverImage = ((IStateManager)_hoverImage).SaveViewState();
			stateList.Add(hoverImage);

			object disabledImage = null;
			if (_disabledImage != null)
				disabledImage = ((IStateManager)_disabledImage).SaveViewState();
			stateList.Add(disabledImage);

			return stateList;
		}
		#endregion //save view state

		#region track view state

		/// <summary>
		/// Called when tracking view state, enables view state tracking for control.
		/// </summary>
		protected override void OnTrackViewState()
		{
			base.OnTrackViewState();

			if (_selectedImage != null)
				((IStateManager)_selectedImage).TrackViewState();
			if (_hoverImage != null)
				((IStateManager)_hoverImage).TrackViewState();
			if (_disabledImage != null)
				((IStateManager)_disabledImage).TrackViewState();
		}
		#endregion //track view state

		#endregion //IStateManager Members

	}
	#endregion //ButtonImageUrls
}
