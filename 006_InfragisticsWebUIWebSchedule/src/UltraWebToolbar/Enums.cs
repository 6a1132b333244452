using Infragistics.WebUI.Shared.AppStyling;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	/// <summary>
	/// The stage at which a toolbar item joined its collection: static items are there before the
	/// toolbar's Init, dynamic ones are added after it or rebuilt from view state.
	/// </summary>
	public enum InitLifecycle
	{
		Unknown = 0,
		NoInit = Unknown,
		PreInit = 1,
		PostInit = 2,
		Load = PostInit
	}

	/// <summary>
	/// The stages the toolbar hands to its items' InitializeLifetime.
	/// </summary>
	internal sealed class ItemLifetime
	{
		/// <summary>The toolbar's Init: items already there are static.</summary>
		internal const int View = (int)InitLifecycle.PreInit;
	}

	/// <summary>
	/// When a button of a group navigates to its TargetURL.
	/// </summary>
	public enum TargetUrlTriggerMode
	{
		OnToggleSelectOff
	}

	/// <summary>
	/// Horizontal alignment of the text of a toolbar style.
	/// </summary>
	public enum TextAlign
	{
		Left,
		Center,
		Right
	}

	/// <summary>
	/// The document type that the page declares.
	/// </summary>
	internal enum RenderDtdType
	{
		Unknown,
		DefaultMissing,
		Html40Strict,
		Html40Transitional,
		Html40Frameset,
		Xhtml10Transitional,
		Other
	}

	/// <summary>
	/// The toolbar's roles in its application style info.
	/// </summary>
	internal sealed class StyleInfoRoles
	{
		internal const int Default = (int)StyleInfoCatalog.ToolbarRoles.Control;
		internal const int Item = (int)StyleInfoCatalog.ToolbarRoles.Item;
		internal const int Button = (int)StyleInfoCatalog.ToolbarRoles.Button;
		internal const int ItemHover = (int)StyleInfoCatalog.ToolbarRoles.ButtonHover;
		internal const int ItemSelected = (int)StyleInfoCatalog.ToolbarRoles.ButtonPressed;
		internal const int Label = (int)StyleInfoCatalog.ToolbarRoles.Label;
		internal const int TextBox = (int)StyleInfoCatalog.ToolbarRoles.TextBox;
		internal const int Separator = (int)StyleInfoCatalog.ToolbarRoles.Separator;
	}

	/// <summary>
	/// Writes the type of a dynamic item into view state and creates it again from there.
	/// </summary>
	internal class TypeNameFactory
	{
		internal string Collapse(System.Type type)
		{
			return type.AssemblyQualifiedName;
		}

		internal object Expand(string typeName)
		{
			System.Type type = typeName == null ? null : System.Type.GetType(typeName, false);
			return type == null ? null : System.Activator.CreateInstance(type);
		}
	}
}
