/*
 * Drives MainForm through its private members by reflection and answers its message boxes with
 * AnswerDialog. The tests check the commands enabled at start and the demo caption. They open a
 * resx pair, a vslp and a vblp, then check the view type, panel count, enabled commands and title.
 * They close a project through the save question with Cancel, Yes and No, and check the help file
 * beside the program and SelectLocaleDlg's add and remove lists. The open project lives in the
 * shared ProjectManager.Instance, so tests that open one close it before they end.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Babylon.VSProject;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Babylon.Tests
{
	public class MainFormTests
	{
		/// <summary>
		/// Searches only the direct children of parent, not deeper levels, and gives null when no
		/// child has the text.
		/// </summary>
		private static TreeNode FindNode(TreeNode parent, string text)
		{
			foreach (TreeNode node in parent.Nodes)
			{
				if (node.Text == text)
				{
					return node;
				}
			}
			return null;
		}

		private static MainForm ShowMainForm()
		{
			// Shown opens the test host's first argument as a project, whose error box is answered.
			MainForm form = new MainForm();
			TestFiles.AnswerDialog(() => { form.Show(); Application.DoEvents(); }, DialogResult.OK);
			return form;
		}

		[Fact]
		public void StartsWithTheProjectCommandsDisabledAndTheDemoCaption()
		{
			MainForm form = ShowMainForm();
			Assert.True(TestFiles.Get<BarItem>(form, "newBarButtonItem").Enabled);
			Assert.True(TestFiles.Get<BarItem>(form, "openBarButtonItem").Enabled);
			foreach (string item in new[] { "saveBarButtonItem", "closeBarButtonItem", "addLocaleBarButtonItem", "synchBarButtonItem", "findBarButtonItem", "verifyBarButtonItem" })
			{
				Assert.False(TestFiles.Get<BarItem>(form, item).Enabled, item);
			}
			// Without a license the status item shows the demo license text from the resources.
			Assert.Equal(Babylon.Properties.Resources.txt_DemoLicense, TestFiles.Get<BarItem>(form, "licenseBarStaticItem").Caption);
			// Exit must end with the form disposed.
			TestFiles.Call(form, "Exit");
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void AnOpenedResxIsEditedSavedAndClosedWithTheSaveQuestion()
		{
			string folder = TestFiles.NewFolder();
			// A neutral Form1.resx and a German Form1.de.resx with the same key; opening the
			// neutral file brings in the de text, which the edit below changes.
			string resx = TestFiles.WriteResx(Path.Combine(folder, "Form1.resx"), "button1.Text", "Open");
			TestFiles.WriteResx(Path.Combine(folder, "Form1.de.resx"), "button1.Text", "Öffnen");
			MainForm form = ShowMainForm();
			TestFiles.Call(form, "OpenProject", resx);
			Assert.IsType<ResourceFileView>(TestFiles.Get<IView>(form, "_view"));
			Assert.Contains("Form1.resx", form.Text);
			Assert.True(TestFiles.Get<BarItem>(form, "findBarButtonItem").Enabled);
			// Synchronize is off for a single resx, while it is on for a vslp and off for a vblp
			// in the tests below.
			Assert.False(TestFiles.Get<BarItem>(form, "synchBarButtonItem").Enabled);

			ResourceItem item = TestFiles.Get<IView>(form, "_view").DisplayedResourceItems[0];
			item.SetLocaleText("de", "Aufmachen", false);
			Assert.True(TestFiles.Get<BarItem>(form, "saveBarButtonItem").Enabled);
			// Cancel to the save question makes CloseProject return false and keeps the project
			// open.
			TestFiles.AnswerDialog(() => Assert.False((bool)TestFiles.Call(form, "CloseProject")), DialogResult.Cancel);
			Assert.True(ProjectManager.Instance.IsProjectOpen());
			// Yes saves and closes, so the title falls back to Babylon and the de file holds the
			// edited text.
			TestFiles.AnswerDialog(() => Assert.True((bool)TestFiles.Call(form, "CloseProject")), DialogResult.Yes);
			Assert.False(ProjectManager.Instance.IsProjectOpen());
			Assert.Equal("Babylon", form.Text);
			Assert.Contains("Aufmachen", File.ReadAllText(Path.Combine(folder, "Form1.de.resx")));
			Assert.False(TestFiles.Get<BarItem>(form, "saveBarButtonItem").Enabled);
			form.Close();
		}

		[Fact]
		public void AnOpenedVslpShowsItsPanelsAndTheFileTreeNarrowsTheGrid()
		{
			string folder = TestFiles.NewFolder();
			string vslp = Path.Combine(folder, "App.vslp");
			VSLocalizationProjectSerializer.SerializeProject(vslp, new VSLocalizationProject(VSProjectTests.MakeVSProject(folder)));
			MainForm form = ShowMainForm();
			TestFiles.Call(form, "OpenProject", vslp);
			VSProjectView view = TestFiles.Get<VSProjectView>(form, "_view");
			// A VS project gives three window entries, as the binary project below does.
			Assert.Equal(3, TestFiles.Get<BarSubItem>(form, "windowsBarSubItem").ItemLinks.Count);
			Assert.Equal(3, view.DisplayedResourceItems.Count);
			Assert.True(TestFiles.Get<BarItem>(form, "synchBarButtonItem").Enabled);

			FileTreeControl tree = TestFiles.Get<FileTreeControl>(view, "_fileTreeControl");
			// The tree list's TreeView is its first child control, so selecting its nodes raises
			// the tree list's focus events.
			TreeView treeView = (TreeView)TestFiles.Get<Control>(tree, "treeList").Controls[0];
			// Selecting the Forms folder narrows the grid from three items to one.
			treeView.SelectedNode = FindNode(treeView.Nodes[0], "Forms");
			Assert.Equal("Forms", tree.GetSelectedFilePath());
			Assert.Single(view.DisplayedResourceItems);

			// No assertion follows: selecting the root and moving the focused row only have to run
			// without failing before the project is closed.
			treeView.SelectedNode = treeView.Nodes[0];
			TestFiles.Get<GridView>(TestFiles.Get<LocalizationControl>(view, "_localizationControl"), "gridView").FocusedRowHandle = 2;
			Application.DoEvents();
			TestFiles.Call(form, "CloseProject");
			form.Close();
		}

		[Fact]
		public void ANewProjectAfterAnOpenedOneIsUnsavedAndCancellingItsSaveKeepsItOpen()
		{
			string folder = TestFiles.NewFolder();
			string csproj = VSProjectTests.MakeVSProject(folder);
			string vslp = Path.Combine(folder, "App.vslp");
			VSLocalizationProjectSerializer.SerializeProject(vslp, new VSLocalizationProject(csproj));
			MainForm form = ShowMainForm();
			TestFiles.Call(form, "OpenProject", vslp);
			// Creating a project while one is open replaces it with a new, unsaved one, which has
			// no file name yet.
			Assert.True(ProjectManager.Instance.CreateVSLocalizationProject(csproj));
			Assert.Null(ProjectManager.Instance.ProjectFilename);

			Assert.True(ProjectManager.Instance.Project.Changed);
			// The answers are used in order: Yes to the save question, then Cancel to the next
			// dialog, so nothing is saved and the project stays open.
			TestFiles.AnswerDialog(() => Assert.False((bool)TestFiles.Call(form, "CloseProject")), DialogResult.Yes, DialogResult.Cancel);
			Assert.True(ProjectManager.Instance.IsProjectOpen());
			// No discards the unsaved project, so CloseProject succeeds.
			TestFiles.AnswerDialog(() => Assert.True((bool)TestFiles.Call(form, "CloseProject")), DialogResult.No);
			form.Close();
		}

		[Fact]
		public void AnOpenedBinaryProjectShowsItsItemsAndPanels()
		{
			string folder = TestFiles.NewFolder();
			string vblp = Path.Combine(folder, "Lib.vblp");
			Babylon.BinaryProject.BinaryLocalizationProjectSerializer.SerializeProject(vblp, new Babylon.BinaryProject.BinaryLocalizationProject(BinaryProjectTests.MakeAssembly(folder)));
			MainForm form = ShowMainForm();
			TestFiles.Call(form, "OpenProject", vblp);
			Assert.IsType<Babylon.BinaryProject.BinaryProjectView>(TestFiles.Get<IView>(form, "_view"));
			Assert.Equal(2, TestFiles.Get<IView>(form, "_view").DisplayedResourceItems.Count);
			Assert.Equal(3, TestFiles.Get<BarSubItem>(form, "windowsBarSubItem").ItemLinks.Count);
			Assert.False(TestFiles.Get<BarItem>(form, "synchBarButtonItem").Enabled);
			TestFiles.Call(form, "CloseProject");
			form.Close();
		}

		[Fact]
		public void TheHelpPageShipsBesideTheProgram()
		{
			// CodeBase is a file URI; LocalPath turns it into the folder path where
			// help/index.html must lie.
			Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(MainForm).Assembly.CodeBase).LocalPath), "help", "index.html")));
		}

		[Fact]
		public void AddLocaleOffersTheOtherCulturesAndRemoveOnlyTheProjectsOwn()
		{
			SelectLocaleDlg add = new SelectLocaleDlg();
			add.LocalesToExclude = new System.Collections.Generic.List<string> { "", "de" };
			// The load handler is called directly, so the dialog is never shown.
			TestFiles.Call(add, "SelectLocaleDlg_Load", null, System.EventArgs.Empty);
			ListBox.ObjectCollection offered = TestFiles.Get<ListBox>(add, "localesListBoxControl").Items;
			// Two locales are excluded, yet the count drops by only one, and no entry ends in
			// [de].
			Assert.Equal(GlobalizationTools.Instance.GetAllLocaleNames().Count - 1, offered.Count);
			Assert.DoesNotContain(offered.Cast<object>(), o => o.ToString().EndsWith("[de]"));

			SelectLocaleDlg remove = new SelectLocaleDlg();
			remove.LocalesToDisplay = new System.Collections.Generic.List<string> { "", "de", "fr" };
			TestFiles.Call(remove, "SelectLocaleDlg_Load", null, System.EventArgs.Empty);
			ListBox list = TestFiles.Get<ListBox>(remove, "localesListBoxControl");
			// Of the three locales given, the list holds two, and index 1 stands for fr.
			Assert.Equal(2, list.Items.Count);
			list.SelectedIndex = 1;
			remove.DialogResult = DialogResult.OK;
			// With DialogResult OK, the closing handler takes the selected entry as
			// SelectedLocale.
			TestFiles.Call(remove, "SelectLocaleDlg_FormClosing", null, new FormClosingEventArgs(CloseReason.UserClosing, false));
			Assert.Equal("fr", remove.SelectedLocale);
		}
	}
}
