using System.Web.UI;
using Infragistics.WebUI.Shared.AppStyling;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// An object whose changes can be kept in a backup and then committed or rolled back.
	/// </summary>
	public interface ISupportRollback
	{
		void CreateBackup();
		void Commit();
		void Rollback();
		bool HasChanges { get; }
	}

	/// <summary>
	/// A state object that creates its sub-objects by id when their view state is loaded.
	/// </summary>
	public interface IStateObject
	{
		IStateManager CreateSubObject(string typeID);
		bool IsDirty(string id);
	}

	/// <summary>
	/// An object that is told when a collection takes it in or lets it go.
	/// </summary>
	public interface ICollectionObject
	{
		void OnAddedToCollection(WebObjectsCollectionBase owner);
		void OnRemovedFromCollection(WebObjectsCollectionBase owner);
	}

	/// <summary>
	/// A data object that records which of its fields change once tracking starts.
	/// </summary>
	public interface IDataManager
	{
		void TrackDataChanges();
		bool IsTrackingDataChanges { get; }
	}

	/// <summary>
	/// A control that takes part in application styling: style sets, their path and its styles.
	/// </summary>
	public interface IProvideAppStyling
	{
		DefaultableBoolean EnableAppStyling { get; set; }
		string StyleSetName { get; set; }
		string StyleSetPath { get; set; }
		string StyleSetPathResolved { get; }
		string ImageDirectory { get; }
		string StyleSheetFileName { get; set; }
		string StylePrefix { get; set; }
		ParsedStyleCollection ParsedStyles { get; set; }
		void DesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath);
		string ResolveImageUrl(string url);
		void InitializeStyles();
	}

	/// <summary>
	/// A control that renders with a style sheet file or one of its embedded style sheets.
	/// </summary>
	public interface IProvideStyleSheet
	{
		string StyleSheetFileName { get; set; }
		string StyleSheetDirectory { get; set; }
		ParsedStyleCollection ParsedStyles { get; set; }
		string GetResourceCssInternal(string cssStyleSheetName);
	}

	/// <summary>
	/// A control that adds its own global CSS rules to the page's style block.
	/// </summary>
	public interface IGlobalCssRegistration
	{
		void GlobalCssAppend(System.Text.StringBuilder cssItems);
	}

	/// <summary>
	/// A control that answers a callback with pieces of HTML; RenderHtmlAtIndex writes the piece
	/// at an index and returns its positioner, or null when there are no more pieces.
	/// </summary>
	public interface ICallBackResponseRenderer
	{
		int GetNumberOfHtmls();
		string RenderHtmlAtIndex(HtmlTextWriter writer, int index);
	}

	/// <summary>
	/// An editor control that a grid can embed in its cells: the types it edits and renders, and
	/// the text of a value.
	/// </summary>
	public interface IProvidesEmbeddableEditor
	{
		string EditorID { get; }
		string EditorClientID { get; }
		bool CanEditType(System.Type type);
		bool CanRenderType(System.Type type);
		string RenderValue(object value);
	}

	/// <summary>
	/// A control that answers a smart callback: the context holds the posted operation and the
	/// request type, and the writer gets the reply.
	/// </summary>
	public interface ISmartCallbackRender
	{
		System.IO.StringWriter Render(System.Collections.Hashtable context);
	}

	/// <summary>
	/// Handles an error that happens while a callback request is processed.
	/// </summary>
	public delegate void CallBackErrorHandler(object sender, System.UnhandledExceptionEventArgs e);
}
