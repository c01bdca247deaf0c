// Stand-in for DevExpress, which no package registry serves: the editor controls (button, label, text,
// memo, button and combo editors, check box, group, panel, progress bar, list box) on the Windows Forms
// controls. Each editor applies its Properties whenever they change.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    internal static class AppearanceHelper
    {
        // Copies the font and colours the appearance marks as used onto the control.
        internal static void Apply(Control control, AppearanceObject appearance)
        {
            if (appearance.Options.UseFont && appearance.Font != null) control.Font = appearance.Font;
            if (!appearance.ForeColor.IsEmpty) control.ForeColor = appearance.ForeColor;
            try { if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) control.BackColor = appearance.BackColor; }
            catch (ArgumentException) { } // no transparent back colour on this control
        }
    }

    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        protected override void OnCreateControl() { AppearanceHelper.Apply(this, Appearance); base.OnCreateControl(); }
    }

    /// <summary>Default and Horizontal size the label to its text; Vertical keeps the width and fits the height.</summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode _autoSizeMode;
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public LabelAutoSizeMode AutoSizeMode
        {
            get => _autoSizeMode;
            set { _autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); }
        }

        private void FitHeight()
        {
            if (_autoSizeMode != LabelAutoSizeMode.Vertical || Width <= Padding.Horizontal) return;
            int height = Padding.Vertical + Math.Max(Font.Height, TextRenderer.MeasureText(Text, Font, new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak).Height);
            if (Height != height) Height = height;
        }

        protected override void OnCreateControl() { AppearanceHelper.Apply(this, Appearance); base.OnCreateControl(); FitHeight(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitHeight(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }
    }

    /// <summary>A text box whose settings come from a RepositoryItemTextEdit; its keys reach the item's KeyDown/KeyUp.</summary>
    public class TextEdit : TextBox
    {
        private RepositoryItemTextEdit _properties;
        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        protected TextEdit(RepositoryItemTextEdit properties) { Bind(properties); }
        public RepositoryItemTextEdit Properties => _properties;

        // Makes the editor follow another repository item (the grid's editor follows its column's item).
        internal void Bind(RepositoryItemTextEdit properties)
        {
            if (_properties != null) _properties.PropertiesChanged -= OnPropertiesChanged;
            _properties = properties;
            _properties.PropertiesChanged += OnPropertiesChanged;
            ApplyProperties();
        }

        private void OnPropertiesChanged(object sender, EventArgs e) => ApplyProperties();

        protected virtual void ApplyProperties()
        {
            int maxLength = _properties.MaxLength > 0 ? _properties.MaxLength : int.MaxValue;
            bool noTyping = _properties.TextEditStyle != TextEditStyles.Standard;
            if (MaxLength != maxLength) MaxLength = maxLength;
            if (ReadOnly != (_properties.ReadOnly || noTyping)) ReadOnly = _properties.ReadOnly || noTyping;
            if (noTyping && !_properties.ReadOnly) BackColor = SystemColors.Window;
        }

        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); _properties.RaiseKeyDown(this, e); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); _properties.RaiseKeyUp(this, e); }
        protected override void Dispose(bool disposing) { if (disposing) _properties.PropertiesChanged -= OnPropertiesChanged; base.Dispose(disposing); }
    }

    /// <summary>A multi-line, word-wrapping text editor.</summary>
    public class MemoEdit : TextEdit
    {
        internal bool InGrid; // the grid's in-place editor shows no scroll bars

        public MemoEdit() : base(new RepositoryItemMemoEdit()) { }
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        // Only changed values are set: a TextBox recreates its window for some of them.
        protected override void ApplyProperties()
        {
            ScrollBars bars = InGrid ? ScrollBars.None : ScrollBars.Vertical;
            if (!Multiline) Multiline = true;
            if (!WordWrap) WordWrap = true;
            if (ScrollBars != bars) ScrollBars = bars;
            base.ApplyProperties();
            if (AcceptsReturn != Properties.AcceptsReturn) AcceptsReturn = Properties.AcceptsReturn;
            if (AcceptsTab != Properties.AcceptsTab) AcceptsTab = Properties.AcceptsTab;
        }
    }

    /// <summary>A text editor with the buttons of Properties.Buttons inside its edge; they raise ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        public ButtonEdit() : base(new RepositoryItemButtonEdit()) { }
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            for (int i = Controls.Count - 1; i >= 0; i--) if (Controls[i].Tag is EditorButton) Controls[i].Dispose();
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                bool arrow = b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown || b.Kind == ButtonPredefines.Down;
                // A bordered label: unlike a Button it draws its caption without padding in the low text box.
                var button = new Label
                {
                    Tag = b, Enabled = b.Enabled, Image = b.Image, Text = b.Image != null ? "" : b.Caption ?? (arrow ? "v" : "..."),
                    Width = b.Width > 0 ? b.Width : 22, Dock = b.IsLeft ? DockStyle.Left : DockStyle.Right, BorderStyle = BorderStyle.Fixed3D,
                    TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Default, BackColor = SystemColors.Control, ForeColor = SystemColors.ControlText,
                };
                button.Click += delegate { ButtonClick?.Invoke(this, new ButtonPressedEventArgs(b)); };
                Controls.Add(button);
            }
        }
    }

    /// <summary>A combo box showing Properties.Items; DisableTextEditor makes it a drop-down list.</summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties.PropertiesChanged += delegate { ApplyProperties(); };
            Properties.Items.Changed += delegate { ReloadItems(); };
            ApplyProperties();
        }

        public RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();

        private void ApplyProperties()
        {
            ComboBoxStyle style = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (DropDownStyle != style) DropDownStyle = style;
            if (Sorted != Properties.Sorted) Sorted = Properties.Sorted;
        }

        private void ReloadItems()
        {
            object selected = SelectedItem;
            BeginUpdate();
            Items.Clear();
            foreach (object item in Properties.Items) Items.Add(item);
            EndUpdate();
            if (selected != null && Items.Contains(selected)) SelectedItem = selected;
        }
    }

    /// <summary>A check box whose caption is Properties.Caption (the same as Text).</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties.PropertiesChanged += delegate { ApplyProperties(); }; }
        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public override string Text { get => base.Text; set { base.Text = value; if (Properties.Caption != value) Properties.Caption = value; } }

        private void ApplyProperties()
        {
            if (base.Text != (Properties.Caption ?? "")) base.Text = Properties.Caption ?? "";
            AutoSize = Properties.AutoWidth;
            AutoCheck = !Properties.ReadOnly;
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() => AppearanceHelper.Apply(this, Appearance);
    }

    /// <summary>A progress bar; Position is its value, Properties give Maximum and Step.</summary>
    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { Properties.PropertiesChanged += delegate { ApplyProperties(); }; ApplyProperties(); }
        public RepositoryItemProgressBar Properties { get; } = new RepositoryItemProgressBar();
        public int Position { get => Value; set => Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        private void ApplyProperties() { Maximum = Math.Max(Minimum, Properties.Maximum); Step = Properties.Step; }
    }

    /// <summary>A list box whose SelectedValue is the selected item.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private BorderStyles _borderStyle;

        public new BorderStyles BorderStyle
        {
            get => _borderStyle;
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Default || value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public new object SelectedValue { get => SelectedItem; set => SelectedItem = value; }
        public new event EventHandler SelectedValueChanged;
        public int LeftCoord { get; set; } // horizontal scroll offset; kept only as a setting
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); SelectedValueChanged?.Invoke(this, e); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
