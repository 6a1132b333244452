/*
 * Base class for the persistence tree, providing two-layer XML and single-layer JSON round trips.
 * On save, RegisterTypes collects the runtime types of stored values. The object is serialized
 * with those extra types into an inner XML string, and that string plus the types'
 * assembly-qualified names are wrapped in PersistenceDataXml and serialized again. On load the
 * outer wrapper is read, the type names are resolved and filtered to value types and strings, and
 * the inner XML is deserialized as T. Serializers built with extra types are cached in a static,
 * locked dictionary.
 */
using System;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Infragistics.Web.UI.Framework.Persistence
{
    /// <summary>
    /// Provides a base class for objects that can be saved/loaded.
    /// </summary>
    public abstract class PersistenceObject
    {

        /// <summary>
        /// This is only the starting capacity; a MemoryStream grows past it as data is written.
        /// </summary>
        private const int DefaultMemoryStreamCapacity = 5000;


        #region Protected constructor
        protected PersistenceObject()
        {

        }
        #endregion //Protected constructor

         #region Public abstract methods
        /// <summary>
        /// When implemented enumerates all types used during serialization.
        /// </summary>
        /// <param name="typesDictionary"></param>
        public abstract void RegisterTypes(Dictionary<int, Type> typesDictionary);

        #endregion //Public abstract methods

        #region Public methods


        /// <summary>
        /// Serializes the current object into xml.
        /// </summary>
        /// <returns></returns>
        public virtual System.IO.MemoryStream ToStream()
        {
            MemoryStream stream = new MemoryStream(PersistenceObject.DefaultMemoryStreamCapacity);
            // The cast holds because the overload returns the stream it was given. The position is
            // left at the end of the data, so callers must rewind before reading.
            return (MemoryStream)this.ToStream(stream);
        }

        /// <summary>
        /// Serializes the object into a XML stream.
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public virtual System.IO.Stream ToStream(Stream stream)
        {
            // A null stream returns null rather than throwing, while a non-writable stream throws
            // NotSupportedException.
            if (stream == null)
                return null;

            if (!stream.CanWrite)
            {
                throw new System.NotSupportedException(SR.GetString("LE_StreamNotWritable")); 
            }


            PersistenceDataXml data = this.GetPersistenceDataXml();
            // The outer serializer needs no extra types because the inner XML is carried as a
            // plain string.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(PersistenceDataXml));
            xmlSerializer.Serialize(stream, data);

            return stream;

        }



        /// <summary>
        /// Serializes the current object to xml string.
        /// </summary>
        /// <returns></returns>
        public virtual string ToXml()
        {
            PersistenceDataXml data = this.GetPersistenceDataXml();
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(PersistenceDataXml));
            StringBuilder sb = new StringBuilder();
            // A StringWriter reports UTF-16 as its encoding, so the XML declaration in the
            // returned string names utf-16.
            StringWriter writer = new StringWriter(sb, System.Globalization.CultureInfo.InvariantCulture);
            xmlSerializer.Serialize(writer, data);

            return sb.ToString();
        }

        /// <summary>
        /// Serializes the current object into json string.
        /// </summary>
        /// <returns></returns>
        public virtual string ToJson()
        {
            JavaScriptSerializer jss = new JavaScriptSerializer();

            // The JSON form serializes this object's public properties directly, with no wrapper
            // and no type list, so properties marked ScriptIgnore such as HasChildControls are
            // left out.
            return jss.Serialize(this);
        }

        internal static T FromStream<T>(Stream stream) where T : PersistenceObject
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(PersistenceDataXml));
            PersistenceDataXml persistenceDataXml = xmlSerializer.Deserialize(stream) as PersistenceDataXml;
            // A null wrapper results in null rather than an exception.
            if (persistenceDataXml == null) return null;
            return GetPersistenceObject<T>(persistenceDataXml);
        }

        internal static T FromXml<T>(string xml) where T : PersistenceObject
        {
            // Null or empty input returns null without invoking the serializer.
            if (string.IsNullOrEmpty(xml))
                return null;

            StringReader reader = new StringReader(xml);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(PersistenceDataXml));
            PersistenceDataXml persistenceDataXml = xmlSerializer.Deserialize(reader) as PersistenceDataXml;
            if (persistenceDataXml == null) return null;
            return GetPersistenceObject<T>(persistenceDataXml);

        }

        internal static T FromJson<T>(string json) where T : PersistenceObject
        {
            if (string.IsNullOrEmpty(json))
                return null;

            JavaScriptSerializer jss = new JavaScriptSerializer();

            // Values typed as object, such as PropertyData.Value, come back in whatever form
            // JavaScriptSerializer produces for them, since no type list is used.
            return jss.Deserialize<T>(json);
        }

        #endregion

        #region Internal static methods
        /// <summary>
        /// Retrieves the instance of <see cref="PersistenceDataXml"/> 
        /// </summary>
        /// <param name="persistenceDataXml"></param>
        /// <returns></returns>
        internal static T GetPersistenceObject<T>(PersistenceDataXml persistenceDataXml) where T : PersistenceObject
        {
            // An empty inner XML string returns null.
            if (string.IsNullOrEmpty(persistenceDataXml.Xml))
                return null;

            List<Type> types = new List<Type>(persistenceDataXml.Types.Count);
            for (int xmlTypeIndex = 0; xmlTypeIndex < persistenceDataXml.Types.Count; xmlTypeIndex++)
            {
                // Names that do not resolve are ignored, and only value types, strings and arrays
                // of them are kept. For example, an int[] entry is kept and a class entry is
                // dropped.
                Type type = Type.GetType(persistenceDataXml.Types[xmlTypeIndex]);
                if (type != null && IsValueDataType(type))
                    types.Add(type);
            }

            StringReader reader = new StringReader(persistenceDataXml.Xml);
            XmlSerializer xmlSerializer = GetCachedSerializer(typeof(T), types.ToArray());
            return xmlSerializer.Deserialize(reader) as T;

        }

        private static bool IsValueDataType(Type type)
        {
            // Arrays are unwrapped to their element type, so int[][] unwraps twice to int and
            // counts as a value type.
            while (type.IsArray)
                type = type.GetElementType();
            return type.IsValueType || type == typeof(string);
        }

        /// <summary>
        /// XmlSerializer instances built with extra types generate a new serialization assembly on
        /// each construction, and the framework does not cache them for that constructor. Reusing
        /// them here avoids repeated generation.
        /// </summary>
        private static readonly Dictionary<string, XmlSerializer> SerializerCache = new Dictionary<string, XmlSerializer>();

        private static XmlSerializer GetCachedSerializer(Type type, Type[] extraTypes)
        {
            // The key is the root type's assembly-qualified name followed by "|" and each extra
            // type's name in array order. The same types in a different order therefore give a
            // different key and a separate serializer.
            StringBuilder keyBuilder = new StringBuilder(type.AssemblyQualifiedName);
            foreach (Type t in extraTypes)
                keyBuilder.Append('|').Append(t.AssemblyQualifiedName);
            string key = keyBuilder.ToString();
            // The static cache is shared by all threads, and each thread may drive its own
            // PersistenceManager, so lookups and inserts are locked.
            lock (SerializerCache)
            {
                XmlSerializer serializer;
                if (!SerializerCache.TryGetValue(key, out serializer))
                {
                    serializer = new XmlSerializer(type, extraTypes);
                    SerializerCache.Add(key, serializer);
                }
                return serializer;
            }
        }

        #endregion


        #region Protected virtual methods

        /// <summary>
        /// Retrieves the instance of <see cref="PersistenceDataXml"/> out of this object.
        /// </summary>
        /// <returns></returns>
        protected virtual PersistenceDataXml GetPersistenceDataXml()
        {
            PersistenceDataXml data = new PersistenceDataXml();
            Type[] extraTypes = GetExtraTypes();
            // Serializes with the runtime type, so a subclass is written with its own members, and
            // the same extra types are recorded for the load side to rebuild an equal serializer.
            XmlSerializer xmlSerializer = GetCachedSerializer(this.GetType(), extraTypes);
            StringBuilder sb = new StringBuilder();
            StringWriter writer = new StringWriter(sb, System.Globalization.CultureInfo.InvariantCulture);
            xmlSerializer.Serialize(writer, this);
            data.Xml = sb.ToString();
            data.Types = new List<string>();
            foreach (Type t in extraTypes)
                data.Types.Add(t.AssemblyQualifiedName);
            return data;
        }

        /// <summary>
        /// Retrieves an array of extra types to be used during serialization.
        /// </summary>
        /// <returns></returns>
        protected virtual Type[] GetExtraTypes()
        {
            // Types are keyed by their hash code, so PropertyData's ContainsKey check registers
            // each type only once, and the array follows the dictionary's value order.
            Dictionary<int, Type> typesDictionary = new Dictionary<int, Type>();
            this.RegisterTypes(typesDictionary);
            Type[] extraDataTypes = new Type[typesDictionary.Count];
            typesDictionary.Values.CopyTo(extraDataTypes, 0);
            return extraDataTypes;
        }


        #endregion //Protected virtual methods
    }

}
