#region Using directives 

using System;

using System.CodeDom;

using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Windows.Forms;
using System.Security;
using System.Security.Policy;
using System.Security.Permissions;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Runtime.InteropServices;

using Infragistics.WebUI.UltraWebCalcManager;
using Infragistics.WebUI.CalcEngine;
using Infragistics.Shared;
using Infragistics.WebUI.Shared;

#endregion Using directives

namespace Infragistics.WebUI.UltraWebCalcManager.Design
{
	#region OperandTreeDragHelper

	internal class OperandTreeDragHelper
	{
		Infragistics.Win.UltraWinTree.UltraTree tree;
		internal bool		isDragging;

		public OperandTreeDragHelper( Infragistics.Win.UltraWinTree.UltraTree tree )
		{
			this.tree = tree;
			this.tree.SelectionDragStart +=new EventHandler(operandsTree_SelectionDragStart);
			this.tree.BeforeSelect +=new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(operandsTree_BeforeSelect);
			this.tree.QueryContinueDrag +=new QueryContinueDragEventHandler(operandsTree_QueryContinueDrag);
			this.tree.Disposed +=new EventHandler(operandsTree_Disposed);
		}

		private void operandsTree_SelectionDragStart(object sender, EventArgs e)
		{
			Infragistics.Win.UltraWinTree.UltraTree tree = sender as Infragistics.Win.UltraWinTree.UltraTree;
			
			//Prompt only when a valid treenode is selected
			if( tree.SelectedNodes.Count != 1 ) 
				return;

			ReferenceTreeNode node = tree.SelectedNodes[0] as ReferenceTreeNode;
			if( node == null ) return;
			
			// The flag stays true only while DoDragDrop is running, because that call does not
			// return until the drop ends or is cancelled.
			isDragging = true;
			// The drag carries only the node's relative name as its text.
			tree.DoDragDrop( node.RelativeName, DragDropEffects.All );
			isDragging = false;

		}


		/// <summary>
		/// Cancels any selection whose first node is not a ReferenceTreeNode, so only reference
		/// nodes can be selected and dragged.
		/// </summary>
		private void operandsTree_BeforeSelect(object sender, Infragistics.Win.UltraWinTree.BeforeSelectEventArgs e)
		{
			//Prompt only when a valid treenode is selected
			if ( e.NewSelections.Count > 0 &&
				!(e.NewSelections[0] is ReferenceTreeNode) )
				e.Cancel = true;
		}

		private void operandsTree_QueryContinueDrag( object sender, QueryContinueDragEventArgs e )
		{
			//Check if we have recieved Escape key press
			if ( e.EscapePressed )
			{
				//Stop the dragdrop operation
				e.Action = DragAction.Cancel; 
				// Clears the flag at once on Escape instead of waiting for DoDragDrop to return.
				isDragging = false;
			
			}
		}


		/// <summary>
		/// Detaches the handlers from the tree being disposed, so the tree and this helper do not
		/// keep each other reachable.
		/// </summary>
		private void operandsTree_Disposed(object sender, EventArgs e)
		{
			tree.SelectionDragStart -=new EventHandler(operandsTree_SelectionDragStart);
			tree.BeforeSelect -=new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(operandsTree_BeforeSelect);
			tree.QueryContinueDrag -=new QueryContinueDragEventHandler(operandsTree_QueryContinueDrag);
		}
	}
	#endregion OperandTreeDragHelper

	#region FunctionTreeDragHelper

	internal class FunctionTreeDragHelper
	{
		/// <summary>
		/// The drop target compares against this fixed string to recognise a function drag. The
		/// text itself is never shown.
		/// </summary>
		public static readonly string FunctionDragString = "This string indicates that a function is being dragged from the tree into the formula box.";

		Infragistics.Win.UltraWinTree.UltraTree tree;
		internal bool		isDragging;

		public FunctionTreeDragHelper( Infragistics.Win.UltraWinTree.UltraTree tree )
		{
			this.tree = tree;
			this.tree.SelectionDragStart +=new EventHandler(functionsTree_SelectionDragStart);
			this.tree.BeforeSelect +=new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(functionsTree_BeforeSelect);
			this.tree.QueryContinueDrag +=new QueryContinueDragEventHandler(functionsTree_QueryContinueDrag);
			this.tree.Disposed +=new EventHandler(functionsTree_Disposed);
		}

		private void functionsTree_SelectionDragStart(object sender, EventArgs e)
		{
			Infragistics.Win.UltraWinTree.UltraTree tree = sender as Infragistics.Win.UltraWinTree.UltraTree;

			//Prompt only when a valid treenode is selected
			if( tree.SelectedNodes.Count != 1 ) 
				return;

			Infragistics.Win.UltraWinTree.UltraTreeNode node = tree.SelectedNodes[0];
			if( node == null ) return;

			UltraCalcFunction function = node.Tag as UltraCalcFunction;
			if( function == null ) return;

			isDragging = true;
			// Only the marker string is dragged, not the function. The target has to look up the
			// function from the tree's current selection.
			tree.DoDragDrop( FunctionDragString, DragDropEffects.All );
			isDragging = false;

		}

		/// <summary>
		/// Only nodes whose Tag is an UltraCalcFunction may be selected, so category nodes can be
		/// expanded but not picked.
		/// </summary>
		private void functionsTree_BeforeSelect(object sender, Infragistics.Win.UltraWinTree.BeforeSelectEventArgs e)
		{
			//Prompt only when a valid treenode is selected
			if ( e.NewSelections.Count > 0 &&
				!(e.NewSelections[0].Tag is UltraCalcFunction) )
				e.Cancel = true;
		}

		private void functionsTree_QueryContinueDrag( object sender, QueryContinueDragEventArgs e )
		{
			//Check if we have recieved Escape key press
			if ( e.EscapePressed )
			{
				//Stop the dragdrop operation
				e.Action = DragAction.Cancel; 
			}
		}


		private void functionsTree_Disposed(object sender, EventArgs e)
		{
			tree.SelectionDragStart -=new EventHandler(functionsTree_SelectionDragStart);
			tree.BeforeSelect -=new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(functionsTree_BeforeSelect);
			tree.QueryContinueDrag -=new QueryContinueDragEventHandler(functionsTree_QueryContinueDrag);
		}
	}
	#endregion FunctionTreeDragHelper
	

	#region ReferenceTreeNode

	internal class ReferenceTreeNode : Infragistics.Win.UltraWinTree.UltraTreeNode
	{
		private IUltraCalcReference reference;
		private string relativeName;
		private bool isBaseReference;

		public ReferenceTreeNode(  string text, IUltraCalcReference reference, string relativeName ) : base(null,  text )
		{
			this.reference = reference;
			this.relativeName = relativeName;
		}

		public IUltraCalcReference Reference
		{
			get
			{
				return this.reference;
			}
			set
			{
				this.reference = value;
			}
		}

		public string RelativeName
		{
			get
			{
				return this.relativeName;
			}
			set
			{
				this.relativeName = value;
			}
		}

		/// <summary>
		/// Gets/Sets if the reference is a BaseReference.
		/// </summary>
		public bool IsBaseReference
		{
			get
			{
				return this.isBaseReference;
			}
			set
			{
				this.isBaseReference = value;
			}
		}
	}
	#endregion ReferenceTreeNode

	#region TreeStateManager

	/// <summary>
	/// Remembers which nodes were expanded by their full text path, so the expansion can be
	/// restored after the tree is rebuilt with new node objects.
	/// </summary>
	internal class TreeStateManager
	{
		ArrayList expandedNodeList;

		public TreeStateManager(){}

		public void Store( Infragistics.Win.UltraWinTree.UltraTree tree )
		{
			// clear the nodelist
			if ( this.expandedNodeList != null )
				this.expandedNodeList.Clear();

			Store( tree, tree.Nodes );
		}

		public void Store( Infragistics.Win.UltraWinTree.UltraTree tree, Infragistics.Win.UltraWinTree.TreeNodesCollection nodes )
		{
			foreach( Infragistics.Win.UltraWinTree.UltraTreeNode node in nodes )
			{
				// Descends only into expanded nodes. A collapsed parent hides its children, so
				// their state is not recorded.
				if ( node.Expanded )
				{
					this.ExpandedNodeList.Add( node.FullPath );
					Store( tree, node.Nodes );
				}

			}
		}

		public void ReStore( Infragistics.Win.UltraWinTree.UltraTree tree )
		{
			Infragistics.Win.UltraWinTree.UltraTreeNode node = null;

			if ( this.expandedNodeList == null )
			{
				return;
			}

			// Paths are restored parent first, because Store recorded each parent before its
			// children.
			String [] expandedNodeIDsArray = ( String [] )this.ExpandedNodeList.ToArray( typeof( string ) );

			foreach ( String nodeID in expandedNodeIDsArray )
			{
				node = GetNodeFromFullPath( tree, nodeID );
				if ( node != null )
					node.Expanded = true;
			}
		}

		private Infragistics.Win.UltraWinTree.UltraTreeNode GetNodeFromFullPath( Infragistics.Win.UltraWinTree.UltraTree tree, string fullPath )
		{

			// A node whose text contains the path separator splits into extra parts and will not
			// be found.
			string[] parts = fullPath.Split( tree.PathSeparator.ToCharArray() );

			Infragistics.Win.UltraWinTree.TreeNodesCollection nodes = tree.Nodes;
			Infragistics.Win.UltraWinTree.UltraTreeNode retNode = null;

			foreach( string part in parts )
			{
				if ( nodes.Count == 0 )
					return null;

				retNode = GetNodeFromText( part, nodes );
				// When a part is missing, the loop stops but still returns the last node that
				// matched, so an ancestor may be expanded in place of the missing node.
				if ( retNode == null )
					break;

				nodes = retNode.Nodes;
			}
			return retNode;
		}

		private Infragistics.Win.UltraWinTree.UltraTreeNode GetNodeFromText( string text, Infragistics.Win.UltraWinTree.TreeNodesCollection nodes )
		{
			foreach( Infragistics.Win.UltraWinTree.UltraTreeNode node in nodes )
			{
				if ( node.Text == text )
					return node;
			}

			return null;
		}

		public System.Collections.ArrayList ExpandedNodeList
		{
			get
			{
				if (this.expandedNodeList == null )
					this.expandedNodeList = new System.Collections.ArrayList();
				return this.expandedNodeList;
			}
		}
	}
	#endregion TreeStateManager

	#region NativeWindowMethods

	[SuppressUnmanagedCodeSecurityAttribute()]
	[ComVisible(false)]
	internal class NativeWindowMethods
	{
		#region native methods
		// the message ID
		private const int			WM_USER				= 0x400;
		private const int			EM_GETTEXTEX		= WM_USER + 94;
		private const int			EM_GETTEXTLENGTHEX	= WM_USER + 95;

		// used with GETTEXTEX
		// this flags controls what kind of text get used for the control
		private const int GT_DEFAULT	=	0; // default
		private const int GT_USECRLF	=	1; // return text that has hard line breaks inserted at the ends of lines to break
		private const int GT_SELECTION	=	2; // return text from the current selection instead of the whole control
				
		// controls what codepage are used with EM_GETTEXTEX and EM_GETTEXTLENGTHEX
		private const int CP_ACP			= 0;
		private const int CP_WINUNICODE	= 1200;

		// standard win32 
		private const int E_INVALIDARG	= -2147024809;

		// used with GETTEXTLENGTHEX
		// this flags controls how you get the text length for the control
		private const int GTL_DEFAULT	= 0;
		private const int GTL_USECRLF	= 1;
		private const int GTL_PRECISE	= 2;
		private const int GTL_CLOSE		= 4;
		private const int GTL_NUMCHARS	= 8;
		private const int GTL_NUMBYTES	= 16;
		#endregion native methods

		// The call to GetText will prompt the user if the environment 
		// supports unmanaged code if we pass in an overload that 
		// supports wide strings. This is especially true with partial
		// trust in apps (e.g. the web) even though we won't do anything
		// dangerous. Instead, we changed the GetText so that it does 
		// its own security asser for the method that makes use of the 
		// native methods below.
		//
		#region GETTEXTEX
		private struct GETTEXTEX 
		{
			public Int32 cb;
			public Int32 flags;
			public Int32 codepage;                         
			public IntPtr lpDefaultChar;
			public IntPtr lpUsedDefChar;
		}
		#endregion

		#region GETTEXTLENGTHEX
		private struct GETTEXTLENGTHEX 
		{
			public Int32 flags;
			public Int32 codepage;
		}
		#endregion // GETTEXTLENGTHEX

		#region SendMessage-GETTEXTLENGTHEX
		[DllImport("user32")]
		private static extern int SendMessage(   IntPtr hwnd,
													int wMsg,
													ref GETTEXTLENGTHEX wParam,
													Int32 lParam);
		#endregion // SendMessage-GETTEXTLENGTHEX

		#region SendMessage-GETTEXTEX
		[DllImport("user32", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		private static extern int SendMessage(   IntPtr hwnd,
													int wMsg,
													ref GETTEXTEX wParam,
													System.Text.StringBuilder lParam);
		#endregion // SendMessage-GETTEXTEX

		#region GetText
		/// <summary>
		/// Reads the control's text through the native message when its handle exists. Falls back
		/// to the Text property when there is no handle yet or when the permission assert throws.
		/// Returns null only for a null control.
		/// </summary>
		internal static string GetText( System.Windows.Forms.RichTextBox rtf )
		{
			if ( rtf == null )
				return null;

			// The rich edit messages are Windows'; elsewhere the Text property gives the text.
			if (rtf.IsHandleCreated && Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				try
				{
					SecurityPermission permission = new SecurityPermission( SecurityPermissionFlag.UnmanagedCode );
					// The assert stops the unmanaged code demand at this frame, so callers with
					// partial trust are not asked for that permission themselves.
					permission.Assert();
					return GetTextUnsafe(rtf);
				}
				catch (SecurityException)
				{
					// This exception will be thrown if we attempt to do the 
					// extra long length calculations in a partial trust 
					// or semi-trusted zone.
					//
					// Therefore, return the normal text instead.
				}
			}
			return rtf.Text;
		}
		#endregion //GetText
 
		#region GetTextLength
		/// <summary>
		/// Same fallback order as GetText. Returns -1 for a null control, which no text length can
		/// equal.
		/// </summary>
		internal static int GetTextLength( System.Windows.Forms.RichTextBox rtf )
		{
			if ( rtf == null )
				return -1;

			if (rtf.IsHandleCreated && Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				try
				{
					SecurityPermission permission = new SecurityPermission( SecurityPermissionFlag.UnmanagedCode );
					permission.Assert();
					return GetTextLengthUnsafe(rtf);
				}
				catch (SecurityException)
				{
					// This exception will be thrown if we attempt to do the 
					// extra long length calculations in a partial trust 
					// or semi-trusted zone.
					//
					// Therefore, return the normal text length instead.
				}
			}
			return rtf.TextLength; 
		}
		#endregion //GetTextLength
       
		#region GetTextLengthUnsafe
		private static int GetTextLengthUnsafe(System.Windows.Forms.RichTextBox rtf)
		{
			GETTEXTLENGTHEX gtXStruct = new GETTEXTLENGTHEX();
			gtXStruct.flags = GTL_DEFAULT ;
			// The code page has to match the one the text is requested in later, so that the
			// length counts the same units that GetTextUnsafe allocates.
			gtXStruct.codepage=(Marshal.SystemDefaultCharSize == 1) ? CP_ACP : CP_WINUNICODE;
                                             
			int len = SendMessage( rtf.Handle, EM_GETTEXTLENGTHEX, ref gtXStruct, 0);

			return len;
		}
		#endregion //GetTextLengthUnsafe
             
		#region GetTextUnsafe
		/// <summary>
		/// Asks the control for its text length and then its text, each through a window message,
		/// so the result does not depend on what the managed Text property returns. Returns null
		/// when the control answers the length query with E_INVALIDARG.
		/// </summary>
		private static string GetTextUnsafe(System.Windows.Forms.RichTextBox rtf)
		{
			int   length = GetTextLengthUnsafe(rtf);

			// Does the control support EM_GETTEXTEX?
			//
			if (length == E_INVALIDARG)
				return null;

			// One extra character leaves room for the terminating null. For a length of 10 on a
			// two-byte character system, the buffer holds 11 characters and cb is 22 bytes.
			length ++;
			System.Text.StringBuilder sb = new System.Text.StringBuilder(length);

			GETTEXTEX stringInfo = new GETTEXTEX();

			// specify the length of buffer required to hold the string.
			stringInfo.cb = length * Marshal.SystemDefaultCharSize;

			stringInfo.flags  = GT_DEFAULT;

			// specify that we want a unicode string back
			stringInfo.codepage = ( Marshal.SystemDefaultCharSize == 1 ) ? CP_ACP : CP_WINUNICODE ;
 
			// specify the characters we want to use when a unicode value wont
			// be mapped to ANSI. This is almost always zero.
			stringInfo.lpDefaultChar = System.IntPtr.Zero;
 
			// set to null because we are only using UCS16 satisfying our 
			// needs because we dont have ansi characters in the text.
			stringInfo.lpUsedDefChar = System.IntPtr.Zero; 

			int copied = SendMessage( rtf.Handle, EM_GETTEXTEX, ref stringInfo, sb);
			
			return sb.ToString();
		}
		#endregion //GetTextUnsafe
	}
	#endregion NativeWindowMethods

	#region Resources
	
	public class Resources
	{
		private Resources(){}

		public static Infragistics.Shared.ResourceCustomizer Customizer
		{
			get
			{
				return ResourceCustomizerLocator.Customizer;
			}
		}
	}
	#endregion Resources

	#region UltraWebCalcManagerDesigner

	/// <summary>
	/// Only the first instance on a page subscribes to change events. Any later instance is marked
	/// and renders an error placeholder instead.
	/// </summary>
	public class UltraWebCalcManagerDesigner : System.Web.UI.Design.ControlDesigner
	{
		#region fields
		private IComponent			tempReferenceToNameChangedComponent;
		private DesignerVerbCollection	verbs = null;
		// used for updating the UltraWebCalcManager after the form has loaded.
		private bool				forcedLoad = false;

		// lets us prevent replication to any instances added after the first.
		// this is not permissible because currently we are unable to replicate the
		// ctl properties for the main instance.
		private bool			markedForDeath = false;
		
		IComponent				onlyInstance = null;	
		#endregion fields
		
		#region construction/destruction
		public UltraWebCalcManagerDesigner(){}

		/// <summary>
		/// A designer marked for death never subscribes to the change service, so its handlers do
		/// nothing.
		/// </summary>
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);

			// see if this is the only instance of the UltraWebCalcManager on our form.
			if( !this.IsOnlyInstanceOnForm )
			{
				this.markedForDeath = true;
			}
			else
			{
				IComponentChangeService cs = this.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
				if (cs != null)
				{
					cs.ComponentAdded += new ComponentEventHandler(this.OnComponentAdded);
					cs.ComponentRemoved += new ComponentEventHandler(this.OnComponentRemoved);
					cs.ComponentRename += new ComponentRenameEventHandler(this.OnComponentRename);
					cs.ComponentChanged += new ComponentChangedEventHandler(this.OnTargetComponentChanged);
				}
			}
		}

		/// <summary>
		/// While the host is loading, the check always answers true, because components are still
		/// being added.
		/// </summary>
		private bool IsOnlyInstanceOnForm
		{
			get
			{
				IDesignerHost  host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
				if (host != null && !host.Loading)
				{
					// if we are loading then Initialize will be called when each component added via the loader.
					ComponentCollection components = host.Container.Components;
					foreach (IComponent component in components)
					{
						if (this.Component.GetType().IsInstanceOfType(component) && component != this.Component)
						{
							// Records the other instance that was found. The getter has this side
							// effect on every read.
							this.onlyInstance = component; 
							return false;
						}
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Gets a collection of designer verbs.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				if (this.verbs == null)
				{
					this.verbs = new DesignerVerbCollection();
					this.verbs.Add(new DesignerVerb(SR.GetString("About"), new EventHandler(this.ShowAboutBox)));
				}
				return this.verbs;
			}
		}

		/// <summary>
		/// Gets a customized run-time HTML to display at design time.
		/// </summary>
		public override string GetDesignTimeHtml()
		{
			if (this.markedForDeath)
			{
				string str = "<p style=\"color:red\" >Error Creating Control:</p>";
				str = str + "<span style='background:yellow'>" + SR.GetString("LE_LimitedToSingleInstance", this.Component.GetType().Name) + "</span>";
				return this.CreatePlaceHolderDesignTimeHtml(str);
			}

			// do this once per ultrawebcalcmanager
			if (!this.forcedLoad)
			{
				IDesignInfo info1 = this.Component as IDesignInfo;                
				if (info1 != null)
					info1.ForceOnLoad();

				this.forcedLoad = true;
			}
			return base.GetDesignTimeHtml();
		}

		/// <summary>
		/// Displays the AboutBox for UltraWebCalcManager.
		/// </summary>
		private void ShowAboutBox(object sender, EventArgs e)
		{
			IUltraLicensedComponent component1 = this.Component as IUltraLicensedComponent;
			if (component1 != null)
			{
				AboutDialog dialog1 = new AboutDialog(component1);
				dialog1.ShowDialog();
				dialog1.Dispose();
			}
		}


		/// <summary>
		/// Initializes the designer for a AspNet UserControl.
		/// </summary>
		/// <param name="defaultValues"></param>
		public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
		{
			base.InitializeNewComponent(defaultValues);
		}
		#endregion construction/destruction

		#region Events

		/// <summary>
		/// Allows designers to perform additional disposal of resources.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			IComponentChangeService cs = this.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
			if (cs != null)
			{
				cs.ComponentAdded -= new ComponentEventHandler(this.OnComponentAdded);
				cs.ComponentRemoved -= new ComponentEventHandler(this.OnComponentRemoved);
				cs.ComponentRename -= new ComponentRenameEventHandler(this.OnComponentRename);
				cs.ComponentChanged -= new ComponentChangedEventHandler(this.OnTargetComponentChanged);
			}
			base.Dispose(disposing);
		}

		#endregion Events

		/// <summary>
		/// True when any templated designer in the container is in template editing mode.
		/// Participants are left unchanged while that is the case.
		/// </summary>
		private bool IsTemplateOpen( ISite site )
		{
			IDesignerHost dh = site.GetService( typeof(IDesignerHost) ) as IDesignerHost;

			// The container may be null for certain root components such as
			// when using a designer for a master page.
			if ( dh != null && site.Container != null )
			{
				ComponentCollection cc = site.Container.Components;
                
				foreach ( IComponent comp in cc )
				{
					IDesigner d = dh.GetDesigner( comp );

					if ( d != null )
					{
						TemplatedControlDesigner tcd = d as TemplatedControlDesigner;

						if ( tcd != null && tcd.InTemplateMode )
							return true;
					}
				}
			}

			return false;
		}

		#region component changed related handlers
		
		private void OnComponentAdded(object sender, ComponentEventArgs e)
		{
			// set the calcmanager property of the component just added
			IUltraCalcParticipant ucp = e.Component as IUltraCalcParticipant;

			if( ucp != null )
			{
				// Don't update the components underling component if its tempate is open
				if ( e.Component.Site == null || !this.IsTemplateOpen( e.Component.Site ) )
					ucp.CalcManager = this.Component as IUltraCalcManager;
			}
			else
			{
				UltraCalcUserDefinedLibraryBase libraryBase = e.Component as UltraCalcUserDefinedLibraryBase;
				if( libraryBase != null )
				{
					// A library is linked only when the designed component is an
					// UltraWebCalcManager. Otherwise the as cast yields null.
					libraryBase.CalcManager = this.Component as UltraWebCalcManager;
				}
			}

		}

		private void OnComponentRemoved(object sender, ComponentEventArgs e)
		{
			IUltraCalcParticipant ucp = e.Component as IUltraCalcParticipant;

			UltraWebCalcManager uwcm = this.Component as UltraWebCalcManager;

			// remove any settings for the control that was removed
			if( uwcm != null )
			{
				System.Web.UI.Control control = e.Component as System.Web.UI.Control;
				// Settings are cleared only for controls that the manager can extend, and never
				// for another calc manager instance.
				if( control != null 
					&& 
					!Component.GetType().IsInstanceOfType( e.Component ) 
					&& 
					((IExtenderProvider)uwcm).CanExtend(e.Component))
					uwcm.SetCalcSettings( control, null);
			}

			if( ucp != null )
			{
				// Don't update the components underling component if its tempate is open
				if ( e.Component.Site == null || !IsTemplateOpen( e.Component.Site ) )
					ucp.CalcManager = null;
			}
		}

		/// <summary>
		/// Waits for the ID change that follows a rename whose settings key was moved, then marks
		/// the page dirty and redraws. The stored reference is cleared so this happens once.
		/// </summary>
		private void OnTargetComponentChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
		{
			if( e.Component != tempReferenceToNameChangedComponent )
				return;

			if ( e.Member == null || e.Member.Name == null || e.Member.Name.Length == 0 )
				return;

			if ( e.Member.Name == "ID" )
			{
				tempReferenceToNameChangedComponent = null;

				this.Tag.SetDirty( true );

				this.UpdateDesignTimeHtml();
			}
		}

		private void OnComponentRename(object sender, ComponentRenameEventArgs e)
		{
			UltraWebCalcManager uwcm = this.Component as UltraWebCalcManager;

			if ( uwcm == null )
				throw new InvalidCastException( SR.GetString("LE_Rename_CopyLocalSetTrueOnAssyRef"));

			// if we are renaming an object and we have a setting for that ID then rename in
			// our collection as well.
			if( uwcm.CalcSettingsCollection.Contains( e.OldName) )
			{
				tempReferenceToNameChangedComponent = e.Component as IComponent;

				CalcSettings settings = uwcm.CalcSettingsCollection[ e.OldName ];

				settings.Key = e.NewName;
			}
			else
			{
				// If the rename is due to a change in the NamingContainer that would cause the 
				// reference path to change then let the participant's replicated reference
				// rebind itself to the new reference name.
				//
				IUltraCalcParticipant ucp = e.Component as IUltraCalcParticipant;
				if (ucp != null)
				{
					IComponent renamedComponent = e.Component as IComponent;

					if ( renamedComponent != null )
					{
						// Don't update the components underling component if its tempate is open
						if ( renamedComponent.Site == null || !IsTemplateOpen( renamedComponent.Site ) )
							ucp.RecreateReference();
					}

				}
			}
		}

		#endregion component changed related handlers

		/// <summary>
		/// Used by the design tool. Throws an InvalidOperation exception if more than one
		/// UltraWebCalcManager exists.
		/// </summary>
		private void EnforceSingleInstance()
		{
			IDesignerHost  host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
			if (host != null && !host.Loading)
			{
				// if we are loading then Initialize will be called when each component added via the loader.
				ComponentCollection components = host.Container.Components;
				foreach (IComponent component in components)
				{
					if (this.Component.GetType().IsInstanceOfType(component) && component != this.Component)
					{
						throw new InvalidOperationException(SR.GetString("LE_LimitedToSingleInstance", this.Component.GetType().Name));
					}
				}
			}
		}

		public override string GetPersistenceContent()
		{
			// clean our any collections that do not contain valid persisted values.
			UltraWebCalcManager manager = this.Component as UltraWebCalcManager;   

			if ( manager != null && manager.CalcSettingsCollection != null )
			{
				Queue collectionsToRemove = new Queue();

				// Items are queued first and removed afterwards, because removing from the
				// collection while enumerating it would invalidate the enumerator.
				foreach( CalcSettings collection in manager.CalcSettingsCollection )
					if ( !collection.ShouldSerialize() )
						collectionsToRemove.Enqueue( collection );

				// Loop through queue removing items
				while ( collectionsToRemove.Count > 0 )
				{
					CalcSettings removeCollection = collectionsToRemove.Dequeue() as CalcSettings;
					if ( removeCollection != null )
						manager.CalcSettingsCollection.Remove(removeCollection);
				}
			}

			// Empty settings are removed from the live collection before base persistence runs, so
			// they are dropped from the component itself as well as from the saved markup.
			return base.GetPersistenceContent();
		}
	}
	#endregion UltraWebCalcManagerDesigner
}
