using System.Web;
using System.ComponentModel;

namespace Infragistics.Web.UI.Framework
{
    /// <summary>
    /// Specifies data binding to a client side control 
    /// </summary>
    public class ClientBinding : ObjectBase
    {
        /// <summary>
        /// Gets the default field name
        /// </summary>
        public const string DefaultFieldName = "";
        /// <summary>
        /// Gets the default type of the binding
        /// </summary>
        public const BindingType DefaultBindingType = BindingType.OneWay;
        /// <summary>
        /// Gets the default converter function
        /// </summary>
        public const string DefaultConverterFunction = "";
        /// <summary>
        /// Gets the default expression string
        /// </summary>
        public const string DefaultExpressionString = "";

        #region Constructors

        /// <summary>
        /// Initialize a new instance of the <see cref="ClientBinding"/> class.  
        /// </summary>
        public ClientBinding()
            : base()
        {

        }

        #endregion // Constructors

        #region Public Properties

        /// <summary>
        /// Gets or sets the field name on the client binding
        /// </summary>
        [NotifyParentProperty(true), DefaultValue(DefaultFieldName)]
        [LocalizedCategory("ClientBinding"), LocalizedDescription("ClientBinding_FieldName")]
        public virtual string FieldName
        {
            get
            {
                // The stored value is cast back to string, so a value of another type under this
                // id would throw here; when nothing is stored the empty default comes back.
                return (string)this.GetValue(PropertyIds.FieldName, DefaultFieldName);
            }
            set
            {
                // Values are kept by numeric id, so the id must stay unique within this class and
                // below PropCount.
                this.SetValue(PropertyIds.FieldName, value);
            }
        }

        /// <summary>
        /// Gets or sets the type of the binding.
        /// </summary>
        /// <value>One of the Infragistics.Web.UI.BindingType Values</value>
        [NotifyParentProperty(true), DefaultValue(DefaultBindingType)]
        [LocalizedCategory("ClientBinding"), LocalizedDescription("ClientBinding_BindingType")]
        public virtual BindingType BindingType
        {
            get
            {
                // The cast assumes only BindingType values are ever stored under this id; the
                // default is OneWay.
                return (BindingType)this.GetValue(PropertyIds.BindingType, DefaultBindingType);
            }
            set
            {
                this.SetValue(PropertyIds.BindingType, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the JS function that converts the value.
        /// </summary>
        /// <value><c>ConverterFunction</c>property gets/sets the value of the string.</value>
        [NotifyParentProperty(true), DefaultValue(DefaultConverterFunction)]
        [LocalizedCategory("ClientBinding"), LocalizedDescription("ClientBinding_ConverterFunction")]
        public virtual string ConverterFunction
        {
            get
            {
                // Holds only a function name as text; the server never checks that such a function
                // exists on the client.
                return (string)this.GetValue(PropertyIds.ConverterFunction, DefaultConverterFunction);
            }
            set
            {
                this.SetValue(PropertyIds.ConverterFunction, value);
            }
        }

        /// <summary>
        /// Gets or sets the Expression that gets evaluated against the data.
        /// </summary>
        /// <value><c>ExpressionString</c> gets/sets the value of the expression.</value>
        [NotifyParentProperty(true), DefaultValue(DefaultExpressionString)]
        [LocalizedCategory("ClientBinding"), LocalizedDescription("ClientBinding_ExpressionString")]
        public virtual string ExpressionString
        {
            get
            {
                // Returns the empty default when nothing was set, so callers can test for an empty
                // string rather than null.
                return (string)this.GetValue(PropertyIds.ExpressionString, DefaultExpressionString);
            }
            set
            {
                this.SetValue(PropertyIds.ExpressionString, value);
            }
        }

        #endregion // Public Properties
        #region Protected Overridden Properties
        /// <summary>
        /// Gets the number of properties in the class which needs to be serialized.
        /// </summary>
        /// <value>PropCount holds the number of props to serialize.</value>
        protected override int PropCount
        {
            get
            {
                // Must stay one above the highest id: FieldName through ExpressionString use 5 to
                // 8, so the count is 9. Adding a property means a new id and raising this count.
                return PropertyIds.PropCount;
            }
        }
        #endregion // Protected Overridden Properties



        #region Internal Classes

        #region PropertyIds Internal Class
        /// <summary>
        /// Ids for ClientBinding properties
        /// </summary>
        internal class PropertyIds
        {
            /// <summary>
            /// The FieldName member
            /// </summary>
            public const int FieldName = 5;
            /// <summary>
            /// The BindingType member
            /// </summary>
            public const int BindingType = 6;
            /// <summary>
            /// The ConverterFunction member
            /// </summary>
            public const int ConverterFunction = 7;
            /// <summary>
            /// The ExpressionString member
            /// </summary>
            public const int ExpressionString = 8;

            /// <summary>
            /// The total number of properties
            /// </summary>
            public const int PropCount = 9;
        }
        #endregion // PropertyIds Internal Class

        #endregion // Internal Classes

    }
}
