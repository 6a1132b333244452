/*
 * Watches the designer host for a change to one ClientControlMain component and responds once, by
 * switching the ClientSideEventEditor to HTML view and then detaching. Changes made while the host
 * is loading are ignored. A change made inside a transaction is deferred until that transaction
 * closes, so the switch happens after the whole edit. Afterwards every reference is cleared, so an
 * instance acts only once.
 */
using System.ComponentModel.Design;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.jQuery.Design
{
    internal class DesignerHostListener
    {
        private ClientSideEventEditor editor;
        private IDesignerHost m_host;
        private IComponentChangeService m_changeService;
        private DesignerTransactionCloseEventHandler transactionCloseHandler;
        private ClientControlMain component;
        private ComponentChangedEventHandler componentChangedEventHandler;
		
        public DesignerHostListener(IDesignerHost host, ClientControlMain component, ClientSideEventEditor editor)
        {
            this.editor = editor;
            this.component = component;
            this.m_host = host;

            // Without a change service, nothing is subscribed and the listener never acts.
            this.m_changeService = host.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            if (this.m_changeService != null)
            {
                this.componentChangedEventHandler = new ComponentChangedEventHandler(this.OnComponentChanged);
                this.m_changeService.ComponentChanged += this.componentChangedEventHandler;
            }
        }

        private void OnComponentChanged(object sender, ComponentChangedEventArgs e)
        {
            if (m_host.Loading)
            {
                return;
            }
            if (m_host.InTransaction)
            {
                // The handler field guards against subscribing to TransactionClosed more than once
                // for repeated changes in the same transaction.
                if (e.Component == component && transactionCloseHandler == null)
                {
                    this.transactionCloseHandler = new DesignerTransactionCloseEventHandler(this.OnDesignerTransactionClosed);
                    this.m_host.TransactionClosed += this.transactionCloseHandler;
                }
                return;
            }

            if (e.Component == component)
            {
                this.OnUserChange();
            }
        }

        private void OnDesignerTransactionClosed(object sender, DesignerTransactionCloseEventArgs e)
        {
            if (transactionCloseHandler != null && m_host != null)
            {
                m_host.TransactionClosed -= transactionCloseHandler;
            }
            // Runs whether the transaction was committed or cancelled.
            OnUserChange();
        }

        private void OnUserChange()
        {
            // Unsubscribing before the fields are cleared stops later changes from reaching a
            // listener whose references are null.
            this.m_changeService.ComponentChanged -= componentChangedEventHandler;
            this.editor.SwitchToHtmlView();
            this.editor = null;
            this.component = null;
            this.componentChangedEventHandler = null;
            this.m_changeService = null;
            this.m_host = null;
        }
    }
}
