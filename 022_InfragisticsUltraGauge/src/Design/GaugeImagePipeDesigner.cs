using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Web.UI.Design;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.UltraWebGauge;
using Infragistics.UltraGauge.Resources;

namespace Infragistics.UltraGauge.Design
{
		/// <summary>
		/// Gauge Image Pipe designer.
		/// </summary>
	public class GaugeImagePipeDesigner : System.Web.UI.Design.ControlDesigner
		{
        private DesignerActionListCollection _ActionLists;

        public override DesignerActionListCollection ActionLists
        {
			get
			{
				// The list is built on first request and then cached. If the component is not a
				// GaugeImagePipe, the list is bound to null.
				if (this._ActionLists == null)
				{
					this._ActionLists = new DesignerActionListCollection(
						new DesignerActionList[] { new GaugeImagePipeDesignerActionList(this.Component as GaugeImagePipe) });
				}
				return this._ActionLists;
			}
        }

        private void ShowAboutBox(object sender, EventArgs e)
		{
			IUltraLicensedComponent licensedComponent = this.Component as IUltraLicensedComponent;
			// The dialog opens only for licensed components; otherwise the verb does nothing.
			if (licensedComponent != null)
			{
				AboutDialog dlg = new AboutDialog(licensedComponent);
				dlg.ShowDialog();
				dlg.Dispose();
			}
		}

		public override DesignerVerbCollection Verbs
		{
			get
			{
				// A new collection is built on each read: the base verbs are copied and About is
				// appended with its localized caption.
				DesignerVerbCollection verbs = new DesignerVerbCollection();
				verbs.AddRange(base.Verbs);
				verbs.Add(new DesignerVerb(SR.GetString("SR_About"), new EventHandler(ShowAboutBox)));
				return verbs;
			}
		}

		internal class GaugeImagePipeDesignerActionList : DesignerActionList
		{
			private GaugeImagePipe _GaugeImagePipe;

			private GaugeImagePipe GaugeImagePipe
			{
				get
				{
					return _GaugeImagePipe;
				}
			}

			internal GaugeImagePipeDesignerActionList(GaugeImagePipe gaugeImagePipe)
				: base(gaugeImagePipe)
			{
				_GaugeImagePipe = gaugeImagePipe;
			}

			public override DesignerActionItemCollection GetSortedActionItems()
			{
				// Each item's first string must match a public property of this list; the second
				// string is shown as its caption.
				return new DesignerActionItemCollection()
				{
					new DesignerActionPropertyItem ("ImageType", "ImageType"),
					new DesignerActionPropertyItem ("PragmaNoCache", "PragmaNoCache")
				};
			}

			#region Properties

			public GaugeImageType ImageType
			{
				get { return this.GaugeImagePipe.ImageType; }
				// The value is written through the property descriptor rather than assigned
				// directly, so the designer is notified of the change.
				set { TypeDescriptor.GetProperties (this.GaugeImagePipe)["ImageType"].SetValue (this.GaugeImagePipe, value); }
			}

			public bool PragmaNoCache
			{
				get { return this.GaugeImagePipe.PragmaNoCache; }
				set { TypeDescriptor.GetProperties (this.GaugeImagePipe)["PragmaNoCache"].SetValue (this.GaugeImagePipe, value); }
			}

			#endregion
        }
    }
}
