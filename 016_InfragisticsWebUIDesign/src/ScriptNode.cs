/*
 * Mirrors a designer ClientScriptItem as an editable node. The factory copies the item's text,
 * source, type, language and id into fields and keeps the item itself in Node. ParentCollection is
 * set by ScriptNodeCollection.Add, linking each node back to its collection and through it to the
 * root designer.
 */
using System;
using System.Web.UI.Design;

namespace Infragistics.Web.UI.Design
{
    internal class ScriptNode
    {
        private ClientScriptItem scriptNode;
        private string id = null;
        private string language = null;
        private string text = null;
        private string src = null;
        private ScriptNodeCollection parentCollection = null;
        /// <summary>
        /// The default survives only for nodes built with the constructor directly; the factory
        /// overwrites it with item.Type, even a null one.
        /// </summary>
        private string type = "text/javascript";

        protected internal ScriptNode(ClientScriptItem node, string text)
        {
            this.scriptNode = node;
            this.text = text;
        }

        /// <summary>
        /// item must not be null, because item.Text is read before anything else.
        /// </summary>
        internal static ScriptNode CreateScriptNodeFromClientScriptItem(ClientScriptItem item)
        {
            ScriptNode sn = new ScriptNode(item, item.Text);
            sn.src = item.Source;
            sn.type = item.Type;
            sn.language = item.Language;
            sn.id = item.Id;
            return sn;
        }


        protected internal string ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        internal ScriptNodeCollection ParentCollection
        {
            get { return this.parentCollection; }
            set { this.parentCollection = value; }
        }

        internal ClientScriptItem Node
        {
            get { return this.scriptNode; }
        }
  
        internal string Language
        {
            get { return this.language; }
            set { this.language = value; }
        }

        /// <summary>
        /// True only for a non-empty Source: "a.js" gives true, null or "" gives false.
        /// </summary>
        internal bool IsImportNode
        {
            get
            {
                return this.src != null && this.src.Length > 0;
            }
        }
        protected internal string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }
        internal string Source
        {
            get { return this.src; }
            set { this.src = value; }
        }

        internal string Type
        {
            get { return this.type; }
            set { this.type = value; }
        }
    }
}
