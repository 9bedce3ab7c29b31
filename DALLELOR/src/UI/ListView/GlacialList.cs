using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DALLELOR.UI.ListView
{
    /// <summary>
    /// Owner-drawn list in the flat style of the screens: a header of GLColumns, rows of GLItems
    /// with GLSubItems, check boxes in rows and header, single full-row selection, sorting by a
    /// header click, hover events and a vertical scroll bar.
    /// </summary>
    public class GlacialList : Control
    {
        public delegate void ClickedEventHandler(object source, ClickEventArgs e);
        public delegate void HoverEventDelegate(object source, HoverEventArgs e);

        public event ClickedEventHandler ColumnClickedEvent;
        public event ClickedEventHandler SelectedIndexChanged;
        public event ClickedEventHandler LeftCheckBoxHeaderClicked;
        public event ClickedEventHandler RightCheckBoxHeaderClicked;
        public event HoverEventDelegate HoverEvent;
        public event HoverEventDelegate MouseOverCell;
        public event ChangedEventHandler ItemChangedEvent;
        public event EventHandler VerticalScrollVisibilityChanged;

        private readonly VScrollBar _vScroll = new VScrollBar { Visible = false };
        private readonly Timer _hoverTimer = new Timer();
        private int _updating;
        private int _selectedIndex = -1;
        private int _hotItem = -1;
        private int _hotColumn = -1;
        private int _sortColumn = -1;
        private bool _sortAscending;
        private int _headerHeight = 22;
        private int _itemHeight = 18;
        private bool _headerVisible = true;
        private bool _scrollVisible;

        public GlacialList()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            Columns = new GLColumnCollection(this);
            Items = new GLItemCollection(this);
            Controls.Add(_vScroll);
            _vScroll.ValueChanged += (s, e) => Invalidate();
            _hoverTimer.Tick += OnHoverTimerTick;
        }

        #region Rows, columns and selection

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GLColumnCollection Columns { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GLItemCollection Items { get; private set; }

        public int Count => Items.Count;

        public GLItem FocusedItem => _selectedIndex >= 0 && _selectedIndex < Items.Count ? Items[_selectedIndex] : null;

        /// <summary>The selected rows (at most one), as objects.</summary>
        public ArrayList SelectedItems => FocusedItem == null ? new ArrayList() : new ArrayList { FocusedItem };

        /// <summary>The indices of the selected rows (at most one), boxed.</summary>
        public ArrayList SelectedIndicies => FocusedItem == null ? new ArrayList() : new ArrayList { _selectedIndex };

        /// <summary>Rows whose first sub-item is checked.</summary>
        public int CheckedItemsCount()
        {
            var count = 0;
            foreach (var item in Items.List)
                if (item.SubItems.Count > 0 && item.SubItems[0].Checked)
                    count++;
            return count;
        }

        /// <summary>True from a press that selected a row until a press anywhere else.</summary>
        public ListStates ListStates { get; set; }

        /// <summary>While true (a guide points at the list) mouse input is left alone.</summary>
        public bool MouseEventHandled { get; set; }

        /// <summary>Whether the rows overflow, so that the vertical scroll bar shows.</summary>
        public bool VerticallScrollVisible => _scrollVisible;

        #endregion

        #region Appearance

        public Color BorderColor { get; set; } = Color.Black;
        public Color GridColor { get; set; } = Color.DimGray;
        public Color GridColorHorizontal { get; set; } = Color.DimGray;
        public Color SelectionColor { get; set; } = Color.DarkBlue;
        public Color SelectedTextColor { get; set; } = Color.White;
        public Color HotTrackingColor { get; set; } = Color.LightGray;
        public Color SuperFlatClickedColor { get; set; } = Color.Gray;
        public Color SuperFlatHeaderColor { get; set; } = Color.DimGray;
        public Color AlternateBackground { get; set; }
        public bool AlternatingColors { get; set; }
        public bool AllowColumnResize { get; set; }
        public bool AllowMultiselect { get; set; }
        public bool AutoHeight { get; set; }
        public bool BackgroundStretchToFit { get; set; }
        public FlatStyle BorderStyle { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Image CheckBoxChecked { get; set; }
        public Image CheckBoxUnchecked { get; set; }
        public Image CheckBoxUncheckedDisabled { get; set; }
        /// <summary>Image of the right-placed header box and of the button cell in the last column.</summary>
        public Image CheckBoxUncheckedPen { get; set; }
        public int CheckBoxPenOffsetHorizontal { get; set; }
        public GLControlStyles ControlStyle { get; set; }
        public bool FullRowSelect { get; set; } = true;
        public GLGridLines GridLines { get; set; }
        public bool GridLinesInHeader { get; set; }
        public GLGridLineStyles GridLineStyle { get; set; }
        public float GridLineWidth { get; set; } = 1f;
        public GLGridTypes GridTypes { get; set; }
        public ContentAlignment HeaderContentAlignment { get; set; }
        public Font HeaderFont { get; set; }
        public bool HeaderWordWrap { get; set; }
        public bool HideHorizontalScroll { get; set; }
        public bool HotColumnTracking { get; set; }
        public bool HotItemTracking { get; set; }
        public bool HoverEvents { get; set; }
        /// <summary>Seconds the pointer rests on a cell before HoverEvent.</summary>
        public int HoverTime { get; set; } = 1;
        public Image ImageColumnAccending { get; set; }
        public Image ImageColumnDescending { get; set; }
        public ImageList ImageList { get; set; }
        public bool ItemWordWrap { get; set; }
        public int MinimalnaSirinaKolone { get; set; }
        public bool RadioButton { get; set; }
        public Image RadioChecked { get; set; }
        public Image RadioUnchecked { get; set; }
        public Image RadioUncheckedDisabled { get; set; }
        public bool Selectable { get; set; } = true;
        public bool ShowBorder { get; set; } = true;
        public bool ShowFocusRect { get; set; }
        public SortTypes SortType { get; set; }

        public int HeaderHeight
        {
            get { return _headerHeight; }
            set { _headerHeight = value; UpdateScroll(); }
        }

        public int ItemHeight
        {
            get { return _itemHeight; }
            set { _itemHeight = Math.Max(1, value); UpdateScroll(); }
        }

        public bool HeaderVisible
        {
            get { return _headerVisible; }
            set { _headerVisible = value; UpdateScroll(); }
        }

        #endregion

        #region Methods

        public void BeginUpdate()
        {
            _updating++;
        }

        public void EndUpdate()
        {
            if (_updating > 0)
                _updating--;
            UpdateScroll();
        }

        public void ScrollToBottom()
        {
            UpdateScroll();
            if (_scrollVisible)
                _vScroll.Value = MaxTopRow;
        }

        public void ScrollToBottomAndSelectItem()
        {
            ScrollToBottom();
            SelectItem(Items.Count - 1);
        }

        internal void SelectItem(int index)
        {
            if (index >= Items.Count)
                index = -1;
            if (index == _selectedIndex)
                return;
            _selectedIndex = index;
            Invalidate();
        }

        internal void OnItemChanged(ChangedEventArgs e)
        {
            ItemChangedEvent?.Invoke(this, e);
        }

        internal void OnItemsChanged()
        {
            if (_selectedIndex >= Items.Count)
                _selectedIndex = -1;
            if (_updating == 0)
                UpdateScroll();
            Invalidate();
            OnItemChanged(new ChangedEventArgs { ChangedType = ChangedTypes.ItemCollectionChanged });
        }

        #endregion

        #region Layout

        private int HeaderBottom => HeaderVisible ? HeaderHeight : 0;

        private int VisibleRows => Math.Max(1, (ClientSize.Height - HeaderBottom) / ItemHeight);

        private int MaxTopRow => Math.Max(0, Items.Count - VisibleRows);

        private int TopRow => _scrollVisible ? _vScroll.Value : 0;

        private int RowsWidth => ClientSize.Width - (_scrollVisible ? _vScroll.Width : 0);

        private void UpdateScroll()
        {
            var needed = Items.Count > VisibleRows;
            _vScroll.Minimum = 0;
            _vScroll.SmallChange = 1;
            _vScroll.LargeChange = VisibleRows;
            _vScroll.Maximum = Math.Max(0, Items.Count - 1);
            if (_vScroll.Value > MaxTopRow)
                _vScroll.Value = MaxTopRow;
            _vScroll.SetBounds(ClientSize.Width - _vScroll.Width, HeaderBottom, _vScroll.Width, Math.Max(0, ClientSize.Height - HeaderBottom));
            _vScroll.Visible = needed;
            Invalidate();
            if (needed == _scrollVisible)
                return;
            _scrollVisible = needed;
            VerticalScrollVisibilityChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScroll();
        }

        private Rectangle ColumnBounds(int column, int top, int height)
        {
            var x = 0;
            for (var i = 0; i < column; i++)
                x += Columns[i].Width;
            return new Rectangle(x, top, Columns[column].Width, height);
        }

        private Rectangle RowBounds(int row) => new Rectangle(0, HeaderBottom + (row - TopRow) * ItemHeight, RowsWidth, ItemHeight);

        private static Rectangle ImageBounds(Image image, Rectangle cell, HorizontalAlignment align, int offset)
        {
            var x = align == HorizontalAlignment.Right ? cell.Right - image.Width + offset
                : align == HorizontalAlignment.Center ? cell.X + (cell.Width - image.Width) / 2
                : cell.X + offset;
            return new Rectangle(x, cell.Y + (cell.Height - image.Height) / 2, image.Width, image.Height);
        }

        private Image HeaderBox(GLColumn column)
        {
            if (column.CheckBoxRightPlacement)
                return CheckBoxUncheckedPen ?? CheckBoxUnchecked;
            if (!column.Enabled)
                return CheckBoxUncheckedDisabled ?? CheckBoxUnchecked;
            return column.Checked ? CheckBoxChecked : CheckBoxUnchecked;
        }

        private Image RowBox(GLSubItem subItem) => subItem.Checked ? CheckBoxChecked : Enabled ? CheckBoxUnchecked : CheckBoxUncheckedDisabled ?? CheckBoxUnchecked;

        /// <summary>The last column carries a pen button in each row when the list has a pen image
        /// and the column has no other box.</summary>
        private bool IsPenColumn(int column) => CheckBoxUncheckedPen != null && column == Columns.Count - 1 &&
                                                !Columns[column].CheckBoxes && !Columns[column].CheckBoxInHeader;

        /// <summary>Finds the row (-1 for none or the header) and column (-1 for none) under a point.</summary>
        private void HitTest(Point p, out int row, out int column)
        {
            row = -1;
            column = -1;
            var x = 0;
            for (var i = 0; i < Columns.Count; i++)
            {
                if (p.X >= x && p.X < x + Columns[i].Width)
                    column = i;
                x += Columns[i].Width;
            }
            if (p.Y >= HeaderBottom && p.X < RowsWidth)
            {
                var r = TopRow + (p.Y - HeaderBottom) / ItemHeight;
                if (r < Items.Count)
                    row = r;
            }
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            using (var horizontalPen = new Pen(GridColorHorizontal, GridLineWidth))
            using (var verticalPen = new Pen(GridColor, GridLineWidth))
            {
                var last = Math.Min(Items.Count, TopRow + VisibleRows + 1);
                for (var row = TopRow; row < last; row++)
                    PaintRow(g, row, horizontalPen, verticalPen);
                if (HeaderVisible)
                    PaintHeader(g, verticalPen);
            }
            if (ShowBorder)
                using (var pen = new Pen(BorderColor, BorderWidth))
                    g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        private void PaintHeader(Graphics g, Pen gridPen)
        {
            using (var brush = new SolidBrush(SuperFlatHeaderColor))
                g.FillRectangle(brush, 0, 0, ClientSize.Width, HeaderHeight);
            for (var i = 0; i < Columns.Count; i++)
            {
                var column = Columns[i];
                var cell = ColumnBounds(i, 0, HeaderHeight);
                var text = cell;
                text.X += Padding.Left;
                text.Width -= Padding.Left;
                if (column.CheckBoxInHeader && HeaderBox(column) != null)
                {
                    var image = HeaderBox(column);
                    var box = ImageBounds(image, cell, column.CheckBoxRightPlacement ? HorizontalAlignment.Right : HorizontalAlignment.Left,
                        column.CheckBoxRightPlacement ? CheckBoxPenOffsetHorizontal : Padding.Left);
                    g.DrawImage(image, box);
                    if (!column.CheckBoxRightPlacement)
                    {
                        text.Width -= box.Right + 3 - text.X;
                        text.X = box.Right + 3;
                    }
                }
                var arrow = i != _sortColumn ? null : _sortAscending ? ImageColumnAccending : ImageColumnDescending;
                if (arrow != null)
                {
                    var bounds = ImageBounds(arrow, cell, HorizontalAlignment.Right, -2);
                    g.DrawImage(arrow, bounds);
                    text.Width = Math.Max(0, bounds.X - text.X);
                }
                DrawText(g, column.Text, HeaderFont ?? Font, text, ForeColor, column.TextAlignment, HeaderWordWrap);
                if (GridLinesInHeader && GridLineStyle != GLGridLineStyles.gridNone && i < Columns.Count - 1)
                    g.DrawLine(gridPen, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom);
            }
        }

        private void PaintRow(Graphics g, int row, Pen horizontalPen, Pen verticalPen)
        {
            var item = Items[row];
            var bounds = RowBounds(row);
            var selected = row == _selectedIndex;
            var back = selected && SelectionColor.A > 0 ? SelectionColor
                : HotItemTracking && row == _hotItem ? HotTrackingColor
                : AlternatingColors && row % 2 == 1 ? AlternateBackground
                : item.BackColor;
            if (back.A > 0)
                using (var brush = new SolidBrush(back))
                    g.FillRectangle(brush, bounds);

            for (var i = 0; i < Columns.Count && i < item.SubItems.Count; i++)
            {
                var column = Columns[i];
                var subItem = item.SubItems[i];
                var cell = ColumnBounds(i, bounds.Y, bounds.Height);
                if (cell.X >= RowsWidth)
                    break;
                if (!selected && subItem.BackColor.A > 0 && !(HotItemTracking && row == _hotItem))
                    using (var brush = new SolidBrush(subItem.BackColor))
                        g.FillRectangle(brush, cell);
                var text = cell;
                text.X += Padding.Left;
                text.Width -= Padding.Left;
                if (column.CheckBoxes && RowBox(subItem) != null)
                {
                    var image = RowBox(subItem);
                    var box = ImageBounds(image, cell, column.CheckBoxOnly ? column.ImageAlignment : HorizontalAlignment.Left,
                        column.CheckBoxOnly && column.ImageAlignment != HorizontalAlignment.Left ? 0 : Padding.Left);
                    g.DrawImage(image, box);
                    if (column.CheckBoxOnly)
                        continue;
                    text.Width -= box.Right + 3 - text.X;
                    text.X = box.Right + 3;
                }
                if (IsPenColumn(i))
                {
                    var pen = ImageBounds(CheckBoxUncheckedPen, cell, HorizontalAlignment.Right, CheckBoxPenOffsetHorizontal);
                    g.DrawImage(CheckBoxUncheckedPen, pen);
                    text.Width = Math.Max(0, pen.X - text.X);
                }
                if (subItem.ImageIndex >= 0 && ImageList != null && subItem.ImageIndex < ImageList.Images.Count)
                {
                    var image = ImageList.Images[subItem.ImageIndex];
                    g.DrawImage(image, ImageBounds(image, cell, subItem.ImageAlignment, 0));
                }
                var color = selected && SelectedTextColor.A > 0 ? SelectedTextColor
                    : subItem.ForeColor.A > 0 ? subItem.ForeColor
                    : item.ForeColor.A > 0 ? item.ForeColor
                    : ForeColor;
                DrawText(g, subItem.Text, Font, text, color, column.TextAlignment, ItemWordWrap);
                if (GridLines == GLGridLines.gridBoth && GridLineStyle != GLGridLineStyles.gridNone && i < Columns.Count - 1)
                    g.DrawLine(verticalPen, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom);
            }
            if (GridLineStyle != GLGridLineStyles.gridNone)
                g.DrawLine(horizontalPen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
            if (item.RowBorderSize > 0)
                using (var pen = new Pen(item.RowBorderColor, item.RowBorderSize))
                    g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        }

        private static void DrawText(Graphics g, string text, Font font, Rectangle bounds, Color color, ContentAlignment alignment, bool wrap)
        {
            if (string.IsNullOrEmpty(text) || bounds.Width <= 0)
                return;
            using (var brush = new SolidBrush(color))
            using (var format = new StringFormat
            {
                Alignment = alignment.ConvertContentAlignmentToHorizontalStringAlignment(),
                LineAlignment = alignment.ConvertContentAlignmentToVerticalStringAlignment(),
                Trimming = StringTrimming.EllipsisCharacter,
                FormatFlags = wrap ? 0 : StringFormatFlags.NoWrap
            })
                g.DrawString(text, font, brush, bounds, format);
        }

        #endregion

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (MouseEventHandled || e.Button != MouseButtons.Left)
                return;
            Focus();
            int row, column;
            HitTest(e.Location, out row, out column);
            ListStates = ListStates.stateNone;

            if (HeaderVisible && e.Y < HeaderHeight)
            {
                if (column >= 0)
                    OnHeaderClick(column);
                return;
            }
            if (row < 0)
                return;

            var item = Items[row];
            if (column >= 0 && column < item.SubItems.Count)
            {
                var subItem = item.SubItems[column];
                var cell = ColumnBounds(column, RowBounds(row).Y, ItemHeight);
                var col = Columns[column];
                if (col.CheckBoxes && RowBox(subItem) != null &&
                    (col.CheckBoxOnly || ImageBounds(RowBox(subItem), cell, HorizontalAlignment.Left, Padding.Left).Contains(e.Location)))
                {
                    subItem.Checked = !subItem.Checked;
                    return;
                }
                if (IsPenColumn(column) && ImageBounds(CheckBoxUncheckedPen, cell, HorizontalAlignment.Right, CheckBoxPenOffsetHorizontal).Contains(e.Location))
                {
                    subItem.Checked = !subItem.Checked;
                    return;
                }
            }

            if (!Selectable)
                return;
            ListStates = ListStates.stateSelecting;
            if (row != _selectedIndex)
            {
                SelectItem(row);
                SelectedIndexChanged?.Invoke(this, new ClickEventArgs { ItemIndex = row, ColumnIndex = column });
            }
        }

        /// <summary>
        /// A header box is toggled (when its column is enabled) and reported before
        /// ColumnClickedEvent; a column without a header box sorts the rows.
        /// </summary>
        private void OnHeaderClick(int column)
        {
            var col = Columns[column];
            var args = new ClickEventArgs { ItemIndex = -1, ColumnIndex = column };
            if (col.CheckBoxInHeader)
            {
                if (col.Enabled && !col.CheckBoxRightPlacement)
                    col.Checked = !col.Checked;
                if (col.CheckBoxRightPlacement)
                    RightCheckBoxHeaderClicked?.Invoke(this, args);
                else
                    LeftCheckBoxHeaderClicked?.Invoke(this, args);
            }
            else if (SortType != SortTypes.None)
                Sort(column, column != _sortColumn || !_sortAscending);
            ColumnClickedEvent?.Invoke(this, args);
        }

        private void Sort(int column, bool ascending)
        {
            var selected = FocusedItem;
            _sortColumn = column;
            _sortAscending = ascending;
            var numeric = Columns[column].NumericSort;
            var list = Items.List;
            // Insertion sort keeps rows with equal keys in their order.
            for (var i = 1; i < list.Count; i++)
            {
                var item = list[i];
                var j = i - 1;
                while (j >= 0 && Compare(list[j], item, column, numeric) * (ascending ? 1 : -1) > 0)
                {
                    list[j + 1] = list[j];
                    j--;
                }
                list[j + 1] = item;
            }
            _selectedIndex = selected == null ? -1 : list.IndexOf(selected);
            Invalidate();
        }

        private static int Compare(GLItem a, GLItem b, int column, bool numeric)
        {
            var x = column < a.SubItems.Count ? a.SubItems[column].Text : string.Empty;
            var y = column < b.SubItems.Count ? b.SubItems[column].Text : string.Empty;
            double dx, dy;
            if (numeric && double.TryParse(x, NumberStyles.Any, CultureInfo.CurrentCulture, out dx) &&
                double.TryParse(y, NumberStyles.Any, CultureInfo.CurrentCulture, out dy))
                return dx.CompareTo(dy);
            return string.Compare(x, y, StringComparison.CurrentCultureIgnoreCase);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (MouseEventHandled)
                return;
            int row, column;
            HitTest(e.Location, out row, out column);
            if (row == _hotItem && column == _hotColumn)
                return;
            _hotItem = row;
            _hotColumn = column;
            if (HotItemTracking)
                Invalidate();
            MouseOverCell?.Invoke(this, new HoverEventArgs { ItemIndex = row, ColumnIndex = column });
            _hoverTimer.Stop();
            if (HoverEvents && row >= 0 && column >= 0)
            {
                _hoverTimer.Interval = Math.Max(1, HoverTime * 1000);
                _hoverTimer.Start();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hoverTimer.Stop();
            _hotItem = _hotColumn = -1;
            if (HotItemTracking)
                Invalidate();
        }

        private void OnHoverTimerTick(object sender, EventArgs e)
        {
            _hoverTimer.Stop();
            if (_hotItem >= 0 && _hotItem < Items.Count && _hotColumn >= 0 && _hotColumn < Items[_hotItem].SubItems.Count)
                HoverEvent?.Invoke(this, new HoverEventArgs { ItemIndex = _hotItem, ColumnIndex = _hotColumn });
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!_scrollVisible || MouseEventHandled)
                return;
            _vScroll.Value = Math.Max(0, Math.Min(MaxTopRow, _vScroll.Value - Math.Sign(e.Delta) * 3));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _hoverTimer.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}
