using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

// The pages and the navigator are Windows Forms controls: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The C# compiler recognises this attribute by its full name, which lets Initialize run before
    /// any test code.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace LSACreator.Tests
{
    internal static class TestEnvironment
    {
        // The program keeps its settings, recent projects and licence under ApplicationData: give the tests their own.
        [ModuleInitializer]
        internal static void Initialize()
        {
            // A new folder per run, so runs never share settings, recent projects or licence.
            string dataHome = Path.Combine(Path.GetTempPath(), "lsa-tests", "config-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataHome);
            // On Unix, ApplicationData follows XDG_CONFIG_HOME. It is set before the program first
            // reads it.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dataHome);
        }
    }
}
