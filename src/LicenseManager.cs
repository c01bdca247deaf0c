using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Babylon
{
	/// <summary>
	/// Holds the licence the program runs under. A licence is an XML file with a licensee, an
	/// edition (Standard or Translator) and a signature over both that must verify against the
	/// public key below; without a valid one the program is the demo.
	/// </summary>
	public class LicenseManager
	{
		private const string PublicKey = "<RSAKeyValue><Modulus>yDC2lHPcx2SGq5Jzu/16gVT6oKV31/arxIF078srt7nouuVYlFI2iveXaOJXTbrrvj9QIIEBraRcG0CcVefmFD8RpO0YgbeldiDIjFiuljzcfdIQu9yW4g5828IfN60xVN/pAbU1TARl7BJS4yFg5rYNgUyC3kGUfmYXSSzxfS7rio3PFUqRpgQMTN/PBBvd9Q7QadJGQqTuKoQZ9v0XMvaSDSHnHD15OQUbO5uNxyTUclx92lKgT96Ca2pPCRzrZG69Ibi5jEhCWsM+IL7md8VW3U6Fj/XAGJnVEHW/lphcQhMMFQmgh/M7TEhiK4Lz8VfpWb/RW6qusOIiKKbFgQ==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

		private static LicenseManager _instance;
		private string _licensee;
		private bool _translatorEdition;

		public static LicenseManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new LicenseManager();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Takes the licence installed earlier, if it still verifies.
		/// </summary>
		private LicenseManager()
		{
			if (File.Exists(InstalledLicenseFilename))
			{
				Load(InstalledLicenseFilename);
			}
		}

		private static string InstalledLicenseFilename
		{
			get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Babylon"), "license.xml"); }
		}

		public string Licensee
		{
			get { return _licensee; }
		}

		public bool HasLicense()
		{
			return _licensee != null;
		}

		public bool IsTranslatorEdition()
		{
			return HasLicense() && _translatorEdition;
		}

		/// <summary>
		/// Installs the licence file when it verifies; returns false and keeps the current licence
		/// otherwise.
		/// </summary>
		public bool InstallLicense(string filename)
		{
			if (!Load(filename))
			{
				return false;
			}
			Directory.CreateDirectory(Path.GetDirectoryName(InstalledLicenseFilename));
			File.Copy(filename, InstalledLicenseFilename, true);
			return true;
		}

		private bool Load(string filename)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(filename);
				string licensee = doc.SelectSingleNode("/license/licensee").InnerText;
				string edition = doc.SelectSingleNode("/license/edition").InnerText;
				byte[] signature = Convert.FromBase64String(doc.SelectSingleNode("/license/signature").InnerText);

				using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
				{
					rsa.FromXmlString(PublicKey);
					if (!rsa.VerifyData(Encoding.UTF8.GetBytes(licensee + "\n" + edition), "SHA256", signature))
					{
						return false;
					}
				}
				_licensee = licensee;
				_translatorEdition = edition == "Translator";
				return true;
			}
			catch (Exception)
			{
				// Anything that is not a readable, signed licence is no licence.
				return false;
			}
		}
	}
}
