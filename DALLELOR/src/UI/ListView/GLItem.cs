using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DALLELOR.UI.ListView
{
    public enum ChangedTypes { SubItemChanged, ItemCollectionChanged }
    public enum ListStates { stateNone, stateSelecting }
    public enum SortTypes { None, InsertionSort }
    public enum GLActivatedEmbeddedTypes { None, UserType }
    public enum GLControlStyles { SuperFlat }
    public enum GLGridLines { gridBoth, gridHorizontal }
    public enum GLGridLineStyles { gridSolid, gridNone }
    public enum GLGridTypes { gridNormal, gridOnExists }

    public delegate void ChangedEventHandler(object source, ChangedEventArgs e);

    public class ChangedEventArgs : EventArgs
    {
        public ChangedTypes ChangedType;
        public GLItem Item;
        public GLSubItem SubItem;
    }

    public class ClickEventArgs : EventArgs
    {
        public int ItemIndex;
        public int ColumnIndex;
    }

    public class HoverEventArgs : EventArgs
    {
        public int ItemIndex;
        public int ColumnIndex;
    }

    /// <summary>
    /// A column of the list. Checked is the state of its header box, Enabled whether that box can
    /// be toggled; CheckBoxes puts a box in each row's cell of the column.
    /// </summary>
    public class GLColumn
    {
        internal GlacialList Parent;
        private int _width = 100;
        private bool _checked;
        private string _text = string.Empty;

        public GLActivatedEmbeddedTypes ActivatedEmbeddedType { get; set; }
        public bool Asteriks { get; set; }
        public bool CheckBoxes { get; set; }
        public bool CheckBoxInHeader { get; set; }
        public bool CheckBoxOnly { get; set; }
        public bool CheckBoxRightPlacement { get; set; }
        public bool Enabled { get; set; }
        public HorizontalAlignment ImageAlignment { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int MaxColumnWidth { get; set; }
        public int MinimumColumnWidth { get; set; }
        public string Name { get; set; }
        public bool NumericSort { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;

        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; Parent?.Invalidate(); }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; Parent?.Invalidate(); }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; Parent?.Invalidate(); }
        }
    }

    public class GLSubItem
    {
        internal GLItem Parent;
        private bool _checked;
        private string _text = string.Empty;

        public object Tag { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public int ImageIndex { get; set; } = -1;
        public HorizontalAlignment ImageAlignment { get; set; }
        public bool ForceText { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;

        public string Text
        {
            get { return _text; }
            set { _text = value; Parent?.Parent?.Invalidate(); }
        }

        /// <summary>
        /// A change, from a click or from code, raises the list's ItemChangedEvent with
        /// SubItemChanged; setting the same value again raises nothing.
        /// </summary>
        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                var list = Parent?.Parent;
                if (list == null)
                    return;
                list.Invalidate();
                list.OnItemChanged(new ChangedEventArgs { ChangedType = ChangedTypes.SubItemChanged, Item = Parent, SubItem = this });
            }
        }
    }

    public class GLItem
    {
        internal GlacialList Parent;

        public GLItem()
        {
            SubItems = new GLSubItemCollection(this);
        }

        public GLItem(GlacialList parent) : this()
        {
            Parent = parent;
        }

        public object Tag { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color RowBorderColor { get; set; }
        public int RowBorderSize { get; set; }
        public GLSubItemCollection SubItems { get; private set; }

        /// <summary>
        /// The text of the first sub-item; setting it on an item without sub-items adds one.
        /// </summary>
        public string Text
        {
            get { return SubItems.Count > 0 ? SubItems[0].Text : string.Empty; }
            set
            {
                if (SubItems.Count == 0)
                    SubItems.Add(new GLSubItem());
                SubItems[0].Text = value;
            }
        }

        /// <summary>
        /// The list keeps a single selection: selecting a row clears the others.
        /// </summary>
        public bool Selected
        {
            get { return Parent != null && Parent.Items.Contains(this) && Parent.FocusedItem == this; }
            set
            {
                if (Parent == null)
                    return;
                if (value)
                    Parent.SelectItem(Parent.Items.IndexOf(this));
                else if (Parent.FocusedItem == this)
                    Parent.SelectItem(-1);
            }
        }
    }

    public class GLSubItemCollection : IEnumerable<GLSubItem>
    {
        private readonly GLItem _owner;
        private readonly List<GLSubItem> _list = new List<GLSubItem>();

        internal GLSubItemCollection(GLItem owner)
        {
            _owner = owner;
        }

        public int Count => _list.Count;

        public GLSubItem this[int index] => _list[index];

        public void Add(GLSubItem subItem)
        {
            subItem.Parent = _owner;
            _list.Add(subItem);
            _owner.Parent?.Invalidate();
        }

        public void AddRange(GLSubItem[] subItems)
        {
            foreach (var subItem in subItems)
                Add(subItem);
        }

        public IEnumerator<GLSubItem> GetEnumerator() => _list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _list.GetEnumerator();
    }

    public class GLColumnCollection : IEnumerable<GLColumn>
    {
        private readonly GlacialList _owner;
        private readonly List<GLColumn> _list = new List<GLColumn>();

        internal GLColumnCollection(GlacialList owner)
        {
            _owner = owner;
        }

        public int Count => _list.Count;

        public GLColumn this[int index] => _list[index];

        public void Add(GLColumn column)
        {
            column.Parent = _owner;
            _list.Add(column);
            _owner.Invalidate();
        }

        public void AddRange(GLColumn[] columns)
        {
            foreach (var column in columns)
                Add(column);
        }

        public IEnumerator<GLColumn> GetEnumerator() => _list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _list.GetEnumerator();
    }

    /// <summary>
    /// The rows of a list. Adding, removing or clearing raises ItemCollectionChanged.
    /// </summary>
    public class GLItemCollection : IEnumerable
    {
        private readonly GlacialList _owner;
        internal readonly List<GLItem> List = new List<GLItem>();

        internal GLItemCollection(GlacialList owner)
        {
            _owner = owner;
        }

        public int Count => List.Count;

        public GLItem this[int index] => List[index];

        public bool Contains(GLItem item) => List.Contains(item);

        public int IndexOf(GLItem item) => List.IndexOf(item);

        public void Add(GLItem item)
        {
            item.Parent = _owner;
            List.Add(item);
            _owner.OnItemsChanged();
        }

        public void AddRange(GLItem[] items)
        {
            foreach (var item in items)
                item.Parent = _owner;
            List.AddRange(items);
            _owner.OnItemsChanged();
        }

        public void Remove(GLItem item)
        {
            if (List.Remove(item))
                _owner.OnItemsChanged();
        }

        public void Clear()
        {
            List.Clear();
            _owner.OnItemsChanged();
        }

        public IEnumerator GetEnumerator() => List.GetEnumerator();
    }
}
