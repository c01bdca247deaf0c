using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Babylon
{
	/// <summary>
	/// Compares each translation with its neutral text: format placeholders such as {0} that
	/// differ are an Error (string.Format would fail or drop a value), an access key (a single &amp;)
	/// that is missing or added is a Warning. The finding goes into LocaleItem.Error; a mark the
	/// verifier set earlier that no longer holds is cleared back to ToReview.
	/// </summary>
	public class Verifier : IVerifier
	{
		private static readonly Regex PlaceholderRegex = new Regex(@"(?<!\{)\{(\d+)[^{}]*\}");
		private static readonly Regex AccessKeyRegex = new Regex(@"(?<!&)&(?!&)");

		private List<ResourceItem> _items;
		private List<string> _locales;

		public Verifier(List<ResourceItem> items, List<string> locales)
		{
			if (items == null) throw new ArgumentNullException("items");
			if (locales == null) throw new ArgumentNullException("locales");
			_items = items;
			_locales = locales;
		}

		public void Verify()
		{
			foreach (ResourceItem item in _items)
			{
				LocaleItem neutral = item.GetLocaleItem("");
				if (item.DoNotTranslate || neutral == null || neutral.Text == null)
				{
					continue;
				}
				foreach (string locale in _locales)
				{
					LocaleItem localeItem = locale.Length == 0 ? null : item.GetLocaleItem(locale);
					if (localeItem != null && !string.IsNullOrEmpty(localeItem.Text))
					{
						Check(localeItem, neutral.Text);
					}
				}
			}
		}

		private static void Check(LocaleItem localeItem, string neutralText)
		{
			if (GetPlaceholders(neutralText) != GetPlaceholders(localeItem.Text))
			{
				Mark(localeItem, QualityStatus.Error, string.Format("Placeholders {0} expected, {1} found", GetPlaceholders(neutralText), GetPlaceholders(localeItem.Text)));
			}
			else if (AccessKeyRegex.IsMatch(neutralText) != AccessKeyRegex.IsMatch(localeItem.Text))
			{
				Mark(localeItem, QualityStatus.Warning, "The access key (&) differs from the neutral text");
			}
			else if (localeItem.Error != null)
			{
				localeItem.Error = null;
				localeItem.QualityStatus = QualityStatus.ToReview;
			}
		}

		private static void Mark(LocaleItem localeItem, QualityStatus status, string error)
		{
			if (localeItem.Error == error && localeItem.QualityStatus == status)
			{
				return;
			}
			localeItem.Error = error;
			localeItem.QualityStatus = status;
		}

		/// <summary>
		/// The distinct placeholder numbers, sorted, e.g. "{0}{1}" for "{1} of {0}".
		/// </summary>
		private static string GetPlaceholders(string text)
		{
			SortedSet<int> numbers = new SortedSet<int>();
			foreach (Match match in PlaceholderRegex.Matches(text))
			{
				numbers.Add(int.Parse(match.Groups[1].Value));
			}
			string placeholders = "";
			foreach (int number in numbers)
			{
				placeholders += "{" + number + "}";
			}
			return placeholders;
		}
	}
}
