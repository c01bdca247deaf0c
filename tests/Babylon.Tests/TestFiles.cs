using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Babylon.Tests
{
	/// <summary>
	/// Makes the files the tests open, and answers the message boxes the program shows.
	/// </summary>
	internal static class TestFiles
	{
		/// <summary>
		/// A private field of a form or control, as the program's own code reaches it.
		/// </summary>
		public static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>
		/// Calls a private method of a form or control, as its event handlers do.
		/// </summary>
		public static object Call(object owner, string method, params object[] args)
		{
			return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
		}

		public static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "babylon-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>
		/// A .resx file with string entries (name, value, name, value...); a value starting with
		/// "size:" is written as a System.Drawing.Size entry.
		/// </summary>
		public static string WriteResx(string path, params string[] entries)
		{
			StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<root>\n"
				+ "  <resheader name=\"resmimetype\"><value>text/microsoft-resx</value></resheader>\n");
			for (int i = 0; i < entries.Length; i += 2)
			{
				string type = entries[i + 1].StartsWith("size:") ? " type=\"System.Drawing.Size, System.Drawing\"" : "";
				xml.AppendFormat("  <data name=\"{0}\"{1} xml:space=\"preserve\"><value>{2}</value></data>\n",
					entries[i], type, System.Security.SecurityElement.Escape(entries[i + 1].Replace("size:", "")));
			}
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, xml.Append("</root>\n").ToString());
			return path;
		}

		/// <summary>
		/// Runs action and closes the modal windows it opens (message boxes, file dialogs) in turn
		/// with the given results; returns the first window's text, or null when none opened.
		/// </summary>
		public static string AnswerDialog(Action action, params DialogResult[] results)
		{
			string text = null;
			int answered = 0;
			Form last = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.Modal && form != last)
					{
						if (++answered == results.Length)
						{
							timer.Stop();
						}
						text = text ?? form.Text + ": " + string.Join(" ", GetTexts(form));
						last = form;
						form.DialogResult = results[answered - 1];
						return;
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			return text;
		}

		private static string[] GetTexts(Control control)
		{
			System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
			foreach (Control child in control.Controls)
			{
				texts.Add(child.Text);
			}
			return texts.ToArray();
		}
	}
}
