/*
 * Exercises ResourceFileProject against .resx files written into a fresh temp folder: a neutral
 * Form1.resx with de and fr siblings is opened, edited, saved and reopened to check what reached
 * disk. Two tests go through the shared ProjectManager.Instance and LicenseManager.Instance, and
 * AnswerDialog watches Application.OpenForms, so the assembly attribute turns off parallel test
 * runs to keep these process-wide objects from being used by two tests at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Babylon.Tests
{
	public class ResourceFileTests
	{
		/// <summary>
		/// The neutral file has four entries, but its Size entry is not a text, so it shows up as
		/// the button's Width rather than as an item; fr gives $this.Text an empty value and de
		/// leaves it out.
		/// </summary>
		private static string MakeForm1(string folder)
		{
			TestFiles.WriteResx(Path.Combine(folder, "Form1.de.resx"), "button1.Text", "Knopf", "label1.Text", "Etikett");
			TestFiles.WriteResx(Path.Combine(folder, "Form1.fr.resx"), "button1.Text", "Bouton", "$this.Text", "");
			return TestFiles.WriteResx(Path.Combine(folder, "Form1.resx"), "button1.Text", "Button", "label1.Text", "Label",
				"button1.Size", "size:75, 23", "$this.Text", "Form");
		}

		[Fact]
		public void OpenEditSaveWritesTheLocaleFilesBack()
		{
			string folder = TestFiles.NewFolder();
			ResourceFileProject project = new ResourceFileProject(MakeForm1(folder));
			// Locales start with the empty neutral name and then list the cultures; items are
			// listed by name, so $this.Text comes before button1.Text.
			Assert.Equal(new[] { "", "de", "fr" }, project.Locales.ToArray());
			Assert.Equal(new[] { "$this.Text", "button1.Text", "label1.Text" }, project.Items.ConvertAll(i => i.Name).ToArray());
			ResourceItem button = project.Items[1];
			Assert.Equal(75, button.Width);
			Assert.Equal("Button", button.GetLocaleItem("").Text);
			Assert.Same(button.GetLocaleItem(""), button.GetLocaleItem(ResourceItem.NeutralLocale));

			bool hasChanged = false;
			project.HasChanged += delegate { hasChanged = true; };
			button.SetLocaleText("fr", "Bouton!", false);
			project.Items[2].SetLocaleText("fr", "Étiquette", false);
			// Both the HasChanged event and the Changed flag must react to an edit, and Save must
			// clear the flag.
			Assert.True(hasChanged && project.Changed);
			project.Save();
			Assert.False(project.Changed);

			ResourceFileProject reopened = new ResourceFileProject(Path.Combine(folder, "Form1.resx"));
			Assert.Equal("Bouton!", reopened.Items[1].GetLocaleItem("fr").Text);
			Assert.Equal("Étiquette", reopened.Items[2].GetLocaleItem("fr").Text);
			Assert.Equal("Knopf", reopened.Items[1].GetLocaleItem("de").Text);
			// An empty translation is written back and read as an empty text, not as a missing
			// locale item.
			Assert.Equal("", reopened.Items[0].GetLocaleItem("fr").Text);
		}

		[Fact]
		public void AnAddedLocaleGetsItsFileOnSaveAndARemovedOneLosesItsTexts()
		{
			string folder = TestFiles.NewFolder();
			ResourceFileProject project = new ResourceFileProject(MakeForm1(folder));
			project.AddLocale("it");
			project.Items[1].SetLocaleText("it", "Pulsante", false);
			// Removing fr drops its texts in memory, yet fr is still in the locale list after
			// reopening.
			project.RemoveLocale("fr");
			Assert.Null(project.Items[1].GetLocaleItem("fr"));
			project.Save();
			ResourceFileProject reopened = new ResourceFileProject(Path.Combine(folder, "Form1.resx"));
			Assert.Equal(new[] { "", "de", "fr", "it" }, reopened.Locales.ToArray());
			Assert.Equal("Pulsante", reopened.Items[1].GetLocaleItem("it").Text);
		}

		[Fact]
		public void AMissingOrBrokenResxShowsTheErrorBoxAndKeepsTheOpenProject()
		{
			string folder = TestFiles.NewFolder();
			Assert.True(ProjectManager.Instance.OpenResourceFile(MakeForm1(folder)));
			IProject open = ProjectManager.Instance.Project;
			File.WriteAllText(Path.Combine(folder, "Broken.resx"), "<root><data");

			bool result = true;
			// AnswerDialog presses OK on the error box; a non-null text proves a modal window
			// opened, and after both failures the open project must still be the current one.
			string box = TestFiles.AnswerDialog(() => result = ProjectManager.Instance.OpenResourceFile(Path.Combine(folder, "Missing.resx")), DialogResult.OK);
			Assert.False(result);
			Assert.NotNull(box);
			box = TestFiles.AnswerDialog(() => result = ProjectManager.Instance.OpenResourceFile(Path.Combine(folder, "Broken.resx")), DialogResult.OK);
			Assert.False(result);
			Assert.NotNull(box);
			Assert.Same(open, ProjectManager.Instance.Project);
			// Closing the project keeps the shared ProjectManager from carrying it into other
			// tests.
			ProjectManager.Instance.CloseProject();
		}

		[Fact]
		public void WithoutALicenceAFileTakesAtMostTenChanges()
		{
			string folder = TestFiles.NewFolder();
			List<string> entries = new List<string>();
			for (int i = 0; i < 12; i++)
			{
				entries.Add("text" + i.ToString("00"));
				entries.Add("Text " + i);
			}
			ResourceFileProject project = new ResourceFileProject(TestFiles.WriteResx(Path.Combine(folder, "Strings.resx"), entries.ToArray()));
			project.AddLocale("de");
			foreach (ResourceItem item in project.Items)
			{
				item.SetLocaleText("de", "Text", false);
			}
			Assert.False(LicenseManager.Instance.HasLicense());
			project.Save();
			// Twelve German texts were set, but only ten are found in the saved file when no
			// licence is installed.
			Assert.Equal(10, new ResourceFileProject(Path.Combine(folder, "Strings.resx")).Items.FindAll(i => i.GetLocaleItem("de") != null).Count);
		}
	}
}
