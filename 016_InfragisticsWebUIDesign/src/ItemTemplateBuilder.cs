/*
 * Template that adds one Label bound to a named field to each container. The label text is a
 * data-binding expression in VB or C# syntax, matching the project language; it casts Container to
 * TemplateContainer and evaluates its DataItem with the field name.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Design
{
	internal class ItemTemplateBuilder : ITemplate
	{
		string _fieldName;

		internal ItemTemplateBuilder( string fieldName )
		{
			_fieldName = fieldName;
		}

		void ITemplate.InstantiateIn( Control container )
		{
			Label label = new Label( ) ;
			if( EnvDTEReference.ProjectLanguage == Language.VB )
			{
                label.Text = @"<%# DataBinder.Eval(CType(Container, Infragistics.Web.UI.TemplateContainer).DataItem, """ + _fieldName + @""") %>";
			}
			else
			{
                label.Text = @"<%# DataBinder.Eval(((Infragistics.Web.UI.TemplateContainer)Container).DataItem, """ + _fieldName + @""") %>";
			}
            
			label.ID = "Label1" ;
			container.Controls.Add( label ) ;
		}
	}
}
