/*
 * Checks rules the program applies to single items and files without opening a project: how locale
 * and neutral names come from a .resx path, which category an item's name gives, how per-locale
 * statuses sum up over a locale list, what Verifier marks, and that a licence file failing its
 * check is refused.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Babylon.Tests
{
	public class RuleTests
	{
		[Fact]
		public void LocaleAndNeutralNamesFollowTheFileName()
		{
			// The locale is the part between the base name and .resx, and a folder in the path
			// does not affect it; a dotted base name such as My.Resources gives the neutral
			// locale.
			Assert.Equal("de", ResourceFile.GetLocaleNameFromResXFilename("Form1.de.resx"));
			Assert.Equal("de-AT", ResourceFile.GetLocaleNameFromResXFilename(@"Forms\Form1.de-AT.resx"));
			Assert.Equal("", ResourceFile.GetLocaleNameFromResXFilename("Form1.resx"));
			Assert.Equal("", ResourceFile.GetLocaleNameFromResXFilename("My.Resources.resx"));
			// The neutral name drops only the locale part and keeps the folder.
			Assert.Equal(@"Forms\Form1.resx", ResourceFile.GetNeutralLanguageNameFromResXFilename(@"Forms\Form1.de.resx"));
			Assert.Equal("My.Resources.resx", ResourceFile.GetNeutralLanguageNameFromResXFilename("My.Resources.resx"));
		}

		[Fact]
		public void TheCategoryFollowsTheItemsProperty()
		{
			// The category comes from the last part of the name; a name without a property, like
			// Greeting, counts as Text, and ToolTip is reported as Tooltip.
			Assert.Equal("Text", new ResourceItem("a.resx", "button1.Text", true).ResourceCategory);
			Assert.Equal("Tooltip", new ResourceItem("a.resx", "button1.ToolTip", true).ResourceCategory);
			Assert.Equal("EditMask", new ResourceItem("a.resx", "edit.Properties.EditMask", true).ResourceCategory);
			Assert.Equal("Text", new ResourceItem("a.resx", "Greeting", true).ResourceCategory);
			Assert.Equal("AccessibleName", new ResourceItem("a.resx", "button1.AccessibleName", true).ResourceCategory);
		}

		[Fact]
		public void StatusSummariesOverTheLocales()
		{
			List<string> locales = new List<string> { "", "de", "fr" };
			ResourceItem item = new ResourceItem("a.resx", "x", true);
			item.SetLocaleText("", "Text", true);
			Assert.Equal(TranslationStatus.ToBeTranslated, item.GetTranslationStatus(locales));
			Assert.Equal(QualityStatus.None, item.GetQualityStatus(locales));

			item.SetLocaleText("de", "Text de", true);
			Assert.Equal(TranslationStatus.PartiallyTranslated, item.GetTranslationStatus(locales));
			item.SetLocaleText("fr", "Text fr", true);
			item.GetLocaleItem("fr").QualityStatus = QualityStatus.Approved;
			Assert.Equal(TranslationStatus.Translated, item.GetTranslationStatus(locales));
			// fr is Approved but de is not, so the summary over the locales is ToReview.
			Assert.Equal(QualityStatus.ToReview, item.GetQualityStatus(locales));

			// Setting the neutral text to the same value leaves the status Translated; only a
			// different text marks the translations Changed.
			item.SetLocaleText("", "Text", false);
			Assert.Equal(TranslationStatus.Translated, item.GetTranslationStatus(locales));
			item.SetLocaleText("", "New text", false);
			Assert.Equal(TranslationStatus.Changed, item.GetTranslationStatus(locales));
			// The Changed mark is kept per locale: clearing it on de leaves fr Changed.
			item.GetLocaleItem("de").ClearChanged();
			Assert.Equal(TranslationStatus.Changed, item.GetLocaleItem("fr").TranslationStatus);

			item.DoNotTranslate = true;
			Assert.Equal(TranslationStatus.DoNotTranslate, item.GetTranslationStatus(locales));
		}

		[Fact]
		public void VerifyMarksPlaceholdersAndAccessKeysAndClearsFixedOnes()
		{
			ResourceItem format = new ResourceItem("a.resx", "msg", true);
			format.SetLocaleText("", "{0} of {1} files", true);
			format.SetLocaleText("de", "{0} von {2} Dateien", true);
			format.SetLocaleText("fr", "{1} sur {0} fichiers", true);
			ResourceItem key = new ResourceItem("a.resx", "button.Text", true);
			key.SetLocaleText("", "&Open", true);
			key.SetLocaleText("de", "Öffnen", true);
			key.SetLocaleText("fr", "&Ouvrir", true);
			key.GetLocaleItem("fr").QualityStatus = QualityStatus.Error;
			List<ResourceItem> items = new List<ResourceItem> { format, key };
			List<string> locales = new List<string> { "", "de", "fr" };

			// In format, de uses {2}, which the neutral text lacks, and becomes an Error with a
			// message, while fr only reorders {0} and {1} and stays ToReview; in key, de loses the
			// & access key of &Open and gets a Warning, and fr keeps the Error set by hand.
			new Verifier(items, locales).Verify();
			Assert.Equal(QualityStatus.Error, format.GetLocaleItem("de").QualityStatus);
			Assert.NotNull(format.GetLocaleItem("de").Error);
			Assert.Equal(QualityStatus.ToReview, format.GetLocaleItem("fr").QualityStatus);
			Assert.Equal(QualityStatus.Warning, key.GetLocaleItem("de").QualityStatus);
			Assert.Equal(QualityStatus.Error, key.GetLocaleItem("fr").QualityStatus);

			format.SetLocaleText("de", "{0} von {1} Dateien", false);
			format.GetLocaleItem("de").QualityStatus = QualityStatus.Error;
			// Once de's placeholders match again, a new run clears the message recorded by the
			// first run and sets de back to ToReview.
			new Verifier(items, locales).Verify();
			Assert.Null(format.GetLocaleItem("de").Error);
			Assert.Equal(QualityStatus.ToReview, format.GetLocaleItem("de").QualityStatus);
		}

		[Fact]
		public void ALicenceThatDoesNotVerifyIsRefused()
		{
			string folder = TestFiles.NewFolder();
			string forged = Path.Combine(folder, "license.xml");
			File.WriteAllText(forged, "<license><licensee>Someone</licensee><edition>Standard</edition><signature>"
				+ System.Convert.ToBase64String(new byte[256]) + "</signature></license>");
			File.WriteAllText(Path.Combine(folder, "broken.xml"), "no licence");
			// A well-formed licence whose signature check fails and a file that is not XML are
			// both refused, leaving no licence and no translator edition.
			Assert.False(LicenseManager.Instance.InstallLicense(forged));
			Assert.False(LicenseManager.Instance.InstallLicense(Path.Combine(folder, "broken.xml")));
			Assert.False(LicenseManager.Instance.HasLicense());
			Assert.False(LicenseManager.Instance.IsTranslatorEdition());
		}
	}
}
