/*
 * Builds a small C# project in a temp folder and checks how VSLocalizationProject reads its .resx
 * files, keeps edits through a .vslp save and reopen, follows changes to the neutral files, writes
 * locale files back and generates satellite assemblies. Each test works in its own new folder, so
 * files one test rewrites never reach another.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using Babylon.VSProject;
using Xunit;

namespace Babylon.Tests
{
	public class VSProjectTests
	{
		/// <summary>
		/// App.csproj listing Main.resx and Forms\Dialog.resx; Main has a de file, Dialog a de and
		/// an fr file.
		/// </summary>
		internal static string MakeVSProject(string folder, bool listResources = true)
		{
			TestFiles.WriteResx(Path.Combine(folder, "Main.resx"), "title.Text", "Title", "ok.Text", "OK");
			TestFiles.WriteResx(Path.Combine(folder, "Main.de.resx"), "title.Text", "Titel");
			TestFiles.WriteResx(Path.Combine(folder, "Forms", "Dialog.resx"), "msg", "Hello {0}");
			TestFiles.WriteResx(Path.Combine(folder, "Forms", "Dialog.de.resx"), "msg", "Hallo {0}");
			// Dialog.fr.resx is not listed in the project, yet fr appears among the locales, so
			// locale files are found beside a listed neutral file.
			TestFiles.WriteResx(Path.Combine(folder, "Forms", "Dialog.fr.resx"), "msg", "Bonjour {0}");
			// A .resx under obj must be left out even when the folder tree is read.
			TestFiles.WriteResx(Path.Combine(folder, "obj", "Stale.resx"), "old", "Old");
			// With listResources false the project has no ItemGroup, and the resources must come
			// from reading the folder.
			string items = listResources ? "<ItemGroup><EmbeddedResource Include=\"Main.resx\" /><EmbeddedResource Include=\"Forms\\Dialog.resx\" /><EmbeddedResource Include=\"Forms\\Dialog.de.resx\" /></ItemGroup>" : "";
			string csproj = Path.Combine(folder, "App.csproj");
			File.WriteAllText(csproj, "<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\"><PropertyGroup><AssemblyName>App</AssemblyName></PropertyGroup>" + items + "</Project>");
			return csproj;
		}

		[Fact]
		public void NewProjectReadsTheResourcesAndSurvivesSaveAndOpen()
		{
			string folder = TestFiles.NewFolder();
			VSLocalizationProject project = new VSLocalizationProject(MakeVSProject(folder));
			Assert.Equal("App", project.Name);
			Assert.Equal("App", project.AssemblyName);
			Assert.Equal(new[] { "", "de", "fr" }, project.Locales.ToArray());
			// Names are relative to the project folder with the separator turned into a dot, and
			// they are sorted, so Forms.Dialog.resx comes first.
			Assert.Equal(new[] { "Forms.Dialog.resx", "Main.resx" }, project.GetResourceFilenamesSorted().ToArray());
			// title.Text and ok.Text come from Main and msg from Dialog; the locale files add
			// locale items, not items.
			Assert.Equal(3, project.Items.Count);
			Assert.Equal("Bonjour {0}", project.Items.Find(i => i.Name == "msg").GetLocaleItem("fr").Text);
			// A filter of Forms returns only msg, and Main.resx returns both Main items.
			Assert.Single(ResourceItemListTools.GetResourceItemsByFilename(project.Items, "Forms"));
			Assert.Equal(2, ResourceItemListTools.GetResourceItemsByFilename(project.Items, "Main.resx").Count);

			ResourceItem ok = project.Items.Find(i => i.Name == "ok.Text");
			ok.SetLocaleText("de", "OK", false);
			ok.GetLocaleItem("de").QualityStatus = QualityStatus.Approved;
			ok.DoNotTranslate = true;
			// An empty fr text is saved as untranslated: after reopening, its quality is
			// NotApplicable and it is ToBeTranslated again.
			ok.SetLocaleText("fr", "", false);
			Assert.True(project.Changed);
			string vslp = Path.Combine(folder, "App.vslp");
			VSLocalizationProjectSerializer.SerializeProject(vslp, project);
			// Serializing clears Changed, and a freshly read project stays unchanged until the
			// next edit.
			Assert.False(project.Changed);

			VSLocalizationProject reopened = VSLocalizationProjectSerializer.DeserializeProject(vslp);
			Assert.Equal(project.Locales, reopened.Locales);
			ResourceItem reopenedOk = reopened.Items.Find(i => i.Name == "ok.Text");
			Assert.Equal(QualityStatus.Approved, reopenedOk.GetLocaleItem("de").QualityStatus);
			Assert.True(reopenedOk.DoNotTranslate);
			Assert.Equal(QualityStatus.NotApplicable, reopenedOk.GetLocaleItem("fr").QualityStatus);
			Assert.Equal(TranslationStatus.ToBeTranslated, reopenedOk.GetLocaleItem("fr").TranslationStatus);
			Assert.False(reopened.Changed);
			reopenedOk.SetLocaleText("fr", "D'accord", false);
			Assert.True(reopened.Changed);
		}

		[Fact]
		public void AProjectListingNoResourcesReadsItsFolderTreeButNotObj()
		{
			VSLocalizationProject project = new VSLocalizationProject(MakeVSProject(TestFiles.NewFolder(), false));
			Assert.Equal(new[] { "Forms.Dialog.resx", "Main.resx" }, project.GetResourceFilenamesSorted().ToArray());
		}

		[Fact]
		public void AMissingOrBrokenProjectFileThrowsBabylonsFileExceptions()
		{
			string folder = TestFiles.NewFolder();
			// A missing .csproj or .vslp throws FileNotFoundException, while a truncated .vslp
			// throws the program's FileReadException.
			Assert.Throws<FileNotFoundException>(() => new VSLocalizationProject(Path.Combine(folder, "None.csproj")));
			Assert.Throws<FileNotFoundException>(() => VSLocalizationProjectSerializer.DeserializeProject(Path.Combine(folder, "None.vslp")));
			File.WriteAllText(Path.Combine(folder, "Broken.vslp"), "<VSLocalizationProject><Items>");
			Assert.Throws<FileReadException>(() => VSLocalizationProjectSerializer.DeserializeProject(Path.Combine(folder, "Broken.vslp")));
		}

		[Fact]
		public void SynchronizeAddsRemovesAndMarksChangedNeutralTexts()
		{
			string folder = TestFiles.NewFolder();
			VSLocalizationProject project = new VSLocalizationProject(MakeVSProject(folder));
			project.Items.Find(i => i.Name == "title.Text").SetLocaleText("de", "Mein Titel", false);
			// Main.resx is rewritten without ok.Text, with a new cancel.Text and with a different
			// title, after de already had its own title.
			TestFiles.WriteResx(Path.Combine(folder, "Main.resx"), "title.Text", "New title", "cancel.Text", "Cancel");
			project.SynchronizeWithVSProject();

			Assert.Null(project.Items.Find(i => i.Name == "ok.Text"));
			Assert.NotNull(project.Items.Find(i => i.Name == "cancel.Text"));
			LocaleItem title = project.Items.Find(i => i.Name == "title.Text").GetLocaleItem("de");
			Assert.Equal("Mein Titel", title.Text);
			// The German title keeps its text but is marked Changed because its neutral text
			// changed; msg's German text, whose neutral file was not touched, stays Translated.
			Assert.Equal(TranslationStatus.Changed, title.TranslationStatus);
			Assert.Equal(TranslationStatus.Translated, project.Items.Find(i => i.Name == "msg").GetLocaleItem("de").TranslationStatus);
			Assert.True(project.Changed);
		}

		[Fact]
		public void UpdateWritesTheChosenLocalesFilesAndCreatesMissingOnes()
		{
			string folder = TestFiles.NewFolder();
			VSLocalizationProject project = new VSLocalizationProject(MakeVSProject(folder));
			project.Items.Find(i => i.Name == "ok.Text").SetLocaleText("fr", "D'accord", false);
			project.Items.Find(i => i.Name == "title.Text").SetLocaleText("de", "Überschrift", false);
			// Only de and fr are written; Main had no fr file, so Main.fr.resx must be created for
			// the new French text.
			project.UpdateResourceFiles(new List<string> { "de", "fr" });

			VSLocalizationProject reread = new VSLocalizationProject(Path.Combine(folder, "App.csproj"));
			Assert.True(File.Exists(Path.Combine(folder, "Main.fr.resx")));
			Assert.Equal("D'accord", reread.Items.Find(i => i.Name == "ok.Text").GetLocaleItem("fr").Text);
			Assert.Equal("Überschrift", reread.Items.Find(i => i.Name == "title.Text").GetLocaleItem("de").Text);
		}

		[Fact]
		public void GenerateWritesSatelliteAssembliesThatHoldTheTranslations()
		{
			string folder = TestFiles.NewFolder();
			VSLocalizationProject project = new VSLocalizationProject(MakeVSProject(folder));
			// Satellites go to one culture folder per locale under folder, and each is named after
			// AssemblyName with .resources.dll.
			SatelliteAssembliesGenerator.Generate(ResourceItemListTools.GetAllResourceItemsGroupedByFilename(project.Items), project.Locales, project.AssemblyName, folder);

			Assembly satellite = Assembly.Load(File.ReadAllBytes(Path.Combine(folder, "fr", "App.resources.dll")));
			Assert.Equal("fr", satellite.GetName().CultureInfo.Name);
			// The manifest resource name joins the assembly name, the file's folder, its base name
			// and the culture: App, Forms, Dialog, fr.
			using (ResourceReader reader = new ResourceReader(satellite.GetManifestResourceStream("App.Forms.Dialog.fr.resources")))
			{
				string type;
				byte[] data;
				// GetResourceData returns the entry's stored bytes rather than a string, so the
				// check looks for the text inside them.
				reader.GetResourceData("msg", out type, out data);
				Assert.Contains("Bonjour", System.Text.Encoding.UTF8.GetString(data));
			}
			Assert.True(File.Exists(Path.Combine(folder, "de", "App.resources.dll")));
		}
	}
}
