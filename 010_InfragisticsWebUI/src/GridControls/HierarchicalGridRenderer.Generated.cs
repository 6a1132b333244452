namespace Infragistics.Web.UI.GridControls
{
    #region Using directives

    using System;
    using System.Web;
    using System.Web.UI;
	using System.Web.Compilation;
	using System.Collections;
	using System.Xml;
	using System.Xml.Xsl;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Collections.Generic;
    using Infragistics.Web.UI.Framework;
    using Infragistics.Web.UI.Framework.AppStyling;
    using Infragistics.Shared;
    using Infragistics.Licensing;


	

    #endregion



	#region Classes

    public class HierarchicalGridRenderer : Infragistics.Web.UI.Framework.RendererBase
    {
            

        #region Members

            #region Private
            private WebHierarchicalDataGrid _grid;
            #endregion    //Private


            #region Protected

				#region Grid
					/// <summary>
					/// The hierarchical grid that is rendered by this renderer.
					/// </summary>        
					protected internal WebHierarchicalDataGrid Grid
					{			
						get { 
							
							if (_grid == null)
							{                                
								// Control must be a WebHierarchicalDataGrid, or this cast throws.
								// The result is cached after the first access.
								_grid = (WebHierarchicalDataGrid)Control;                        
							}
							
							return _grid;}		
                    }					
				#endregion //Grid
            
			#endregion    //Protected 

			#region Internal
				/// <summary>
				/// Defines the format that used to build the enclosing XslTemplate 
				/// </summary>
				internal const string RowIslandStartFormat = "<tr {0}=\"{1}\" style=\"{2}\">{3}<td colspan=\"{4}\" class=\"{5}\" style=\"overflow:visible;\"><div {6}>";

				/// <summary>
				/// Defines the format that used to build the enclosing XslTemplate 
				/// </summary>
				internal const string RowIslandEndFormat = "</div></td></tr>";
			#endregion //Internal

		#endregion //Members
        

		#region Methods


            #region Internal

				#region BehaviorEvents_CreateCustomTemplates

				internal void BehaviorEvents_CreateCustomTemplates(object sender, RenderingXslEventArgs e)
				{
					// The RowIslands template is always emitted. The grouping templates are
					// emitted only when this grid actually has grouped rows.
					this.RowIslandsMatch(sender as ContainerGrid, e.Writer);

					ContainerGrid grid = sender as ContainerGrid;
					if (null != grid.Band && grid.Band.GroupingSettings.EnableColumnGroupingResolved 
						&& grid.GroupedRows.Count > 0)
					{
						// The GroupedRows and GroupedRow templates are a pair: GroupedRows passes
						// hidden down to each GroupedRow.
						this.GroupedRowsMatch(e.Writer);
						this.GroupedRowMatch(sender, e.Writer);
					}
				}

				#endregion //BehaviorEvents_CreateCustomTemplates

				#region BehaviorEvents_CaptionXslRendering

				internal void BehaviorEvents_CaptionXslRendering(object sender, RenderingXslEventArgs e)
				{
					XmlTextWriter w = e.Writer;
					ContainerGrid grid = sender as ContainerGrid;

					#region Render th before caption (group-by area caption)

					// Render th for the group-by area because if you attempt to put th for group-by area 
					// inside the group-by area div, Gecko (Firefox) simply does not render the th at all.
					// So use filler th.
					//
					// --------------------------------------
					if (null != grid.Band && grid.Band.GroupingSettings.EnableColumnGroupingResolved 
						&& grid.GroupedRows.Count > 0)
					{
						if (grid.HasHeaderLayout)
						{
							w.WriteStartElement("if", XmlDocumentProcessor.XslNS);
							// With a header layout, the th appears only on the size row, or on
							// level-0 and footer rows of the other rows.
							w.WriteAttributeString("test", "($isSizeRow = 'true' or ($isSizeRow = 'false' and (@rowLevel='0' or ../Footer)))");
							w.WriteRaw( "<th>" );
						}
						else
						{
							w.WriteRaw( "<th>" );
						}

						w.WriteStartElement("choose", XmlDocumentProcessor.XslNS);

						w.WriteStartElement("when", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("test", "../Header");
						w.WriteStartElement("attribute", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("name", "class");
						w.WriteStartElement("value-of", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("select", "'" + this.Grid.RunBot.StyleBot.GetStyleClassString(
							StyleBot.GridElements.HeaderTH ) + "'");
						w.WriteEndElement();
						w.WriteEndElement();

						if (grid.HasHeaderLayout)
						{
							w.WriteStartElement("if", XmlDocumentProcessor.XslNS);
							w.WriteAttributeString("test", "$isSizeRow = 'false'");
							w.WriteStartElement("attribute", XmlDocumentProcessor.XslNS);
							w.WriteAttributeString("name", "rowSpan");
							w.WriteStartElement("value-of", XmlDocumentProcessor.XslNS);
							// On non-size rows the filler th spans all header levels plus two
							// rows.
							w.WriteAttributeString("select", ( grid.HeaderLevels + 2 ).ToString());
							w.WriteEndElement();
							w.WriteEndElement();
							w.WriteEndElement();
						}

						w.WriteEndElement();

						w.WriteStartElement("otherwise", XmlDocumentProcessor.XslNS);
						w.WriteStartElement("attribute", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("name", "class");
						w.WriteStartElement("value-of", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("select", "'" + this.Grid.RunBot.StyleBot.GetStyleClassString(
							StyleBot.GridElements.HeaderCellBase) + "'");
						w.WriteEndElement();
						w.WriteEndElement();
						w.WriteEndElement();

						w.WriteEndElement();

						// IE gives the empty <th> too much space because the empty <th> contains very little content.
						// Always render an empty comment so IE will allot the correct space allocation.
						if (RunBot.UserAgent.IsIE)
						{
							// An empty xsl:comment produces an empty HTML comment in the output,
							// which gives the th some content.
							w.WriteStartElement("xsl:comment");
							w.WriteEndElement();
						}

						w.WriteRaw( "</th>" );


						if (grid.HasHeaderLayout)
						{
							w.WriteEndElement();
						}
					}
					// --------------------------------------

					#endregion //Render th before caption (group-by area caption)

					// Generate the caption th here to avoid having to duplicate the same code
					// in the javascript renderer.
					// 
					string captionThStyle = "'" + this.Grid.RunBot.StyleBot.GetStyleClassString( StyleBot.GridElements.HeaderRowSelectorThStyle ) + "'";
					string headerStyle = "'" + this.Grid.RunBot.StyleBot.GetStyleClassString( StyleBot.GridElements.HeaderCaptionEmptyStyle ) + "'";

					w.WriteStartElement("if", XmlDocumentProcessor.XslNS);
					// Render header only when the band has child bands
					//
					if (grid.HasHeaderLayout)
						w.WriteAttributeString("test", "(../../Fields/@hasChildBands = 'True' or ../../../Fields/@hasChildBands = 'True') and ($isSizeRow = 'true' or ($isSizeRow = 'false' and (@rowLevel='0' or ../Footer)))");
					else
						w.WriteAttributeString("test", "../../Fields/@hasChildBands = 'True'");
					
					w.WriteRaw( "<th>" );

					w.WriteStartElement("choose", XmlDocumentProcessor.XslNS);

					w.WriteStartElement("when", XmlDocumentProcessor.XslNS);
					w.WriteAttributeString("test", "../Header");

					if (grid.HasHeaderLayout)
					{
						w.WriteStartElement("if", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("test", "$isSizeRow = 'false'");
						w.WriteStartElement("attribute", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("name", "rowSpan");
						w.WriteStartElement("value-of", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("select", (grid.HeaderLevels + 2).ToString());
						w.WriteEndElement();
						w.WriteEndElement();
						w.WriteEndElement();
					}

					w.WriteStartElement("attribute", XmlDocumentProcessor.XslNS);
					w.WriteAttributeString("name", "class");
					w.WriteStartElement("value-of", XmlDocumentProcessor.XslNS);
					w.WriteAttributeString("select", captionThStyle);
					w.WriteEndElement();
					w.WriteEndElement();
					w.WriteEndElement();

					w.WriteStartElement("otherwise", XmlDocumentProcessor.XslNS);
					w.WriteStartElement("attribute", XmlDocumentProcessor.XslNS);
					w.WriteAttributeString("name", "class");
					w.WriteStartElement("value-of", XmlDocumentProcessor.XslNS);
					w.WriteAttributeString("select", headerStyle);
					w.WriteEndElement();
					w.WriteEndElement();
					w.WriteEndElement();

					w.WriteEndElement();

					// IE gives the empty <th> too much space because the empty <th> contains very little content.
					// Always render an empty comment so IE will allot the correct space allocation.
					if (RunBot.UserAgent.IsIE)
					{
						w.WriteStartElement("xsl:comment");
						w.WriteEndElement();
					}

					w.WriteRaw( "</th>" );

					w.WriteEndElement( );
				}

				#endregion //BehaviorEvents_CaptionXslRendering

				#region BehaviorEvents_PreRender

				internal void BehaviorEvents_PreRender(object sender)
				{
					ContainerGrid grid = sender as ContainerGrid;
					if (grid.Fields != null)
                    {	
                        // A MaxDataBindDepth of -1 means no depth limit. At or past the limit, no
                        // expansion column is rendered for this level.
                        if (Grid.MaxDataBindDepth != -1 && grid.Level >= Grid.MaxDataBindDepth)
						{
							grid.Fields.XmlAttributes["hasChildBands"] = false.ToString();
						}
                        else
                        {
						    // Use the data source type to figure out whether to perform this expanding
						    // parent row behavior or not instead of just checking for null. With generic
						    // data sources that do not directly derive from IList and IEnumerable, the
						    // data source will be null all the way down the levels.
						    //
						    System.Type dataSourceType = ( this.Grid.GetDataSource( ) != null ) ? this.Grid.GetDataSource( ).GetType( ) : null;
						    // && binds tighter than ||. A null data source counts only when
						    // SourceIsDSOrWHDS is set, while a DataSet or
						    // WebHierarchicalDataSource always takes this branch.
						    if ( null == dataSourceType && Grid.SourceIsDSOrWHDS
							    || typeof( DataSet ) == dataSourceType
							    || typeof( Infragistics.Web.UI.DataSourceControls.WebHierarchicalDataSource ) == dataSourceType )
						    {
							    // Scan the rows in the grid to determine whether or not 
							    // the grid should have an expansion column. This behavior
							    // was introduced to accommodate a dataset which has more
							    // than one child/related table, since it will be quite 
							    // common for child tables have no records in them, thus 
							    // there would be no need to render the expand/collapse column.
							    bool renderEmptyParentButton = false;
							    // A single empty parent row is enough to keep the expansion
							    // column, so the scan stops at the first one.
							    foreach (ContainerGridRecord record in grid.Rows)
							    {
								    if ( record.IsEmptyParent )
								    {
									    renderEmptyParentButton = true;
									    break;
								    }
							    }						
							
							    // The value is bool.ToString(), so it is "True" or "False". The
							    // XSLT tests compare against the literal 'True', so the casing
							    // matters.
							    grid.Fields.XmlAttributes["hasChildBands"] = ( ( grid.Band == null || grid.Bands.Count > 0 || grid.Band.IsSelfReference || renderEmptyParentButton ) ).ToString();
						    }
						    // Data source has children.
						    else
							    grid.Fields.XmlAttributes["hasChildBands"] = true.ToString();
                        }
					}
				}

				#endregion //BehaviorEvents_PreRender

				#region BehaviorEvents_BeforeRecordItemsXslRender

				internal void BehaviorEvents_BeforeRecordItemsXslRender(object sender, RenderingRowSelectorXslEventArgs e)
				{
					ContainerGrid g = sender as ContainerGrid;
					XmlTextWriter w = e.Writer;

					// When rows are grouped, render the group-by expansion td before the row content.
					// Its width comes from the grpBtnTdWidth parameter.
					//
					if ( null != g.Band && g.Band.GroupingSettings.EnableColumnGroupingResolved 
						&& g.GroupedRows.Count > 0 )
					{
						// {$grpBtnTdWidth} is resolved from the parameter passed by the GroupedRow
						// template.
						w.WriteRaw( string.Format( "<td style=\"width:{0}px;\">", "{$grpBtnTdWidth}" ) );

						w.WriteStartElement("attribute", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("name", "class");						
						
						w.WriteStartElement("choose", XmlDocumentProcessor.XslNS);

						w.WriteStartElement("when", XmlDocumentProcessor.XslNS);
						// Add-new rows take the row selector add-new style in place of the
						// expansion style.
						w.WriteAttributeString("test", "@rowType = 'addNewRow'");
						w.WriteStartElement("value-of", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("select", "'" + this.Grid.RunBot.StyleBot.GetStyleClassString(
							StyleBot.GridElements.HeaderRowSelectorThAddNew) + "'");
						w.WriteEndElement();
						w.WriteEndElement();

						w.WriteStartElement("otherwise", XmlDocumentProcessor.XslNS);
						w.WriteStartElement("value-of", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("select", "'" + this.Grid.RunBot.StyleBot.GetStyleClassString(
							StyleBot.GridElements.GroupByExpansionTD) + "'");
						w.WriteEndElement();
						w.WriteEndElement();

						w.WriteEndElement();

						w.WriteEndElement();

						// IE gives the empty <th> too much space because the empty <th> contains very little content.
						// Always render an empty comment so IE will allot the correct space allocation.
						if (RunBot.UserAgent.IsIE)
						{
							w.WriteStartElement("xsl:comment");
							w.WriteEndElement();
						}

						w.WriteRaw( "</td>" );
					}

					//write here if it should be displayed
					w.WriteStartElement("if", XmlDocumentProcessor.XslNS);
					// The expansion td exists only when the band was marked as having child bands
					// during PreRender.
					w.WriteAttributeString("test" ,"../../Fields/@hasChildBands = 'True'");

					string expansionColumnCss = this.Grid.RunBot.StyleBot.GetStyleClassString( StyleBot.GridElements.ExpansionIndicatorTD, g.ExpansionColumnCss );
					// Any extra CSS from the event arguments is appended after the band's
					// expansion CSS.
					if ( !string.IsNullOrEmpty(e.ExpansionColumnCss ) )
						expansionColumnCss = expansionColumnCss + " " + e.ExpansionColumnCss;

					//expansion td - will be there only if any row will be displayed
					w.WriteRaw(string.Format("<td class=\"{0}\">", expansionColumnCss ));
						//write only if childband exist i.e this is a parent row
						w.WriteStartElement("choose", XmlDocumentProcessor.XslNS);
						//parent rows
							w.WriteStartElement("when" , XmlDocumentProcessor.XslNS);
							//determines whether the current row has row islands
							w.WriteAttributeString("test", "./RowIslands");
							

							#region 2-state expansion support

							w.WriteStartElement("choose", XmlDocumentProcessor.XslNS);

							w.WriteStartElement("when", XmlDocumentProcessor.XslNS);
							w.WriteAttributeString("test", "@IsExpanded = 'True'");

							w.WriteStartElement("choose", XmlDocumentProcessor.XslNS);

							w.WriteStartElement("when", XmlDocumentProcessor.XslNS);
							
							// When every child island of an expanded row is empty, the button is
							// rendered hidden instead of being omitted.
							w.WriteAttributeString("test", "@AllEmptyKids = 'True'");
							// Expanded rows receive the CollapseButton, because collapsed = true
							// selects it.
							w.WriteRaw(SetupButton(g, true, false));
							w.WriteEndElement();

							w.WriteStartElement("otherwise", XmlDocumentProcessor.XslNS);
							w.WriteRaw(SetupButton(g, true));
							w.WriteEndElement(); // Otherwise

							w.WriteEndElement(); // Choose
							w.WriteEndElement(); // When

							w.WriteStartElement("when", XmlDocumentProcessor.XslNS);

							w.WriteAttributeString("test", "@AllEmptyKids = 'True'");
							w.WriteRaw(SetupButton(g, false, false));
							w.WriteEndElement();

							w.WriteStartElement("otherwise", XmlDocumentProcessor.XslNS);
							w.WriteRaw(SetupButton(g, false));
							w.WriteEndElement(); // Otherwise

							w.WriteEndElement(); // Choose
							w.WriteEndElement(); // When

                            w.WriteStartElement("when", XmlDocumentProcessor.XslNS);
                            // Empty parents get an expand button, so their children can still be
                            // requested.
                            w.WriteAttributeString("test", "@IsEmptyParent = 'True'");
                            w.WriteRaw(SetupButton(g, false));
                            w.WriteEndElement();

							// IE gives the empty <th> too much space because the empty <th> contains very little content.
							// Always render an empty comment so IE will allot the correct space allocation.
							if (RunBot.UserAgent.IsIE)
							{
								// The otherwise branch exists only for IE. There it fills
								// non-parent rows with an empty comment so that the td is not
								// content-free.
								w.WriteStartElement("otherwise", XmlDocumentProcessor.XslNS);
								w.WriteStartElement("xsl:comment");
								w.WriteEndElement();
								w.WriteEndElement();
							}

							#endregion //2-state expansion support

						w.WriteEndElement(); // Choose

					w.WriteRaw("</td>");

					w.WriteEndElement(); // If
				}

				#endregion //BehaviorEvents_BeforeRecordItemsXslRender

				#region BehaviorEvents_RecordsXslRendering

				internal void BehaviorEvents_RecordsXslRendering(object sender, XslRenderingEventArgs e)
				{
					// We have to do completely custom rendering for hierarchical grid.
					//
					e.Cancel = true;

					ContainerGrid grid = sender as ContainerGrid;
					XmlTextWriter w = e.Writer;

					w.WriteStartElement("template", XmlDocumentProcessor.XslNS);
					w.WriteAttributeString("match", "Records");

					// The hierarchical grid recursively renders the controls for each
					// grid that gets rendered. Each ContainerGrid object contains the rows
					// that directly belong to that grid. In other words the xslt of the
					// parent grid's Records element has only the Record tags of that parent
					// grid and not the child grids (i.e. the rows that are in row islands).
					// So this is why we don't need to include the xpath expression in the
					// select attribute of the apply-templates tags.
					//
					// The rows marker attribute on the tbody lets us distinguish between
					// top level band and child bands. The css class is rendered on the tbody
					// so we have control over exactly where it goes.
					w.WriteRaw( string.Format("<tbody {0} class=\"{1}\">", 
						grid.RunBot.GetXAttributeString( ClientAttributeMarker,  "rows" ),
						"{@class}"
					));

					if ( null != grid.Band && grid.Band.GroupingSettings.EnableColumnGroupingResolved 
						&& grid.GroupedRows.Count > 0 )
					{
						w.WriteStartElement("apply-templates", XmlDocumentProcessor.XslNS);
						// The path is relative to Records. Grouped grids render through their
						// GroupedRows sibling instead of the Record list.
						w.WriteAttributeString("select", "../GroupedRows");
						w.WriteEndElement();
					}
					else
					{
						w.WriteStartElement("apply-templates", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("select", "Record");
						w.WriteEndElement();
					}

					w.WriteRaw( "</tbody>" );

					w.WriteEndElement();
				}

				#endregion //BehaviorEvents_RecordsXslRendering

				#region BehaviorEvents_BeforeRecordXslRender

				internal void BehaviorEvents_BeforeRecordXslRender(object sender, RenderingXslEventArgs e) 
				{
					ContainerGrid grid = sender as ContainerGrid;
					XmlTextWriter w = e.Writer;

					// Declare the hidden, grpBtnTdWidth and start and end address parameters and
					// render only the records whose address lies within that range.
					// 
					if ( null != grid.Band && grid.Band.GroupingSettings.EnableColumnGroupingResolved 
						&& grid.GroupedRows.Count > 0 )
					{
						// These parameters have no default value. They are meaningful only when
						// passed from the GroupedRow template.
						w.WriteStartElement("param", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("name", "srtAdr");
						w.WriteEndElement();

						w.WriteStartElement("param", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("name", "endAdr");
						w.WriteEndElement();

						w.WriteStartElement("param", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("name", "grpBtnTdWidth");
						w.WriteEndElement();

						w.WriteStartElement("param", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("name", "hidden");
						w.WriteEndElement();

						w.WriteStartElement("variable", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("name", "actAdr");
						w.WriteStartElement("value-of", XmlDocumentProcessor.XslNS);
						// number() makes the comparison against srtAdr/endAdr numeric rather than
						// a string comparison, so that "10" sorts after "9".
						w.WriteAttributeString("select", "number(@adr)");
						w.WriteEndElement();
						w.WriteEndElement();

						w.WriteStartElement("if", XmlDocumentProcessor.XslNS);
						// This xsl:if is left open on purpose and is closed in
						// BehaviorEvents_AfterRecordXslRender. Both methods must test the same
						// grouping condition, or the generated XSLT becomes unbalanced.
						w.WriteAttributeString("test", "$actAdr >= $srtAdr and $actAdr <= $endAdr");
					}
				}

				internal void BehaviorEvents_AfterRecordXslRender(object sender, RenderingXslEventArgs e)
				{
					XmlTextWriter w = e.Writer;

					// This is to support rowislands.
					// This tag applies the templates of the row islands of the record.
					// 
					w.WriteStartElement("apply-templates", XmlDocumentProcessor.XslNS);
					// The row islands of a record are applied inside the record template, so each
					// child table is emitted directly after its parent row.
					w.WriteAttributeString("select", "RowIslands");

					ContainerGrid grid = sender as ContainerGrid;
					if ( null != grid.Band && grid.Band.GroupingSettings.EnableColumnGroupingResolved 
						&& grid.GroupedRows.Count > 0 )
					{
						// hidden is forwarded so that the child table of a record inside a
						// collapsed group is hidden too.
						w.WriteStartElement("with-param", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("name", "hidden");
						w.WriteStartElement("value-of", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("select", "$hidden");
						w.WriteEndElement();
						w.WriteEndElement();
					}

					w.WriteEndElement();

					// Close the if element opened in BehaviorEvents_BeforeRecordXslRender.
					// 
					if ( null != grid.Band && grid.Band.GroupingSettings.EnableColumnGroupingResolved 
						&& grid.GroupedRows.Count > 0 )
					{
						w.WriteEndElement();
					}
				}

				#endregion //BehaviorEvents_BeforeRecordXslRender				

				#region BehaviorEvents_RecordXslStyleAttributeRendering

				internal void BehaviorEvents_RecordXslStyleAttributeRendering(object sender, XslRenderingEventArgs e)
				{
					// We need to render style attribute when rows in child bands are within
					// collapsed grouped rows.
					// 
					ContainerGrid grid = sender as ContainerGrid;
					if ( null != grid.Band && grid.Band.GroupingSettings.EnableColumnGroupingResolved 
						&& grid.GroupedRows.Count > 0 )
					{
						XmlTextWriter w = e.Writer;

						w.WriteStartElement("choose", XmlDocumentProcessor.XslNS);
						w.WriteStartElement("when", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("test", "@style");

						w.WriteStartElement("attribute", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("name", "style");
						w.WriteStartElement("choose", XmlDocumentProcessor.XslNS);
						w.WriteStartElement("when", XmlDocumentProcessor.XslNS);
						// hidden '0' comes from a collapsed enclosing group. The record keeps its
						// own style and has display:none appended.
						w.WriteAttributeString("test", "$hidden = '0'");
						w.WriteStartElement("value-of", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("select", "concat(@style, 'display:none;')");
						w.WriteEndElement();
						w.WriteEndElement();
						w.WriteStartElement("otherwise", XmlDocumentProcessor.XslNS);
						w.WriteStartElement("value-of", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("select", "@style");
						w.WriteEndElement();
						w.WriteEndElement();
						w.WriteEndElement();
						w.WriteEndElement();
						w.WriteEndElement();

						// A record without its own style still needs display:none when it is
						// inside a collapsed group.
						w.WriteStartElement("when", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("test", "$hidden = '0'");

						w.WriteStartElement("attribute", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("name", "style");
						w.WriteStartElement("value-of", XmlDocumentProcessor.XslNS);
						w.WriteAttributeString("select", "'display:none;'");
						w.WriteEndElement();
						w.WriteEndElement();

						w.WriteEndElement();
						w.WriteEndElement();

						// Cancel the OOB behavior of rendering style attribute.
						// 
						e.Cancel = true;
					}
				}

				#endregion //BehaviorEvents_RecordXslStyleAttributeRendering

			#endregion //Internal

			#region Protected

				#region RendererContents

				protected internal override void RenderContents(HtmlTextWriter writer)
				{
					// The base method adds the attributes back, but they were just removed, so we need them again.
					base.RenderContents(writer);
					// The base RenderContents removes the attributes, so they must be added back
					// before the grid root class is added.
					base.AddAttributesToRender(writer);

					// In design mode an unset size gets defaults of 100% width and 350px height,
					// so that the control is visible.
					if (this.Grid.RunBot.DesignMode)
					{
						// If the width is not set, set the default width.
						if (this.Grid.Width.IsEmpty)
							writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
					}

					// If the height is not set in design mode, we need to set its default which is 350px.
					if (this.Grid.RunBot.DesignMode)
					{
						if (this.Grid.Height.IsEmpty)
							writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "350px");
					}

                    // Render the grid root style together with the control's css class.
                    // 
                    string cssClass = this.Grid.RunBot.StyleBot.GetStyleClassString(StyleBot.GridElements.GridRoot, this.Grid.ControlStyle.CssClass);
					writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);					

					// Render an inner div and then the grid view's contents inside it.
					// 
					writer.RenderBeginTag( HtmlTextWriterTag.Div ); // div inside
					writer.AddStyleAttribute( HtmlTextWriterStyle.Overflow, "hidden" );

					// Now render the grid's contents inside the div.
					this.Grid.GridView.Renderer.RenderContents( writer );

					// Then close the inner div.
					writer.RenderEndTag( );
				}
			
				#endregion //RendererContents

			#endregion //Protected
            
		#endregion //Methods

		#region XslGeneration Methods

			#region Private

				#region SetupButton ( overloaded )

				private string SetupButton( ContainerGrid grid, bool collapsed )
				{
					return this.SetupButton( grid, collapsed, true );
				}

				private string SetupButton( ContainerGrid grid, bool collapsed, bool visible )
				{
					// Use the band of the grid directly; the root grid acts as the band when there is none.
					//
					IBand band = null == grid.Band ? (IBand)Grid : grid.Band;

					System.IO.StringWriter w = new System.IO.StringWriter( );
					HtmlTextWriter writer = new HtmlTextWriter( w );

                    // {@adr} is an XSLT attribute value template, so each row's button carries
                    // that row's address.
                    writer.AddAttribute( grid.RunBot.XAttribute, grid.RunBot.GetXAttributeValue( new string[] { ClientAttributeMarker, "expColBtn", "un", "{@adr}" } ) );
                    
					// Don't render the style property as javascript controls it at run-time.
					//
					writer.AddAttribute( "class", Grid.RunBot.StyleBot.GetStyleClassString( StyleBot.GridElements.Expander ) );

					// Render the expand/collapse button as hidden until the style attribute is initialized properly.
					if ( visible == false )
						writer.AddStyleAttribute( HtmlTextWriterStyle.Display, "none" );

					if (!collapsed)
						band.ExpandButton.Render(writer);
					else
						band.CollapseButton.Render(writer);

					return w.ToString( );
				}

				#endregion // SetupButton ( overloaded )		

				#region RenderGroupedByColumns

				private bool RenderGroupedByColumns( IBand band, bool renderGroupArea, ref string groupAreaHtml, 
					int indent )
				{
					string bandHtml = "";

					if ( band.GroupingSettings.EnableColumnGroupingResolved
						&& band.GroupingSettings.GroupedColumns.Count > 0 )
					{
						if ( band.GroupingSettings.ShowBandInGroupByAreaResolved )
						{
							// The band is labelled by its Key, falling back to DataMember. If both
							// are empty, a non-breaking space is rendered instead.
							string bandKey = string.IsNullOrEmpty( band.Key ) ? band.DataMember : band.Key;
							// Nested bands are indented by level times the indentation factor. For
							// example, level 2 with a factor of 20 gives margin-left:40px. Level 0
							// gets no style at all.
							bandHtml += string.Format( 
								"<span {0} {1} class=\"{2}\">{3}</span>",
								this.Grid.GridView.RunBot.GetXAttributeString( ClientAttributeMarker, "band" ),
								indent > 0 ? "style=\"margin-left:" + indent * band.GroupingSettings.IndentationFactorResolved + "px;\"" : "", 
								this.Grid.RunBot.StyleBot.GetStyleClassString( StyleBot.GridElements.GroupedBandIndicatorDiv,
									band.GroupingSettings.GroupedBandCssClassResolved ),
								string.IsNullOrEmpty( bandKey ) ? "&nbsp;" : bandKey );

							bandHtml += string.Format( 
								"<span {0} class=\"{1}\">&nbsp;</span>",
								this.Grid.GridView.RunBot.GetXAttributeString( ClientAttributeMarker, "bandEdg" ),
								this.Grid.RunBot.StyleBot.GetStyleClassString( StyleBot.GridElements.GroupedBandSeparatorDiv, 
									band.GroupingSettings.GroupedBandCssClassResolved ) );
						}

						bool columnsRendered = false;
						bool showRemoveButton = false;

						for ( int i = 0; i < band.GroupingSettings.GroupedColumns.Count; i++ )
						{
							string columnKey = band.GroupingSettings.GroupedColumns[i].ColumnKey;

							ColumnGroupingSetting columnSetting = band.GroupingSettings.ColumnSettings[ columnKey ];

							// A column without its own setting is treated as groupable. Only an
							// explicit Groupable = false skips it.
							if ( null != columnSetting && ! columnSetting.Groupable )
								continue;

							// The remove button is shown for the band as soon as any rendered
							// column asks for it, even if the band setting is off.
							if ( ! showRemoveButton && null != columnSetting && columnSetting.ShowRemoveButton )
								showRemoveButton = true;

							columnsRendered = true;

                            string columnText = band.Columns != null && band.Columns[ columnKey ] != null ? band.Columns[ columnKey ].Header.Text : columnKey;

							string columnCss = this.Grid.RunBot.StyleBot.GetStyleClassString( StyleBot.GridElements.GroupedColumnLabelDiv,
								band.GroupingSettings.GroupedColumnLabelCssClassResolved ) + ( null != columnSetting ? " " + columnSetting.GroupedColumnLabelCssClass : "" );

							string columnLastCss = this.Grid.RunBot.StyleBot.GetStyleClassString( StyleBot.GridElements.GroupedColumnLabelLastDiv,
								band.GroupingSettings.GroupedColumnLabelCssClassResolved ) + ( null != columnSetting ? " " + columnSetting.GroupedColumnLabelCssClass : "" );

							string columnSeparatorCss = this.Grid.RunBot.StyleBot.GetStyleClassString( StyleBot.GridElements.GroupSeparatorDiv,
								band.GroupingSettings.GroupedColumnLabelCssClassResolved ) + ( null != columnSetting ? " " + columnSetting.GroupedColumnLabelCssClass : "" );

							string sortImageUrl = band.GroupingSettings.AscendingImageUrlResolved;
							// An empty resolved URL or alt text falls back to the built-in
							// ascending or descending defaults.
							sortImageUrl = sortImageUrl.Length > 0 ? sortImageUrl : "igg_sortAsc.gif";

							string sortImageAlt = band.GroupingSettings.AscendingImageAltTextResolved;
							sortImageAlt = sortImageAlt.Length > 0 ? sortImageAlt : "Ascending";
							if (band.GroupingSettings.GroupedColumns[i].SortDirection == GroupingSortDirection.Descending)
							{
								sortImageUrl = band.GroupingSettings.DescendingImageUrlResolved;
								sortImageUrl = sortImageUrl.Length > 0 ? sortImageUrl : "igg_sortDesc.gif";

								sortImageAlt = band.GroupingSettings.DescendingImageAltTextResolved;
								sortImageAlt = sortImageAlt.Length > 0 ? sortImageAlt : "Descending";
							}

							sortImageUrl = this.Grid.GridView.Page.ResolveClientUrl( this.Grid.GridView.RunBot.StyleBot.ResolveImageUrl( sortImageUrl ) );

							string clientId  = this.Grid.GridView.RunBot.GetXAttributeString( ClientAttributeMarker, "sortImg" );
							string imgHtml = string.Format( "<img {0} src=\"{1}\" style=\"margin-left:5px;{2}\" alt=\"{3}\" title=\"{3}\" />", 
									clientId, sortImageUrl, "vertical-align:middle;", sortImageAlt );

							bandHtml += string.Format( "<span {0} class=\"{1}\">{2}{3}</span>", 
								this.Grid.GridView.RunBot.GetXAttributeString( ClientAttributeMarker, "grpCol", "key", columnKey, "idx", i.ToString( ) ),
								columnCss, string.IsNullOrEmpty( columnText ) ? "&nbsp;" : columnText, imgHtml );

							bandHtml += string.Format( "<span {0} class=\"{1}\">&nbsp;</span>", 
								this.Grid.GridView.RunBot.GetXAttributeString( ClientAttributeMarker, "grpColEdg" ),
								i == band.GroupingSettings.GroupedColumns.Count - 1 ? columnLastCss : columnSeparatorCss );
						}

						bandHtml = string.Format( 
							"<div style=\"white-space:nowrap;overflow:hidden;text-align:left;\" {0}>{1}{2}", 
							this.Grid.GridView.RunBot.GetXAttributeString( ClientAttributeMarker, "bandDiv", "ind", band.BandIndexAddress ),
                            band.GroupingSettings.ShowRemoveButtonResolved || showRemoveButton ? SetupRemoveGrpColButton( band ) : "", 
							bandHtml );

						bandHtml += "</div>";

						// The band's markup is added only if at least one groupable column was
						// rendered. Otherwise the band contributes nothing, even when it is shown
						// in the area.
						if ( columnsRendered )
							groupAreaHtml += bandHtml;
					}

					if ( ! renderGroupArea && band.GroupingSettings.EnableColumnGroupingResolved )
						renderGroupArea = true;

					if ( null != band.Bands )
					{
						for ( int i = 0; i < band.Bands.Count; i++ )
							renderGroupArea = this.RenderGroupedByColumns( band.Bands[i], renderGroupArea, ref groupAreaHtml, indent + 1 ) || renderGroupArea;
					}

					return renderGroupArea;
				}

				#endregion //RenderGroupedByColumns

			#endregion //Private
		
        #endregion // XslGeneration Methods
        
        #region JavaScript Event Handlers
        
            #region Private

				#region RenderGroupByArea

				private void RenderGroupByArea( object sender, RenderEventArgs e )
				{
					// Render the group-by area only when it is visible.
					// 
					if ( (object)Grid.GridView == sender && Grid.GroupingSettings.GroupAreaVisibility == GroupAreaVisibility.Visible )
					{
						string groupAreaHtml = "";
						IBand band = Grid;
						// The root grid acts as the top band, and its indentation level is 0.
						if ( this.RenderGroupedByColumns( band, false, ref groupAreaHtml, 0 ) )
						{
							string groupByAreaCss = this.Grid.RunBot.StyleBot.GetStyleClassString( StyleBot.GridElements.GroupByAreaDiv, Grid.GroupingSettings.GroupAreaCssClass );

							// A div is used to enclose the group-by area because some rows may be
							// cached with 1px height. This can cause rendering artifacts for rows
							// with style="display:none".
							//
							e.XmlWriter.WriteRaw( string.Format( "<div {0} class=\"{1}\" style=\"overflow:hidden;\">{2}</div>",
								this.Grid.GridView.RunBot.GetXAttributeString( ClientAttributeMarker, "grpArea" ),
								groupByAreaCss, string.IsNullOrEmpty( groupAreaHtml ) || this.DesignMode ? Grid.GroupingSettings.EmptyGroupAreaText : groupAreaHtml ) );
		
						}
					}
					// IE gives the empty <th> too much space because the empty <th> contains very little content.
					// Always render an empty comment so IE will allot the correct space allocation.
					else if ( RunBot.UserAgent.IsIE )
					{
						e.XmlWriter.WriteStartElement( "xsl:comment" );
						e.XmlWriter.WriteEndElement( );
					}
				}

				#endregion //RenderGroupByArea					

			#endregion //Private 

			#region Internal

				#region BehaviorEvents_AfterContentRender

				internal void BehaviorEvents_AfterContentRender( object sender, RenderEventArgs e )
				{
					this.RenderGroupByArea( sender, e );
				}

				#endregion //BehaviorEvents_AfterContentRender

				#region BehaviorEvents_ImmediatelyBeforeContentRender

				internal void BehaviorEvents_ImmediatelyBeforeContentRender( object sender, RenderEventArgs e )
				{
					this.RenderGroupByArea( sender, e );
				}

				#endregion //BehaviorEvents_ImmediatelyBeforeContentRender 

			#endregion //Internal
        
        #endregion //JavaScript Event Handlers

            #region XslFileGeneration Methods

			#region Internal

				#region BehaviorEvents_RecordsXslRenderingEvents

				#region BehaviorEvents_BeforeAuxiliaryRecordXslRender

				/// <summary>
				/// indent and grpBtnTdWidth are declared for auxiliary records only when the grid
				/// has grouped rows.
				/// </summary>
				internal void BehaviorEvents_BeforeAuxiliaryRecordXslRender(object sender, RenderingXslEventArgs e)
				{
					ContainerGrid grid = sender as ContainerGrid;

					// Declare the indent and grpBtnTdWidth parameters when rows are grouped.
					// 
					if ( null != grid.Band && grid.Band.GroupingSettings.EnableColumnGroupingResolved 
						&& grid.GroupedRows.Count > 0 )
					{
						XmlTextWriter w = e.Writer;

						w.WriteStartElement( "param", XmlDocumentProcessor.XslNS );
						w.WriteAttributeString( "name", "indent" );
						w.WriteEndElement();

						w.WriteStartElement( "param", XmlDocumentProcessor.XslNS );
						w.WriteAttributeString( "name", "grpBtnTdWidth" );
						w.WriteEndElement();
					}
				}

				#endregion //BehaviorEvents_BeforeAuxiliaryRecordXslRender

				#endregion //BehaviorEvents_RecordsXslRenderingEvents	

                #region BehaviorEvents_CaptionXslRendering and Records Xsl events

				#region RowIslandsMatch

				internal void RowIslandsMatch(ContainerGrid grid, XmlTextWriter o)
				{
					o.WriteStartElement("template", XmlDocumentProcessor.XslNS);
					o.WriteAttributeString("match", "RowIslands");

					// Declare the hidden parameter and displayStyle variable.
					// 
					if ( null != grid.Band && grid.Band.GroupingSettings.EnableColumnGroupingResolved
						&& grid.GroupedRows.Count > 0 )
					{
						o.WriteStartElement("param", XmlDocumentProcessor.XslNS);
						o.WriteAttributeString("name", "hidden");
						o.WriteEndElement();

						o.WriteStartElement("variable", XmlDocumentProcessor.XslNS);
						o.WriteAttributeString("name", "displayStyle");

						o.WriteStartElement("choose", XmlDocumentProcessor.XslNS);
						o.WriteStartElement("when", XmlDocumentProcessor.XslNS);
						o.WriteAttributeString("test", "$hidden = '0'");
						o.WriteStartElement("value-of", XmlDocumentProcessor.XslNS);
						// hidden '0' means an enclosing group is collapsed, so display:none is
						// appended to the container style of the island.
						o.WriteAttributeString("select", "concat(../@cntnrStyle, 'display:none')");
						o.WriteEndElement();
						o.WriteEndElement();
						o.WriteStartElement("otherwise", XmlDocumentProcessor.XslNS);
						o.WriteStartElement("value-of", XmlDocumentProcessor.XslNS);
						o.WriteAttributeString("select", "../@cntnrStyle");
						o.WriteEndElement();
						o.WriteEndElement();
						o.WriteEndElement();

						o.WriteEndElement();
					}
					else
					{
						o.WriteStartElement("variable", XmlDocumentProcessor.XslNS);
						o.WriteAttributeString("name", "displayStyle");
						o.WriteStartElement("value-of", XmlDocumentProcessor.XslNS);
						o.WriteAttributeString("select", "../@cntnrStyle");
						o.WriteEndElement();
						o.WriteEndElement();
					}

					// With design mode on we need to perform a runtime check and only display the row island
					// if server says it should be expanded.
					//
					if (RunBot.DesignMode)
					{
						o.WriteStartElement("if", XmlDocumentProcessor.XslNS);
						o.WriteAttributeString("test","../@IsExpanded = 'True'");
					}

					// There is no band on the root grid, so the indentation is taken as 0 there.
					int indent = null != grid.Band ? grid.Band.GroupingSettings.IndentationFactorResolved : 0;

					o.WriteRaw(string.Format(RowIslandStartFormat, grid.RunBot.XAttribute, "{../@xAttr}", 
						"{$displayStyle}", 
						// An extra td supports row-island indentation when the row-island band is using
						// grouping and hence the group-by expansion td is shown in the rows.
						//
						null != grid.Band && grid.Band.GroupingSettings.EnableColumnGroupingResolved
						&& grid.GroupedRows.Count > 0
							? string.Format( "<td style=\"width:{0}px;\" class=\"{1}\"></td>", 
								indent > 0 ? grid.GroupByExpansionTDWith * indent : 20, 
								Grid.RunBot.StyleBot.GetStyleClassString( StyleBot.GridElements.GroupByExpansionTD ) ) 
								: "",
						"{../@spanCount}", "{../@expAreaCss}", RunBot.DesignMode ? " style=\"margin: 1px;\"" : ""));
					
					o.WriteStartElement("value-of", XmlDocumentProcessor.XslNS);
					o.WriteAttributeString("select", ".");
					// The row island node holds the child grid's already rendered markup, so it
					// must be written unescaped to come out as HTML instead of text.
					o.WriteAttributeString("disable-output-escaping", "yes");
					o.WriteEndElement();

					o.WriteRaw(RowIslandEndFormat);

					if (RunBot.DesignMode)
						o.WriteEndElement();

					o.WriteEndElement();
				}
				
				#endregion //RowIslandsMatch
				
                #endregion //BehaviorEvents_CaptionXslRendering and Records Xsl events

				#region BehaviorEvents_CreateCustomTemplates

				#region GroupedRowsMatch

				private void GroupedRowsMatch( XmlTextWriter o )
				{
					o.WriteStartElement( "template", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "match", "GroupedRows" );

					o.WriteStartElement( "param", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "name", "hidden" );
					o.WriteEndElement();

					// The hidden parameter is passed through unchanged, so every group at one
					// level inherits its parent's visibility.
					o.WriteStartElement( "apply-templates", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "select", "GroupedRow" );

					o.WriteStartElement( "with-param", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "name", "hidden" );

					o.WriteStartElement( "value-of", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "select", "$hidden" );
					o.WriteEndElement();

					o.WriteEndElement();
					o.WriteEndElement();

					o.WriteEndElement();
				}

				#endregion //GroupedRowsMatch

				#region GroupedRowMatch

				private void GroupedRowMatch( object sender, XmlTextWriter o )
				{
					// A GroupedRow renders its header row first, followed by either nested groups
					// or its range of records.
					o.WriteStartElement( "template", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "match", "GroupedRow" );

					o.WriteStartElement( "param", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "name", "hidden" );
					o.WriteEndElement();

					// Variable for the indent.
					// 
					o.WriteStartElement( "variable", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "name", "indent" );
					o.WriteStartElement( "value-of", XmlDocumentProcessor.XslNS );
					// The pixel indent of a group button is its nesting level times the
					// indentation factor. For example, indent 2 with indFact 15 gives a 30px left
					// margin.
					o.WriteAttributeString( "select", "number(../@indent)*number(../@indFact)" );
					o.WriteEndElement();
					o.WriteEndElement();

					ContainerGrid grid = sender as ContainerGrid;												

					string grpRowAttr = grid.RunBot.GetXAttributeString( ClientAttributeMarker,  
						"grpRow", 
						"grpAdr", "{@index}", "lvl", "{../@indent}", "cldRowCnt", "{@cldRowCnt}",
						"strIdx", "{@srtIndex}",
						"endIdx", "{@endIndex}",
						"exp", "{@expanded}",
						"key", "{@colKey}");

					// activeRowCss is appended directly to the class string as it stands.
					o.WriteRaw( string.Format( "<tr {0} class=\"{1}\">", grpRowAttr, 
						this.Grid.RunBot.StyleBot.GetStyleClassString( StyleBot.GridElements.GroupedRowMainTR,
							null != grid.Band ? grid.Band.GroupingSettings.GroupedRowCssClassResolved : "" )
							+ "{@activeRowCss}" ) );

					// Render style attribute conditionally if hidden is = '0'.
					//
					o.WriteStartElement( "if", XmlDocumentProcessor.XslNS );
					// The group row itself is hidden only when an enclosing group is collapsed,
					// and not by its own expanded state.
					o.WriteAttributeString( "test", "$hidden = '0'" );
					o.WriteStartElement( "attribute", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "name", "style" );
					o.WriteStartElement( "value-of", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "select", "'display: none;'" );
					o.WriteEndElement();
					o.WriteEndElement();
					o.WriteEndElement();
					
					// Expansion button column.
					//
					string grpAreaExpColTdStyle = this.Grid.RunBot.StyleBot.GetStyleClassString( StyleBot.GridElements.GroupByExpansionTD );
					o.WriteRaw( string.Format( "<td class=\"{0}\" style=\"width:{1}px;\">",
						grpAreaExpColTdStyle, "{../@btnTdWidth}" ) );
					
					o.WriteStartElement( "choose", XmlDocumentProcessor.XslNS );
					o.WriteStartElement( "when" , XmlDocumentProcessor.XslNS );
					// An expanded group ('1') shows the collapse button. Any other value shows the
					// expand button.
					o.WriteAttributeString( "test", "@expanded = '1'" );
					o.WriteRaw( this.SetupGrpRowButton( grid, true ) );
					o.WriteEndElement();
					o.WriteStartElement( "otherwise" , XmlDocumentProcessor.XslNS );
					o.WriteRaw( this.SetupGrpRowButton( grid, false ) );
					o.WriteEndElement();					
					o.WriteEndElement();

					o.WriteRaw( "</td>" );

					o.WriteRaw( string.Format( 
						"<td colspan=\"{0}\" >", 
							"{../@spanCount}"
					) );

					// Render the active cell css class when set.
					// 
					o.WriteStartElement( "if", XmlDocumentProcessor.XslNS );
					// The class is written only when an active cell class is present.
					o.WriteAttributeString( "test", "@activeCellCss" );
					o.WriteStartElement( "attribute", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "name", "class" );
					o.WriteStartElement( "value-of", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "select", "@activeCellCss" );
					o.WriteEndElement();
					o.WriteEndElement();
					o.WriteEndElement();

					o.WriteStartElement( "value-of", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "select", "@text" );
					o.WriteEndElement();

					o.WriteRaw("</td>");
					o.WriteRaw("</tr>");

					o.WriteStartElement( "choose", XmlDocumentProcessor.XslNS );

					o.WriteStartElement( "when" , XmlDocumentProcessor.XslNS );
					// An srtIndex of '-1' marks a group whose children are nested groups rather
					// than records, so recursion goes into GroupedRows instead of the record
					// range.
					o.WriteAttributeString( "test", "@srtIndex = '-1'" );

					// apply nested GroupedRows template
					o.WriteStartElement( "apply-templates", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "select", "GroupedRows" );

					// Set hidden parameter.
					// 
					o.WriteStartElement( "with-param", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "name", "hidden" );

					// Once hidden is '0' it stays '0' for all descendants. Otherwise the child
					// takes this group's @expanded. So a collapsed ancestor hides every nested
					// group even when that nested group is itself expanded.
					o.WriteStartElement( "choose", XmlDocumentProcessor.XslNS );

					o.WriteStartElement( "when", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "test", "$hidden = '0'" );
					o.WriteStartElement( "value-of", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "select", "$hidden" );
					o.WriteEndElement();
					o.WriteEndElement();

					o.WriteStartElement( "otherwise", XmlDocumentProcessor.XslNS );
					o.WriteStartElement( "value-of", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "select", "@expanded" );
					o.WriteEndElement();
					o.WriteEndElement();

					o.WriteEndElement();

					o.WriteEndElement();
					o.WriteEndElement();
					o.WriteEndElement();

					o.WriteStartElement( "otherwise", XmlDocumentProcessor.XslNS );

					o.WriteStartElement( "apply-templates", XmlDocumentProcessor.XslNS );
					// Every Record of the grid is selected by absolute path. The srtAdr/endAdr
					// range test declared in BehaviorEvents_BeforeRecordXslRender then keeps only
					// this group's rows. For example, srtIndex 3 and endIndex 5 render only the
					// records whose adr is 3, 4 or 5.
					o.WriteAttributeString( "select", "//WebDataGrid/Records/Record" );

					o.WriteStartElement( "with-param", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "name", "srtAdr" );
					o.WriteStartElement( "value-of", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "select", "number(@srtIndex)" );
					o.WriteEndElement();
					o.WriteEndElement( );

					o.WriteStartElement( "with-param", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "name", "endAdr" );
					o.WriteStartElement( "value-of", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "select", "number(@endIndex)" );
					o.WriteEndElement( );
					o.WriteEndElement( );

					o.WriteStartElement( "with-param", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "name", "grpBtnTdWidth" );
					o.WriteStartElement( "value-of", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "select", "../@btnTdWidth" );
					o.WriteEndElement( );
					o.WriteEndElement( );

					o.WriteStartElement( "with-param", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "name", "hidden" );

					// This follows the same rule as the nested-group branch, so records under any
					// collapsed ancestor group receive hidden '0' and render with display:none.
					o.WriteStartElement( "choose", XmlDocumentProcessor.XslNS );

					o.WriteStartElement( "when", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "test", "$hidden = '0'" );
					o.WriteStartElement( "value-of", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "select", "$hidden" );
					o.WriteEndElement();
					o.WriteEndElement();

					o.WriteStartElement( "otherwise", XmlDocumentProcessor.XslNS );
					o.WriteStartElement( "value-of", XmlDocumentProcessor.XslNS );
					o.WriteAttributeString( "select", "@expanded" );
					o.WriteEndElement();
					o.WriteEndElement();
					
					o.WriteEndElement();

					o.WriteEndElement();
					o.WriteEndElement();
					o.WriteEndElement();
					
					o.WriteEndElement();
					o.WriteEndElement();
				}

				#endregion //GroupedRowMatch

				#region SetupGrpRowButton

				private string SetupGrpRowButton( ContainerGrid grid, bool collapsed )
				{
					// The root grid supplies the buttons when the grid has no band.
					IBand band = null == grid.Band ? (IBand)Grid : grid.Band;

					System.IO.StringWriter w = new System.IO.StringWriter( );
					HtmlTextWriter writer = new HtmlTextWriter( w );

					writer.AddAttribute( grid.RunBot.XAttribute, grid.RunBot.GetXAttributeValue( 
						new string[] { ClientAttributeMarker, "grpExpColBtn", "un", "{@index}_{../@indent}_{@srtIndex}_{@endIndex}" } ) );

					// {$indent} is resolved by the XSLT at render time from the indent variable
					// declared in the GroupedRow template.
					writer.AddStyleAttribute( HtmlTextWriterStyle.MarginLeft, "{$indent}px" );

					if ( !collapsed )
						band.ExpandButton.Render( writer );
					else
						band.CollapseButton.Render( writer );

					return w.ToString( );
				}

				#endregion //SetupGrpRowButton

				#region SetupRemoveGrpColButton

				private string SetupRemoveGrpColButton( IBand band )
				{
					System.IO.StringWriter w = new System.IO.StringWriter( );
					HtmlTextWriter writer = new HtmlTextWriter( w );

					writer.AddAttribute( this.Grid.RunBot.XAttribute, this.Grid.GridView.RunBot.GetXAttributeValue(
						new string[] { ClientAttributeMarker, "rmvGrpColBtn" } ) );

					writer.AddStyleAttribute( HtmlTextWriterStyle.Position, "absolute" );
					// The remove button starts hidden and absolutely positioned. The style is left
					// for client script to change.
					writer.AddStyleAttribute( HtmlTextWriterStyle.Display, "none" );

					band.GroupingSettings.RemoveButton.Render( writer );

					return w.ToString( );
				}

				#endregion //SetupRemoveGrpColButton

				#endregion //BehaviorEvents_CreateCustomTemplates

			#endregion //Internal
				
			#endregion //XslFileGeneration Methods
			
	}

	#endregion //Classes

}
