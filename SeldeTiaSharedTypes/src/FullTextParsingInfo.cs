/*
 * Holds the character classes used for full-text parsing (space characters, hyphens, characters to
 * ignore and a hyphen option). It starts from built-in defaults and overrides them from an
 * alphabet file in the given index directory. The constructor calls ReadAlphabetFile; a missing
 * file keeps the defaults. Any exception while reading is wrapped in FullTextParsingInfoException
 * and published instead of thrown, so values read before the failure stay in effect. Escaped
 * characters in the spaces section are decoded by TranslateSpaces, and the standard whitespace is
 * then appended.
 */
using System;
using System.IO;
using System.Globalization;
using SeldeTia.Exceptions;
using Microsoft.ApplicationBlocks.ExceptionManagement;
         
namespace SeldeTia.SharedTypes
{
	/// <summary>
	/// FullTextParsingInfo reads the alphabet file. 
	/// </summary>
	public class FullTextParsingInfo
	{
		// Default values
		private string alphabetFileName = "index_a.ix";
		private string spaces = "\t\n\f\r !\"#$&'()*+,./:;<=>?[\\]^`{|}~";
		/// <summary>
		/// Merged into spaces by AddWhiteSpaceIfNecessary only after a [Spaces] section is read;
		/// the default spaces value already contains these characters.
		/// </summary>
		private string standardWhiteSpace = "\t\n\f\r "; // Always added to spaces.
		private string hyphens = "-";
		private HyphenOption hyphenOption = HyphenOption.Space; 
		private string ignores = "" + (char)127 + "%";

		public FullTextParsingInfo(string indexPath)
		{
			string alphabetFile = String.Empty;
			try
			{
				alphabetFile = Path.Combine(indexPath, alphabetFileName);
				ReadAlphabetFile(alphabetFile);
			}
			catch (Exception ee)
			{
                FullTextParsingInfoException newException = new FullTextParsingInfoException("There was a problem reading settings from the alphabet file: " + alphabetFile, ee);
                ExceptionManager.Publish(newException);
			}
		}


		public void ReadAlphabetFile(string alphabetFile)
		{
			if (!File.Exists(alphabetFile)) // Use default values
			{
                return;
			}
			using (StreamReader reader = File.OpenText(alphabetFile))
			{
				string str;
				// Each section header is followed by one value line, consumed by the next
				// ReadLine, so a value line is never tested as a header; leading whitespace is
				// trimmed from the value except in the [End] section.
				while ((str = reader.ReadLine()) != null)
				{
					if (str.StartsWith("[Hyphens]"))
					{
						hyphens = reader.ReadLine().TrimStart();
					}
					else if (str.StartsWith("[Spaces]"))
					{
						string s = reader.ReadLine().TrimStart();
						spaces = TranslateSpaces(s);
						AddWhiteSpaceIfNecessary();
					}
					else if (str.StartsWith("[Ignores]"))
					{
						ignores = reader.ReadLine().TrimStart();
					}
					else if (str.StartsWith("[End]"))
					{
						string s = reader.ReadLine();
						// Takes the text after the first '=' of the line following [End]; for
						// example, a line 'x=5' gives 5.
						int value = int.Parse(s.Split('=')[1]);
						// Only a value equal to HyphenOption.Space changes hyphenOption; any other
						// number leaves the current setting as it is.
						if (value == (int)HyphenOption.Space)
						{
							hyphenOption = HyphenOption.Space;
						}
					}
				}
			}
		}

		private void AddWhiteSpaceIfNecessary()
		{
			char[] ar = standardWhiteSpace.ToCharArray();
			foreach (char c in ar)
			{
				if (spaces.IndexOf(c) < 0)
				{
					spaces += c;
				}
			}
		}

		public string Spaces
		{
			get { return spaces; }
			set { spaces = value; }
		}

		public string Hyphens
		{
			get { return hyphens; }
			set { hyphens = value; }
		}

		public HyphenOption HyphenationOption
		{
			get { return hyphenOption; }
			set { hyphenOption = value; }
		}

		public string Ignores
		{
			get { return ignores; }
			set { ignores = value; }
		}

		/// <summary>
		/// Copies source into target while decoding each backslash followed by one or more hex
		/// digits into the single character with that code. The hex run is greedy, so '\9;' becomes
		/// a tab followed by ';', and a backslash with no hex digit after it is kept. Because an
		/// escape only shrinks the text, targetIndex never passes sourceIndex, and the
		/// source-length array is trimmed to targetIndex on return.
		/// </summary>
		private string TranslateSpaces(string source)
		{
			char[] target = source.ToCharArray();
			string tempString = string.Empty;

			int targetIndex = 0;
			int sourceIndex = 0;
			int length;
			int startOfDigits;
			int value;

			while (sourceIndex < source.Length)
			{
				if (source[sourceIndex] == ('\\'))
				{
					sourceIndex++;
					length = 0;
					startOfDigits = sourceIndex;
					while (sourceIndex < source.Length && IsHexDigit(source[sourceIndex]))
					{
						sourceIndex++;
						length++;
					}
					// Steps back one place so the shared increment at the loop end lands on the
					// first character after the escape; when no hex digit follows, that is the
					// character right after the backslash, which is then copied normally.
					sourceIndex--;
					if (length > 0)
					{
						tempString = source.Substring(startOfDigits, length);
						value = int.Parse(tempString, NumberStyles.AllowHexSpecifier);
						target[targetIndex] = (char) value;
					}
					else
					{
						target[targetIndex] = '\\';
					}
				}
				else
				{
					target[targetIndex] = source[sourceIndex];
				}
				sourceIndex++;
				targetIndex++;
			}
			return new string(target, 0, targetIndex);
		}

		private bool IsHexDigit(char c)
		{
			string hexDigits = "abcdefABCDEF";
			return Char.IsDigit(c) || hexDigits.IndexOf(c) >= 0;
		}
	}
}
