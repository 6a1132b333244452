using System;

namespace Infragistics.Web.UI.Framework.Persistence
{
	/// <summary>
	/// An object that saves and loads its own persisted settings.
	/// </summary>
	public interface ISupportPersistence
	{
		ControlData SaveSettings();
		void LoadSettings(ControlData controlData);
	}

	/// <summary>
	/// A control that holds a password in some of its properties.
	/// </summary>
	public interface IPasswordContainer
	{
		bool IsInPasswordMode();
		string[] GetPasswordProperty();
	}
}
