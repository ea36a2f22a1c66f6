/*
 * Holds the outcome of one Build step: the source library, the written file path and its culture.
 */
using System.Globalization;

namespace LSACreator
{
	public class LibraryBuildResult
	{
		public Library Library { get; private set; }
		public string FileName { get; private set; }
		public CultureInfo Culture { get; private set; }

		public LibraryBuildResult(Library library, string fileName, CultureInfo culture)
		{
			this.Library = library;
			this.FileName = fileName;
			this.Culture = culture;
		}
	}
}
