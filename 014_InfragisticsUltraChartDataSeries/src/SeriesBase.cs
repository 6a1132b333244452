using System;
using System.ComponentModel;
using System.Collections;
using System.Web.UI;
using System.Drawing.Design;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using System.Data;

namespace Infragistics.UltraChart.Data.Series
{
    /// <summary>
    /// Base class for series.
    /// </summary>
    [TypeConverter(typeof(Infragistics.UltraChart.Resources.Editor.ChartCollectionObjectConverter))]
    [Editor("Infragistics.UltraChart.Resources.Editor.DataPointCollectionEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
    public abstract class SeriesBase : ISeries, ICloneable, IProvideChartComponent
    {
        #region Properties

        protected abstract ISeries OnClone();

        
        private Infragistics.UltraChart.Resources.IChartComponent _ChartComponent;

        private Infragistics.UltraChart.Resources.Appearance.PaintElementCollection _Palette;


        public abstract IProvideDataPoints ProvidePoints();

        protected abstract SeriesDataAppearance GetDataAppearance();
		
		/// <summary>
		/// Returns a unique string by which to identify this series.
		/// </summary>
		[LocalizedDescription("SR_20053_31")]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)] [NotifyParentProperty(true)] 
		public virtual string Key
		{
			get { return this._Key; }
			set { this._Key = value; }
		}

        protected SeriesBase()
            : this(null)
        {
        }
		
		private string _Key = "";

		/// <summary>
		/// An optional label for this series. Can be used to assist in 
		/// identifying this series in code.
		/// </summary>
		private string _Label = "";

        /// <summary>
        /// This list keeps the handlers attached to the source view, so they can be detached after
        /// the data source changes.
        /// </summary>
        private System.Collections.ArrayList ListChangedDelegates = new System.Collections.ArrayList();


		protected SeriesBase( Infragistics.UltraChart.Resources.IChartComponent chartComponent )
		{
            this._ChartComponent = chartComponent;
            // The palette starts bound to the same chart component as the series; it may be null
            // here.
            this._Palette = new Infragistics.UltraChart.Resources.Appearance.PaintElementCollection(chartComponent);
		}

		/// <summary>
		/// Assigns the specified PEs
		/// </summary>
		/// <param name="pes"></param>
		protected void SetPEs( Infragistics.UltraChart.Resources.Appearance.PaintElementCollection pes )
		{
			this._Palette = pes;
			// A palette assigned from outside is always bound to this series' chart component,
			// replacing any component it had.
			this._Palette.Component = this.ChartComponent;
		}
		#endregion Properties

		#region ChartComponent

		/// <summary>
		/// Provides access to the underlying chart itself.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Infragistics.UltraChart.Resources.IChartComponent ChartComponent
		{
			get { return _ChartComponent; }
			set
			{
				this._ChartComponent = value;

				// An existing palette binding is kept; only an unbound palette takes the new
				// component.
				if ( this.PEs.Component == null )
					this.PEs.Component = value;

				// The point provider is re-parented too, so its changes invalidate the same chart.
				IProvideChartComponent component = this.ProvidePoints() as IProvideChartComponent;

				if ( component != null )
					component.ChartComponent = this.ChartComponent;
			}
		}

		#endregion ChartComponent

		#region PEs

		/// <summary>
		/// Returns the collection of paint elements
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.PaintElementCollectionEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[LocalizedDescription("SR_20053_32")]
		public virtual Infragistics.UltraChart.Resources.Appearance.PaintElementCollection PEs
		{
			get
			{
				return this._Palette;
			}

		}
		#endregion PEs

		#region ToString

		public override string ToString()
		{
			// Key may be null if it was set to null, so ToString can return null.
			return this.Key;
		}
		#endregion ToString

		#region ICloneable Members


        object ICloneable.Clone()
        {
            return OnClone();
        }

		#endregion

		#region Label
/// <summary>
        /// Returns or sets the text to be used as a label in the chart.
        /// </summary>
        /// <remarks>
        /// <p class="body">Label is a string property that is provided to developers as a common area to store information about
        /// the series object. Label is not used by the charting engine as it has no significance, but its purpose is to provide
        /// a property for working with series</p>
        /// </remarks>
		[LocalizedDescription("SR_20053_33")]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)] [NotifyParentProperty(true)] 
		public virtual string Label
		{
            get { return this._Label; }
            set { this._Label = value; }
		}

		#endregion Label

        #region GetPoints
        /// <summary>
        /// Returns the data points provided by this series.
        /// </summary>
        IProvideDataPoints ISeries.GetPoints()
        {
            return this.ProvidePoints();
        }
        #endregion GetPoints

        #region InitializeData

        protected virtual void InitializeData()
        {
            IProvideDataPoints points = this.ProvidePoints();

			DataPointCollection list = points as DataPointCollection;

			// If we got a collection of DataPoint instances, remove any instances which have been data bound
			if (list != null)
			{
				// Count is read on each pass and i is stepped back after a removal, so the item
				// shifted into slot i is not skipped.
				for (int i = 0; i < points.Count; i++)
				{
					DataPointBase point = points[i] as DataPointBase;

					// The point may be null, because the databinding date point may have been a null instance.
					if (point != null && point.DataBound)
					{
						list.Remove(point);

						// Adjust the index because we removed an item
						i--;
					}
				}
			}

            
        }
        #endregion InitializeData

        #region DataBind

        public virtual void DataBind()
        {
			// Points bound earlier are removed first, so binding again does not duplicate the
			// rows.
			this.InitializeData();

            // This gets called multiple times. Lets make sure we don't end up with multiple handlers
            this.ClearListChangedEventHandlers();
            // The add accessor attaches the handler only when the data source is a DataTable;
            // otherwise the event does nothing.
            this.ListChanged += new ListChangedEventHandler(BindingListChanged);
        }

        private DataView GetSourceDataView()
        {
            // Get the datasource defined for this. We want to listen for changes in the underlying data.
            // We rely on a dataview object to tell us this.
            object source = this.GetDataAppearance().DataSource;
            if (source is System.Data.DataTable)
            {
                DataTable table = (DataTable)source;
                // Only a DataTable is watched, through its DefaultView; any other data source
                // gives null and no change tracking.
                return table.DefaultView ;
            }

            return null;
        }

        private event ListChangedEventHandler ListChanged
        {
            add
            {
                DataView view = this.GetSourceDataView();
                if (view != null)
                {
                    view.ListChanged += value;
                    this.ListChangedDelegates.Add(value);
                }
            }
            remove
            {
                DataView view = this.GetSourceDataView();
                if (view != null)
                {
                    view.ListChanged -= value;
                    this.ListChangedDelegates.Remove(value);
                }
            }
        }

         internal void ClearListChangedEventHandlers()
        {
            DataView view = this.GetSourceDataView();
            if (view != null )
            {
                // Handlers are detached from the current view; if the data source was replaced,
                // the old view keeps its handlers.
                foreach( ListChangedEventHandler eh in this.ListChangedDelegates)
                    view.ListChanged -= eh;
            }
            // The list is cleared even when no view exists, so stale handlers are never detached
            // twice.
            ListChangedDelegates.Clear();
        }

        private void BindingListChanged(object sender, ListChangedEventArgs e)
        {
            // Any change in the bound rows drops the layer-level cache, so the next render
            // rebuilds this series.
            if (this.ChartComponent != null)
                this.ChartComponent.Invalidate(CacheLevel.LayerLevelCache);
        }
        #endregion DataBind

        #region SetNoUpdate

        public virtual void SetNoUpdate(bool noUpdate)
        {
            // Only collection-based providers support SetNoUpdate; other providers ignore the
            // call.
            DataPointCollection dpc = this.ProvidePoints() as DataPointCollection;
            if (dpc != null)
                dpc.SetNoUpdate(noUpdate);
        }


        #endregion SetNoUpdate

        #region Visible
        /// <summary>
		/// Specifies whether the series will be drawn.
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.Attribute)] 
        [LocalizedDescription("SR_20063_01")]
		public virtual bool Visible
		{
			get 
			{
				return this._Visible;
			}
			set
			{
				this._Visible = value;
				// Changing the value always redraws, even when the new value equals the old one.
				this.Invalidate();
			}
		}
		private bool _Visible = true;

        /// <summary>
		/// Invalidates the layer portion for this series.
		/// </summary>
		protected virtual void Invalidate()
        {
            // Without a chart component there is nothing to redraw, so the change is only stored.
            if (this.ChartComponent != null)
                this.ChartComponent.Invalidate( CacheLevel.LayerLevelCache );
        }
		#endregion Visible
    } // end of Data.Series.SeriesBase
} // end of Infragistics.UltraChart.Data.Series
