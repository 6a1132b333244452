using System.Collections;
using System.Web.UI;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	/// <summary>
	/// An item of a keyed collection: its key, and the notices of being added to and removed from
	/// its collection.
	/// </summary>
	public interface IKeyedObject
	{
		string Key { get; }
		void OnAddedToCollection(KeyedObjectCollectionBase primaryCollection);
		void OnRemovedFromCollection(KeyedObjectCollectionBase primaryCollection);
	}

	/// <summary>
	/// An item that stands for a toolbar button.
	/// </summary>
	public interface ITBarButton
	{
		TBarButton Button { get; }
	}

	/// <summary>
	/// Creates the buttons of a toolbar, through a plug-in when one is set.
	/// </summary>
	public interface IButtonFactory
	{
		bool HasCache { get; }
		ITBarButton Create();
		ITBarButton Create(string text);
		ITBarButton Create(string key, bool useCache);
		IButtonFactoryPlugIn FactoryMethod { set; }
	}

	/// <summary>
	/// A button factory that a container hands to the toolbar.
	/// </summary>
	public interface IButtonFactoryPlugIn
	{
		bool HasCache { get; }
		ITBarButton Create();
		ITBarButton Create(string text);
		ITBarButton Create(string key, bool useCache);
	}

	/// <summary>
	/// Gives a button its images in place of its own image properties.
	/// </summary>
	public interface IButtonImagePropertyProvider
	{
		bool RequiresChangeIndicators { get; }
		IButtonImagePropertySpecifiedFlagProvider SpecifiedFlags { set; }
		string GetDefaultImage();
		string GetSelectedImage();
		string GetHoverImage();
		string GetDisabledImage();
	}

	/// <summary>
	/// Which images of a button were set on the button itself.
	/// </summary>
	public interface IButtonImagePropertySpecifiedFlagProvider
	{
		bool IsDefaultImageSpecified { get; }
		bool IsSelectedImageSpecified { get; }
		bool IsHoverImageSpecified { get; }
		bool IsDisabledImageSpecified { get; }
	}

	/// <summary>
	/// A control holding a toolbar, told when the toolbar has loaded its view state.
	/// </summary>
	public interface IToolbarContainer
	{
		void ViewStateLoaded();
	}

	/// <summary>
	/// A dictionary that keeps its entries in a plain table until Track, then in a StateBag.
	/// </summary>
	internal interface IStatefulDictionary : IDictionary
	{
		bool IsTracking { get; }
		StateBag GetStateBag();
		void SetItemDirty(string key, bool isDirty);
		void Track();
		void Flush();
	}
}
