// Replacement for the maker's TBS framework: the XML documentation of an assembly. LSACreator only names the
// type (Library.Documentation, never set), so it has no members.
namespace TBS.Reflection
{
    public class AssemblyDocumentationReader
    {
    }
}
