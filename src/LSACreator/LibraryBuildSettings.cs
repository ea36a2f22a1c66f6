/*
 * Options read by Library.Build: the output root and whether to copy the output beside the source.
 */
namespace LSACreator
{
	public class LibraryBuildSettings
	{
		public string OutputDirectory { get; set; }
		public bool ExportOutputToLibrariesLocation { get; set; }
	}
}
