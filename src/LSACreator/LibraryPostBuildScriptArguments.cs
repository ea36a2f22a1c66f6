/*
 * Plain settable holder for a library name, target file name and culture.
 */
namespace LSACreator
{
	public class LibraryPostBuildScriptArguments
	{
		public string LibraryName { get; set; }
		public string TargetFileName { get; set; }
		public string TargetCulture { get; set; }
	}
}
