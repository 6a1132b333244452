/*
 * Property editor for WebScheduleInfoID, built on ControlIDEditorBase with a consumer that decides
 * which controls are listed and what happens on a choice. GetControls records the target provider
 * and returns its page's top-level controls. IsApplicable accepts only controls whose exact type
 * is WebScheduleInfo. The first match is marked selected, and later matches are marked selected
 * only if their ID equals the current WebScheduleInfoID. OnValueChanged writes the chosen ID
 * through TypeDescriptor and notifies the provider's designer with the "MakeFormDirty" marker.
 */
namespace Infragistics.WebUI.WebScheduleDataProvider.Design
{
    using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing.Design;
	using System.Security.Permissions;
	using System.Web.UI;
	using System.Web.UI.Design;
	using System.Windows.Forms;
	using System.Web.UI.Design.WebControls;

    using Infragistics.WebUI.WebSchedule;
    using Infragistics.WebUI.Design;
    using Infragistics.WebUI.WebControls;

    public class WebScheduleDataProviderIDEditor : ControlIDEditorBase
    {
        public WebScheduleDataProviderIDEditor() : base(new ConsumerImpl())
        { }

        protected class ConsumerImpl : IControlIDEditorConsumer
        {
            private Infragistics.WebUI.Data.WebScheduleDataProviderBase webScheduleDataProviderBase = null;

            /// <summary>
            /// Swapped after the first match, so the first accepted control and later ones set the
            /// selection flag differently.
            /// </summary>
            delegate bool IsApplicablePredicate(System.Web.UI.Control ctrl, int cnt, ref bool sel);

            private IsApplicablePredicate fnIsApplicable;
            #region ConsumerImpl

            public ConsumerImpl()
            {
                // Starts in first-match mode. Nothing switches it back, so after one match this
                // consumer stays in subsequent mode for the rest of its life.
                this.fnIsApplicable = new IsApplicablePredicate(this.isApplicableFirstMatch);
            }
            #endregion //ConsumerImpl

            Type IControlIDEditorConsumer.BoundType
            {
                get { return typeof(Infragistics.WebUI.Data.WebScheduleDataProviderBase); }
            }
            ControlCollection IControlIDEditorConsumer.GetControls(object target)
            {
                webScheduleDataProviderBase = target as Infragistics.WebUI.Data.WebScheduleDataProviderBase;
                // Returns only the page's top-level controls, not controls nested inside them.
                return webScheduleDataProviderBase.Page.Controls;
            }
            void IControlIDEditorConsumer.OnValueChanged( object target, string controlID )
            {
                if (webScheduleDataProviderBase != target)
                    webScheduleDataProviderBase = target as Infragistics.WebUI.Data.WebScheduleDataProviderBase;
                // No write and no notification when the chosen ID equals the current one.
                if (webScheduleDataProviderBase.WebScheduleInfoID.Equals(controlID))
                    return;
                TypeDescriptor.GetProperties( webScheduleDataProviderBase )["WebScheduleInfoID"].SetValue( webScheduleDataProviderBase, controlID );
                IDesignerHost host = webScheduleDataProviderBase.Site.GetService( typeof( IDesignerHost ) ) as IDesignerHost;
                if ( null != host )
                {
                    DesignerBase designer = host.GetDesigner( webScheduleDataProviderBase ) as DesignerBase;

                    if ( null != designer )
                    {
                        // The string sender is the marker the provider's designer recognizes; it
                        // copies the new ID into its action list.
                        designer.OnComponentChanged( "MakeFormDirty", null );
                    }
                }
            }

            private bool isApplicable(System.Web.UI.Control control)
            {
                System.Type controlType = control.GetType();
                System.Type boundType = typeof(WebScheduleInfo);
                // Exact type equality, so subclasses of WebScheduleInfo are not listed.
                return controlType == boundType;
            }
            private bool isApplicableFirstMatch(System.Web.UI.Control control, int count, ref bool setSelected)
            {
                if (this.isApplicable(control))
                {
                    // The first match is selected whatever its ID.
                    setSelected = true;
                    this.fnIsApplicable = new IsApplicablePredicate(this.isApplicableSubsequent);
                    return true;
                }
                return false;
            }
            private bool isApplicableSubsequent(System.Web.UI.Control control, int count, ref bool setSelected)
            {
                if (this.isApplicable(control))
                {
                    // With the current ID "Info2", a later control "Info2" is selected and "Info3"
                    // is not.
                    setSelected = (control.ID == webScheduleDataProviderBase.WebScheduleInfoID);
                    return true;
                }
                return false;
            }
            bool IControlIDEditorConsumer.IsApplicable(System.Web.UI.Control control, int count, ref bool setSelected)
            {
                // Rejects every control until GetControls or OnValueChanged has stored a provider.
                return this.webScheduleDataProviderBase != null && this.fnIsApplicable(control, count, ref setSelected);
            }
        }
    }
}
