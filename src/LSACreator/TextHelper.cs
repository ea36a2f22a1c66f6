/*
 * Static text utilities: one collapses whitespace runs while keeping line breaks, the other counts
 * words.
 */
using System.Linq;
using System.Text;

namespace LSACreator
{
	public class TextHelper
	{
		/// <summary>
		/// Leading and trailing whitespace is dropped. A run containing "\r\n" becomes "\r\n", one
		/// containing only "\n" becomes "\n", and any other run becomes one space, e.g. "  a \t
		/// b\r\n\r\n c " becomes "a b\r\nc".
		/// </summary>
		public static string OptymalizeTextForTranslator(string text)
		{
			StringBuilder sb = new StringBuilder(text.Length);
			bool gotSpaces = false;
			bool gotEndLine = false;//n
			bool gotEndLineWithReturn = false;//rn
			for (int i = 0; i < text.Length; i++)
			{
				if (char.IsWhiteSpace(text[i]))
				{
					// Stays false while nothing has been written yet, which is how leading
					// whitespace is skipped.
					gotSpaces = sb.Length > 0;
					gotEndLine |= text[i] == '\n';
					gotEndLineWithReturn |= i > 0 && text[i - 1] == '\r' && text[i] == '\n';
				}
				else
				{
					if (gotSpaces)
					{
						if (gotEndLineWithReturn)
						{
							sb.Append("\r\n");
						}
						else if (gotEndLine)
						{
							sb.Append('\n');
						}
						else
						{
							sb.Append(' ');
						}
					}
					sb.Append(text[i]);
					gotSpaces = false;
					gotEndLine = false;
					gotEndLineWithReturn = false;
				}
			}
			return sb.ToString();
		}

		public static int CalculateWordCount(string text)
		{
			bool isIn = false;
			int count = 0;
			for (int i = 0; i < text.Length; i++)
			{
				// A hyphen between two letters or digits keeps the word going, e.g. "well-known 42
				// -x" counts 3 words.
				if (char.IsLetterOrDigit(text[i]) ||
					(i > 0 && i + 1 < text.Length && text[i] == '-' && char.IsLetterOrDigit(text[i - 1]) && char.IsLetterOrDigit(text[i + 1])))
				{
					if (!isIn) count++;
					isIn = true;
				}
				else
				{
					isIn = false;
				}
			}
			return count;
		}
	}
}
