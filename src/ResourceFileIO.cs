using System;
using System.Collections.Generic;
using System.IO;

namespace Babylon
{
	/// <summary>
	/// Summary description for ResourceFileIO.
	/// </summary>
	internal class ResourceFileIO
	{
		/// <summary>
		/// Merges the text entries of one resx file into items, which must stay sorted for
		/// BinarySearch; a name already present gets this file's locale text added instead of a
		/// duplicate entry.
		/// </summary>
		public static void ReadResourceFile(List<ResourceItem> items, string filename, string baseDir)
		{
			if (items == null)
			{ 
				throw new ArgumentNullException("items") ;
			}

			if (filename == null)
			{
				throw new ArgumentNullException("filename") ;
			}

			if (baseDir == null)
			{
				throw new ArgumentNullException("baseDir") ;
			}

			string localeName = null ;		// Name of the locale if it's a localized file

			localeName = ResourceFile.GetLocaleNameFromResXFilename(filename) ;

			System.Xml.XmlDocument doc = new System.Xml.XmlDocument() ;
			doc.Load(Path.Combine(baseDir, filename)) ;
			// Only plain string entries are read; data elements with a type or mimetype attribute
			// hold sizes, images and other non-text values.
			string xpath = "/root/data/value[ancestor::data[not(@type) and not(@mimetype)]]" ;
			System.Xml.XmlNodeList nodeList = doc.SelectNodes(xpath) ;

			foreach (System.Xml.XmlNode valueNode in nodeList)
			{
				string resourceItemValue = valueNode.InnerText ;
				string resourceItemName = valueNode.ParentNode.Attributes["name"].InnerText ;
				
				// we do not want system resources that start with >> so ignore those
				if (!resourceItemName.StartsWith(">>"))
				{
					ResourceItem resourceItem = new ResourceItem(ResourceFile.GetNeutralLanguageNameFromResXFilename(filename)
						, resourceItemName, true) ;
					int index = items.BinarySearch(resourceItem) ;

					if (index >= 0)
					{// item already exist, make sure it's localized
						items[index].SetLocaleText(localeName, resourceItemValue,true) ;
					}
					else
					{
						resourceItem.SetLocaleText(localeName, resourceItemValue,true) ;
						// A negative BinarySearch result is the bitwise complement of the
						// insertion point, so inserting at ~index keeps the list sorted.
						items.Insert(~index, resourceItem) ;
					}
				}
			}

			// at this point we will retrieve the sizes of all the controls incase they are different
			// between locales completely
			ReadControlSizes(items, doc, ResourceFile.GetNeutralLanguageNameFromResXFilename(filename)) ;
		}

		/// <summary>
		/// Reads each control name we already have and grabs its size (height and width)
		/// </summary>
		/// <param name="items">The list of resource item objects</param>
		/// <param name="document">The XmlDocument for the resx file</param>
		/// <param name="resourceName">The neutral name of the resource file</param>
		private static void ReadControlSizes(List<ResourceItem> items, System.Xml.XmlDocument document, string resourceName)
		{
			// The type string must match the attribute exactly; an assembly-qualified Size type
			// with a version is not matched.
			string xpath = "//data[@type='System.Drawing.Size, System.Drawing']" ;

			// this grabs all the control elements that have been defined, including the form
			System.Xml.XmlNodeList nodeList = document.SelectNodes(xpath) ;

			foreach (System.Xml.XmlNode node in nodeList)
			{
				string itemName = node.Attributes["name"].Value ;

				if (itemName.EndsWith(".Size"))
				{// check for size attribute because this is all we need here.
					// A Size value is stored as "width, height", so part 0 is the width and part 1
					// the height, e.g. "120, 23" gives 120 and 23.
					string[] valueSplitArray = node.InnerText.Split(new char[] {','}) ;	// split into height and width

					// put a mock ResourceItem together
					ResourceItem resourceItem = new ResourceItem(resourceName, itemName, true) ;

					// try to locate the control name
					int index = items.BinarySearch(resourceItem, new ResourceItemComparerControlName()) ;

					if (index >= 0)
					{ // we found it! woo hoo! write the height and width for the resource item
						items[index].Width = Convert.ToInt32(valueSplitArray[0]) ;
						items[index].Height = Convert.ToInt32(valueSplitArray[1]) ;
					}
				}
			}
		}

		/// <summary>
		/// Writes this file's locale text for every item: adds missing entries, changes differing
		/// ones and removes entries whose item has no text in this locale. An empty list leaves the
		/// file untouched and not created.
		/// </summary>
		public static void UpdateResourceFile(string filename, string baseDir, List<ResourceItem> items)
		{
			if (filename == null)
			{
				throw new ArgumentNullException("filename") ;
			}

			if (items == null)
			{ 
				throw new ArgumentNullException("items") ;
			}

			if (items.Count < 1)
			{
				return ;
			}

			// A missing locale file is first created as an empty resx so that it can be loaded and
			// filled.
			if (!File.Exists(Path.Combine(baseDir, filename)))
			{ // the file isn't there commence spinning jesus
				CreateResourceFile(filename, baseDir) ;
			}

			string localeName = ResourceFile.GetLocaleNameFromResXFilename(filename) ;

			System.Xml.XmlDocument doc = new System.Xml.XmlDocument() ;
			doc.PreserveWhitespace = true ;
			doc.Load(Path.Combine(baseDir, filename)) ;

			// this will control any changes that are written. if it is 0 at the end then
			// no changes were made so we won't save
			int changeCount = 0 ;

			foreach(ResourceItem item in items)
			{
				LocaleItem localeItem = item.GetLocaleItem(localeName) ;

				// The item name is placed inside double quotes, so a name containing a double
				// quote breaks the XPath.
				string xpath = string.Format("descendant::value[ancestor::data[@name=\"{0}\"]]", item.Name) ;
				System.Xml.XmlNode node = doc.SelectSingleNode(xpath) ;

				System.Xml.XmlNode rootNode = doc.SelectSingleNode("/root") ;

				string text = null ;

				if (localeItem != null)
				{
					text = localeItem.Text ;
				}

				if (node == null)
				{ // missing node
					if (text == null)
					{// have to have missing control text, so this shouldn't happen
						// Nothing to write and nothing to remove, so the entry is skipped.
						continue ;
					}

					// Create the control data element
					System.Xml.XmlNode dataNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "data", "") ;
					System.Xml.XmlAttribute dataNameAttr = doc.CreateAttribute("name") ;
					dataNameAttr.Value = item.Name ;
					System.Xml.XmlAttribute spaceAttr = doc.CreateAttribute("xml:space") ;
					spaceAttr.Value = "preserve" ;
					dataNode.Attributes.Append(dataNameAttr) ;
					dataNode.Attributes.Append(spaceAttr) ;

					// Create the control value element
					System.Xml.XmlNode valueNode  = doc.CreateNode(System.Xml.XmlNodeType.Element, "value", "") ;
					valueNode.InnerText = text ;
					dataNode.AppendChild(valueNode) ;
					rootNode.AppendChild(dataNode) ;
					changeCount++ ;
				}
				else
				{// there is a node
					if (text != null)
					{ // change the text
						if (node.InnerText != text)
						{
							node.InnerText = text ;
							changeCount++ ;
						}
					}
					else
					{ // remove this control, it exists but no longer is part of this project
						rootNode.RemoveChild(node.ParentNode) ;
						changeCount++ ;
					}
				}

				// Without a licence at most ten changes are made per file; the remaining items are
				// left as they are.
				if (!LicenseManager.Instance.HasLicense() && changeCount >= 10)
				{
					break ;
				}
			}

			// The file is saved only if something changed, so its timestamp and formatting are
			// otherwise untouched.
			if (changeCount > 0)	// save only if something changed
			{
				doc.Save(Path.Combine(baseDir, filename)) ;
			}
		}

		/// <summary>
		/// Create a stub (skeleton) localized resx file
		/// </summary>
		/// <param name="filename">The name of the local resx file</param>
		/// <param name="baseDir">The base directory</param>
		public static void CreateResourceFile(string filename, string baseDir)
		{
			// Written as text: Mono's ResXResourceWriter fails to generate a file that holds no
			// resources.
			File.WriteAllText(System.IO.Path.Combine(baseDir, filename), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<root>\n"
				+ "  <resheader name=\"resmimetype\">\n    <value>text/microsoft-resx</value>\n  </resheader>\n"
				+ "  <resheader name=\"version\">\n    <value>2.0</value>\n  </resheader>\n"
				+ "  <resheader name=\"reader\">\n    <value>" + typeof(System.Resources.ResXResourceReader).AssemblyQualifiedName + "</value>\n  </resheader>\n"
				+ "  <resheader name=\"writer\">\n    <value>" + typeof(System.Resources.ResXResourceWriter).AssemblyQualifiedName + "</value>\n  </resheader>\n"
				+ "</root>\n") ;
		}

		/// <summary>
		/// Strips the .resx extension and then any locale part, e.g. "Form1.de.resx" gives "Form1"
		/// and "Form1.resx" gives "Form1".
		/// </summary>
		public static string GetNeutralFilenameFromResXFilename(string filename)
		{
			if (filename == null)
			{
				throw new ArgumentNullException("filename") ;
			}

			string noResXFilename = Path.GetFileNameWithoutExtension(filename) ;

			if (Path.HasExtension(noResXFilename))
			{
				return Path.GetFileNameWithoutExtension(noResXFilename) ;
			}

			return noResXFilename ;
		}

		/// <summary>
		/// Puts the locale before the extension, e.g. "Form1.resx" with "de" gives "Form1.de.resx";
		/// an empty locale returns the filename unchanged.
		/// </summary>
		public static string GetLocaleResXFileName(string filename, string locale)
		{
			if (filename == null)
			{
				throw new ArgumentNullException("filename") ;
			}

			if (locale == null)
			{
				throw new ArgumentNullException("locale") ;
			}

			if (filename.Trim().Length == 0)
			{
				throw new ArgumentException("filename cannot be empty string") ;
			}

			if (locale == string.Empty)
			{
				return filename ;
			}

			string resxExtension = Path.GetExtension(filename) ;
			string filenameWithoutExtension = Path.Combine(Path.GetDirectoryName(filename), Path.GetFileNameWithoutExtension(filename)) ;

			return filenameWithoutExtension + "." + locale + resxExtension ;
		}
	}
}
