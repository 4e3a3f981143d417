using System;
using System.Text;

namespace Utilities.ExtensionsString
{
	public static class ExtensionsString
	{
		public static bool Contains(this string str, params string[] strings)
		{
			foreach(string other in strings)
			{
				if(str.Contains(other))
					return true;
			}
			return false;
		}

		public static bool Contains(this string str, string other, StringComparison comparison)
		{
			return str.IndexOf(other, comparison) >= 0;
		}

		public static string BeforeFirst(this string str, char value)
		{
			// With no match the whole string is returned.
			int i = str.IndexOf(value);
			i = i != -1 ? i : str.Length;
			return str.Substring(0, i);
		}

		public static string AfterFirst(this string str, char value)
		{
			int i = str.IndexOf(value);
			// With no match the result is empty; otherwise it excludes the separator itself.
			i = i != -1 ? i + 1 : str.Length;
			return str.Substring(i, str.Length - i);
		}

		/// <summary>
		/// Determines the length of the longest common substring between two given strings.
		/// </summary>
		/// <param name="str1">The first input string.</param>
		/// <param name="str2">The second input string.</param>
		/// <param name="sequence">Will contain the longest common substring upon 
		/// exit, provided that <paramref name="str2"/> is not null.</param>
		/// <remarks>Developed from standard refereces at http://en.wikipedia.org/wiki/Longest_common_substring_problem </remarks>
		public static int LongestCommonSubstring(this string str1, string str2, out string sequence)
		{
			sequence = string.Empty;
			if (string.IsNullOrEmpty(str1) || string.IsNullOrEmpty(str2))
				return 0;

			// num[i,j] is the length of the common run ending at str1[i] and str2[j].
			int[,] num = new int[str1.Length, str2.Length];
			int maxlen = 0;
			int lastSubsBegin = 0;
			StringBuilder sequenceBuilder = new StringBuilder();

			for (int i = 0; i < str1.Length; i++)
			{
				for (int j = 0; j < str2.Length; j++)
				{
					if (str1[i] != str2[j])
						num[i, j] = 0;
					else
					{
						// A run at the first row or column cannot extend a diagonal predecessor.
						if ((i == 0) || (j == 0))
							num[i, j] = 1;
						else
							num[i, j] = 1 + num[i - 1, j - 1];

						// Strictly greater keeps the earliest longest match found in str1 scan
						// order.
						if (num[i, j] > maxlen)
						{
							maxlen = num[i, j];
							int thisSubsBegin = i - num[i, j] + 1;
							// Same start as before means the run just grew by one character, so
							// appending suffices.
							if (lastSubsBegin == thisSubsBegin)
							{//if the current LCS is the same as the last time this block ran
								sequenceBuilder.Append(str1[i]);
							}
							else //this block resets the string builder if a different LCS is found
							{
								lastSubsBegin = thisSubsBegin;
								// A new start replaces the builder with the full run from str1.
								sequenceBuilder.Remove(0, sequenceBuilder.Length);
								sequenceBuilder.Append(str1.Substring(lastSubsBegin, (i + 1) - lastSubsBegin));
							}
						}
					}
				}
			}

			sequence = sequenceBuilder.ToString();
			return maxlen;
		}

		/// <summary>
		/// Determines the length of the longest common substring between two given strings.
		/// </summary>
		/// <param name="str1">The first input string.</param>
		/// <param name="str2">The second input string.</param>
		/// <remarks>Developed from standard refereces at http://en.wikipedia.org/wiki/Longest_common_substring_problem </remarks>
		public static int LongestCommonSubstring(this string str1, string str2)
		{
			if (string.IsNullOrEmpty(str1) || string.IsNullOrEmpty(str2))
				return 0;

			// Same table as the overload above, without tracking the matched text.
			int[,] num = new int[str1.Length, str2.Length];
			int maxlen = 0;

			for (int i = 0; i < str1.Length; i++)
			{
				for (int j = 0; j < str2.Length; j++)
				{
					if (str1[i] != str2[j])
						num[i, j] = 0;
					else
					{
						if ((i == 0) || (j == 0))
							num[i, j] = 1;
						else
							num[i, j] = 1 + num[i - 1, j - 1];

						if (num[i, j] > maxlen) {
							maxlen = num[i, j];
						}
					}
				}
			}
			return maxlen;
		}

		/// <summary>
		/// Removes any occurence of the passed substrings from the subject string
		/// </summary>
		/// <param name="str">Subject string</param>
		/// <param name="toRemove">Array of substrings to be removed from the subject string</param>
		/// <returns>Modified version of the subject string</returns>
		public static string Strip(this string str, params string[] toRemove)
		{
			// Removals run in the given order, so an earlier removal can form or break a later
			// match.
			string newString = str;
			foreach (var subStr in toRemove)
				newString = newString.Replace(subStr, "");
			return newString;
		}
	}
}
