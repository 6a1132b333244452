/*
 * Declares the slice of the development environment's automation model that the designers walk.
 * From a DTE object, the path goes to its Solution, then Projects, then each Project's
 * ProjectItems, and finally each ProjectItem's file names; separately, it reaches the active
 * Document's full path. Project, ProjectItem, ProjectItems and Projects are bound to live COM
 * objects through their GUIDs and dispatch ids, while the last four interfaces are plain .NET
 * interfaces. Collections can be read through Item with an index, or with foreach, whose
 * enumerator a custom marshaler converts from the COM one.
 */
namespace EnvDTE
{
    /// <summary>
    /// ComImport marks an interface implemented by an outside COM object: it cannot be created with
    /// new, and a cast to it works only when that object answers QueryInterface for this GUID.
    /// TypeIdentifier lets the runtime treat other declarations with the same GUID as this type.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("866311E6-C887-4143-9833-645F5B93F6F1")]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Project
    {
        /// <summary>
        /// Dispatch id 0 is the default member, agreeing with DefaultMember("Name") on the
        /// interface, so a late-bound read of the object itself yields Name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        string Name {
            // InternalCall with a Runtime code type means the accessor has no managed body; the
            // runtime forwards the call to the COM object and returns the string as a BSTR.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The new value travels in one direction only (In), as a BSTR, to the put accessor for
            // dispatch id 0.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(0)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispId(109)]
        string FileName {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(109)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispId(201)]
        string Kind {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(201)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The returned interface pointer is wrapped as ProjectItems, the collection whose Item and
        /// foreach are declared below.
        /// </summary>
        [System.Runtime.InteropServices.DispId(202)]
        EnvDTE.ProjectItems ProjectItems {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispId(202)]
            get;
        }
    }

    [System.Runtime.InteropServices.GuidAttribute("0B48100A-473E-433C-AB8F-66B9739AB620")]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface ProjectItem
    {
        [System.Runtime.InteropServices.DispId(0)]
        string Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(0)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Unlike its neighbours, get_FileNames has no DispId or MarshalAs attributes, so default
        /// COM marshaling applies: a BSTR return and a 16-bit index, which means an int argument
        /// needs a cast to short.
        /// </summary>
        string get_FileNames(short index);
    }

    [System.Runtime.InteropServices.GuidAttribute("8E2F1269-185E-43C7-8899-950AD2769CCF")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.ComImport()]
    public interface ProjectItems : System.Collections.IEnumerable
    {
        /// <summary>
        /// The index is marshaled as a VARIANT (UnmanagedType.Struct), so the caller may pass a
        /// boxed number or a string and the COM object resolves it; the result is wrapped as
        /// ProjectItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(0)]
        EnvDTE.ProjectItem Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object index);

        /// <summary>
        /// Dispatch id -4 is the standard new-enum member of a COM collection. The custom marshaler
        /// wraps the IEnumVARIANT it returns as an IEnumerator, which is what lets foreach run over
        /// the items. It is declared new so that it hides IEnumerable.GetEnumerator with this
        /// marshaled version.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.GuidAttribute("E3EC0ADD-31B3-461F-8303-8A5E6931257A")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.ComImport()]
    public interface Projects : System.Collections.IEnumerable
    {
        /// <summary>
        /// Takes the same VARIANT index as ProjectItems.Item and returns a Project.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(0)]
        EnvDTE.Project Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object index);

        /// <summary>
        /// Enumerates projects through the same dispatch id -4 and the same marshaler as
        /// ProjectItems.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// The environment's automation object, its solution and active document: only the members
    /// the designers call.
    /// </summary>
    public interface _DTE
    {
        /// <summary>
        /// Gives the document open in the editor; its FullName is the file path callers can read.
        /// </summary>
        Document ActiveDocument { get; }

        Solution Solution { get; }
    }

    /// <summary>
    /// DTE adds no members, so code holding a DTE reaches ActiveDocument and Solution through _DTE.
    /// </summary>
    public interface DTE : _DTE
    {
    }

    public interface Solution
    {
        Projects Projects { get; }
    }

    public interface Document
    {
        string FullName { get; }
    }
}
