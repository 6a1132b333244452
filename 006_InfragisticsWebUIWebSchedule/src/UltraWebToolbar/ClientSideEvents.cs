/*
 * Keeps the JavaScript handler text for five toolbar client events in a lazily created StateBag,
 * and takes part in ASP.NET view state through IStateManager. Each event property reads and writes
 * one bag key. Tracking can start before the bag exists: the flag is remembered and applied when
 * ViewState first builds the bag, so values set after that are marked dirty and saved. Values set
 * before tracking are saved only after SetDirty.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using System.Data;
using Infragistics.WebUI.WebSchedule.UltraWebToolbar;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
    public class ClientSideEvents : IStateManager
    {

        /// <summary>
        /// Returns string that represent whether there are client side events events assigned.
        /// </summary>
        /// <returns>The string assigned.</returns>
        public override string ToString()
        {
            string ts = String.Empty;
            // Gives the localized marker text only when at least one handler is non-empty. With no
            // handlers the result is an empty string.
            if(this.Click.Length>0 || this.InitializeToolbar.Length>0 || this.Move.Length>0 || this.MouseOut.Length>0 || this.MouseOver.Length>0)
            {
                // A missing resource is swallowed and ts stays empty, so ToString returns an empty
                // string instead of throwing in that case.
                try
                {
                    ts = Infragistics.WebUI.WebSchedule.UltraWebToolbar.SR.GetString("ToString_HasData");
                }
                catch(System.Resources.MissingManifestResourceException){}
            }

            return ts;
        }
  	
        /// <summary>
        /// Resets all client side events assigned.
        /// </summary>
        public void Reset()
        {
            // Dropping the bag clears every handler at once. SaveViewState then returns null until
            // a property access builds a fresh bag, which is put into tracking mode if tracking
            // had already started.
            this._viewState = null;
        }
  	
        /// <summary>
        /// Copies the client side events from a specified source.
        /// </summary>
        /// <param name="passin">The ClientSideEvents object to copy item from.</param>
        /// <returns>Copies from the source.</returns>
        public ClientSideEvents CopyFrom(ClientSideEvents passin)
        {
            //if the passin ClientSideEvents is the same as "this", no need to copy
            if (passin == this)
            {
                return this;
            }

            //start copying
            this.Click = passin.Click;
            // passin must not be null. Each value goes through a ViewState setter, so while this
            // object is tracking, every copied handler is marked dirty and included in the next
            // saved state.
            this.InitializeToolbar = passin.InitializeToolbar;
            this.MouseOver = passin.MouseOver;
            this.MouseOut = passin.MouseOut;
            this.Move = passin.Move;
            return this;
        }
  	
        #region IStateManager
        /// <summary>
        /// Move is stored under this key rather than its property name. If the key changes,
        /// handlers saved under the old key are not read back on the next load.
        /// </summary>
        const string MoveID = "A";

        protected StateBag _viewState;

        /// <summary>
        /// This is the type name given to each event property's Editor attribute. Because it is a
        /// string, it is resolved only when a designer asks for the editor.
        /// </summary>
        const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        /// <summary>
        /// Gets or sets the click JavaScript client side event.
        /// </summary>
        [NotifyParentProperty(true),DefaultValue("")]
        [LocalizedDescription("LD_ClientSideEvents_P_Click")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor)), Infragistics.WebUI.Design.ClientSideEventArguments("oToolbar, oButton, oEvent")]
        public string Click
        {
            get
            {
                object value = ViewState["Click"];
                // A missing entry or a non-string value reads as empty, so callers such as
                // ToString can test Length without a null check.
                return ((value is string) ? (string)value : string.Empty);
            }
            set
            {
                ViewState["Click"] = value;
            }
        }
  	
        /// <summary>
        /// Gets or sets the InitializeToolbar JavaScript client side event.
        /// </summary>
        [NotifyParentProperty(true),DefaultValue("")]
        [LocalizedDescription("LD_ClientSideEvents_P_InitializeToolbar")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor)), Infragistics.WebUI.Design.ClientSideEventArguments("oToolbar, oEvent")]
        public string InitializeToolbar
        {
            get
            {
                object value = ViewState["InitializeToolbar"];
                return ((value is string) ? (string)value : string.Empty);
            }
            set
            {
                ViewState["InitializeToolbar"] = value;
            }
        }
  
        /// <summary>
        /// Gets or sets the MouseOver JavaScript client side event.
        /// </summary>
        [DefaultValue(""),NotifyParentProperty(true)]
        [LocalizedDescription("LD_ClientSideEvents_P_MouseOver")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor)), Infragistics.WebUI.Design.ClientSideEventArguments("oToolbar, oItem, oEvent")]
        public string MouseOver
        {
            get
            {
                object value = ViewState["MouseOver"];
                return ((value is string) ? (string)value : string.Empty);
            }
            set
            {
                ViewState["MouseOver"] = value;
            }
        }
  
        /// <summary>
        /// Gets or sets the MouseOut JavaScript client side event.
        /// </summary>
        [DefaultValue(""),NotifyParentProperty(true)]
        [LocalizedDescription("LD_ClientSideEvents_P_MouseOut")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor)), Infragistics.WebUI.Design.ClientSideEventArguments("oToolbar, oButton, oEvent")]
        public string MouseOut
        {
            get
            {
                object value = ViewState["MouseOut"];
                return ((value is string) ? (string)value : string.Empty);
            }
            set
            {
                ViewState["MouseOut"] = value;
            }
        }
  
        /// <summary>
        /// Gets or sets the Move JavaScript client side event.
        /// </summary>
        [DefaultValue(""),NotifyParentProperty(true)]
        [LocalizedDescription("LD_ClientSideEvents_P_Move")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor)), Infragistics.WebUI.Design.ClientSideEventArguments("oToolbar, x, y, oEvent")]
        public string Move
        {
            get
            {
                object value = ViewState[MoveID];
                return ((value is string) ? (string)value : string.Empty);
            }
            set
            {
                ViewState[MoveID] = value;
            }
        }

        protected bool IsTrackingViewState
        {
            get { return this.isTrackingViewState; }
            set { this.isTrackingViewState = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected StateBag ViewState
        {
            get
            {
                if(this._viewState == null)
                {
                    // Passing false makes key lookups case-sensitive. A bag created after
                    // TrackViewState is switched to tracking here, so later sets are recorded as
                    // dirty.
                    this._viewState = new StateBag(false);
                    if(this.IsTrackingViewState)
                        ((IStateManager)this._viewState).TrackViewState();
                }

                return this._viewState;
            }
        }

        internal void SetDirty()
        {
            if(null != _viewState)
            {
                // Marks every key already in the bag dirty, so the next SaveViewState includes
                // values set before tracking began. With no bag there is nothing to mark.
                System.Collections.ICollection keys = _viewState.Keys;
                foreach (string key in keys)
                {
                    _viewState.SetItemDirty(key, true);
                }
            }
        }

        private bool isTrackingViewState;

        bool IStateManager.IsTrackingViewState
        {
            get
            {
                return this.IsTrackingViewState;
            }
        }

        void IStateManager.LoadViewState(object savedState)
        {
            // A null saved state leaves the bag uncreated. Otherwise the ViewState getter creates
            // the bag if needed before loading into it.
            if(savedState != null)
                ((IStateManager)this.ViewState).LoadViewState(savedState);
        }

        object IStateManager.SaveViewState()
        {
            // With no bag (none created yet, or dropped by Reset) there is nothing to save, so
            // null is returned. Otherwise the bag returns only its dirty entries.
            if(this._viewState != null)
            {
                return ((IStateManager)this._viewState).SaveViewState();
            }

            return null;
        }

        void IStateManager.TrackViewState()
        {
            this.IsTrackingViewState = true;
            // If the bag doesn't exist yet, only the flag is set, and ViewState applies it when it
            // creates the bag.
            if(this._viewState != null)
                ((IStateManager)this._viewState).TrackViewState();
        }
        #endregion
    }
}
