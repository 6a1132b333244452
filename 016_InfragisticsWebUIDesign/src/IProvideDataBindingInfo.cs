/*
 * Contract through which an editor lists a component's data bindings and adds or removes them.
 */
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.Design
{
    public interface IProvideDataBindingInfo
    {
        DataBindingCollection GetDataBindings();
        DataBinding AddDataBinding(System.Collections.IList items);
        void RemoveDataBinding(DataBinding item);
    }
}
