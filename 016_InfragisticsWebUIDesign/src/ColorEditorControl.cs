/*
 * Draws a drop-down color picker with a 13 by 13 grid of generated colors, four columns of shades
 * built from the chosen color, and a preview box comparing the original and current colors. The
 * constructor lays out every cell position once. InitializeEditor sets Color, which seeds the
 * original, preview and result colors and rebuilds the shades through SetColor. The mouse and key
 * handlers turn pixel positions into a grid cell or shade index, then update the preview and
 * repaint, or store a result and call Close. Close notifies the designer context and closes the
 * drop-down through the editor's EditorService.
 */
namespace Infragistics.Web.UI.Design {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    
    
    /// <devdoc>
    ///     This API supports the product infrastructure and is not intended to be used directly from your code.
    /// </devdoc>
    [ToolboxItem(false)]
    public class ColorEditorControl : UserControl {

        /// <summary>
        /// Each cell is 13 pixels square, and the grid pitch _size is 14, which leaves a one-pixel
        /// gap between cells.
        /// </summary>
        private const int _sizeX = 13;
        private const int _sizeY = 13;
        private const int _size = _sizeX + 1;
        /// <summary>
        /// Shade row 4 is the unmodified base color in SetColor, and OnPaint draws a gray frame
        /// around that cell.
        /// </summary>
        private const int _center = 4;
        private const int _colorsX = 10;
        private const int _colorsY = 10;
        // plugs
        private object _component;
        /// <summary>
        /// Supplies the EditorService that Close uses to dismiss the drop-down.
        /// </summary>
        private ColorUITypeEditor _editor;
        private ITypeDescriptorContext _context;
        // colors
        private ClrItem[] _colors = new ClrItem[(_colorsX + 3) * (_colorsY + 3)];
        /// <summary>
        /// Forty shade cells, stored as four columns of ten rows.
        /// </summary>
        private ClrItem[] _shadows = new ClrItem[_center * _colorsY];
        private ClrItem _current = new ClrItem();
        /// <summary>
        /// Grid cell chosen by a single click; -1 means nothing is selected, and mouse-move then
        /// falls back to the original color.
        /// </summary>
        private int _selX = -1;
        private int _selY = -1;
        /// <summary>
        /// Cell and shade under the mouse, compared on each move so a repaint happens only when the
        /// highlight changes.
        /// </summary>
        private int _overX = -1;
        private int _overY = -1;
        private int _overShadow = -1;
        /// <summary>
        /// _color is the preview, _colorOld the value the editor opened with, and _colorNew the
        /// result returned by the Color getter.
        /// </summary>
        private Color _color = Color.Gray;
        private Color _colorNew = Color.Gray;
        private Color _colorOld = Color.Gray;

        /// <devdoc>
        ///     This API supports the product infrastructure and is not intended to be used directly from your code.
        /// </devdoc>
        public ColorEditorControl(ColorUITypeEditor editor) {
            // This call is required by the Windows.Forms Form Designer.
            InitializeComponent();
            // double buffering
            DoubleBuffered = true;
            // Constructor layout: grid cells start at pixel (10,10) on a 14-pixel pitch, and the
            // array index is x + y * 13.
            _editor = editor;
            // prepare colors & shades
            ClrItem clr;
            for (int y = 0; y < _sizeY; y++) {
                for(int x = 0; x < _sizeX; x++) {
                    clr = _colors[x + y * _sizeX] = new ClrItem();
                    clr.X = 10 + x * _size;
                    clr.Y = 10 + y * _size;
                    clr.IndexX = x;
                    clr.IndexY = y;
                    // fill color
                    FillRGB(clr, x, y, 10);
                }
            }
            // shadows
            int x1 = 199, y1 = 10, cols = 10;
            // Shade index a maps to column a / 10 and row a % 10, so shade 13 sits in column 1,
            // row 3, at pixel (213, 52).
            for (int a = 0; a < _shadows.Length; a++) {
                clr = _shadows[a] = new ClrItem();
                clr.X = x1 + a / cols * _size;
                clr.Y = y1 + a % cols * _size;
                clr.IndexX = a;
                clr.IndexY = a;
            }
            // current
            clr = _current;
            // Places the preview under the last shade row: Y = 136 + 14 + 6 = 156.
            clr.X = _shadows[0].X;
            clr.Y = _shadows[_shadows.Length - 1].Y + _size + 7 - 1;
            // size
            Width = _shadows[0].X + 56 + 8;
            Height = _colors[0].Y + _sizeY * _size + 25;
        }

        /// <summary>
        /// Row 0 is a gray ramp. Each later row takes three 0-15 levels and rotates them across the
        /// channels every four rows.
        /// </summary>
        private void FillRGB(ClrItem clr, int x, int y, int cols) {
            double b, g, r;
            if (y-- == 0) {
                // With cols 10, x = 8 gives 1 + 8 * 14.5 / 9, about 13.89, and ToClr maps that to
                // 223.
                double bgr = x == 0 ? 0 : 1 + x * 14.5 / (cols - 1);
                r = bgr;
                g = bgr;
                b = bgr;
            } else {
                // y has already been decremented, so rows 1-4 use rotation 0, rows 5-8 rotation 1
                // and rows 9-12 rotation 2.
                int ord = y / _center;
                int center = (cols - 1) / 2;
                // These levels use integer arithmetic before widening to double, so for example 15
                // * 3 / 7 gives 6, not 6.43.
                double[] rgb = {
                            x <= center ? 0 : 15 * (x - center + 3) / (center + 3),
                            15 - (y % _center) * 3,
                            x > center ? 9 : 15 * (center - x) / center
                        };
                g = rgb[ord % 3];
                b = rgb[(ord+1) % 3];
                r = rgb[(ord + 2) % 3];
            }
            // The value named b goes to R and r goes to B. For x = 0, y = 1 the levels are {0, 15,
            // 15}, which gives R 255, G 0, B 255.
            clr.R = ToClr(b);
            clr.G = ToClr(g);
            clr.B = ToClr(r);
        }

        // use dithering
        private int ToClr(double rgb) {
            // 0-15
            int rgbi = (int) rgb;
            // Scales a 0-15 level to 0-255: the whole part is multiplied by 16 and the fraction
            // adds 0, 5, 10 or 15. For example 7.7 gives 7 * 16 + 10 = 122, and 15.5 gives 240 + 5
            // = 245.
            int rnd = 0;
            rgb -= rgbi;
            if (rgbi >= 15) rgbi = rnd = 15;
            if (rgb > 0.8) rnd = 15;
            else if (rgb > 0.6) rnd = 10;
            else if (rgb > 0.3) rnd = 5;
            // to 255
            rgbi = rgbi * 16 + rnd;
            // Clamps negative input to 0 and any result above 255 to 255.
            if (rgbi < 0) return 0;
            if (rgbi > 255) return 255;
            return rgbi;
        }

        // initialize control for editing a color
        internal void InitializeEditor(object component, ITypeDescriptorContext context, object color) {
            // A value that is not a Color opens the editor on gray.
            _component = component;
            _context = context;
            this.Color = color is Color ? (Color)color : Color.Gray;
        }

        // close the editor control
        private void Close(bool ok) {
            // notify designer
            if (ok && _context != null)
                _context.OnComponentChanged();
            // close dropdown
            if (_editor != null)
                _editor.EditorService.CloseDropDown();
        }

        // event: on mouse move: detect other colors and highlight field
        protected override void OnMouseMove(MouseEventArgs e) 
        {
            // (e.X - 10) / 14 truncates toward zero, so X from 1 to 9 still gives column 0. That
            // is why the pixel values are checked as well as the indices.
            base.OnMouseMove(e);
            // color
            int overX = (e.X - 10) / _size;
            int overY = (e.Y - 10) / _size;
            // shadow
            int prevShadow = _overShadow;
            _overShadow = -1;
            // detect out of range
            if (e.X<=10 || overX >= _sizeX || e.Y < 10 || overY > _sizeY) {
                // find shadow
                int shadow = ShadowFromMouse(e.X, e.Y);
                // Outside the grid, hovering over a shade previews that shade. Elsewhere the
                // preview goes back to the selected cell, or to the original color if nothing is
                // selected.
                if (shadow >= 0 && shadow < _shadows.Length) {
                    _overShadow = shadow;
                    ClrItem clr = _shadows[shadow];
                    _color = Color.FromArgb(clr.R, clr.G, clr.B);
                } else if (_selX < 0) {
                    _color = _colorOld;
                } else {
                    ClrItem clr = _colors[_selX + _selY * _sizeX];
                    _color = Color.FromArgb(clr.R, clr.G, clr.B);
                }
                // force to hide
                overX = overY = -1;
            }
            // one more test to dissalow redrawing
            if (_overX == overX && _overY == overY && prevShadow == _overShadow) return;
            // repaint
            _overX = overX;
            _overY = overY;
            // The invalidated rectangle leaves out the outer border lines drawn in OnPaint.
            Invalidate(new Rectangle(5, 5, Width - 8, Height - 8));
        }

        // event: on key down
        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            // Escape restores the original color without notifying the designer, and Return
            // commits whatever is currently previewed.
            if (e.KeyCode == Keys.Escape) {
                // close without saving
                _colorNew = _colorOld;
                Close(false);
            }
            if (e.KeyCode == Keys.Return) {
                // close with saving new color
                _colorNew = _color;
                Close(true);
            }
        }

        // event: on double click: set a new color
        protected override void OnDoubleClick(EventArgs e) {
            base.OnDoubleClick(e);
            // cast to mouse
            MouseEventArgs me = e as MouseEventArgs;
            // Only mouse-driven double clicks are handled; any other event args are ignored.
            if (me == null) return;
            // get cell
            int overX = (me.X - 10) / _size;
            int overY = (me.Y - 10) / _size;
            if (me.X <= 10 || overX >= _sizeX || me.Y <= 10 || overY >= _sizeY) {
                // Off the grid, a double click counts only inside the 28 by 28 area at the
                // preview's top-left, and it commits the original color.
                if (me.X < _current.X || me.X > _current.X + 28)
                    return;
                if (me.Y < _current.Y || me.Y > _current.Y + 28)
                    return;
                _colorNew = _colorOld;
            } else {
                // A double click on a grid cell commits that cell's color at once.
                ClrItem clr = _colors[overX + overY * _sizeX];
                _colorNew = Color.FromArgb(clr.R, clr.G, clr.B);
            }
            Close(true);
        }

        // event: on mouse click to select color
        protected override void OnClick(EventArgs e) {
            // A single click on a shade commits it. A click on a grid cell only selects it and
            // rebuilds the shades. Clicks on the preview either commit or cancel.
            base.OnClick(e);
            // cast to mouse
            MouseEventArgs me = e as MouseEventArgs;
            if (me ==null)
                return;
            // get cell
            int overX = (me.X - 10) / _size;
            int overY = (me.Y - 10) / _size;
            // out of range
            if (me.X <= 10 || overX >= _sizeX || me.Y <= 10 || overY >= _sizeY) {
                // find shadow
                overY = ShadowFromMouse(me.X, me.Y);
                // A negative or out-of-range overY means the point is not on a shade, so the
                // preview area is checked next.
                if (overY < 0 || overY >= _shadows.Length) {
                    // test out of range : out
                    overX = me.X - _current.X;
                    overY = me.Y - _current.Y;
                    // Only clicks inside the 56 by 35 preview box count.
                    if (overX < 0 || overX > 56 || overY < 0 || overY > 35)
                        return;
                    // The inner swatch starts 14 pixels right and 6 down from the preview origin.
                    // Clicking inside it commits the preview color, and clicking elsewhere in the
                    // box resets to the original color.
                    if (overX > _size && overX < _size + 28 && overY > 6 && overY < 6 + 23) {
                        // click on new color : ok
                        _colorNew = _color;
                        Close(true);
                    } else {
                        // click : cancel
                        _color = _colorOld;
                        _selX = _selX = -1;
                        // Rebuilding the shades from the original color undoes any earlier grid
                        // selection.
                        SetColor(_colorOld.R, _colorOld.G, _colorOld.B);
                        Invalidate(new Rectangle(5, 5, Width - 8, Height - 8));
                    }
                    return;
                }
                // mouse over shadow
                ClrItem clr = _shadows[overY];
                _colorNew = Color.FromArgb(clr.R, clr.G, clr.B);
                Close(true);
                return;
            }
            // save
            _selX = overX;
            _selY = overY;
            // mouse over color : set and repaint
            ClrItem color = _colors[overX + overY * _sizeX];
            _color = Color.FromArgb(color.R, color.G, color.B);
            SetColor(color.R, color.G, color.B);
            Invalidate(new Rectangle(5, 5, Width - 8, Height - 8));
        }

        // event: paint selection
        protected override void OnPaint(PaintEventArgs e) {
            // Every call allocates new brushes and pens, and the grid is redrawn in full each
            // time.
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // fill all
            g.FillRectangle(new SolidBrush(Color.FromArgb(200, 200, 200)), 0, 0, this.Width+1, this.Height+1);
            // draw borders
            g.DrawRectangle(new Pen(Color.FromArgb(100, 100, 100), 1f), 0, 0, this.Width-1, this.Height-1);
            g.DrawRectangle(new Pen(Color.FromArgb(150,150,150), 1f), 1, 1, this.Width-3, this.Height-3);
            // draw clr matrix
            ClrItem cell;
            for (int i = 0; i < _colors.Length; i++) {
                cell = _colors[i];
                // The hovered cell is first filled one pixel larger in its darker border color, so
                // a frame shows around the cell drawn over it.
                if (cell.IndexX==_overX && cell.IndexY==_overY)
                    g.FillRectangle(new SolidBrush(BorderClr(cell.R, cell.G, cell.B)), cell.X - 1, cell.Y - 1, _sizeX + 2, _sizeY + 2);
                g.FillRectangle(new SolidBrush(Color.FromArgb(cell.R, cell.G, cell.B)), cell.X, cell.Y, _sizeX, _sizeY);
            }
            // draw shadows
            for (int i = 0; i < _shadows.Length; i++) {
                cell = _shadows[i];
                // Shades are matched on IndexX because the constructor sets it equal to the shade
                // index.
                if (cell.IndexX == _overShadow)
                    g.FillRectangle(new SolidBrush(BorderClr(cell.R, cell.G, cell.B)), cell.X - 1, cell.Y - 1, _sizeX + 2, _sizeY + 2);
                else if (i==_center)
                    g.FillRectangle(new SolidBrush(Color.FromArgb(100,100,100)), cell.X - 1, cell.Y - 1, _sizeX + 2, _sizeY + 2);
                g.FillRectangle(new SolidBrush(Color.FromArgb(cell.R, cell.G, cell.B)), cell.X, cell.Y, _sizeX, _sizeY);
            }
            // current
            cell = _current;
            // The original color fills the whole preview box, and the current color is drawn as an
            // inset on top of it.
            g.FillRectangle(new SolidBrush(Color.FromArgb(_colorOld.R, _colorOld.G, _colorOld.B)), cell.X, cell.Y, 56, 35);
            g.FillRectangle(new SolidBrush(_color), cell.X + _size, cell.Y + 7 - 1, 28, 23);
            // strings
            cell = _colors[_colors.Length - 1];
            // The RGB text goes one row below the last grid cell, formatted with the invariant
            // culture.
            g.DrawString(String.Format(System.Globalization.CultureInfo.InvariantCulture, "Red={0}, Green={1}, Blue={2}", _color.R,_color.G,_color.B), Font, Brushes.Black, _colors[0].X + 2, cell.Y + _size + 3);
        }

        // border color (get color from rgb and change)
        private Color BorderClr(int r, int g, int b) {
            // Darkens each channel to two thirds. If all three stay below 80, blue is raised to
            // 240 so the frame shows on dark cells: (90,60,30) gives (60,40,240).
            r = r * 2 / 3;
            g = g * 2 / 3;
            b = b * 2 / 3;
            if (g < 80 && r < 80 && b < 80)
                b = 240;
            return Color.FromArgb(r, g, b);
        }

        // set color
        public Color Color {
            // The getter returns the committed result. The setter resets the preview, original and
            // result colors together.
            get { return _colorNew; }
            set {
                _color = _colorOld = _colorNew = value;
                _current.R = value.R;
                _current.G = value.G;
                _current.B = value.B;
                SetColor(value.R, value.G, value.B);
                Invalidate(new Rectangle(5, 5, Width - 8, Height - 8));
            }
        }

        // set color value
        private void SetColor(int red, int green, int blue) {
            // out
            int max = _colorsY;
            // For each row i, column 0 goes toward black above row 4 and toward white below it.
            // The other three columns are muted variants, each with one channel tinted toward
            // white.
            int mid = 4;
            // generate
            for (int i = 0; i < max; i++) {
                // current
                int r = red, g = green, b = blue;
                // colors
                ClrItem sxy = _shadows[i];
                ClrItem syy = _shadows[max + i];
                ClrItem szy = _shadows[max * 2 + i];
                ClrItem scy = _shadows[max * 3 + i];
                // -> black
                if (i < mid) {
                    // Darkening factor (i + 3) / 7: red 200 becomes 85 at row 0 and 171 at row 3.
                    r = r * (i + 3) / (mid + 3);
                    g = g * (i + 3) / (mid + 3);
                    b = b * (i + 3) / (mid + 3);
                }
                // -> white
                if (i > mid) {
                    // Lightening fraction (i - 4) / 6: red 200 becomes 200 + 55 * 5 / 6 = 245 at
                    // row 9.
                    r += (255 - r) * (i - mid) / (mid + 2);
                    g += (255 - g) * (i - mid) / (mid + 2);
                    b += (255 - b) * (i - mid) / (mid + 2);
                }
                // add : shadow 1
                sxy.R = r; sxy.G = g; sxy.B = b;
                // shadow 2
                if (r < 100) r += (100 - r) * 3 / 8;
                // Channels below 100 move three eighths of the way toward 100, and channels above
                // 200 move three eighths toward 200, which narrows the range.
                if (g < 100) g += (100 - g) * 3 / 8;
                if (b < 100) b += (100 - b) * 3 / 8;
                // shadow 3
                if (r > 200) r -= (r - 200) * 3 / 8;
                if (g > 200) g -= (g - 200) * 3 / 8;
                if (b > 200) b -= (b - 200) * 3 / 8;
                // add : shadow 2 and 3
                szy.R = scy.R = r;
                syy.G = scy.G = g;
                syy.B = szy.B = b;
                // Each of columns 1 to 3 keeps two muted channels and lifts the third toward
                // white: red by 2/5, green by 2/7, blue by 2/5.
                syy.R = r + (255 - r) * 2 / 5;
                szy.G = g + (255 - g) * 2 / 7;
                scy.B = b + (255 - b) * 2 / 5;
                // change for overcenter
                if (i > mid) {
                    // Below the base row, these lifts depend on the row, and the channel each
                    // column replaces is changed here.
                    syy.G = g + (255 - g) * (i - mid) / (mid + 13);
                    szy.B = b + (255 - b) * (i - mid) / (mid + 9);
                    scy.R = r + (255 - r) * (i - mid) / (mid + 9);
                }
            }
        }

        // get shaddow from mouse position
        private int ShadowFromMouse(int x, int y) {
            // compare
            x -= _shadows[0].X;
            // Converts the point to offsets from the first shade cell and rejects points left of
            // or above it.
            y -= _shadows[0].Y;
            int cols = _colorsY;
            // range
            if (x < 0 || y < 0) return -1;
            // The vertical limit is 10 * 14 - 1 = 139 pixels. Horizontally, up to 56 is accepted,
            // so column 4 can produce indices 40 to 49, and callers check that range.
            if (x > 56 || y >= cols * _size - 1) return -1;
            // pos
            x /= _size;
            y /= _size;
            // Indexing is column-major: row + 10 * column.
            return y + cols * x;
        }



        #region monodevelop


        /// <summary>
        /// Sets the Verdana 7.5 point font that the RGB label uses.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();

            // ColorEditorControl
            this.Font = new System.Drawing.Font("Verdana", 7.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name = "ColorEditorControl";
            this.Size = new Size(284, 150);

            this.ResumeLayout(false);
            this.PerformLayout();
        }
        

        #endregion

        #region ClrItem
        /// <summary>
        /// Holds one swatch: its top-left pixel position, its grid indices, and its 0-255 channels.
        /// </summary>
        internal class ClrItem {
            // x,y items
            internal int X;
            internal int Y;
            /// <summary>
            /// For shades, both indices hold the shade's array index.
            /// </summary>
            internal int IndexX;
            internal int IndexY;
            /// <summary>
            /// Components stay in 0-255 only through clamping or scaling; no check here enforces
            /// the range.
            /// </summary>
            internal int R;
            internal int G;
            internal int B;
        }
        #endregion
        
    }

}
