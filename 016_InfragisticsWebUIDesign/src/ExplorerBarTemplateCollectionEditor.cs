/*
 * Lets a collection editor list, add, rename and remove the item templates of a WebExplorerBar,
 * treating its Templates collection as the one root collection. AddItem picks the lowest numbered
 * TemplateN name whose template ID and control ID are both unused, then adds the new template;
 * SetItemText strips spaces from the entered name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Web.UI;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Web.UI.NavigationControls;

namespace Infragistics.Web.UI.Design {
    internal class ExplorerBarTemplateCollectionEditor : IProvideCollectionInfo {
		private WebExplorerBar _explorerBar;

        internal ExplorerBarTemplateCollectionEditor( WebExplorerBar dataTree ) {
            this._explorerBar = dataTree;
        }

        #region IProvideCollectionInfo Members

        string IProvideCollectionInfo.GetItemText( object item ) {
            return (( ItemTemplate )item).TemplateID;
        }

        object IProvideCollectionInfo.AddItem( object items ) {
			ItemTemplate newItemTemplate = new ItemTemplate();

			// Example: with an explorer bar ID of Bar1 and existing templates Template1 and
			// Template2, the first scan hits Template1 and moves to Template2, the second hits
			// Template2 and moves to Template3, and the third finds no clash, giving TemplateID
			// Template3 and ID Bar1Template3.
			int newIDIndex = 1;
			bool matchFound = false;
			string templateID = "Template" + newIDIndex.ToString();
			string controlID = this._explorerBar.ID + templateID;

			ItemTemplateCollection templateCollection = ( ItemTemplateCollection )items;

			// The scan starts over after each bump because the collection is not ordered by
			// number, so an entry already passed may clash with the new candidate.
			do
			{
				// Reset the flag.
				matchFound = false;
				
				// Match found, we need to get another ID for the item template.
				for (int i = 0; i < templateCollection.Count; i++)
				{
					// A clash on either ID counts, so a template renamed through SetItemText can
					// still block a number through its unchanged control ID.
					if (templateCollection[i].TemplateID == templateID || 
						templateCollection[i].ID == controlID)
					{
						newIDIndex++;
						templateID = "Template" + newIDIndex.ToString();
						controlID = this._explorerBar.ID + templateID;

						// Match found, so we'll break out of this inner loop and repeat the outer one again.
						matchFound = true;
						break;
					}
				}
			} while (matchFound);

			newItemTemplate.TemplateID = templateID;
			newItemTemplate.ID = controlID;

			// Add the item template to the collection
			templateCollection.Add(newItemTemplate);

			// Return the new item template being created
			return newItemTemplate;
		}

        void IProvideCollectionInfo.RemoveItem( object item ) {
            Control itemControl = item as Control;
            this._explorerBar.Templates.Remove(itemControl);

        }

        void IProvideCollectionInfo.SetItemText( object item, string text ) {
            // Every space is removed, so "My Template" becomes "MyTemplate"; text made only of
            // spaces leaves an empty TemplateID.
            while (text.IndexOf(" ") >= 0) {
                text = text.Replace(" ", "");
            }
			(( ItemTemplate )item).TemplateID = text;
        }

        IEnumerable IProvideCollectionInfo.GetRootItems() {
            return this._explorerBar.Templates;
        }

        int IProvideCollectionInfo.GetCollectionCount() {
            // Must agree with GetCollections, which returns exactly one collection, the explorer
            // bar's Templates.
            return 1;
        }

        ArrayList IProvideCollectionInfo.GetCollections() {
            ArrayList collections = new ArrayList( 1 );

            collections.Add(  (( IProvideCollectionInfo )this).GetRootItems() );

            return collections;
        }

        [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Avoid breaking existing engineering code.")]
        bool IProvideCollectionInfo.Validate() {
            return true;
        }

        string IProvideCollectionInfo.GetTextLabelProperty() {
            return "Text";
        }

        #endregion
    }
}
