// Stand-in for DevExpress, which no package registry serves: a ribbon (application menu, page tabs, groups
// of tool-strip items), a status bar and a ribbon form, built on Windows Forms.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// Only stored here; this stub shows no quick access toolbar, while DevExpress uses this value
    /// to put that toolbar above or below the ribbon or to hide it.
    /// </summary>
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    /// <summary>A form with a ribbon; the ribbon's item shortcuts work wherever the focus is in the form.</summary>
    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            => (Ribbon != null && Ribbon.ProcessShortcut(keyData)) || base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>The items of a ribbon; they take their images from it and their shortcuts work in its form.</summary>
    public class RibbonBarItems : Collection<BarItem>
    {
        private readonly RibbonControl _owner;
        internal RibbonBarItems(RibbonControl owner) { _owner = owner; }
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
        protected override void InsertItem(int index, BarItem item) { item.Ribbon = _owner; base.InsertItem(index, item); item.UpdateViews(); }
    }

    public class RibbonPageCollection : ObservableCollection<RibbonPage>
    {
        public void AddRange(RibbonPage[] pages) { foreach (RibbonPage p in pages) Add(p); }
    }

    public class RibbonPageGroupCollection : ObservableCollection<RibbonPageGroup>
    {
        public void AddRange(RibbonPageGroup[] groups) { foreach (RibbonPageGroup g in groups) Add(g); }
    }

    public class RibbonPageGroup : Component
    {
        internal const int GroupHeight = 48;
        private string _text;
        private Panel _view;
        private ToolStrip _strip;
        private Label _caption;

        public RibbonPageGroup() { ItemLinks.CollectionChanged += delegate { if (_strip != null) Rebuild(); }; }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public string Text { get => _text; set { _text = value; if (_caption != null) { _caption.Text = value; FitWidth(); } } }
        public string Name { get; set; }
        public string KeyTip { get; set; }
        /// <summary>
        /// Only stored; this stub draws no caption button, while DevExpress shows a button in the
        /// group's caption area when this is true.
        /// </summary>
        public bool ShowCaptionButton { get; set; }

        internal Control View
        {
            get
            {
                if (_view != null) return _view;
                _view = new Panel { Height = GroupHeight, Margin = new Padding(0, 2, 6, 0) };
                _strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, AutoSize = false, LayoutStyle = ToolStripLayoutStyle.Flow };
                _caption = new Label { Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter, Text = _text, ForeColor = SystemColors.GrayText };
                _view.Controls.Add(_strip);
                _view.Controls.Add(_caption);
                // Mono does not lay the strip out again when resized while laying it out: refit afterwards.
                _strip.LayoutCompleted += delegate { if (_view.IsHandleCreated) _view.BeginInvoke((Action)FitWidth); else FitWidth(); };
                Rebuild();
                return _view;
            }
        }

        private void Rebuild() { BarViews.Fill(_strip.Items, ItemLinks, false); FitWidth(); }

        // The width the items want (not what the strip shows: an item that did not fit is hidden by it).
        private void FitWidth()
        {
            if (_view.IsDisposed) return;
            int w = 20 + Math.Max(_caption.PreferredWidth, _strip.Padding.Horizontal + _strip.Items.Cast<ToolStripItem>()
                .Where(i => (i.Tag as BarItem)?.Visibility != BarItemVisibility.Never)
                .Sum(i => (i.AutoSize ? i.GetPreferredSize(Size.Empty).Width : i.Width) + i.Margin.Horizontal));
            if (w != _view.Width) { _view.Width = w; _strip.PerformLayout(); }
        }
    }

    public class RibbonPage : Component
    {
        private string _text;
        internal RibbonControl Ribbon;

        public RibbonPage() { Groups.CollectionChanged += delegate { Ribbon?.RefreshPages(); }; }

        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
        public string Text { get => _text; set { _text = value; Ribbon?.RefreshPages(); } }
        public string Name { get; set; }
        /// <summary>
        /// Key tips are stored but never read here, so none appear, while DevExpress shows them
        /// when the user presses Alt.
        /// </summary>
        public string KeyTip { get; set; }
    }

    public class ApplicationMenu : Component, ISupportInitialize
    {
        public ApplicationMenu(IContainer container) { container?.Add(this); }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }
        public string Name { get; set; }
        public Control BottomPaneControlContainer { get; set; }
        public Control RightPaneControlContainer { get; set; }
        public int RightPaneWidth { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A ribbon docked at the top of its form: an application button with the application menu and page
    /// tabs, then the selected page's groups. It also owns the items (their images and shortcuts) and
    /// makes the form's title from ApplicationDocumentCaption and ApplicationCaption.
    /// </summary>
    public class RibbonControl : Control
    {
        private readonly ToolStrip _header;
        private readonly ToolStripDropDownButton _appButton;
        private readonly FlowLayoutPanel _body;
        private ApplicationMenu _appMenu;
        private RibbonPage _selected;
        private string _appCaption, _docCaption;

        public RibbonControl()
        {
            Items = new RibbonBarItems(this);
            _header = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            _appButton = new ToolStripDropDownButton("Menu") { Available = false, ShowDropDownArrow = false, AutoToolTip = false };
            _header.Items.Add(_appButton);
            _body = new FlowLayoutPanel { Dock = DockStyle.Fill, BackColor = SystemColors.ControlLightLight };
            _body.Layout += delegate { if (Height != NeededHeight(Width)) Height = 0; };
            Controls.Add(_body);
            Controls.Add(_header);
            Dock = DockStyle.Top;
            Pages.CollectionChanged += delegate { foreach (RibbonPage p in Pages) p.Ribbon = this; RefreshPages(); };
        }

        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public RibbonBarItems Items { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public ImageCollection Images { get; set; }
        public ImageCollection LargeImages { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        /// <summary>
        /// Never read in this stub; DevExpress places or hides the quick access toolbar by it.
        /// </summary>
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public string ApplicationButtonKeyTip { get; set; }
        public int MaxItemId { get; set; }
        public RibbonPage SelectedPage { get => _selected; set { _selected = value; RefreshPages(); } }
        public string ApplicationCaption { get => _appCaption; set { _appCaption = value; UpdateTitle(); } }
        public string ApplicationDocumentCaption { get => _docCaption; set { _docCaption = value; UpdateTitle(); } }

        public Image ApplicationIcon
        {
            get => _appButton.Image;
            set
            {
                _appButton.Image = value;
                _appButton.DisplayStyle = value != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            }
        }

        public ApplicationMenu ApplicationButtonDropDownControl
        {
            get => _appMenu;
            set
            {
                if (_appMenu != null) _appMenu.ItemLinks.CollectionChanged -= OnAppMenuChanged;
                _appMenu = value;
                if (_appMenu != null) _appMenu.ItemLinks.CollectionChanged += OnAppMenuChanged;
                OnAppMenuChanged(null, null);
            }
        }

        private void OnAppMenuChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            _appButton.Available = _appMenu != null;
            BarViews.Fill(_appButton.DropDownItems, _appMenu?.ItemLinks ?? new BarItemLinkCollection(), true);
        }

        private void UpdateTitle()
        {
            Form form = FindForm();
            if (form != null && (_appCaption != null || _docCaption != null))
                form.Text = string.IsNullOrEmpty(_docCaption) ? _appCaption : _docCaption + " - " + _appCaption;
        }

        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); UpdateTitle(); }

        // As high as the header and the groups, which wrap to more rows when the ribbon is too narrow.
        private int NeededHeight(int width) => _header.PreferredSize.Height + Math.Max(RibbonPageGroup.GroupHeight + 6, _body.GetPreferredSize(new Size(width, 0)).Height);

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
            => base.SetBoundsCore(x, y, width, _body == null ? height : NeededHeight(width), specified);

        internal void RefreshPages()
        {
            while (_header.Items.Count > 1) { ToolStripItem old = _header.Items[1]; _header.Items.RemoveAt(1); old.Dispose(); }
            if (_selected == null || !Pages.Contains(_selected)) _selected = Pages.Count > 0 ? Pages[0] : null;
            foreach (RibbonPage p in Pages)
            {
                RibbonPage page = p;
                ToolStripButton tab = new ToolStripButton(p.Text) { Checked = p == _selected };
                tab.Click += delegate { SelectedPage = page; };
                _header.Items.Add(tab);
            }
            _body.SuspendLayout();
            _body.Controls.Clear();
            if (_selected != null) foreach (RibbonPageGroup g in _selected.Groups) _body.Controls.Add(g.View);
            _body.ResumeLayout();
        }

        internal bool ProcessShortcut(Keys keys)
        {
            foreach (BarItem item in Items)
            {
                if (item.ItemShortcut?.Key != keys || !item.Enabled || item.Visibility == BarItemVisibility.Never) continue;
                item.PerformClick(item.Links.Count > 0 ? item.Links[0] : null);
                return true;
            }
            return false;
        }
    }

    public class RibbonStatusBar : Control
    {
        private readonly ToolStrip _strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false };

        public RibbonStatusBar()
        {
            Controls.Add(_strip);
            Dock = DockStyle.Bottom;
            Height = 0;
            ItemLinks.CollectionChanged += delegate { BarViews.Fill(_strip.Items, ItemLinks, false); };
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
            => base.SetBoundsCore(x, y, width, _strip == null ? height : _strip.PreferredSize.Height + 2, specified);
    }
}
