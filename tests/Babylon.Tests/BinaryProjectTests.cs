/*
 * Builds a small Lib.dll at test time whose Lib.Strings.resources holds two strings, plus a German
 * satellite made from one ResourceItem. The first test checks what a BinaryLocalizationProject
 * reads from these files, and that a de edit and its quality status outlast SerializeProject and
 * DeserializeProject. The second test feeds a plain text file named as a DLL. MakeAssembly also
 * builds the binary project that MainFormTests opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;
using Babylon.BinaryProject;
using Babylon.VSProject;
using Xunit;

namespace Babylon.Tests
{
	public class BinaryProjectTests
	{
		/// <summary>
		/// Lib.dll with Lib.Strings.resources (greeting, farewell) and a de satellite assembly.
		/// </summary>
		internal static string MakeAssembly(string folder)
		{
			// AssemblyBuilderAccess.Save and AssemblyBuilder.Save exist only on .NET Framework, so
			// this helper needs that runtime.
			AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Lib"), AssemblyBuilderAccess.Save, folder);
			ModuleBuilder module = assembly.DefineDynamicModule("Lib.dll", "Lib.dll");
			IResourceWriter writer = module.DefineResource("Lib.Strings.resources", "", ResourceAttributes.Public);
			writer.AddResource("greeting", "Hello");
			writer.AddResource("farewell", "Goodbye");
			assembly.Save("Lib.dll");

			// Only greeting is passed to Generate with a German text; farewell is not among the
			// items given for the satellite.
			ResourceItem greeting = new ResourceItem("Strings.resx", "greeting", true);
			greeting.SetLocaleText("de", "Hallo", true);
			Dictionary<string, List<ResourceItem>> items = new Dictionary<string, List<ResourceItem>> { { "Strings.resx", new List<ResourceItem> { greeting } } };
			SatelliteAssembliesGenerator.Generate(items, new List<string> { "", "de" }, "Lib", folder);
			return Path.Combine(folder, "Lib.dll");
		}

		[Fact]
		public void AnAssemblysStringsAndSatellitesBecomeAProjectThatSurvivesSaveAndOpen()
		{
			string folder = TestFiles.NewFolder();
			BinaryLocalizationProject project = new BinaryLocalizationProject(MakeAssembly(folder));
			Assert.Equal(new[] { "", "de" }, project.Locales.ToArray());
			// Names come back sorted, farewell before greeting, even though greeting was written
			// first, so Items[1] below is greeting and Items[0] is farewell.
			Assert.Equal(new[] { "farewell", "greeting" }, project.Items.ConvertAll(i => i.Name).ToArray());
			Assert.Equal("Hallo", project.Items[1].GetLocaleItem("de").Text);
			Assert.Equal("Lib.Strings.resources", project.Items[1].ResourceName);

			// Per the assertions after the round trip, a text set with false as the last argument
			// comes back with QualityStatus.ToReview.
			project.Items[0].SetLocaleText("de", "Tschüss", false);
			string vblp = Path.Combine(folder, "Lib.vblp");
			BinaryLocalizationProjectSerializer.SerializeProject(vblp, project);
			BinaryLocalizationProject reopened = BinaryLocalizationProjectSerializer.DeserializeProject(vblp);
			Assert.Equal("Tschüss", reopened.Items[0].GetLocaleItem("de").Text);
			Assert.Equal(QualityStatus.ToReview, reopened.Items[0].GetLocaleItem("de").QualityStatus);
		}

		[Fact]
		public void AFileThatIsNoAssemblyIsRejected()
		{
			string text = Path.Combine(TestFiles.NewFolder(), "notes.dll");
			File.WriteAllText(text, "just text");
			// The exception carries the path of the rejected file.
			InvalidAssemblyException exc = Assert.Throws<InvalidAssemblyException>(() => new BinaryLocalizationProject(text));
			Assert.Equal(text, exc.Filename);
		}
	}
}
