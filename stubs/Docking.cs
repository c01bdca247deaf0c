// Stand-in for DevExpress, which no package registry serves: dock panels with a caption bar and a close
// button, docked at the sides of a form or tabbed together.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// This stub has only the four sides; DevExpress's DockingStyle also has Float and Fill.
    /// </summary>
    public enum DockingStyle { Left, Top, Right, Bottom }

    public class ControlContainer : Panel { }

    /// <summary>
    /// Creates dock panels at the sides of a form (none when the form is null): each new panel goes just
    /// inside the form's bars (ribbon, status bar), around the panels already there; the form's Fill
    /// control is laid out last.
    /// </summary>
    public class DockManager : Component
    {
        private readonly ContainerControl _form;
        private readonly List<DockPanel> _panels = new List<DockPanel>();
        private DockPanel _active;

        public DockManager(ContainerControl form) { _form = form; Panels = _panels.AsReadOnly(); }

        /// <summary>Every panel, tab containers included (a tab container has no ControlContainer).</summary>
        public ReadOnlyCollection<DockPanel> Panels { get; }
        public DockPanel ActivePanel { get => _active; set { _active = value; value?.SelectTab(); } }
        public void BeginUpdate() => _form?.SuspendLayout();
        public void EndUpdate() => _form?.ResumeLayout(true);

        public DockPanel AddPanel(DockingStyle style)
        {
            DockPanel panel = new DockPanel(this, (DockStyle)Enum.Parse(typeof(DockStyle), style.ToString()), false);
            _panels.Add(panel);
            if (_form == null) return panel;
            _form.Controls.Add(panel);
            int bars = int.MaxValue;
            foreach (Control c in _form.Controls)
                if (c != panel && !(c is DockPanel) && c.Dock != DockStyle.Fill && c.Dock != DockStyle.None)
                    bars = Math.Min(bars, _form.Controls.GetChildIndex(c));
            if (bars != int.MaxValue) _form.Controls.SetChildIndex(panel, bars);
            foreach (Control c in _form.Controls) if (c.Dock == DockStyle.Fill) { _form.Controls.SetChildIndex(c, 0); break; }
            return panel;
        }

        internal void Register(DockPanel panel) => _panels.Add(panel);

        public void Clear()
        {
            DockPanel[] panels = _panels.ToArray();
            _panels.Clear();
            _active = null;
            foreach (DockPanel p in panels) { p.Parent?.Controls.Remove(p); p.Dispose(); }
        }
    }

    /// <summary>
    /// A docked panel: a caption bar (Text and a close button) over the ControlContainer, where
    /// Controls.Add puts the content. A tab container instead shows its panels as tabs.
    /// </summary>
    public class DockPanel : Panel
    {
        private readonly DockManager _manager;
        private readonly Label _title;
        private readonly TabControl _tabs;
        private readonly List<DockPanel> _tabPanels = new List<DockPanel>();
        private DockPanel _host;
        private TabPage _page;
        private bool _building = true;

        internal DockPanel(DockManager manager, DockStyle dock, bool tabContainer)
        {
            _manager = manager;
            Dock = dock;
            Size = new Size(200, 200);
            if (tabContainer)
            {
                _tabs = new TabControl { Dock = DockStyle.Fill, Alignment = TabAlignment.Bottom };
                _tabs.SelectedIndexChanged += delegate { foreach (DockPanel p in _tabPanels) if (p._page == _tabs.SelectedTab) _manager.ActivePanel = p; };
                Controls.Add(_tabs);
            }
            else
            {
                ControlContainer = new ControlContainer { Dock = DockStyle.Fill };
                Panel caption = new Panel { Dock = DockStyle.Top, Height = 20, BackColor = SystemColors.ActiveCaption };
                _title = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ForeColor = SystemColors.ActiveCaptionText };
                Label close = new Label { Dock = DockStyle.Right, Width = 20, Text = "\u00d7", TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.ActiveCaptionText, Font = new Font(FontFamily.GenericSansSerif, 11f) };
                close.Click += delegate { ClosePanel(); };
                caption.Controls.Add(_title);
                caption.Controls.Add(close);
                Controls.Add(ControlContainer);
                Controls.Add(caption);
            }
            _building = false;
        }

        public ControlContainer ControlContainer { get; }
        /// <summary>
        /// This stub only stores FloatSize, and no panel here ever floats; in DevExpress it sets
        /// the size of the panel's floating window.
        /// </summary>
        public Size FloatSize { get; set; }

        public override string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                if (_title != null) _title.Text = value;
                if (_page != null) _page.Text = value;
            }
        }

        public new void Show()
        {
            Visible = true;
            if (_host == null) return;
            if (!_host._tabs.TabPages.Contains(_page))
            {
                int index = 0;
                foreach (DockPanel p in _host._tabPanels)
                {
                    if (p == this) break;
                    if (_host._tabs.TabPages.Contains(p._page)) index++;
                }
                _host._tabs.TabPages.Insert(index, _page);
            }
            _host.Visible = true;
            SelectTab();
        }

        /// <summary>Puts this panel and the given one as tabs into one place, where the given panel was.</summary>
        public void DockAsTab(DockPanel panel)
        {
            if (panel == null || panel == this || ControlContainer == null || panel.ControlContainer == null) return;
            DockPanel host = panel._host;
            if (host == null)
            {
                host = new DockPanel(_manager, panel.Dock, true) { Size = panel.Size };
                Control parent = panel.Parent;
                if (parent != null)
                {
                    int index = parent.Controls.GetChildIndex(panel);
                    parent.Controls.Add(host);
                    parent.Controls.SetChildIndex(host, index);
                }
                _manager.Register(host);
                host.AddTab(panel);
            }
            if (_host != null) { _host._tabs.TabPages.Remove(_page); _host._tabPanels.Remove(this); }
            host.AddTab(this);
        }

        private void AddTab(DockPanel panel)
        {
            panel.Parent?.Controls.Remove(panel);
            panel._host = this;
            panel._page = new TabPage(panel.Text);
            panel.Dock = DockStyle.Fill;
            panel._page.Controls.Add(panel);
            _tabPanels.Add(panel);
            _tabs.TabPages.Add(panel._page);
        }

        internal void SelectTab()
        {
            if (_host != null && _host._tabs.TabPages.Contains(_page)) _host._tabs.SelectedTab = _page;
        }

        private void ClosePanel()
        {
            Visible = false;
            if (_host == null) return;
            _host._tabs.TabPages.Remove(_page);
            if (_host._tabs.TabPages.Count == 0) _host.Visible = false;
        }

        protected override ControlCollection CreateControlsInstance() => new PanelControls(this);

        private class PanelControls : ControlCollection
        {
            private readonly DockPanel _owner;
            public PanelControls(DockPanel owner) : base(owner) { _owner = owner; }
            private ControlContainer Container => _owner._building ? null : _owner.ControlContainer;
            public override void Add(Control value) { if (Container == null) base.Add(value); else Container.Controls.Add(value); }
            public override void Remove(Control value) { if (Container != null && value?.Parent == Container) Container.Controls.Remove(value); else base.Remove(value); }
        }
    }
}
