/*
 * Saves a project made by MakeVSProject as Source.vslp and writes a Broken.vslp that holds plain
 * text. It then opens a fresh project from the same csproj in the shared ProjectManager.Instance
 * and drives ImportDlg's private members by reflection. The broken file must bring up a box, which
 * is answered with OK. The project is closed at the end so the shared instance is free for the
 * next test.
 */
using System.IO;
using System.Windows.Forms;
using Babylon.VSProject;
using Xunit;

namespace Babylon.Tests
{
	public class ImportTests
	{
		[Fact]
		public void ImportCopiesASourceLocaleIntoATargetLocaleAndABrokenFileShowsTheErrorBox()
		{
			string folder = TestFiles.NewFolder();
			string csproj = VSProjectTests.MakeVSProject(folder);
			string source = Path.Combine(folder, "Source.vslp");
			VSLocalizationProjectSerializer.SerializeProject(source, new VSLocalizationProject(csproj));
			string broken = Path.Combine(folder, "Broken.vslp");
			File.WriteAllText(broken, "no project");
			Assert.True(ProjectManager.Instance.CreateVSLocalizationProject(csproj));
			VSLocalizationProject open = (VSLocalizationProject)ProjectManager.Instance.Project;

			ImportDlg dlg = new ImportDlg();
			OpenFileDialog openFileDialog = TestFiles.Get<OpenFileDialog>(dlg, "openFileDialog");
			Control selectFile = TestFiles.Get<Control>(dlg, "selectFileButtonEdit");
			openFileDialog.FileName = selectFile.Text = broken;
			Assert.NotNull(TestFiles.AnswerDialog(() => TestFiles.Call(dlg, "PopulateSourceComboBox"), DialogResult.OK));

			openFileDialog.FileName = selectFile.Text = source;
			TestFiles.Call(dlg, "PopulateSourceComboBox");
			// fr is the source locale and it the target. The source's fr text for msg, Bonjour
			// {0}, must arrive as the it text, add it to the project's locales and mark the
			// project changed.
			string result = TestFiles.AnswerDialog(() => TestFiles.Call(dlg, "ImportFromVSLocalizationProject", "fr", "it"), DialogResult.OK);
			Assert.NotNull(result);
			Assert.Equal("Bonjour {0}", open.Items.Find(i => i.Name == "msg").GetLocaleItem("it").Text);
			Assert.Contains("it", open.Locales);
			Assert.True(open.Changed);
			ProjectManager.Instance.CloseProject();
		}
	}
}
