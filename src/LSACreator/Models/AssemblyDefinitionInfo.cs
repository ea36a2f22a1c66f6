/*
 * Reads descriptive assembly attributes from a Mono.Cecil assembly definition. Each string
 * property looks its attribute up by full type name through GetAttributeValue again on every
 * access, and the version comes from the assembly name.
 */
using System;
using System.Linq;
using Mono.Cecil;

namespace LSACreator.Models
{
    // Values of a library's assembly attributes (AssemblySettings macros)
    public class AssemblyDefinitionInfo
    {
        private readonly AssemblyDefinition m_assembly;

        public string Title => GetAttributeValue("System.Reflection.AssemblyTitleAttribute");
        public string Description => GetAttributeValue("System.Reflection.AssemblyDescriptionAttribute");
        public string Company => GetAttributeValue("System.Reflection.AssemblyCompanyAttribute");
        public string Product => GetAttributeValue("System.Reflection.AssemblyProductAttribute");
        public string Copyright => GetAttributeValue("System.Reflection.AssemblyCopyrightAttribute");
        public string Trademark => GetAttributeValue("System.Reflection.AssemblyTrademarkAttribute");
        /// <summary>
        /// Read from the assembly name, not from an attribute.
        /// </summary>
        public Version Version => m_assembly.Name.Version;

        public AssemblyDefinitionInfo(AssemblyDefinition assembly)
        {
            m_assembly = assembly;
        }

        private string GetAttributeValue(string attributeTypeName)
        {
            // Takes the first attribute whose type name matches exactly, so a second copy of the
            // same attribute is ignored.
            CustomAttribute attribute = m_assembly.CustomAttributes.FirstOrDefault(x => x.AttributeType.FullName == attributeTypeName);
            // A missing attribute, one with no constructor arguments, or a first argument that is
            // not a string all give an empty string, never null.
            if (attribute == null || attribute.ConstructorArguments.Count == 0)
                return string.Empty;
            return attribute.ConstructorArguments[0].Value as string ?? string.Empty;
        }
    }
}
