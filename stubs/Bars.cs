// Stand-in for DevExpress, which no package registry serves: bar items (buttons, check items, sub menus,
// editors, labels) shown as Windows Forms tool-strip items, and super tooltips shown as plain tooltips.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public class ToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem { }

    /// <summary>A tooltip made of lines; a bar item shows their texts one per line.</summary>
    public class SuperToolTip
    {
        public Collection<ToolTipItem> Items { get; } = new Collection<ToolTipItem>();
        /// <summary>
        /// Shows the item texts as one plain tooltip, one per line, skipping empty ones and
        /// ignoring LeftIndent and the title type. DevExpress instead draws a formatted tooltip
        /// with an emphasized title.
        /// </summary>
        internal string GetText() => string.Join(Environment.NewLine, Items.Select(i => i.Text).Where(t => !string.IsNullOrEmpty(t)));
    }
}

namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment { Default, Left, Right }
    /// <summary>
    /// Has only two values here; DevExpress also has OnlyInCustomizing and OnlyInRuntime.
    /// </summary>
    public enum BarItemVisibility { Always, Never }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>One appearance of an item in a group, menu or bar; holds the tool-strip item showing it.</summary>
    public class BarItemLink
    {
        internal readonly BarItem Item;
        internal readonly bool BeginGroup;
        internal ToolStripItem View, Separator;
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        internal void Apply()
        {
            Item.ApplyTo(View);
            if (Separator != null) Separator.Available = Item.Visibility != BarItemVisibility.Never;
        }
    }

    public class BarItemLinkCollection : ObservableCollection<BarItemLink>
    {
        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = new BarItemLink(item, beginGroup);
            Add(link);
            return link;
        }
        protected override void InsertItem(int index, BarItemLink link) { link.Item.Links.Add(link); base.InsertItem(index, link); }
        protected override void RemoveItem(int index) { this[index].Item.Links.Remove(this[index]); base.RemoveItem(index); }
        protected override void ClearItems() { foreach (BarItemLink l in this) l.Item.Links.Remove(l); base.ClearItems(); }
    }

    public class LinkPersistInfo
    {
        internal readonly BarItem Item;
        public LinkPersistInfo(BarItem item) { Item = item; }
    }

    /// <summary>Designer-stored links; each one added becomes a link of the owning sub item.</summary>
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        private readonly BarSubItem _owner;
        internal LinksInfo(BarSubItem owner) { _owner = owner; }
        public void AddRange(LinkPersistInfo[] infos) { foreach (LinkPersistInfo i in infos) Add(i); }
        protected override void InsertItem(int index, LinkPersistInfo info) { base.InsertItem(index, info); _owner.ItemLinks.Add(info.Item); }
    }

    internal static class BarViews
    {
        internal static void Fill(ToolStripItemCollection target, IEnumerable<BarItemLink> links, bool menu)
        {
            ToolStripItem[] old = target.Cast<ToolStripItem>().ToArray();
            target.Clear();
            foreach (ToolStripItem o in old) o.Dispose();
            foreach (BarItemLink l in links)
            {
                l.Separator = l.BeginGroup && target.Count > 0 ? new ToolStripSeparator { Tag = l.Item } : null;
                if (l.Separator != null) target.Add(l.Separator);
                l.View = l.Item.CreateView(l, menu);
                l.View.Tag = l.Item;
                l.Apply();
                target.Add(l.View);
            }
        }
    }

    /// <summary>A command shown by links in ribbon groups, menus and bars; every view follows its settings.</summary>
    public class BarItem : Component
    {
        internal readonly List<BarItemLink> Links = new List<BarItemLink>();
        internal RibbonControl Ribbon;
        private string _caption;
        private bool _enabled = true;
        private BarItemVisibility _visibility;
        private SuperToolTip _superTip;
        private BarItemLinkAlignment _alignment;
        private int _imageIndex = -1, _largeImageIndex = -1;

        public string Caption { get => _caption; set { _caption = value; UpdateViews(); } }
        public bool Enabled { get => _enabled; set { _enabled = value; UpdateViews(); } }
        public BarItemVisibility Visibility { get => _visibility; set { _visibility = value; UpdateViews(); } }
        public SuperToolTip SuperTip { get => _superTip; set { _superTip = value; UpdateViews(); } }
        public BarItemLinkAlignment Alignment { get => _alignment; set { _alignment = value; UpdateViews(); } }
        public int ImageIndex { get => _imageIndex; set { _imageIndex = value; UpdateViews(); } }
        public int LargeImageIndex { get => _largeImageIndex; set { _largeImageIndex = value; UpdateViews(); } }
        /// <summary>
        /// Only stored here, with no key handling attached, so pressing the shortcut does nothing.
        /// In DevExpress the shortcut raises ItemClick.
        /// </summary>
        public BarShortcut ItemShortcut { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public event ItemClickEventHandler ItemClick;

        internal void UpdateViews() { foreach (BarItemLink l in Links) if (l.View != null) l.Apply(); }

        internal virtual ToolStripItem CreateView(BarItemLink link, bool menu)
        {
            ToolStripItem v = menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            v.Click += delegate { PerformClick(link); };
            return v;
        }

        internal virtual void ApplyTo(ToolStripItem v)
        {
            if (!(v is ToolStripControlHost))
            {
                v.Text = _caption;
                v.Image = Pick(Ribbon?.LargeImages, _largeImageIndex) ?? Pick(Ribbon?.Images, _imageIndex);
            }
            v.Enabled = _enabled;
            v.Available = _visibility != BarItemVisibility.Never;
            v.AutoToolTip = false;
            v.ToolTipText = _superTip?.GetText();
            v.Alignment = _alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            v.Owner?.PerformLayout(); // Mono does not lay out again when Available changes
        }

        private static Image Pick(ImageCollection images, int i) => images != null && i >= 0 && i < images.Images.Count ? images.Images[i] : null;

        internal virtual void PerformClick(BarItemLink link) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
    }

    public class BarButtonItem : BarItem { }

    /// <summary>
    /// A plain button here with no links of its own. In DevExpress a button group holds other items
    /// shown side by side.
    /// </summary>
    public class BarButtonGroup : BarItem { }

    /// <summary>A toggle button: a click flips Checked; every change of Checked raises CheckedChanged.</summary>
    public class BarCheckItem : BarItem
    {
        private bool _checked;
        private BarItemLink _clickLink;

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                UpdateViews();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, _clickLink));
            }
        }
        public event ItemClickEventHandler CheckedChanged;

        internal override void PerformClick(BarItemLink link)
        {
            _clickLink = link;
            try { Checked = !Checked; } finally { _clickLink = null; }
            base.PerformClick(link);
        }

        internal override void ApplyTo(ToolStripItem v)
        {
            base.ApplyTo(v);
            if (v is ToolStripButton b) b.Checked = _checked;
            if (v is ToolStripMenuItem m) m.Checked = _checked;
        }
    }

    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo = new LinksInfo(this);
            ItemLinks.CollectionChanged += delegate
            {
                foreach (BarItemLink l in Links) if (l.View is ToolStripDropDownItem d) BarViews.Fill(d.DropDownItems, ItemLinks, true);
            };
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);

        internal override ToolStripItem CreateView(BarItemLink link, bool menu)
        {
            ToolStripDropDownItem v = menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            BarViews.Fill(v.DropDownItems, ItemLinks, true);
            return v;
        }
    }

    /// <summary>
    /// An editor in a bar: a drop-down list of a RepositoryItemComboBox's items (reloaded when they
    /// change), otherwise a label showing the value. EditValueChanged follows the user and the code.
    /// </summary>
    public class BarEditItem : BarItem
    {
        private RepositoryItem _edit;
        private object _value;
        private int _width = 100;

        public RepositoryItem Edit
        {
            get => _edit;
            set
            {
                if (ComboItems != null) ComboItems.Changed -= OnItemsChanged;
                _edit = value;
                if (ComboItems != null) ComboItems.Changed += OnItemsChanged;
            }
        }

        public object EditValue
        {
            get => _value;
            set
            {
                if (Equals(_value, value)) return;
                _value = value;
                UpdateViews();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int Width { get => _width; set { _width = value; UpdateViews(); } }
        public event EventHandler EditValueChanged;

        private ComboBoxItemCollection ComboItems => (_edit as RepositoryItemComboBox)?.Items;

        private void OnItemsChanged(object sender, EventArgs e)
        {
            foreach (BarItemLink l in Links) if (l.View is ToolStripComboBox cb) { Load(cb); ApplyTo(cb); }
        }

        private void Load(ToolStripComboBox cb)
        {
            cb.Items.Clear();
            foreach (object o in ComboItems) cb.Items.Add(o);
        }

        internal override ToolStripItem CreateView(BarItemLink link, bool menu)
        {
            // Any editor other than a combo box appears here only as a read-only label of the
            // value. DevExpress shows the editor itself, such as a text box for a text edit.
            if (ComboItems == null) return new ToolStripLabel();
            ToolStripComboBox cb = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            cb.SelectedIndexChanged += delegate { if (cb.SelectedIndex >= 0) EditValue = cb.SelectedItem; };
            Load(cb);
            return cb;
        }

        internal override void ApplyTo(ToolStripItem v)
        {
            base.ApplyTo(v);
            v.AutoSize = false;
            v.Width = _width;
            // Selecting the current value again changes nothing: EditValue ignores an equal value.
            if (v is ToolStripComboBox cb) cb.SelectedIndex = _value == null ? -1 : cb.Items.IndexOf(_value);
            else v.Text = Convert.ToString(_value);
        }
    }

    public class BarStaticItem : BarItem
    {
        private StringAlignment _textAlignment;
        public StringAlignment TextAlignment { get => _textAlignment; set { _textAlignment = value; UpdateViews(); } }

        internal override ToolStripItem CreateView(BarItemLink link, bool menu) => new ToolStripLabel();

        internal override void ApplyTo(ToolStripItem v)
        {
            base.ApplyTo(v);
            v.TextAlign = _textAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft
                : _textAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
        }
    }
}
