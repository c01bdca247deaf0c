using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;

namespace Babylon.VSProject
{
	/// <summary>
	/// Builds the satellite assemblies of a project's translations, so that .NET's ResourceManager
	/// finds them beside the project's own assembly.
	/// </summary>
	public class SatelliteAssembliesGenerator
	{
		/// <summary>
		/// Writes &lt;folder&gt;/&lt;locale&gt;/&lt;assemblyName&gt;.resources.dll for each locale
		/// but the neutral one. Each resource file becomes the resources the project's assembly
		/// names it by: the assembly name (the default root namespace), its folders and its name,
		/// e.g. "App.Forms.Main.de.resources" for "Forms\Main.resx".
		/// </summary>
		public static void Generate(Dictionary<string, List<ResourceItem>> groupedItems, List<string> locales, string assemblyName, string folder)
		{
			foreach (string locale in locales)
			{
				if (locale.Length == 0)
				{
					continue;
				}

				string localeFolder = Path.Combine(folder, locale);
				Directory.CreateDirectory(localeFolder);
				string filename = assemblyName + ".resources.dll";

				AssemblyName name = new AssemblyName(assemblyName + ".resources");
				name.CultureInfo = CultureInfo.GetCultureInfo(locale);
				name.Version = new Version(1, 0, 0, 0);
				AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, localeFolder);
				ModuleBuilder module = assembly.DefineDynamicModule(filename, filename);

				foreach (KeyValuePair<string, List<ResourceItem>> file in groupedItems)
				{
					string resourceName = assemblyName + "." + ResourceItemListTools.GetDottedFilename(Path.ChangeExtension(file.Key, null)) + "." + locale + ".resources";
					IResourceWriter writer = module.DefineResource(resourceName, resourceName, ResourceAttributes.Public);
					foreach (ResourceItem item in file.Value)
					{
						LocaleItem localeItem = item.GetLocaleItem(locale);
						if (localeItem != null && !string.IsNullOrEmpty(localeItem.Text))
						{
							writer.AddResource(item.Name, localeItem.Text);
						}
					}
				}
				assembly.Save(filename);
			}
		}
	}
}
