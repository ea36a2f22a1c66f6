using System.Collections.Generic;
using System.IO;
using System.Resources;
using Mono.Cecil;

namespace LSACreator.Tests
{
    // Writes a small library with embedded .resources, as the program's input.
    public static class TestLibrary
    {
        public static string Create(string directory, string name, params (string ResourceName, Dictionary<string, string> Strings)[] resources)
        {
            Directory.CreateDirectory(directory);
            AssemblyDefinition assembly = AssemblyDefinition.CreateAssembly(new AssemblyNameDefinition(name, new System.Version(1, 2, 3, 4)), name, ModuleKind.Dll);
            // An empty resources array yields a library with no embedded resources.
            foreach (var resource in resources)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    using (ResourceWriter writer = new ResourceWriter(stream))
                    {
                        foreach (KeyValuePair<string, string> pair in resource.Strings)
                        {
                            writer.AddResource(pair.Key, pair.Value);
                        }
                        // Generate writes the header and entries into the stream; ToArray must
                        // come after it, or the embedded bytes would lack them.
                        writer.Generate();
                        // The .resources suffix gives the name that ResourceManager looks for from
                        // a base name such as BuildLib.Strings.
                        assembly.MainModule.Resources.Add(new EmbeddedResource(resource.ResourceName + ".resources", ManifestResourceAttributes.Public, stream.ToArray()));
                    }
                }
            }
            string path = Path.Combine(directory, name + ".dll");
            assembly.Write(path);
            return path;
        }

        public static string TempDirectory()
        {
            // These folders aren't deleted afterwards; the random name keeps tests from sharing
            // one.
            string directory = Path.Combine(Path.GetTempPath(), "lsa-tests", Path.GetRandomFileName());
            Directory.CreateDirectory(directory);
            return directory;
        }
    }
}
