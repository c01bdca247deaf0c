// Stand-in for DevExpress, which no package registry serves: the shared pieces (appearance, image
// collections, repository items, editor buttons, forms and the message box) built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.LookAndFeel
{
    internal static class LookAndFeelNamespace { }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum WordWrap { Default, NoWrap, Wrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Colours, font and text layout of a visual element.</summary>
    public class AppearanceObject
    {
        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
        }
        /// <summary>
        /// Setting BackColor or Font leaves Options.UseBackColor and Options.UseFont unchanged in
        /// this stub, while DevExpress turns the matching Use option on when the property is set.
        /// </summary>
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
    }

    /// <summary>Serialized image list data; the stand-in carries none.</summary>
    [Serializable]
    public class ImageCollectionStreamer { }

    /// <summary>A list of images shared by controls; a null ImageStream leaves it empty.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly List<Image> _images = new List<Image>();
        public ImageCollection() { }
        public ImageCollection(IContainer container) { if (container != null) container.Add(this); }
        /// <summary>
        /// Setting this loads nothing in this stub, so Images stays empty for any value; DevExpress
        /// fills the collection from the streamed data.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }
        public List<Image> Images { get { return _images; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Combo, Ellipsis, Delete, DropDown, SpinUp, SpinDown, SpinRight, SpinLeft, Search, Clear }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    /// <summary>A button shown beside an editor's text.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; Visible = true; Enabled = true; }
        /// <summary>
        /// imageAlignment is accepted but not kept in this stub, unlike DevExpress, where it places
        /// the button's image.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            DevExpress.Utils.HorzAlignment imageAlignment, Image image) : this(kind)
        {
            Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; Image = image;
        }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool IsLeft { get; set; }
        public Image Image { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) Add(b); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>Items of a combo box; Changed tells the editor showing them to reload.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        public event EventHandler Changed;
        public void AddRange(ICollection items) { foreach (object o in items) base.InsertItem(Count, o); OnChanged(); }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); OnChanged(); }
        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>An entry of an image combo box: the cell showing Value displays Description.</summary>
    public class ImageComboBoxItem
    {
        public string Description { get; set; }
        public int ImageIndex { get; set; }
        public object Value { get; set; }
        public override string ToString() { return Description; }
    }

    public class ImageComboBoxItemCollection : Collection<ImageComboBoxItem>
    {
        /// <summary>The item whose Value equals the given value, or null.</summary>
        public ImageComboBoxItem GetItem(object value)
        {
            foreach (ImageComboBoxItem item in this)
                if (object.Equals(item.Value, value)) return item;
            return null;
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor; an editor control reads them through Properties and reloads on
    /// PropertiesChanged, a grid column or bar item uses them to build its in-place editor.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool _readOnly;
        private bool _autoWidth;
        public string Name { get; set; }
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; OnPropertiesChanged(); } }
        public bool AutoWidth { get { return _autoWidth; } set { _autoWidth = value; OnPropertiesChanged(); } }
        public DevExpress.Utils.DefaultBoolean AllowNullInput { get; set; }
        public event EventHandler PropertiesChanged;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        protected void OnPropertiesChanged() { if (PropertiesChanged != null) PropertiesChanged(this, EventArgs.Empty); }
        public void RaiseKeyDown(object editor, KeyEventArgs e) { if (KeyDown != null) KeyDown(editor, e); }
        public void RaiseKeyUp(object editor, KeyEventArgs e) { if (KeyUp != null) KeyUp(editor, e); }
        public void BeginInit() { }
        public void EndInit() { OnPropertiesChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int _maxLength;
        private TextEditStyles _textEditStyle;
        public int MaxLength { get { return _maxLength; } set { _maxLength = value; OnPropertiesChanged(); } }
        public TextEditStyles TextEditStyle { get { return _textEditStyle; } set { _textEditStyle = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private bool _acceptsReturn = true;
        private bool _acceptsTab;
        public bool AcceptsReturn { get { return _acceptsReturn; } set { _acceptsReturn = value; OnPropertiesChanged(); } }
        public bool AcceptsTab { get { return _acceptsTab; } set { _acceptsTab = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection _buttons = new EditorButtonCollection();
        public EditorButtonCollection Buttons { get { return _buttons; } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBoxItemCollection _items = new ComboBoxItemCollection();
        private bool _sorted;
        public ComboBoxItemCollection Items { get { return _items; } }
        public bool Sorted { get { return _sorted; } set { _sorted = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        private readonly ImageComboBoxItemCollection _imageItems = new ImageComboBoxItemCollection();
        public new ImageComboBoxItemCollection Items { get { return _imageItems; } }
        public bool HotTrackItems { get; set; }
        public DevExpress.Utils.ImageCollection SmallImages { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption;
        public string Caption { get { return _caption; } set { _caption = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int _maximum = 100;
        private int _step = 10;
        public int Maximum { get { return _maximum; } set { _maximum = value; OnPropertiesChanged(); } }
        public int Step { get { return _step; } set { _step = value; OnPropertiesChanged(); } }
    }

    /// <summary>
    /// These three add no settings of their own in this stub; the DevExpress classes add
    /// editor-specific ones, such as a lookup's data source.
    /// </summary>
    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit { }
    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit { }
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly RadioGroupItemCollection _items = new RadioGroupItemCollection();
        public RadioGroupItemCollection Items { get { return _items; } }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        public void AddRange(RadioGroupItem[] items) { foreach (RadioGroupItem i in items) Add(i); }
    }

    /// <summary>Repository items owned by a grid or a ribbon.</summary>
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) Add(i); }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A plain Windows Forms form with no skinning, unlike DevExpress's XtraForm, which paints its
    /// frame with the current skin.
    /// </summary>
    public class XtraForm : Form { }

    /// <summary>
    /// Likewise a plain UserControl, with none of DevExpress's look-and-feel support.
    /// </summary>
    public class XtraUserControl : UserControl { }

    /// <summary>Shows a standard Windows Forms message box.</summary>
    public static class XtraMessageBox
    {
        /// <summary>
        /// Unlike DevExpress, which shows its own skinned dialog, both overloads pass their
        /// arguments straight to MessageBox.Show.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }
}
