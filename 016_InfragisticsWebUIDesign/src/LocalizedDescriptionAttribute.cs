/*
 * Supplies a description whose constructor text is a key, resolved through SR on first read.
 */
using System;
using System.ComponentModel;

namespace Infragistics.Web.UI.Design
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        /// <summary>
        /// Set on first read, so the lookup runs once.
        /// </summary>
        private bool loaded = false;

        public LocalizedDescriptionAttribute(string description)
            : base(description)
        {

        }
        public override string Description
        {
            get
            {
                if (!loaded)
                {
                    loaded = true;
                    // Overwrites the stored key with the lookup result, so later reads return the
                    // cached text; an unknown key becomes an empty string.
                    DescriptionValue = SR.GetString(base.Description);
                }
                return base.Description;
            }
        }
        
    }
}
