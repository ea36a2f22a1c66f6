/*
 * Wraps one .NET assembly, read with Mono.Cecil, as a translatable library. The constructor loads
 * the assembly's types and turns each embedded .resources stream into a LibraryResource, then
 * replaces the default settings with AssemblySettings.json from the library's source directory
 * when that file loads. The localization, cost and translation calls are passed on to every
 * resource. Build groups the resources' localizations by culture and writes one satellite assembly
 * per culture, optionally copying it next to the original file. Save writes every resource first
 * and then the settings.
 */
using LSACreator.Models.Settings;

using Mono.Cecil;
using Mono.Cecil.Rocks;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;

using TBS.Data;
using TBS.Diagnostics;
using TBS.Reflection;
using TBS.Utils;

namespace LSACreator
{
	public class Library : ITranslatable
	{
		public string FileLocation { get; private set; }
		/// <summary>
		/// Computed on every read from the current FileLocation and Owner.ProjectDirectory, so
		/// nothing is cached.
		/// </summary>
		public string RelativeFileLocation { get { return TBS.IO.PathHelper.GetRelativePath(FileLocation, Owner.ProjectDirectory); } }
		public string Name { get; private set; }
		public string DisplayName { get; private set; }
		public AssemblyDefinition Assembly { get; private set; }
		public IList<TypeDefinition> Types { get; private set; }
		public AssemblyDocumentationReader Documentation { get; private set; }
		public IEnumerable<LibraryResource> Resources { get; private set; }
		/// <summary>
		/// -1 means "not computed yet". PhraseCount fills the field on first read and never
		/// recomputes it, so later changes to the neutral entries are not reflected in the count.
		/// </summary>
		private int m_phraseCount = -1;
		public int PhraseCount
		{
			get
			{
				if (m_phraseCount == -1)
					m_phraseCount = Resources.Sum(x => x.Neutral.Count);
				return m_phraseCount;
			}
		}
		public int MissingTypesCount { get; }
		/// <summary>
		/// Always true, so the constructor always appends " [R]" to DisplayName.
		/// </summary>
		public bool ReflectionOnly { get { return true; } }
		public IList<Exception> LoadExceptions { get; }
		public string SourceDirectory { get { return Path.Combine(Owner.SourceDirectory, Name); } }
		public string SettingFilePath { get { return Path.Combine(SourceDirectory, "AssemblySettings.json"); } }
		/// <summary>
		/// True as soon as any single resource reports unsaved changes.
		/// </summary>
		public bool NeedSave { get { return Resources.Any(x => x.NeedSave); } }
		public AssemblySettings Settings { get; internal set; }
		public Project Owner { get; private set; }

		public Library(Project owner, string fileLocation)
		{
			Owner = owner;
			FileLocation = fileLocation;
			var exceptions = new List<Exception>();
			// Cecil reads the file's metadata without loading it into the runtime. GetAllTypes
			// also yields nested types.
			Assembly = AssemblyDefinition.ReadAssembly(fileLocation);
			Types = Assembly.MainModule.GetAllTypes().ToList();
			Name = Assembly.FullName.Substring(0, Assembly.FullName.IndexOf(','));
			DisplayName = Assembly.MainModule.Name;
			if (ReflectionOnly)
				DisplayName += " [R]";
			if (MissingTypesCount > 0)
				DisplayName += string.Format(" [Errors: {0}]", MissingTypesCount);

			//resources
			var resources = new List<LibraryResource>();
			foreach (var resource in Assembly.MainModule.Resources)
			{
				var embeddedResource = resource as EmbeddedResource;
				// Only embedded resources whose names end in ".resources" are taken; linked
				// resources and other embedded files are skipped.
				if (embeddedResource != null && resource.Name.EndsWith(".resources"))
				{
					try
					{
						// A resource that fails to load is logged and left out, so one bad stream
						// does not stop the library from loading.
						resources.Add(new LibraryResource(this, Assembly, embeddedResource));
					}
					catch (Exception ex)
					{
						Logger.Log(ex, true);
					}
				}
			}
			Resources = resources.ToArray();
			LoadExceptions = exceptions.AsReadOnly();
			// The defaults are set first, so Settings is never null even when LoadSettings finds
			// no usable file.
			Settings = new AssemblySettings();
			LoadSettings();
		}

		/// <summary>
		/// Attaches a culture file to the resource it belongs to. The settings file, ".metadata"
		/// files and missing paths are ignored.
		/// </summary>
		public void AddResourceFile(string fileLocation)
		{
			if (!File.Exists(fileLocation))
				return;

			if (Path.GetFileName(fileLocation) == "AssemblySettings.json")
				return;

			if (fileLocation.EndsWith(".metadata"))
				return;

			// The second-to-last dot part is read as the culture, e.g. "Strings.de-DE.resx" gives
			// culture de-DE and the resource name "Strings.resx".
			var parts = new List<string>(new FileInfo(fileLocation).Name.Split('.'));
			try
			{
				// An unknown culture name, or a file name with too few dot parts, throws here; the
				// empty catch then drops the file silently.
				var culture = new CultureInfo(parts[parts.Count - 2]);
				parts.RemoveAt(parts.Count - 2);
				var nameResourceFile = string.Join(".", parts.ToArray());
				foreach (var resource in Resources)
				{
					// Every resource whose NameRexFile matches receives the file, not only the
					// first match.
					if (resource.NameRexFile == nameResourceFile)
					{
						resource.AddLocalization(culture, fileLocation);
					}
				}
			}
			catch
			{
			}
		}

		public void AddLocalization(CultureInfo culture)
		{
			foreach (var resource in Resources)
			{
				resource.AddLocalization(culture);
			}
		}

		public void CalculateTranslateCost(TranslateInfo info)
		{
			foreach (var resource in Resources)
			{
				resource.CalculateTranslateCost(info);
			}
		}

		public void Translate(TranslateInfo info)
		{
			foreach (var resource in Resources)
			{
				resource.Translate(info);
			}
		}

		public void RemoveLocalization(CultureInfo culture)
		{
			foreach (var resource in Resources)
			{
				resource.RemoveLocalization(culture);
			}
		}

		/// <summary>
		/// Regroups the data from per resource to per culture: each culture maps to all (resource,
		/// localization) pairs that have it. The final Select is lazy over the filled dictionary.
		/// </summary>
		private IEnumerable<Tuple<CultureInfo, IEnumerable<Tuple<LibraryResource, ResourceData>>>> GetResourcesByCulture()
		{
			var resourcesByCulture = new Dictionary<CultureInfo, List<Tuple<LibraryResource, ResourceData>>>();
			foreach (var resource in Resources)
			{
				foreach (var locResource in resource.Localizations)
				{
					if (!resourcesByCulture.ContainsKey(locResource.Culture))
						resourcesByCulture.Add(locResource.Culture, new List<Tuple<LibraryResource, ResourceData>>());
					resourcesByCulture[locResource.Culture].Add(new Tuple<LibraryResource, ResourceData>(resource, locResource));
				}
			}
			return resourcesByCulture.Select(i => new Tuple<CultureInfo, IEnumerable<Tuple<LibraryResource, ResourceData>>>(i.Key, i.Value));
		}

		/// <summary>
		/// Produces one satellite assembly per culture that has at least one localization and
		/// returns one result per written file. A library with no localizations returns an empty
		/// array.
		/// </summary>
		public LibraryBuildResult[] Build(LibraryBuildSettings buildSettings)
		{
			Guard.ArgumentNotNull(buildSettings, nameof(buildSettings));

			var buildResults = new List<LibraryBuildResult>();
			AssemblyDefinition myAsmBuilder = null;
			ModuleDefinition myAsmBuilderModule = null;

			foreach (var cultureLocalizations in GetResourcesByCulture())
			{
				var culture = cultureLocalizations.Item1;
				var outputDirectory = Path.Combine(buildSettings.OutputDirectory, culture.Name);
				// Each culture gets its own subfolder, the usual satellite layout, e.g.
				// OutputDirectory/de-DE.
				Directory.CreateDirectory(outputDirectory);

				// Settings are resolved again for each culture, so version, key file and attribute
				// texts can differ between cultures.
				var asmSettings = Settings.ResolveMacros(this.Assembly, culture);
				// For Name "Foo" the assembly name is "Foo.resources" and the file is
				// "Foo.resources.dll".
				var fileName = string.Format("{0}.resources", Name);
				var fullFileName = string.Format("{0}.dll", fileName);
				var outFile = Path.Combine(outputDirectory, fullFileName);

				//create assemblus
				myAsmBuilder = AssemblyDefinition.CreateAssembly(new AssemblyNameDefinition(fileName, asmSettings.AssemblyVersion)
				{
					Culture = culture.Name
				}, fileName, ModuleKind.Dll);
				myAsmBuilderModule = myAsmBuilder.MainModule;
				var writeParameters = new WriterParameters();



				//add key file
				if (!string.IsNullOrEmpty(asmSettings.SignKeyFile) && File.Exists(asmSettings.SignKeyFile))
				{
					// The key file is used only when it is set and exists; otherwise the output is
					// unsigned. With DelaySign the file's bytes go in as the public key only.
					// Otherwise they become a StrongNameKeyPair that Write uses to sign.
					var data = File.ReadAllBytes(asmSettings.SignKeyFile);
					if (asmSettings.DelaySign)
					{
						myAsmBuilder.Name.HashAlgorithm = AssemblyHashAlgorithm.SHA1;
						myAsmBuilder.Name.PublicKey = data;
						myAsmBuilder.Name.HasPublicKey = true;

						myAsmBuilder.Name.Attributes &= AssemblyAttributes.PublicKey;

						myAsmBuilder.Name.PublicKey = data;
					}
					else
					{
						writeParameters.StrongNameKeyPair = new System.Reflection.StrongNameKeyPair(data);
					}
				}

				//set attributes
				SetAssemblyAttribute<System.Reflection.AssemblyFileVersionAttribute>(asmSettings.FileVersionString);
				// Each of these calls skips an empty value. They must run after myAsmBuilder and
				// myAsmBuilderModule are assigned for this culture, because the local function
				// reads those variables.
				SetAssemblyAttribute<System.Reflection.AssemblyTitleAttribute>(asmSettings.Title);
				SetAssemblyAttribute<System.Reflection.AssemblyCopyrightAttribute>(asmSettings.Copyright);
				SetAssemblyAttribute<System.Reflection.AssemblyDescriptionAttribute>(asmSettings.Description);
				SetAssemblyAttribute<System.Reflection.AssemblyCompanyAttribute>(asmSettings.Company);
				SetAssemblyAttribute<System.Reflection.AssemblyProductAttribute>(asmSettings.Product);
				SetAssemblyAttribute<System.Reflection.AssemblyTrademarkAttribute>(asmSettings.Trademark);
				// This runs after the attribute types are imported, so the references those
				// imports added are also redirected to netstandard 2.0.
				foreach (var item in myAsmBuilder.MainModule.AssemblyReferences)
				{
					item.Name = "netstandard";
					item.Version = new Version(2, 0);
				}
				//compile
				foreach (var localization in cultureLocalizations.Item2)
				{
					// Keys are compared in lower case, so of "Title" and "title" only the first
					// one seen is written.
					var hashSet = new System.Collections.Generic.HashSet<string>();
					using (var strem = new MemoryStream())
					{
						using (var resourceWritter = new ResourceWriter(strem))
						{
							foreach (var record in localization.Item2)
							{
								if (hashSet.Add(record.Key.ToLower()))
								{
									resourceWritter.AddResource(record.Key, record.Value);
								}
							}

							// The writer puts its data into the stream only on Generate, so the
							// bytes must be read after this call.
							resourceWritter.Generate();
							var byteData = strem.ToArray();
							// Each localization becomes one public manifest resource named after
							// its resource file.
							var res = new EmbeddedResource(localization.Item2.NameResourceFile, ManifestResourceAttributes.Public, byteData);
							myAsmBuilderModule.Resources.Add(res);
						}
					}
				}

				//save
				myAsmBuilder.Write(outFile, writeParameters);

				//links
				if (buildSettings.ExportOutputToLibrariesLocation)
				{
					// The copy goes to <folder of the source assembly>/<culture>/ and overwrites
					// any existing file there.
					var sourceDir = Path.GetDirectoryName(FileLocation);
					var libDir = Path.Combine(sourceDir, culture.Name);
					var libFile = Path.Combine(libDir, fullFileName);
					Directory.CreateDirectory(libDir);
					File.Copy(outFile, libFile, true);
				}

				buildResults.Add(new LibraryBuildResult(this, outFile, culture));
			}
			return buildResults.ToArray();

			// Adds an assembly-level attribute of type T built through its constructor that takes
			// one string. Null or empty values add nothing.
			void SetAssemblyAttribute<T>(string value)
			{
				if (String.IsNullOrEmpty(value))
				{
					return;
				}

				ModuleDefinition module = myAsmBuilderModule;
				TypeReference attrTypeRef = module.ImportReference(typeof(T));
				// The constructor is chosen by matching the parameter type's simple name "String".
				MethodReference methodInfoCtorRef = module.ImportReference(attrTypeRef.Resolve().GetConstructors().FirstOrDefault(x => x.Parameters.Count == 1 && x.Parameters[0].ParameterType.Name == "String"));
				var cuattr = new CustomAttribute(methodInfoCtorRef);
				cuattr.ConstructorArguments.Add(new CustomAttributeArgument(methodInfoCtorRef.Parameters[0].ParameterType, value));
				myAsmBuilder.CustomAttributes.Add(cuattr);
			}
		}

		/// <summary>
		/// Resources are saved before the settings. A failed settings write is swallowed and does
		/// not affect the resources already saved.
		/// </summary>
		public void Save()
		{
			foreach (var resource in Resources)
			{
				resource.Save();
			}
			SaveSettings();
		}

		public void SaveSettings()
		{
			try
			{
				// The source directory may not exist yet, so it is created first.
				Directory.CreateDirectory(Path.GetDirectoryName(SettingFilePath));
				Settings.ToFile(SettingFilePath);
			}
			catch
			{
			}
		}

		public void LoadSettings()
		{
			try
			{
				if (File.Exists(SettingFilePath))
				{
					// A missing file, a null result or a read error leaves the current Settings in
					// place.
					Settings = AssemblySettings.FromFile(SettingFilePath) ?? Settings;
				}
			}
			catch
			{
			}
		}
	}
}
