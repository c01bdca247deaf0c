/*
 * Shows one resource item's neutral text beside its text in a chosen translation locale, and
 * writes edits back into the item. SetLocaleItem fills both memo editors, and SaveData compares
 * each editor with the item's current text through GetText, writing only what differs.
 * SetLocaleItem overwrites the editors, so SaveData must run before switching items or edits are
 * lost.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Babylon
{
	/// <summary>
	/// The item edit panel: the focused item's neutral text beside its text in the focused locale.
	/// SaveData writes edits made here back into the item.
	/// </summary>
	public class ResourceItemEditControl : XtraUserControl
	{
		private LabelControl neutralLabelControl;
		private MemoEdit neutralMemoEdit;
		private LabelControl localeLabelControl;
		private MemoEdit localeMemoEdit;
		private TableLayoutPanel tableLayoutPanel;
		private ResourceItem _item;
		private string _locale;

		public ResourceItemEditControl()
		{
			InitializeComponent();
			// Starts with empty, disabled editors.
			SetLocaleItem(null, null);
		}

		/// <summary>
		/// Shows item's texts; the locale text is shown for a translation locale only. A null item
		/// clears both.
		/// </summary>
		public void SetLocaleItem(ResourceItem item, string locale)
		{
			_item = item;
			// The neutral locale counts as no locale, so the right-hand editor stays empty and
			// disabled.
			_locale = (locale == null || locale == ResourceItem.NeutralLocale) ? null : locale;
			neutralMemoEdit.Text = GetText("");
			neutralMemoEdit.Enabled = _item != null;
			// With no locale the label reads " []".
			localeLabelControl.Text = " [" + _locale + "]";
			localeMemoEdit.Text = _locale == null ? "" : GetText(_locale);
			localeMemoEdit.Enabled = _locale != null && _item != null;
		}

		/// <summary>
		/// Writes the texts changed in the panel into the item.
		/// </summary>
		public void SaveData()
		{
			if (_item == null)
			{
				return;
			}
			// An unedited panel leaves the item untouched. A missing text reads as "", so an empty
			// editor adds nothing.
			if (neutralMemoEdit.Text != GetText(""))
			{
				_item.SetLocaleText("", neutralMemoEdit.Text, false);
			}
			if (_locale != null && localeMemoEdit.Text != GetText(_locale))
			{
				_item.SetLocaleText(_locale, localeMemoEdit.Text, false);
			}
		}

		private string GetText(string locale)
		{
			LocaleItem localeItem = _item == null ? null : _item.GetLocaleItem(locale);
			// A missing item, locale item or text all read as "".
			return (localeItem == null || localeItem.Text == null) ? "" : localeItem.Text;
		}

		private void InitializeComponent()
		{
			this.neutralLabelControl = new LabelControl();
			this.neutralMemoEdit = new MemoEdit();
			this.localeLabelControl = new LabelControl();
			this.localeMemoEdit = new MemoEdit();
			this.tableLayoutPanel = new TableLayoutPanel();
			this.SuspendLayout();
			this.neutralLabelControl.Dock = DockStyle.Fill;
			this.neutralLabelControl.Text = " Invariant language";
			this.neutralMemoEdit.Dock = DockStyle.Fill;
			this.localeLabelControl.Dock = DockStyle.Fill;
			this.localeMemoEdit.Dock = DockStyle.Fill;
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel.RowCount = 2;
			this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
			this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.neutralLabelControl, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.neutralMemoEdit, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.localeLabelControl, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.localeMemoEdit, 1, 1);
			this.tableLayoutPanel.Dock = DockStyle.Fill;
			this.Controls.Add(this.tableLayoutPanel);
			this.Size = new System.Drawing.Size(840, 180);
			this.ResumeLayout(false);
		}
	}
}
