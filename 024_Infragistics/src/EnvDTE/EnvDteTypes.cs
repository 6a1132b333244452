/*
 * Declares a small local subset of the Visual Studio automation interfaces so that designer code
 * can walk projects and their items without referencing the full automation assembly. Each
 * interface is a ComImport declaration marked TypeIdentifier, which lets the runtime treat it as
 * equivalent to the COM interface with the same GUID. The Projects and ProjectItems collections
 * hand out Project and ProjectItem objects through Item or foreach, and each Project links down to
 * its own ProjectItems. Callers can therefore go from a Projects collection to a project's items
 * and read their names.
 */
namespace EnvDTE
{
	using System;
	using System.Collections;
	using System.Diagnostics.CodeAnalysis;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	// Type Library:$(DEVENV_DIR)PublicAssemblies\envdte.tlb	#EnvDTE (Version 8.0)
	//	Appear in Solution Explorer as "EnvDTE"

	#region Interfaces...
	[ComImport, Guid("0B48100A-473E-433C-AB8F-66B9739AB620"), DefaultMember("Name"), TypeIdentifier]
	public interface ProjectItem
	{
		/// <summary>
		/// DispId 0 makes Name the COM default member, which matches the DefaultMember attribute
		/// used by late-bound callers.
		/// </summary>
		[DispId(0)]
		string Name
		{
			[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			// The setter passes the new name into the COM object as a BSTR, marked In so that
			// nothing is marshaled back.
			[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}

	/// <summary>
	/// Exposes the project collection both by index through Item and by enumeration, since it
	/// inherits IEnumerable.
	/// </summary>
	[ComImport, Guid("E3EC0ADD-31B3-461F-8303-8A5E6931257A"), TypeIdentifier, DefaultMember("Item")]
    public interface Projects : IEnumerable
    {
        /// <summary>
        /// Item takes its index as a VARIANT (UnmanagedType.Struct), so the COM side receives
        /// whatever index type the caller passes.
        /// </summary>
        [DispId(0)]
        [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Project Item([In][MarshalAs(UnmanagedType.Struct)] object index);
		/// <summary>
		/// DispId -4 is the standard COM new-enumerator id. The custom marshaler turns the returned
		/// IEnumVARIANT into an IEnumerator, which is what lets foreach run over this collection.
		/// The new modifier replaces IEnumerable.GetEnumerator with this attributed version.
		/// </summary>
		[DispId(-4)]
		[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}

	[ComImport, Guid("8E2F1269-185E-43C7-8899-950AD2769CCF"), TypeIdentifier, DefaultMember("Item")]
	public interface ProjectItems : IEnumerable
    {
        [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectItem Item([In][MarshalAs(UnmanagedType.Struct)] object index);
		/// <summary>
		/// Uses the same enumerator arrangement as Projects and is what foreach relies on when it
		/// walks a project's items.
		/// </summary>
		[DispId(-4)]
		[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}

	/// <summary>
	/// A project's default member is its Name, and beyond that it exposes only the file name, kind
	/// and item collection as read-only properties.
	/// </summary>
	[ComImport, DefaultMember("Name"), Guid("866311E6-C887-4143-9833-645F5B93F6F1"), TypeIdentifier]
	public interface Project
	{
		[DispId(0)]
		string Name
		{
			[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// This property is read-only, and 109 and 0x6d are the same dispatch id written in two
		/// ways.
		/// </summary>
		[DispId(109)]
		string FileName { [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible"), DispId(0x6d), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(0xc9)]
		string Kind { [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible"), DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// Returns the project's top-level item collection as a COM interface; callers test it for
		/// null before enumerating.
		/// </summary>
		[DispId(0xca)]
		ProjectItems ProjectItems { [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible"), DispId(0xca), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
	#endregion	
}
