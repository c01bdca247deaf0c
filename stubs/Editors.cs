// Stand-in for DevExpress, which no package registry serves: the editor controls (button, label,
// text, memo, button and combo editors, check box, group, panel, progress bar, list box) built on
// the Windows Forms controls. Each editor applies its Properties whenever they change.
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
        /// <summary>Copies the font and colours the appearance marks as used onto the control.</summary>
        internal static void Apply(Control control, AppearanceObject appearance)
        {
            if (appearance.Options.UseFont && appearance.Font != null) control.Font = appearance.Font;
            try
            {
                if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) control.BackColor = appearance.BackColor;
            }
            catch (ArgumentException) { } // the control does not support a transparent back colour
            if (!appearance.ForeColor.IsEmpty) control.ForeColor = appearance.ForeColor;
        }
    }

    public class SimpleButton : Button
    {
        private readonly AppearanceObject _appearance = new AppearanceObject();
        public AppearanceObject Appearance { get { return _appearance; } }
        protected override void OnCreateControl() { AppearanceHelper.Apply(this, _appearance); base.OnCreateControl(); }
    }

    public class LabelControl : Label
    {
        private readonly AppearanceObject _appearance = new AppearanceObject();
        private LabelAutoSizeMode _autoSizeMode;

        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get { return _appearance; } }

        /// <summary>Default and Horizontal size the label to its text, Vertical keeps the width and fits the height.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return _autoSizeMode; }
            set
            {
                _autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        private void FitHeight()
        {
            if (_autoSizeMode != LabelAutoSizeMode.Vertical || Width <= Padding.Horizontal) return;
            Size size = TextRenderer.MeasureText(Text ?? "", Font, new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak);
            int height = Math.Max(size.Height, Font.Height) + Padding.Vertical;
            if (Height != height) Height = height;
        }

        protected override void OnCreateControl() { AppearanceHelper.Apply(this, _appearance); base.OnCreateControl(); FitHeight(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitHeight(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }
    }

    /// <summary>A text box whose settings come from a RepositoryItemTextEdit.</summary>
    public class TextEdit : TextBox
    {
        private RepositoryItemTextEdit _properties;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        protected TextEdit(RepositoryItemTextEdit properties) { Bind(properties); }

        public RepositoryItemTextEdit Properties { get { return _properties; } }

        /// <summary>Makes the editor follow another repository item (the grid shares a column's item).</summary>
        internal void Bind(RepositoryItemTextEdit properties)
        {
            if (_properties != properties)
            {
                if (_properties != null) _properties.PropertiesChanged -= OnPropertiesChanged;
                _properties = properties;
                _properties.PropertiesChanged += OnPropertiesChanged;
            }
            ApplyProperties();
        }

        private void OnPropertiesChanged(object sender, EventArgs e) { ApplyProperties(); }

        protected virtual void ApplyProperties()
        {
            int maxLength = _properties.MaxLength > 0 ? _properties.MaxLength : int.MaxValue;
            if (MaxLength != maxLength) MaxLength = maxLength;
            bool noTyping = _properties.TextEditStyle != TextEditStyles.Standard;
            bool readOnly = _properties.ReadOnly || noTyping;
            if (ReadOnly != readOnly) ReadOnly = readOnly;
            if (noTyping && !_properties.ReadOnly) BackColor = SystemColors.Window;
        }

        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); _properties.RaiseKeyDown(this, e); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); _properties.RaiseKeyUp(this, e); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _properties != null) _properties.PropertiesChanged -= OnPropertiesChanged;
            base.Dispose(disposing);
        }
    }

    /// <summary>A multi-line, word-wrapping text editor.</summary>
    public class MemoEdit : TextEdit
    {
        /// <summary>Set by the grid's in-place editor, which shows no scroll bars.</summary>
        internal bool InGrid;

        public MemoEdit() : base(new RepositoryItemMemoEdit()) { }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected override void ApplyProperties()
        {
            if (!Multiline) Multiline = true;
            if (!WordWrap) WordWrap = true;
            ScrollBars bars = InGrid ? ScrollBars.None : ScrollBars.Vertical;
            if (ScrollBars != bars) ScrollBars = bars;
            base.ApplyProperties();
            RepositoryItemMemoEdit p = Properties;
            if (AcceptsReturn != p.AcceptsReturn) AcceptsReturn = p.AcceptsReturn;
            if (AcceptsTab != p.AcceptsTab) AcceptsTab = p.AcceptsTab;
        }
    }

    /// <summary>A text editor with the buttons of Properties.Buttons inside its right (or left) edge.</summary>
    public class ButtonEdit : TextEdit
    {
        public ButtonEdit() : base(new RepositoryItemButtonEdit()) { }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        public event ButtonPressedEventHandler ButtonClick;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                Control old = Controls[i];
                if (!(old.Tag is EditorButton)) continue;
                Controls.RemoveAt(i);
                old.Dispose();
            }
            foreach (EditorButton button in Properties.Buttons)
            {
                if (!button.Visible) continue;
                EditorButton b = button;
                var control = new Button
                {
                    Tag = b, TabStop = false, Cursor = Cursors.Default, Enabled = b.Enabled, Image = b.Image,
                    Text = b.Image == null ? ButtonText(b) : "", Width = b.Width > 0 ? b.Width : 22,
                    Dock = b.IsLeft ? DockStyle.Left : DockStyle.Right,
                };
                control.Click += delegate { OnButtonClick(b); };
                Controls.Add(control);
            }
        }

        private static string ButtonText(EditorButton b)
        {
            if (!string.IsNullOrEmpty(b.Caption)) return b.Caption;
            switch (b.Kind)
            {
                case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "v";
                case ButtonPredefines.Up: return "^";
                case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "x";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.OK: return "OK";
                case ButtonPredefines.Left: return "<";
                case ButtonPredefines.Right: return ">";
                default: return "...";
            }
        }

        protected virtual void OnButtonClick(EditorButton button)
        {
            if (ButtonClick != null) ButtonClick(this, new ButtonPressedEventArgs(button));
        }
    }

    /// <summary>A combo box listing Properties.Items; DisableTextEditor makes it a drop-down list.</summary>
    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox _properties = new RepositoryItemComboBox();

        public ComboBoxEdit()
        {
            _properties.PropertiesChanged += delegate { ApplyProperties(); };
            _properties.Items.Changed += delegate { ReloadItems(); };
            ApplyProperties();
        }

        public RepositoryItemComboBox Properties { get { return _properties; } }

        private void ApplyProperties()
        {
            ComboBoxStyle style = _properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (DropDownStyle != style) DropDownStyle = style;
            if (Sorted != _properties.Sorted) Sorted = _properties.Sorted;
            if (Enabled == _properties.ReadOnly) Enabled = !_properties.ReadOnly;
        }

        private void ReloadItems()
        {
            object selected = SelectedItem;
            BeginUpdate();
            Items.Clear();
            foreach (object item in _properties.Items) Items.Add(item);
            EndUpdate();
            if (selected != null && Items.IndexOf(selected) >= 0) SelectedItem = selected;
        }
    }

    /// <summary>A check box whose caption is Properties.Caption (the same as Text).</summary>
    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit _properties = new RepositoryItemCheckEdit();

        public CheckEdit() { _properties.PropertiesChanged += delegate { ApplyProperties(); }; }

        public RepositoryItemCheckEdit Properties { get { return _properties; } }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                if (_properties.Caption != value) _properties.Caption = value;
            }
        }

        private void ApplyProperties()
        {
            string caption = _properties.Caption ?? "";
            if (base.Text != caption) base.Text = caption;
            if (AutoSize != _properties.AutoWidth) AutoSize = _properties.AutoWidth;
            AutoCheck = !_properties.ReadOnly;
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private readonly AppearanceObject _appearance = new AppearanceObject();
        public AppearanceObject Appearance { get { return _appearance; } }
        public void BeginInit() { }
        public void EndInit() { AppearanceHelper.Apply(this, _appearance); }
    }

    /// <summary>A progress bar; Position is its value, Properties give Maximum and Step.</summary>
    public class ProgressBarControl : ProgressBar
    {
        private readonly RepositoryItemProgressBar _properties = new RepositoryItemProgressBar();

        public ProgressBarControl()
        {
            _properties.PropertiesChanged += delegate { ApplyProperties(); };
            ApplyProperties();
        }

        public RepositoryItemProgressBar Properties { get { return _properties; } }

        public int Position
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        private void ApplyProperties()
        {
            Maximum = Math.Max(Minimum, _properties.Maximum);
            Step = _properties.Step;
        }
    }

    /// <summary>A list box whose SelectedValue is the selected item.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private BorderStyles _borderStyle;

        public new BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Default || value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public new object SelectedValue
        {
            get { return SelectedItem; }
            set { SelectedItem = value; }
        }

        public new event EventHandler SelectedValueChanged;

        /// <summary>Horizontal scroll offset in pixels; the stand-in keeps it only as a setting.</summary>
        public int LeftCoord { get; set; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedValueChanged != null) SelectedValueChanged(this, e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
