/*
 * Puts a LocalizationControl into a shown form with the given items and the locales "", de and fr,
 * then reaches its private gridView by reflection. One test counts the rows left under several
 * SetFilter flag sets and checks that horizontal scrolling turns off column auto width. The other
 * test checks find, copy to all locales and do not translate, calling the control's private menu
 * handlers directly. Each test closes its form at the end.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Babylon.Tests
{
	public class LocalizationControlTests
	{
		/// <summary>
		/// The German text is set only when one is given, so a null german leaves the item with no
		/// de text.
		/// </summary>
		private static ResourceItem Item(string name, string neutral, string german)
		{
			ResourceItem item = new ResourceItem("Form1.resx", name, true);
			item.SetLocaleText("", neutral, true);
			if (german != null)
			{
				item.SetLocaleText("de", german, true);
			}
			return item;
		}

		private static LocalizationControl MakeControl(List<ResourceItem> items, out GridView view)
		{
			Form form = new Form();
			LocalizationControl control = new LocalizationControl();
			control.Dock = DockStyle.Fill;
			form.Controls.Add(control);
			control.Items = items;
			control.ActiveLocales = new List<string> { "", "de", "fr" };
			// The form is shown and pending messages are run before the view is read, so the grid
			// works on created controls.
			form.Show();
			Application.DoEvents();
			view = TestFiles.Get<GridView>(control, "gridView");
			return control;
		}

		[Fact]
		public void HidingEmptyItemsNarrowsEveryChosenCategory()
		{
			// The names end in Caption, Text, ToolTip and Tag, and a.Caption and d.Text have an
			// empty neutral text, so each flag set below leaves a different share of the six rows.
			List<ResourceItem> items = new List<ResourceItem>
			{
				Item("a.Caption", "", null), Item("b.Caption", "Caption", null), Item("c.Text", "Text", null),
				Item("d.Text", "", null), Item("e.ToolTip", "Tip", null), Item("f.Tag", "Tag", null)
			};
			GridView view;
			LocalizationControl control = MakeControl(items, out view);
			Assert.Equal(6, view.RowCount);
			control.SetFilter(true, true, false, false, false, false);
			Assert.Equal(2, view.RowCount);
			control.SetFilter(false, false, false, false, false, true);
			Assert.Equal(1, view.RowCount);
			control.SetFilter(false, false, false, false, false, false);
			Assert.Equal(4, view.RowCount);
			control.SetFilter(true, false, true, false, true, false);
			Assert.Equal(3, view.RowCount);

			control.EnableHorizontalScrolling = true;
			Assert.False(view.OptionsView.ColumnAutoWidth);
			control.FindForm().Close();
		}

		[Fact]
		public void GridCommandsCopyMarkAndFind()
		{
			List<ResourceItem> items = new List<ResourceItem> { Item("b.Text", "Beta", "Beta de"), Item("a.Text", "Alpha", null) };
			GridView view;
			LocalizationControl control = MakeControl(items, out view);
			// Row 0 shows Alpha although items[0] is b.Text, so grid rows are ordered apart from
			// the list. Row 1 is the b.Text item, which is why the find below lands there.
			Assert.Equal("Alpha", view.GetRowCellValue(0, view.Columns[3]));

			Assert.True(control.FindText("beta de", false, false, true, false));
			Assert.Equal(1, view.FocusedRowHandle);
			Assert.Equal("de", view.FocusedColumn.FieldName);
			Assert.False(control.FindText("BETA DE", false, false, true, true));
			control.FindText("a", false, true, false, false);
			// The search for "a" must leave at least three cells selected, so it marks more than
			// one match.
			Assert.True(view.GetSelectedCells().Length >= 3);

			view.ClearSelection();
			view.SelectCell(1, view.FocusedColumn);
			// Row 1 in the focused de column holds Beta de, which must be copied to fr and to the
			// neutral locale.
			TestFiles.Call(control, "copyToAllLocalesToolStripMenuItem_Click", null, null);
			Assert.Equal("Beta de", items[0].GetLocaleItem("fr").Text);
			Assert.Equal("Beta de", items[0].GetLocaleItem("").Text);

			view.ClearSelection();
			view.SelectCell(0, view.FocusedColumn);
			// The opening handler runs first, as a right click would, then the command marks the
			// row 0 item, which is items[1].
			TestFiles.Call(control, "contextMenuStrip_Opening", null, null);
			TestFiles.Call(control, "doNotTranslateToolStripMenuItem_Click", null, null);
			Assert.True(items[1].DoNotTranslate);
			control.FindForm().Close();
		}
	}
}
