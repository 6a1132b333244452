using System.ComponentModel.Design;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// This class monitors changes on the document in design view and switches the view back to html, when a change occurs
	/// </summary>
	internal class DesignerHostListener
	{
		private ClientSideEventEditor editor;


		IDesignerHost				m_host;
		IComponentChangeService		m_changeService;
		IControlMain				component;


		DesignerTransactionCloseEventHandler transactionCloseHandler;
		ComponentChangedEventHandler componentChangedEventHandler;
		
		// constructor
		//
		public DesignerHostListener(IDesignerHost host, IControlMain component, ClientSideEventEditor editor)
		{
			this.editor = editor;

			this.component = component;
			this.m_host    = host;

			m_changeService = host.GetService(typeof(IComponentChangeService)) as IComponentChangeService;

			if( m_changeService != null )
			{
				componentChangedEventHandler = new ComponentChangedEventHandler(this.OnComponentChanged);
				m_changeService.ComponentChanged += componentChangedEventHandler;
			}
		}
		
	
		// track component change events on the dialog component
		//
		void OnComponentChanged(object sender, ComponentChangedEventArgs e)
		{
			// Change events raised while the host is still loading its document are ignored, so
			// opening the page never switches the view.
			if( m_host.Loading ) return;


			// need to use the transaction if it is active
			// - notice that we don't use an else-if pattern b/c we want
			// to capture change events within a transaction
			//
			if( m_host.InTransaction )
			{
				// Only one close handler is attached per transaction, however many changes to the
				// component arrive inside it. Changes to other components are dropped.
				if( e.Component == this.component && this.transactionCloseHandler == null )
				{
					transactionCloseHandler = new DesignerTransactionCloseEventHandler(this.OnDesignerTransactionClosed);
					m_host.TransactionClosed += transactionCloseHandler;
				}

				// Returning here makes the switch wait for the transaction to close instead of
				// firing once per change.
				return;
			}

			// not transacted state -> handle immediately
			//
			if (e.Component == this.component)
			{
				OnUserChange();
			}
		}

		// listener for transaction close
		//
		void OnDesignerTransactionClosed(object sender, DesignerTransactionCloseEventArgs e)
		{
			if( this.transactionCloseHandler != null && this.m_host != null )
			{
				// The handler is detached before switching so that a later transaction cannot call
				// back into a listener that has already been cleared.
				m_host.TransactionClosed -= this.transactionCloseHandler;
			}
		
			OnUserChange();
		}

		// on user change, switch the editor back to html view
		//
		private void OnUserChange()
		{
			// This runs at most once. It unsubscribes and clears every reference, so after the
			// first switch to html view the listener stops reacting.
			this.m_changeService.ComponentChanged -= this.componentChangedEventHandler;
			editor.SwitchToHtmlView(); 

			// null them
			this.editor    = null;
			this.component = null;
			this.componentChangedEventHandler = null;
			this.m_changeService = null;
			this.m_host = null;
		}
	}
}
