/*
 * A design-time editor for a color stop collection, with three views kept in step: a strip of
 * colored markers, a gradient preview, and a grid. Stop positions are taken as the cursor's X
 * divided by the strip's width. Adding stops by double-click or by dragging a color, moving or
 * removing them by drag, editing grid cells and deleting grid rows all change the collection and
 * then call UpdateAll. UpdateAll calls Fix, rebinds the grid, notifies the gauge's designer and
 * repaints both panels. During a drag, DraggingColorStop holds the stop that DragLeave must take
 * back out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;


using Infragistics.Shared;
using Infragistics.UltraGauge.Design;


namespace Infragistics.UltraGauge.Resources.Editor
{
	/// <summary>
	/// Hidden from the toolbox; it is only created by an editor that passes it a collection.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class ColorStopCollectionEditorControl : System.Windows.Forms.Control
	{
		private UltraColorPicker ultraColorPicker1;
		private Panel panel1;
		private Panel colorSelectionPanel;
		private Panel previewPanel;
		private Panel stopsPanel;
		private UltraGrid ultraGrid1;
		private Splitter splitter1;
		/// <summary>
		/// Pixel width of each marker bar, and also the hit tolerance in stopsPanel_MouseDown. On a
		/// 400 pixel strip that tolerance is 8/400 = 0.02, or 8 pixels either side of a marker's
		/// center.
		/// </summary>
		private const int COLORSTOP_WIDTH = 8;

		public ColorStopCollectionEditorControl() : this(null)
		{
			
		}

		/// <summary>
		/// A null collection is replaced by a new empty one, so ColorStops is never null. The
		/// layout is built first and the editing handlers are attached after it.
		/// </summary>
		public ColorStopCollectionEditorControl(ColorStopCollection colorStops)
		{

			if(colorStops != null)
				this._ColorStops = colorStops;
			else
				this._ColorStops = new ColorStopCollection();

			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			this.ultraColorPicker1 = new UltraColorPicker();
			this.panel1 = new Panel();
			this.colorSelectionPanel = new Panel();
			this.previewPanel = new Panel();
			this.stopsPanel = new Panel();
			this.ultraGrid1 = new UltraGrid();

			((System.ComponentModel.ISupportInitialize)(this.ultraColorPicker1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
			this.SuspendLayout();
			//
			// ultraColorPicker1
			//
			this.ultraColorPicker1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraColorPicker1.Location = new System.Drawing.Point(0, 0);
			this.ultraColorPicker1.Name = "ultraColorPicker1";
			this.ultraColorPicker1.Size = new System.Drawing.Size(453, 21);
			this.ultraColorPicker1.TabIndex = 0;
			this.ultraColorPicker1.Text = "Control";
			this.ultraColorPicker1.ColorChanged += new System.EventHandler(this.ultraColorPicker1_ColorChanged);
			//
			// panel1
			//
			this.panel1.Controls.Add(this.ultraColorPicker1);
			this.panel1.Controls.Add(this.colorSelectionPanel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(482, 25);
			this.panel1.TabIndex = 1;

			//
			// colorSelectionPanel
			//
			this.colorSelectionPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.colorSelectionPanel.Location = new System.Drawing.Point(453, 0);
			this.colorSelectionPanel.Name = "colorSelectionPanel";
			this.colorSelectionPanel.Size = new System.Drawing.Size(29, 25);
			this.colorSelectionPanel.TabIndex = 2;
			this.colorSelectionPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.colorSelectionPanel_MouseDown);
			//
			// previewPanel
			//
			this.previewPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.previewPanel.Location = new System.Drawing.Point(0, 25);
			this.previewPanel.Name = "previewPanel";
			this.previewPanel.Size = new System.Drawing.Size(482, 288);
			this.previewPanel.TabIndex = 2;
			this.previewPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.previewPanel_Paint);
			//
			// stopsPanel
			//
			this.stopsPanel.AllowDrop = true;
			this.stopsPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.stopsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.stopsPanel.Location = new System.Drawing.Point(0, 288);
			this.stopsPanel.Name = "stopsPanel";
			this.stopsPanel.Size = new System.Drawing.Size(482, 25);
			this.stopsPanel.TabIndex = 3;
			//
			// Splitter
			//
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;

			//
			// ultraGrid1
			//
			appearance12.BackColor = System.Drawing.SystemColors.Window;
			appearance12.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGrid1.DisplayLayout.Appearance = appearance12;
			this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance13.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance13.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance13;
			appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance14;
			this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance15.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance15.BackColor2 = System.Drawing.SystemColors.Control;
			appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance15;
			this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
			appearance16.BackColor = System.Drawing.SystemColors.Window;
			appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance16;
			appearance17.BackColor = System.Drawing.SystemColors.Highlight;
			appearance17.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance17;
			this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance18.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance18;
			appearance19.BorderColor = System.Drawing.Color.Silver;
			appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance19;
			appearance20.BackColor = System.Drawing.SystemColors.Control;
			appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance20.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance20.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance20;
			appearance21.TextHAlign = Infragistics.Win.HAlign.Left;
			this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance21;
			this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance22.BackColor = System.Drawing.SystemColors.Window;
			appearance22.BorderColor = System.Drawing.Color.Silver;
			this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance22;
			this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance23.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance23;
			this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGrid1.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraGrid1.Location = new System.Drawing.Point(0, 313);
			this.ultraGrid1.Name = "ultraGrid1";
			this.ultraGrid1.Size = new System.Drawing.Size(482, 80);
			this.ultraGrid1.TabIndex = 0;
			this.ultraGrid1.Text = "ultraGrid1";

			//
			// Form1
			//
			this.ClientSize = new System.Drawing.Size(482, 393);
			// The order of these Add calls sets the z-order, and WinForms docks in reverse
			// z-order. Reordering them changes which panel claims each edge and how much room the
			// Fill preview gets.
			this.Controls.Add(this.stopsPanel);
			this.Controls.Add(this.previewPanel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.ultraGrid1);
			this.Name = "Form1";
			this.Text = "Form1";
			((System.ComponentModel.ISupportInitialize)(this.ultraColorPicker1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
			this.ResumeLayout(false);

			// ColorChanged does not run for the picker's starting color, so the swatch is set here
			// once.
			this.colorSelectionPanel.BackColor = this.ultraColorPicker1.Color;
			this.stopsPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stopsPanel_MouseDown);
			this.stopsPanel.DoubleClick += new System.EventHandler(this.stopsPanel_DoubleClick);
			this.stopsPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.stopsPanel_DragEnter);
			this.stopsPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.stopsPanel_Paint);
			this.stopsPanel.DragLeave += new System.EventHandler(this.stopsPanel_DragLeave);
			this.stopsPanel.DragOver += new System.Windows.Forms.DragEventHandler(this.stopsPanel_DragOver);
			// These two lines replace the values set above. Row selectors let whole rows be
			// selected so the Delete key reaches ultraGrid1_BeforeRowsDeleted.
			this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
			this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid1.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ultraGrid1_BeforeRowsDeleted);
			this.ultraGrid1.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_AfterCellUpdate);

			// The incoming stops pass through the same Fix step that every later edit gets. The
			// grid is not bound here; it stays empty until the first UpdateAll call runs
			// UpdateGrid.
			ColorStops.Fix();
		}

		/// <summary>
		/// Deletes the selected rows from the collection rather than from the grid, and then
		/// cancels the grid's own deletion. Stops are looked up by row index before any removal,
		/// because removing while indexing would shift positions: deleting rows 1 and 2 one at a
		/// time would make the old row 2 become index 1. UpdateAll then rebinds the grid, so the
		/// rows vanish through the new table.
		/// </summary>
		private void ultraGrid1_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			e.DisplayPromptMsg = false;
			ColorStop[] colorStops = new ColorStop[e.Rows.Length];
			for (int i = 0; i < e.Rows.Length; i++)
			{
				colorStops[i] = ColorStops[e.Rows[i].Index];
			}
			foreach (ColorStop stop in colorStops)
			{
				ColorStops.Remove(stop);
			}
			e.Cancel = true;
			UpdateAll(true);
		}

		/// <summary>
		/// Stop that this control put into or picked from the collection for the current drag, so
		/// that DragLeave can remove it. It is null when no drag from this control is running.
		/// </summary>
		private ColorStop DraggingColorStop
		{
			get
			{
				return this._DraggingColorStop;
			}
			set
			{
				this._DraggingColorStop = value;
			}
		}

		/// <summary>
		/// Keeps the swatch the same color as the picker. The preview is repainted as well.
		/// </summary>
		private void ultraColorPicker1_ColorChanged(object sender, System.EventArgs e)
		{
			this.colorSelectionPanel.BackColor = this.ultraColorPicker1.Color;
			this.previewPanel.Invalidate();
			this.colorSelectionPanel.Invalidate();
		}

		/// <summary>
		/// The swatch is a drag source that carries a plain Color. DoDragDrop returns only when the
		/// drag ends, so the reset below runs after the drop or cancel.
		/// </summary>
		private void colorSelectionPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.DoDragDrop(this.ultraColorPicker1.Color, DragDropEffects.Move);
			this.DraggingColorStop = null;
		}

		/// <summary>
		/// Dragging a stop off the strip deletes it. A color dragged onto the strip and out again
		/// also leaves no stop behind.
		/// </summary>
		private void stopsPanel_DragLeave(object sender, System.EventArgs e)
		{
			if (this.DraggingColorStop != null)
			{
				this.ColorStops.Remove(this.DraggingColorStop);
				this.UpdateAll(true);
			}
		}

		/// <summary>
		/// Moves the dragged stop with the cursor and calls UpdateAll on every DragOver event. For
		/// example, X = 120 on a 480 pixel strip gives a stop of 0.25.
		/// </summary>
		private void stopsPanel_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			Point dragLocation = this.PointToClient(new Point(e.X, e.Y));
			float stop = (float)dragLocation.X / (float)this.stopsPanel.Width;
			// This branch creates a new stop and puts it into the drag data in place of the color.
			// In most drags it does not run, because DragEnter has already replaced the Color
			// payload with a ColorStop.
			if (e.Data.GetDataPresent(typeof(Color)))
			{
				object data = e.Data.GetData(typeof(Color));
				if (data is Color)
				{
					ColorStop newColorStop = new ColorStop();
					newColorStop.Color = (Color)data;
					newColorStop.Stop = stop;
					this.ColorStops.Add(newColorStop);
					e.Data.SetData(newColorStop);
					this.UpdateAll(true);
					return;
				}
			}
			// Moves the stop to the cursor. If the stop is missing from the collection, for
			// example after DragLeave removed it and the cursor came back, it is added again.
			if (e.Data.GetDataPresent(typeof(ColorStop)))
			{
				ColorStop colorStop = (ColorStop)e.Data.GetData(typeof(ColorStop));

				colorStop.Stop = stop;
				if (this.ColorStops.Contains(colorStop) == false)
				{
					this.ColorStops.Add(colorStop);
				}
				this.UpdateAll(true);
			}
		}

		/// <summary>
		/// Fix runs first so that the grid, the designer notification and both repaints all see the
		/// corrected collection. Passing false skips only that step.
		/// </summary>
		private void UpdateAll(bool fix)
		{
			if(fix)
				this.ColorStops.Fix();
			this.UpdateGrid();
			OnUpdated();
			this.stopsPanel.Invalidate();
			this.previewPanel.Invalidate();
		}

		public virtual ColorStopCollection ColorStops
		{
			get{return this._ColorStops;}
		}

		/// <summary>
		/// Only the width and height of Bounds are used, so its offset within the parent does not
		/// affect where markers are drawn.
		/// </summary>
		private void stopsPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			foreach (ColorStop stop in this.ColorStops)
			{
				this.DrawColorStop(this.stopsPanel.Bounds, e.Graphics, stop);
			}
		}

		/// <summary>
		/// Draws a bar centered on the stop's position across the full height. With a width of 480
		/// and a stop of 0.5, x is 240 and the bar covers 236 to 244.
		/// </summary>
		private void DrawColorStop(Rectangle bounds, Graphics graphics, ColorStop colorStop)
		{
			using (Brush brush = new SolidBrush(colorStop.Color))
			{
				int x = (int)((float)bounds.Width * colorStop.Stop);
				graphics.FillRectangle(brush, new Rectangle(x - COLORSTOP_WIDTH / 2, 0, COLORSTOP_WIDTH, bounds.Height));
			}
		}

		/// <summary>
		/// Font for the prompt text drawn in the preview while fewer than two stops exist.
		/// </summary>
		private static Font MessageDefaultFont
		{
			get
			{
				return _MessageDefaultFont;
			}
		}

		/// <summary>
		/// Drags carrying a Color or a ColorStop are accepted as Move; anything else keeps the
		/// default effect. A Color creates its stop as soon as it enters the strip. The payload is
		/// then swapped for that ColorStop, so later DragOver calls move this one stop instead of
		/// adding a new stop each time. It is also recorded as DraggingColorStop so DragLeave can
		/// remove it.
		/// </summary>
		private void stopsPanel_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(Color)) || e.Data.GetDataPresent(typeof(ColorStop)))
			{
				e.Effect = DragDropEffects.Move;
			}

			Point dragLocation = this.PointToClient(new Point(e.X, e.Y));
			float stop = (float)dragLocation.X / (float)this.stopsPanel.Width;
			if (e.Data.GetDataPresent(typeof(Color)))
			{
				object data = e.Data.GetData(typeof(Color));
				if (data is Color)
				{
					ColorStop newColorStop = new ColorStop();
					newColorStop.Color = (Color)data;
					newColorStop.Stop = stop;
					this.ColorStops.Add(newColorStop);
					e.Data.SetData(typeof(Color), null);
					e.Data.SetData(typeof(ColorStop), newColorStop);
					this.DraggingColorStop = newColorStop;
					this.UpdateAll(true);
				}
			}
		}

		/// <summary>
		/// Zero or one stop draws a resource prompt asking for the first or second stop. Two or
		/// more stops fill a horizontal gradient built from the collection.
		/// </summary>
		private void previewPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (e.ClipRectangle.Width <= 0 || e.ClipRectangle.Height <= 0)
			{
				return;
			}
			switch (this.ColorStops.Count)
			{
				case 0:
					e.Graphics.DrawString(string.Format(SR.GetString("SR_ColorStops_AddSomething"), SR.GetString("SR_First")), MessageDefaultFont, Brushes.Black, e.ClipRectangle);
					break;
				case 1:
					e.Graphics.DrawString(string.Format(SR.GetString("SR_ColorStops_AddSomething"), SR.GetString("SR_Second")), MessageDefaultFont, Brushes.Black, e.ClipRectangle);
					break;
				default:
					// The brush spans the whole client area while only the clip rectangle is
					// filled, so partial repaints still line up with the full gradient. The black
					// and white endpoints are replaced by InterpolationColors.
					using (LinearGradientBrush brush = new LinearGradientBrush(this.previewPanel.ClientRectangle, Color.Black, Color.White, 0.0F))
					{
						// Sorts the collection itself, in place, so the parallel color and
						// position arrays come out in ascending position order.
						this.ColorStops.Sort();
						ColorBlend colorBlend = new ColorBlend();
						colorBlend.Colors = this.ColorStops.GetColorArray();
						colorBlend.Positions = this.ColorStops.GetStopArray();
						brush.InterpolationColors = colorBlend;
						e.Graphics.FillRectangle(brush, e.ClipRectangle);
					}
					break;
			}
		}
		/// <summary>
		/// A new table is bound on each call, so the grid holds a snapshot of the collection. Edits
		/// return only through ultraGrid1_AfterCellUpdate.
		/// </summary>
		private void UpdateGrid()
		{
			this.ultraGrid1.DataSource = this.ColorStops.GetTable();
		}

		/// <summary>
		/// Copies both cells of the edited row back into the stop at the same index. Column 0 holds
		/// the color and column 1 the position, and row order is taken to match collection order.
		/// UpdateAll then rebinds the grid from the result of Fix.
		/// </summary>
		private void ultraGrid1_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			this.ColorStops[e.Cell.Row.Index].Color = (Color)e.Cell.Row.Cells[0].Value;
			this.ColorStops[e.Cell.Row.Index].Stop = (float)e.Cell.Row.Cells[1].Value;
			this.UpdateAll(true);
		}

		/// <summary>
		/// Picks the first stop, in collection order, whose position lies within the margin of the
		/// click and starts dragging it. The field is cleared once DoDragDrop returns, because by
		/// then the drag is over.
		/// </summary>
		private void stopsPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			float stop = (float)e.X / (float)this.stopsPanel.Width;
			float margin = COLORSTOP_WIDTH / (float)this.stopsPanel.Width;
			foreach (ColorStop colorStop in this.ColorStops)
			{
				if (Math.Abs(stop - colorStop.Stop) <= margin)
				{
					this.DraggingColorStop = colorStop;
					DoDragDrop(colorStop, DragDropEffects.Move);
					this.DraggingColorStop = null;
					break;
				}
			}
		}

		/// <summary>
		/// The double-click event has no coordinates, so the current cursor position is converted
		/// to strip coordinates. The float overload of Add then creates the stop at that position.
		/// </summary>
		private void stopsPanel_DoubleClick(object sender, System.EventArgs e)
		{
			float stop = (float)this.stopsPanel.PointToClient(MousePosition).X / (float)this.stopsPanel.Width;

			this.ColorStops.Add(stop);
			this.UpdateAll(true);
		}

		/// <summary>
		/// Descriptor of the gauge property this editor is changing. OnUpdated uses it to report
		/// the change to the designer.
		/// </summary>
		public virtual PropertyDescriptor Property
		{
			get{return this._Property;}
			set{this._Property = value;}
		}

		/// <summary>
		/// Redraws the gauge and refreshes its cached type description. When the gauge is sited, it
		/// raises ComponentChanged through the designer's change service. It reports Property if
		/// that descriptor belongs exactly to the gauge's type. Otherwise it reports Visible, with
		/// the same old and new value, so the designer still learns the gauge changed. Nothing
		/// happens when the collection has no gauge.
		/// </summary>
		private void OnUpdated()
		{
			UltraGaugeBase gauge = this.ColorStops.GaugeComponent;

			if (gauge != null)
			{
				gauge.Invalidate();
				TypeDescriptor.Refresh(gauge);

				ISite gaugeSite = gauge.Site;
				if (gaugeSite != null)
				{
					IComponentChangeService changeService = (IComponentChangeService)gaugeSite.GetService(typeof(IComponentChangeService));

					Type gaugeType = gauge.GetType();
					if (this.Property != null && this.Property.ComponentType == gaugeType)
					{
						changeService.OnComponentChanged(gauge, this.Property, null, null);
					}
					else
					{
						// Use Visible, because that is an actual property of the gauge control
						PropertyDescriptor adapterPropertyDescriptor = TypeDescriptor.GetProperties(gauge).Find("Visible", false);
						if (adapterPropertyDescriptor != null)
						{
							bool value = (bool)adapterPropertyDescriptor.GetValue(gauge);
							changeService.OnComponentChanged(gauge, adapterPropertyDescriptor, value, value);
						}
					}
				}
			}
		}

		private PropertyDescriptor _Property;
		private ColorStopCollection _ColorStops;
		private ColorStop _DraggingColorStop;
		/// <summary>
		/// One font shared by all instances of the editor.
		/// </summary>
		private static Font _MessageDefaultFont = new Font("Arial", 11);

	}

}
