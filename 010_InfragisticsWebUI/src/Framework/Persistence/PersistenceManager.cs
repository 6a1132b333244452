/*
 * Saves the state of a page's controls into a tree of ControlData and PropertyData, and applies
 * such a tree back to live controls, using TypeDescriptor reflection. On save, SavePage walks the
 * form's top-level controls. Each object's simple properties become PropertyData, and complex or
 * collection properties recurse into nested ControlData named after the property. On load,
 * LoadPage finds controls by ID, and LoadControl matches saved entries to properties by name,
 * creating instances where the saved type differs. Objects implementing ISupportPersistence save
 * and load themselves. The per-instance persistenceStack guards against reference cycles, and
 * SkipEmptyChild is swapped temporarily during nested saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Reflection;
using System.ComponentModel;
using System.Collections;
using Infragistics.Web.UI.LayoutControls;


namespace Infragistics.Web.UI.Framework.Persistence
{
    #region PersistenceManager

    /// <summary>
    /// Contains methods to save/load a page and the states of its controls.
    /// </summary>
    public class PersistenceManager
    {
        #region Members

        /// <summary>
        /// These three static tables are built once, when the type is initialised, and are only
        /// read afterwards by IsIgnoredControlType, ShouldSaveProperty and
        /// ShouldSaveComplexProperty.
        /// </summary>
        private static List<Type> _controlTypesToIgnore = GetControlTypesToIgnore();
        private static List<Type> _propertyTypesToIgnore = GetPropertyTypesToIgnore();
        private static Hashtable _propertyNamesToIgnore = GetPropertyNamesToIgnore();
        /// <summary>
        /// ThreadStatic gives each thread its own manager, so the stack and the SkipEmptyChild flag
        /// of one request are not seen by another thread.
        /// </summary>
        [ThreadStatic]
        private static PersistenceManager s_persistenceManager = null;
        /// <summary>
        /// Holds the objects currently being saved or loaded. A Contains hit means the object is
        /// already on the current path, for example a child property pointing back at its owner,
        /// and the object is skipped instead of recursing forever.
        /// </summary>
        private Stack<object> persistenceStack = new Stack<object>();

        /// <summary>
        /// When true, SaveControlByDefault returns null for a node with no saved properties and no
        /// saved children, so that node is left out of its parent.
        /// </summary>
        private bool skipEmptyChild = true;

        #endregion //Members

        #region Constructor

        /// <summary>
        /// Ctor.
        /// </summary>
        protected PersistenceManager()
        {
        }

        #endregion //Constructor

        #region Protected properties
        /// <summary>
        /// When set to true the controlData with no load properties and child control at least one is skipped.
        /// Default value is true.
        /// </summary>
        public bool SkipEmptyChild
        {
            // SaveComplexProperty overwrites this value with the property's PersistenceIgnoreEmpty
            // setting for the duration of a nested save and restores it afterwards.
            get { return skipEmptyChild; }
            set { skipEmptyChild = value; }
        }


        #endregion //Protected properties

        #region Private virtual methods

        /// <summary>
        /// These entries are matched with IsAssignableFrom, so subclasses of the listed controls
        /// and every implementer of the listed interfaces are skipped too.
        /// </summary>
        private static List<Type> GetControlTypesToIgnore()
        {
            return new List<Type> 
            { 
            typeof(IValidator),
            typeof(IDataSource),
            typeof(IHierarchicalDataSource),
            typeof(System.Web.UI.WebControls.Literal),
            typeof(System.Web.UI.LiteralControl),
            typeof(System.Web.UI.WebControls.Label),
            typeof(System.Web.UI.WebControls.HiddenField),
            typeof(ScriptManager),
            typeof(ScriptManagerProxy)
            };
        }

        /// <summary>
        /// These entries are checked against the declared property type. For example, any property
        /// typed as ITemplate or Page, or as a subclass or implementer of a listed type, is never
        /// saved.
        /// </summary>
        private static List<Type> GetPropertyTypesToIgnore()
        {
            return new List<Type> 
            { 
            typeof(Page),
            typeof(ControlCollection),
            typeof(Version),
            typeof(ISite),
            typeof(ITemplate),
            typeof(IDataSource),
            typeof(UIObject),
            typeof(RendererBase)};
        }

        /// <summary>
        /// Only the keys are used, through ContainsKey, and the values are null. Adding the same
        /// name twice would make Add throw during type initialisation.
        /// </summary>
        private static Hashtable GetPropertyNamesToIgnore()
        {
            ///Collection is case-sensitive
            Hashtable ignoreProps = new Hashtable();
            ignoreProps.Add("DataSource", null);
            ignoreProps.Add("DataSourceID", null);
            ignoreProps.Add("EnableTheming", null);
            ignoreProps.Add("SkinID", null);
            ignoreProps.Add("EnableViewState", null);
            ignoreProps.Add("ViewStateMode", null);
            ignoreProps.Add("ID", null);
            ignoreProps.Add("ClientIDMode", null);
            ignoreProps.Add("TabIndex", null);
            ignoreProps.Add("AppRelativeTemplateSourceDirectory", null);
            ignoreProps.Add("Capacity", null);
            ignoreProps.Add("TemplateControl", null);

            return ignoreProps;
        }

        /// <summary>
        /// Returns true if the type of the control has to be ignored when saving the page.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        protected virtual bool IsIgnoredControlType(Type type)
        {
            // Linear scan over the list. For example, a class derived from Label returns true
            // because typeof(Label).IsAssignableFrom of that class holds.
            foreach (Type toIgnore in _controlTypesToIgnore)
            {
                if (toIgnore.IsAssignableFrom(type))
                    return true;
            }
            return false;
        }
        #endregion //Private virtual methods

        #region Public methods

        /// <summary>
        /// Retrieves the current instance in <see cref="PersistenceManager"/> object.
        /// </summary>
        /// <returns></returns>
        public static PersistenceManager GetInstance()
        {
            // No lock is needed because the field is per thread; the first call on each thread
            // creates that thread's instance.
            if (s_persistenceManager == null)
                s_persistenceManager = new PersistenceManager();
            return s_persistenceManager;
        }



        /// <summary>
        /// For a CollectionBase, the item is addable only if the collection type has a public Add
        /// method that accepts itemType. Otherwise the int "Item" indexer decides: with no such
        /// indexer the answer is true, and with one the indexer type must accept itemType, as a
        /// Foo-typed indexer accepts a Bar derived from Foo.
        /// </summary>
        private static bool CanAddToCollection(object collection, Type itemType)
        {
            if (collection is CollectionBase)
                return collection.GetType().GetMethod("Add", new Type[] { itemType }) != null;
            PropertyInfo indexer = collection.GetType().GetProperty("Item", new Type[] { typeof(int) });
            return indexer == null || indexer.PropertyType.IsAssignableFrom(itemType);
        }

        /// <summary>
        /// Saved type names come from FullName and carry no assembly, so Type.GetType often finds
        /// nothing. The fallback scans every loaded assembly and returns the first match, or null
        /// if no loaded assembly defines the name.
        /// </summary>
        private static Type ResolveType(string typeName)
        {
            Type type = Type.GetType(typeName);
            if (type != null)
                return type;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = assembly.GetType(typeName);
                if (type != null)
                    return type;
            }
            return null;
        }

        /// <summary>
        /// Depth-first search that checks root before its children and returns the first control
        /// whose ID matches. If a child's normal Controls subtree has no match, the panes of a
        /// WebSplitter or the content pane of a WebDialogWindow are searched explicitly. When IDs
        /// repeat in different containers, traversal order decides which control wins.
        /// </summary>
        private Control FindControlRecursive(Control root, string id)
        {
            if (root.ID == id)
                return root;

            foreach (Control ctl in root.Controls)
            {
                Control t = FindControlRecursive(ctl, id);
                if (t != null)
                    return t;

                if (ctl is WebSplitter)
                {
                    SplitterPaneCollection panes = (ctl as WebSplitter).Panes;
                    // The loop sets t in its iterator step, so the condition stops it after the
                    // first hit. For example, with two panes and a match in pane 0, t is set,
                    // index becomes 1, and the loop exits.
                    for (int index = 0; index < panes.Count && t == null; t = FindControlRecursive(panes[index], id), index++) ;
                }
                else if (ctl is WebDialogWindow)
                {
                    t = FindControlRecursive((ctl as WebDialogWindow).ContentPane, id);
                }
                if (t != null)
                    return t;
            }
            return null;
        }

        /// <summary>
        /// Loads a page with passed persistenceData.
        /// </summary>
        /// <param name="page"></param>
        /// <param name="persistenceData"></param>
        public virtual void LoadPage(System.Web.UI.Page page, PersistenceData persistenceData)
        {
            // Only controls under page.Form are searched, so a page without a form loads nothing
            // and raises no error.
            if (page == null || page.Form == null || persistenceData == null)
                return;

            foreach (ControlData cntlData in persistenceData.Controls)
            {
                // An entry without an ID cannot be matched to a control and is skipped.
                if (string.IsNullOrEmpty(cntlData.ControlId))
                    continue;

                Control cntl = FindControlRecursive(page.Form, cntlData.ControlId);
                if (cntl != null)
                    LoadControl(cntl, cntlData);

            }
        }

        /// <summary>
        /// Returns true if the type of the property can be serialized as string with type converter.
        /// </summary>
        /// <param name="property"></param>
        /// <returns></returns>
        private bool IsSimpleProperty(PropertyDescriptor property)
        {
            // Every value type counts as simple, including structs such as Unit. Strings are
            // detected by type name, so any type named "String" in any namespace also matches.
            return property.PropertyType.IsPrimitive ||
                property.PropertyType.IsEnum || property.PropertyType.IsValueType ||
                property.PropertyType.Name == "String";
        }

        /// <summary>
        /// Returns true if the instance is passed by its GetType().
        /// </summary>
        /// <param name="instance"></param>
        /// <returns></returns>
        private bool IsGenericType(object instance)
        {
            // Checks the runtime type of the value. A List<T> instance therefore counts as generic
            // even when the property is declared as IList.
            Type instanceType = instance.GetType();
            return instanceType.IsGenericTypeDefinition ||
                instanceType.IsGenericType ||
                instanceType.IsGenericParameter;
        }

        /// <summary>
        /// Returns true if the PropertyType of the property is generic type.
        /// </summary>
        /// <param name="property"></param>
        /// <returns></returns>
        private bool IsGenericType(PropertyDescriptor property)
        {
            // Checks the declared property type, whereas the overload above checks the runtime
            // type of the value.
            return property.PropertyType.IsGenericTypeDefinition ||
                property.PropertyType.IsGenericType ||
                property.PropertyType.IsGenericParameter;
        }

        /// <summary>
        /// Loads the control with passed controlData.
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="controlData"></param>
        public void LoadControl(object instance, ControlData controlData)
        {

            // Returns on null input without error. The stack check stops a load that would revisit
            // an object already on the current path.
            if (instance == null || controlData == null)
                return;

            if (persistenceStack.Contains(instance))
                return;

            persistenceStack.Push(instance);
            if (controlData.Properties != null)
            {
                foreach (PropertyData prop in controlData.Properties)
                {
                    // Each PropertyData is matched to a property of the instance by name; unknown
                    // or non-simple names are ignored inside LoadSimpleProperty.
                    LoadSimpleProperty(instance, prop);
                }
            }

            if (controlData.ChildControls != null)
            {
                foreach (ControlData cntlData in controlData.ChildControls)
                {
                    // Each child's ControlId holds a property name here, because
                    // SaveComplexProperty records property.Name as the id.
                    LoadComplexProperty(instance, cntlData);
                }
            }
            persistenceStack.Pop();
        }

        /// <summary>
        /// Loads a simple property.
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="propertyData"></param>
        public void LoadSimpleProperty(object instance, PropertyData propertyData)
        {
            // Looks the property up by name through TypeDescriptor, the same source
            // SaveControlByDefault enumerated when saving.
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(instance);
            PropertyDescriptor propDesc = props[propertyData.Name];

            if (propDesc == null)
            {
                return;
            }

            if (!IsSimpleProperty(propDesc))
                return;

            // String values go through the converter with the invariant culture, mirroring
            // SaveProperty's ConvertToString. For example, a saved "True" becomes the bool true.
            // Values that are not strings are assigned directly.
            if (propDesc.Converter != null && propDesc.Converter.CanConvertFrom(typeof(string)) && propertyData.Value is string)
            {
                object value = propDesc.Converter.ConvertFromString(null, System.Globalization.CultureInfo.InvariantCulture, (string)propertyData.Value);
                propDesc.SetValue(instance, value);
            }
            else
                propDesc.SetValue(instance, propertyData.Value);

        }

        /// <summary>
        /// Loads a complex nested property.
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="controlData"></param>
        public void LoadComplexProperty(object instance, ControlData controlData)
        {
            if (instance == null || controlData == null)
                return;
            // The id is the property name recorded by SaveComplexProperty or
            // SaveCollectionProperty.
            string id = controlData.ControlId;

            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(instance);
            PropertyDescriptor propDesc = props[id];
            if (propDesc == null)
            {
                return;
            }

            object propValue = propDesc.GetValue(instance);
            // A fresh instance of the saved type replaces the current value when that value is
            // null or its runtime type's FullName differs. This happens only if the saved type
            // resolves and is assignable to the property type. Any failure, such as no
            // parameterless constructor or a read-only property, is swallowed and the property is
            // skipped.
            if (propValue == null || propValue.GetType().FullName != controlData.ControlTypeName)
            {
                try
                {
                    Type type = ResolveType(controlData.ControlTypeName);
                    if (type == null || !propDesc.PropertyType.IsAssignableFrom(type))
                        return;
                    propValue = Activator.CreateInstance(type);
                    if (propValue == null)
                        return;
                    propDesc.SetValue(instance, propValue);
                }

                catch
                {
                    return;
                }
            }

            // Objects implementing ISupportPersistence take the whole ControlData themselves, and
            // no reflection-based loading follows.
            if (propValue is ISupportPersistence)
            {
                (propValue as ISupportPersistence).LoadSettings(controlData);
                return;
            }

            // Collections are filled item by item, and any other object recurses through
            // LoadControl, where the cycle guard applies.
            if (propValue is IEnumerable)
            {
                LoadCollection(propDesc, propValue, controlData);
                return;
            }

            LoadControl(propValue, controlData);
        }

        /// <summary>
        /// Loads a collection property.
        /// </summary>
        /// <param name="collectionProperty"></param>
        /// <param name="collection"></param>
        /// <param name="controlData"></param>
        public void LoadCollection(PropertyDescriptor collectionProperty, object collection, ControlData controlData)
        {
            // Generic-typed properties and arrays are never loaded, which matches
            // SaveCollectionProperty returning null for generic instances.
            if (collection == null || !(collection is IEnumerable))
                return;
            if (IsGenericType(collectionProperty))
                return;

            if (collection.GetType().IsArray)
                return;

            // Items of a ControlCollection are matched to saved children by control ID, not by
            // position, and no new controls are created.
            ControlCollection controlCollection = collection as ControlCollection;
            if (controlCollection != null)
            {
                foreach (Control c in controlCollection)
                {
                    ControlData cntlData = controlData.GetChildControlById(c.ID);
                    if (cntlData != null)
                        LoadControl(c, cntlData);
                }
                return;
            }

            // A count is only available from IList or CollectionBase, and any other enumerable is
            // left untouched.
            int collectionCount = 0;
            if (collection is IList)
                collectionCount = ((IList)collection).Count;
            else if (collection is CollectionBase)
                collectionCount = ((CollectionBase)collection).Count;
            else
                return;

            // Saved items are paired with existing items by position. For example, with 2 saved
            // entries and 3 existing items, items 0 and 1 are loaded and item 2 keeps its state.
            if (controlData.ChildControls.Count <= collectionCount)
            {
                int loadedCount = 0;
                foreach (object item in collection as IEnumerable)
                {
                    if (loadedCount >= controlData.ChildControls.Count)
                        break;

                    LoadControl(item, controlData.ChildControls[loadedCount++]);
                }
            }
            else
            {
                // With more saved entries than items, each existing item is loaded by position and
                // the rest are created. For example, with 5 saved entries and 3 items, entries 0
                // to 2 load into the existing items and entries 3 and 4 become new items.
                List<ControlData> remaining = new List<ControlData>(controlData.ChildControls);
                int loadedCount = 0;
                foreach (object item in collection as IEnumerable)
                {
                    if (loadedCount >= controlData.ChildControls.Count)
                        break;

                    ControlData cModel = controlData.ChildControls[loadedCount++];
                    LoadControl(item, cModel);
                    remaining.Remove(cModel);
                }

                foreach (ControlData cModel in remaining)
                {
                    //Create the instance of the type and add it to the collection
                    string typeFullname = cModel.ControlTypeName;
                    object childInstance = null;
                    try
                    {
                        // The item is created only if its type resolves and CanAddToCollection
                        // accepts it. A failed construction leaves childInstance null, so that
                        // entry is skipped.
                        Type childType = ResolveType(typeFullname);
                        if (childType != null && CanAddToCollection(collection, childType))
                            childInstance = Activator.CreateInstance(childType);
                    }
                    catch
                    {
                        childInstance = null;
                    }
                    if (childInstance != null)
                    {
                        // The new item is filled before it is added, so the collection receives it
                        // with its loaded state.
                        GetInstance().LoadControl(childInstance, cModel);
                        if (collection is CollectionBase)
                        {
                            // CollectionBase is filled through a reflected Add that accepts the
                            // item's runtime type, and IList through IList.Add. Exceptions from
                            // Add are swallowed so that one rejected item does not stop the
                            // remaining ones.
                            MethodInfo mi = collection.GetType().GetMethod("Add", new Type[] { childInstance.GetType() });
                            if (mi != null)
                            {
                                try
                                {
                                    mi.Invoke(collection, new object[] { childInstance });
                                }
                                catch
                                {
                                    //Common pitfall. 
                                }
                            }
                        }
                        else if (collection is IList)
                        {
                            try
                            {
                                (collection as IList).Add(childInstance);
                            }
                            catch
                            {
                                //Common pitfall. 
                            }
                        }
                    }
                }
            }
        }

       
        /// <summary>
        /// Serializes the state of page's controls into PersistenceData. 
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public virtual PersistenceData SavePage(Page page)
        {
            // Returns null without a page or form, and no controls outside the form are saved.
            if (page == null || page.Form == null)
                return null;

            // Clears the stack first so that objects left over from an earlier interrupted save
            // cannot suppress controls in this one.
            persistenceStack.Clear();

            PersistenceData data = new PersistenceData();
            // Only top-level form controls are visited here. Nested controls are reached through
            // each control's Controls property, which ShouldSaveComplexProperty always admits.
            foreach (Control c in page.Form.Controls)
            {
                ControlData cData = SaveControl(c, c.ID);
                if (cData != null)
                    data.Controls.Add(cData);
            }

            return data;
        }

        /// <summary>
        /// Saves a complex property by calling ISupportPersistence.SaveSettings() if implemented or using reflection otherwise.
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="controlId"></param>
        /// <returns></returns>
        public ControlData SaveControl(object instance, string controlId)
        {
            // Ignored control types yield null, and a null instance throws a
            // NullReferenceException at GetType.
            if (IsIgnoredControlType(instance.GetType()))
                return null;
            // Self-persisting objects return their own ControlData as is, so controlId is not
            // applied and the cycle guard does not run for them.
            if (instance is ISupportPersistence)
                return ((ISupportPersistence)instance).SaveSettings();
            else
                return SaveControlByDefault(instance, controlId);

        }

        /// <summary>
        /// Saves properties of control using reflection.
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="controlId"></param>
        /// <returns></returns>
        public ControlData SaveControlByDefault(object instance, string controlId)
        {
            // If the control is serialized already.
            if (persistenceStack.Contains(instance))
                return null;

            ControlData cntlData = new ControlData();
            // The instance is pushed before its properties are enumerated, so any nested property
            // that leads back to it is skipped.
            persistenceStack.Push(instance);

            // At the top level this is the control's ID; when called through SaveComplexProperty
            // it is the property name, which LoadComplexProperty relies on.
            cntlData.ControlId = controlId;
            cntlData.ControlTypeName = instance.GetType().FullName;
            foreach (PropertyDescriptor propDesc in TypeDescriptor.GetProperties(instance))
            {
                // Simple properties become PropertyData entries, and every other property is tried
                // as a nested ControlData.
                if (IsSimpleProperty(propDesc))
                {
                    PropertyData propData = SaveProperty(instance, propDesc);
                    if (propData != null)
                        cntlData.Properties.Add(propData);
                }
                else
                {
                    ControlData cChildData = SaveComplexProperty(instance, propDesc);
                    if (cChildData != null)
                        cntlData.ChildControls.Add(cChildData);
                }

            }
            persistenceStack.Pop();
            // With SkipEmptyChild set, an object whose properties are all defaults and that has no
            // saved children yields null and is not added to its parent.
            if (cntlData.Properties.Count == 0 && cntlData.ChildControls.Count == 0 && SkipEmptyChild)
                return null;
            return cntlData;
        }

        /// <summary>
        /// Saves a property.
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        public virtual PropertyData SaveProperty(object instance, PropertyDescriptor property)
        {
            // ShouldSaveProperty filters out read-only, design-time, ignored-name, ignored-type
            // and password properties before the value is read.
            if (!ShouldSaveProperty(instance, property))
                return null;

            object val = property.GetValue(instance);

            // Values equal to their DefaultValue attribute are not saved. For example,
            // EnableAutoFetch left at true with DefaultValue(true) produces no entry.
            DefaultValueAttribute defaultValue = (property.Attributes[typeof(DefaultValueAttribute)] as DefaultValueAttribute);
            if (defaultValue != null && object.Equals(defaultValue.Value, val))
                return null;

            // The value is stored as an invariant-culture string only when the converter can
            // convert both to and from string, which LoadSimpleProperty reverses. Otherwise the
            // raw object is stored, and PropertyData.RegisterTypes later reports its type for XML
            // serialization.
            if (property.Converter != null && property.Converter.CanConvertFrom(typeof(string)) && property.Converter.CanConvertTo(typeof(string)))
                val = property.Converter.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, val);
            PropertyData data = new PropertyData() { Name = property.Name, Value = val };


            return data;


        }

        /// <summary>
        /// Saves a collection property.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="collectionPropName"></param>
        /// <returns></returns>
        public ControlData SaveCollectionProperty(object value, string collectionPropName)
        {
            // Generic collection instances such as List<string> are not saved at all.
            if (IsGenericType(value))
                return null;

            IEnumerable collection = value as IEnumerable;
            if (collection == null)
                return null;

            ControlData cData = new ControlData();
            cData.ControlId = collectionPropName;
            cData.ControlTypeName = value.GetType().FullName;

            // Every property of the collection object itself goes through SaveProperty, whether
            // simple or not, so its settings are saved alongside its items.
            foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(collection))
            {
                PropertyData pData = SaveProperty(collection, prop);
                if (pData != null)
                    cData.Properties.Add(pData);
            }

            foreach (object item in collection)
            {
                if (item == null)
                    continue;
                // Only ControlCollection items carry an ID, which LoadCollection uses to match
                // them. Other items get an empty ID and are matched by position on load.
                string id = value is ControlCollection ? ((Control)item).ID : string.Empty;
                ControlData ccData = SaveControl(item, id);
                if (ccData != null)
                    cData.ChildControls.Add(ccData);
            }
            if (cData.Properties.Count == 0 && cData.ChildControls.Count == 0 && !SkipEmptyChild)
                return null;
            return cData;
        }


        /// <summary>
        /// Saves a complex nested property.
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        public virtual ControlData SaveComplexProperty(object instance, PropertyDescriptor property)
        {
            // The Controls property passes this check unconditionally, which lets the walk descend
            // into child controls.
            if (!ShouldSaveComplexProperty(instance, property))
                return null;

            object propValue = property.GetValue(instance);
            if (propValue == null)
                return null;

            if (propValue is ISupportPersistence)
                return (propValue as ISupportPersistence).SaveSettings();

            // Empty nested nodes are skipped unless the property carries
            // PersistenceIgnoreEmpty(false).
            bool ignoreEmpty = true;
            Attribute persistenceIgnoreEmpty = property.Attributes[typeof(PersistenceIgnoreEmptyAttribute)];
            if (persistenceIgnoreEmpty != null && persistenceIgnoreEmpty is PersistenceIgnoreEmptyAttribute)
                ignoreEmpty = (persistenceIgnoreEmpty as PersistenceIgnoreEmptyAttribute).IgnoreEmpty;

            ControlData childData = null;
            // SkipEmptyChild is set for this nested save and restored afterwards. The setting also
            // reaches deeper descendants until another SaveComplexProperty call swaps it again.
            bool temp = SkipEmptyChild;
            SkipEmptyChild = ignoreEmpty;
            if (propValue is IEnumerable)
                childData = SaveCollectionProperty(propValue, property.Name);
            else
                childData = SaveControl(propValue, property.Name);
            SkipEmptyChild = temp;
            return childData;
        }


        /// <summary>
        /// Returns true if the passed simple property should be serialized.
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        public virtual bool ShouldSaveProperty(object instance, PropertyDescriptor property)
        {
            // Ignore the property if:
            if (
                property.IsReadOnly ||   // 1) It is readonly.
                property.DesignTimeOnly ||  // 2) It has been marked as design time only.
                !property.ShouldSerializeValue(instance))   // 3) It should not be serialized.
                return false;

            // The PersistenceIgnore attribute excludes the property no matter what its value is.
            if (property.Attributes[typeof(PersistenceIgnoreAttribute)] != null)
                return false;


            // Name matching is exact and case-sensitive, so "ID" is excluded but "Id" is not.
            if (_propertyNamesToIgnore.ContainsKey(property.Name))
                return false;


            // Ignore the Text property on password textboxes.
            TextBox textBox = instance as TextBox;
            // The Text of a password-mode TextBox is never saved.
            if (textBox != null && textBox.TextMode == TextBoxMode.Password && property.Name.Equals("Text"))
                return false;

            //Ignore the password fields is set to not save them.
            IPasswordContainer container = instance as IPasswordContainer;
            // For a property listed by an IPasswordContainer in password mode,
            // AppSettings.PersistenceIgnorePasswords alone decides the result, and the
            // ignored-type check below is skipped.
            if (container != null && container.IsInPasswordMode() == true)
            {
                string[] passwordProperty = container.GetPasswordProperty();
                foreach (string propertyName in passwordProperty)
                {
                    if (propertyName.Equals(property.Name) == true)
                        return !AppSettings.PersistenceIgnorePasswords;
                }

            }


            //Never save properties of the types specified here.
            foreach (Type typeToIgnore in _propertyTypesToIgnore)
            {
                // Compares the declared property type against the ignored types, so subclasses and
                // implementers are excluded as well.
                if (typeToIgnore.IsAssignableFrom(property.PropertyType))
                    return false;
            }
            return true;

        }

        /// <summary>
        /// Returns true if a complex nested property should be serialized with its nested values.
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        public virtual bool ShouldSaveComplexProperty(object instance, PropertyDescriptor property)
        {
            // Unlike ShouldSaveProperty, this method does not check IsReadOnly. Getter-only
            // complex properties can still be saved, since LoadComplexProperty fills the existing
            // value in place when its type matches.
            if (property.Name == "Controls" && property.PropertyType.Name == "ControlCollection")
                return true;

            // Ignore the property if:
            if (property.DesignTimeOnly || //! It has been marked as design time only.
                !property.ShouldSerializeValue(instance))   // It should not be serialized.
                return false;
            if (property.Attributes[typeof(PersistenceIgnoreAttribute)] != null)
                return false;

            if (_propertyNamesToIgnore.ContainsKey(property.Name))
                return false;

            //Never save properties of the types specified here.
            foreach (Type typeToIgnore in _propertyTypesToIgnore)
            {
                if (typeToIgnore.IsAssignableFrom(property.PropertyType))
                    return false;
            }

            return true;
        }

        #endregion
    }



    #endregion //PersistenceManager
}
