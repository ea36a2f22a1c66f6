/*
 * Holds a localization project: a project file that lists library assemblies by relative path,
 * plus a project name and an optional post-build script. The constructor derives the source, bin
 * and obj folders next to the project file. For an existing file it then runs Load, which rebuilds
 * the library list through AddLibraryInner and attaches the resource files found under
 * source/<library name>. Save writes each library first and then the project XML, and NeedSave
 * combines the project's own dirty flag with each library's. Build queues directory creation, a
 * save, per-library builds and per-result post-build scripts on one ProgressExecutor, while the
 * XML export and import move localization data between the libraries and a standalone XML file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using TBS.IO;
using TBS.Threading;
using TBS.Diagnostics;
using TBS.User;
using TBS.Data;
using TBS;
using TBS.Forms;
using System.Windows.Forms;
using LSACreator.Models.Import;
using System.Globalization;
using TBS.Data.History;
using Mono.Cecil;
using System.Reflection;

namespace LSACreator
{
	public class Project
	{
		#region Fields

		/// <summary>
		/// Subfolder names that the constructor resolves against the project file's folder; Load
		/// looks for per-library resource files under the source one.
		/// </summary>
		private const string SourceDirectoryName = "source";
		private const string BuildDirectoryName = "bin";
		private const string ObjDirectoryName = "obj";

		private string _projectName;
		private string _libraryPostBuildScript;

		public event EventHandler LibraryAdded;
		public event EventHandler LibraryRemoved;

		/// <summary>
		/// Project-level dirty flag, set by the property setters and by adding or removing a
		/// library, and cleared by Save. Load assigns the backing fields directly, so reading a
		/// file leaves it unset.
		/// </summary>
		private bool m_needSave;

		#endregion

		#region Properties
		public string ProjectName
		{
			get
			{
				return _projectName;
			}
			set
			{
				// Validation runs only when the value changes; the check uses the untrimmed text,
				// and trimming happens only after it passes.
				if (_projectName != value)
				{
					if (value == null) _projectName = null;
					else
					{
						// Any character the OS rejects in file names makes the setter throw a
						// UserException listing all of them, and the old name stays in place.
						var chars = Path.GetInvalidFileNameChars();
						foreach (var charItem in chars)
						{
							if (value.Contains(charItem))
							{
								throw new UserException(ExceptionNames.InvalidProjectNameF.ErrorSafeFormat(string.Join(" ", Path.GetInvalidFileNameChars())));
							}
						}

						_projectName = value.Trim();
					}
					m_needSave = true;
				}
			}
		}
		public string LibraryPostBuildScript
		{
			get
			{
				return _libraryPostBuildScript;
			}
			set
			{
				if (_libraryPostBuildScript != value)
				{
					_libraryPostBuildScript = value;
					m_needSave = true;
				}
			}
		}
		public string ProjectLocation { get; private set; }
		public string ProjectDirectory { get; private set; }
		public string ProjectFileName { get; private set; }
		public string SourceDirectory { get; private set; }
		public string BuildDirectory { get; private set; }
		public string ObjDirectory { get; private set; }
		public string DefaultSourceXMLFilePath
		{
			get
			{
				// Example: a ProjectFileName of "Sample.proj" yields <SourceDirectory>\Sample.xml.
				string result = Path.GetFileNameWithoutExtension(ProjectFileName);
				result += ".xml";
				return Path.Combine(SourceDirectory, result);
			}
		}
		public IEnumerable<Library> Libraries
		{
			get
			{
				return _libraries;
			}
		}
		public bool NeedSave
		{
			get
			{
				// True when either the project itself or any of its libraries reports unsaved
				// changes.
				return m_needSave || Libraries.Any(x => x.NeedSave);
			}
		}
		public UndoRedoManager UndoRedoManager { get; private set; }

		#endregion

		#region Constructors

		public Project(string fileLocation) : this(fileLocation, false)
		{

		}

		public Project(string fileLocation, bool createNew)
		{
			UndoRedoManager = new UndoRedoManager();
			bool isNewProject = false;

			// With createNew an existing file is overwritten with empty text; the parent folder is
			// created first so that WriteAllText does not fail on a missing directory.
			if (!File.Exists(fileLocation) || createNew)
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileLocation)));
				File.WriteAllText(fileLocation, "");
				isNewProject = true;
			}

			FileInfo fileinfo = new FileInfo(fileLocation);
			ProjectDirectory = fileinfo.DirectoryName;
			ProjectLocation = fileinfo.FullName;
			ProjectFileName = fileinfo.Name;
			SourceDirectory = Path.Combine(ProjectDirectory, SourceDirectoryName);
			BuildDirectory = Path.Combine(ProjectDirectory, BuildDirectoryName);
			ObjDirectory = Path.Combine(ProjectDirectory, ObjDirectoryName);

			// Only existing files are read; a new project starts with no libraries, a null name
			// and a null script.
			if (!isNewProject)
			{
				Load();
			}
		}

		#endregion

		#region Save Load Methods

		public void Save()
		{
			// Libraries are saved before the project file, so the project only references library
			// files that have already been written.
			foreach (var library in Libraries)
			{
				library.Save();
			}
			XElement element = new XElement("Project");

			// A blank name or script is omitted here, and Load then reads it back as null.
			if (!string.IsNullOrWhiteSpace(ProjectName))
			{
				element.Add(new XAttribute("ProjectName", ProjectName));
			}

			if (!string.IsNullOrWhiteSpace(LibraryPostBuildScript))
			{
				element.Add(new XElement("LibraryPostBuildScript", LibraryPostBuildScript));
			}

			if (Libraries.Count() > 0)
			{
				// Paths are stored relative; Load resolves them against ProjectDirectory through
				// AddLibraryInner.
				element.Add(new XElement("Libraries",
				Libraries.Select(i => new XElement("Library",
					new XElement("FileLocation", i.RelativeFileLocation)
					))));
			}

			Directory.CreateDirectory(Path.GetDirectoryName(ProjectLocation));
			var document = new XDocument(element);
			document.Save(ProjectLocation);
			m_needSave = false;
		}
		/// <summary>
		/// Resets the state, then reads the project XML. An unreadable file, such as an empty one,
		/// or a root not named Project leaves an empty project instead of throwing.
		/// </summary>
		private void Load()
		{
			_libraries.Clear();
			ProjectName = null;
			LibraryPostBuildScript = null;

			XDocument document = null;
			try
			{
				document = XDocument.Load(ProjectLocation);
			}
			catch
			{
				return;
			}

			if (document.Root == null || document.Root.Name != "Project") return;

			// The backing fields are set directly, which skips the name validation and leaves the
			// dirty flag untouched.
			_projectName = (string)document.Root.Attribute("ProjectName");
			_libraryPostBuildScript = (string)document.Root.Element("LibraryPostBuildScript");

			//For supporting Unix
			if (_libraryPostBuildScript != null)
			{
				// Example: "a\r\nb" and "a\nb" both become "a\r\nb", and a lone "\r" is dropped.
				_libraryPostBuildScript = _libraryPostBuildScript.Replace("\r", "").Replace("\n", "\r\n");
			}

			XElement librariesEl = document.Root.Element("Libraries");
			if (librariesEl == null) return;

			foreach (XElement libraryEl in librariesEl.Elements("Library"))
			{
				XElement locationEl = libraryEl.Element("FileLocation");
				if (locationEl != null)
				{
					// loadMode true means no dirty flag and no LibraryAdded event. A file that is
					// missing or rejected returns null and is skipped.
					Library library = AddLibraryInner(locationEl.Value, true);
					if (library != null)
					{
						var libraryDirectory = Path.Combine(SourceDirectory, library.Name);
						if (Directory.Exists(libraryDirectory))
						{
							// Every file directly inside source/<library name> is registered as a
							// resource file; subfolders are not searched.
							foreach (var file in Directory.GetFiles(libraryDirectory))
							{
								library.AddResourceFile(file);
							}
						}
					}
				}
			}
		}

		#endregion

		#region Build Methods
		public void Build()
		{
			Build(false);
		}
		public void Build(string customDirectory)
		{
			Build(customDirectory, false);
		}
		public void Build(bool exportToLibrariesLocation)
		{
			Build(BuildDirectory, exportToLibrariesLocation);
		}
		/// <summary>
		/// The freeware check runs before any step is queued, so more than 500 phrases across all
		/// libraries throws before any folder is created or anything is saved.
		/// </summary>
		private void Build(string directory, bool exportToLibrariesLocation)
		{
			if (ApplicationInfo.IsFreewareVersion)
			{
				if (Libraries.Sum(x => x.PhraseCount) > 500)
				{
					throw new UserException(ExceptionNames.FreewareLicenseMaximumPhrasesExceptionF.ErrorSafeFormat(500));
				}
			}

			// Filled by the building group and passed as the same list instance to the post-build
			// group, so that group works on the results the build steps add during Execute.
			List<LibraryBuildResult> buildResults = new List<LibraryBuildResult>();

			ProgressExecutor progressExecutor = new ProgressExecutor(Names.BuildingProject);
			progressExecutor.AddAction(Names.CreatingDirectory, () =>
			{
				Directory.CreateDirectory(directory);
			});
			// The project and its libraries are saved before any library is built.
			progressExecutor.AddAction(Names.SavingProject, () => { Save(); });
			progressExecutor.AddGroupAction(Names.BuildingAssemblies,

				Libraries.ToList(),

				assembly => Names.BuildingAssemblyF.ErrorSafeFormat(assembly.Name),

				assembly =>
			{
				// Every library gets the same output folder and export flag. Build returns an
				// array, so one library may add several results, each carrying a file name, a
				// culture and its library.
				LibraryBuildSettings librarySettings = new LibraryBuildSettings()
				{
					OutputDirectory = directory,
					ExportOutputToLibrariesLocation = exportToLibrariesLocation
				};
				LibraryBuildResult[] assemblyResults = assembly.Build(librarySettings);
				buildResults.AddRange(assemblyResults);
			});
			// Post-build scripts run only when the script is not blank and the version is not
			// freeware, once per build result, with that result's file, culture name and library
			// name.
			if (!string.IsNullOrWhiteSpace(LibraryPostBuildScript) && !ApplicationInfo.IsFreewareVersion)
			{
				progressExecutor.AddGroupAction<LibraryBuildResult>(Names.ExecutingLibraryPostBuildScripts,
					buildResults,
					true,
					assemblyResult => Names.ExecutingLibraryPostBuildScriptF.ErrorSafeFormat(assemblyResult.Library.Name),
					assemblyResult =>
					{
						try
						{
							ScriptManager.ExecuteScript(LibraryPostBuildScript, new LibraryPostBuildScriptArguments()
							{
								TargetFileName = assemblyResult.FileName,
								TargetCulture = assemblyResult.Culture.Name,
								LibraryName = assemblyResult.Library.Name
							});
						}
						catch (Exception ex)
						{
							// Wraps the failure so that the message names the library whose script
							// failed, keeping the original exception as the inner one.
							throw new Exception(ExceptionNames.ExecuteLibraryPostBuildScriptExceptionF.ErrorSafeFormat(assemblyResult.Library.Name), ex);
						}
					});
			}
			progressExecutor.Execute(null, false);
		}
		public void ExportSourceToXML()
		{
			ExportSourceToXML(Path.Combine(SourceDirectory, DefaultSourceXMLFilePath));
		}
		/// <summary>
		/// The root is named after this class, with Library, LibraryResource and ResourceData
		/// elements named after their types, which are the names ImportSourceFromXML reads.
		/// Resources without localizations, and localizations with no culture or no entries, are
		/// left out. The target folder is created first.
		/// </summary>
		public void ExportSourceToXML(string fileLocation)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileLocation)));

			var document = new XDocument(
				new XElement(this.GetType().Name,
					new XElement("Libraries",
						Libraries.Select(lib => new XElement(typeof(Library).Name, 
							new XAttribute("Name", lib.Name),
							lib.Resources.Where(resource => resource.Localizations.Count() > 0).Select(resource=> new XElement(typeof(LibraryResource).Name, 
								new XAttribute("Name", resource.Name),
								resource.Localizations.Where(localization => localization.Culture != null && localization.Count > 0).Select(localization => new XElement(typeof(ResourceData).Name,
									new XAttribute("Culture", localization.Culture.Name),
									localization.Select(record => new XElement("Data", 
										new XAttribute("Key", record.Key), 
										new XElement("Value", record.Value))
						)))))))))
						);

			document.Save(fileLocation);
		}

		/// <summary>
		/// Does nothing when the default XML file does not exist.
		/// </summary>
		public void ImportSourceFromXML(ImportProjectFromXMLSettings settings)
		{
			string filePath = Path.Combine(SourceDirectory, DefaultSourceXMLFilePath);
			if (File.Exists(filePath))
			{
				ImportSourceFromXML(filePath, settings);
			}
		}

		/// <summary>
		/// Updates existing libraries and resources only: names in the file that match no library
		/// or resource are ignored, and only localizations can be added. An unreadable file or a
		/// missing Libraries element returns without any change.
		/// </summary>
		public void ImportSourceFromXML(string fileLocation, ImportProjectFromXMLSettings settings)
		{
			XDocument document = null;
			try
			{
				document = XDocument.Load(fileLocation);
			}
			catch
			{
				return;
			}

			if (document.Root == null) return;

			XElement librariesEl = document.Root.Element("Libraries");
			if (librariesEl == null) return;

			// A library is kept only when some Library element's Name matches it; all others are
			// removed, raising LibraryRemoved for each.
			if (settings.RemoveLibrariesNotExistingInImportingFile)
			{
				var librariesInImportingFile = new List<Library>();
				var libElements = librariesEl.Elements(typeof(Library).Name);
				foreach (var libElement in libElements)
				{
					var alibName = libElement.Attribute("Name");
					if (alibName != null)
					{
						var library = Libraries.Where(i => i.Name == alibName.Value).FirstOrDefault();
						if (library != null)
						{
							librariesInImportingFile.Add(library);
						}
					}
				}

				// The ToArray snapshot is needed because RemoveLibrary changes the underlying list
				// during the loop.
				foreach (var library in Libraries.ToArray())
				{
					if (!librariesInImportingFile.Contains(library))
					{
						RemoveLibrary(library);
					}
				}
			}

			foreach (XElement libraryEl in librariesEl.Elements(typeof(Library).Name))
			{
				var alibName = libraryEl.Attribute("Name");
				if (alibName != null)
				{
					var library = Libraries.Where(i => i.Name == alibName.Value).FirstOrDefault();
					if (library != null)
					{
						switch (settings.ImportLocalizationClearType)
						{
							// All clears every localization of every resource in the library,
							// regardless of ImportCulture.
							case ImportLocalizationClearType.All:
								foreach (var resource in library.Resources)
								{
									resource.RemoveAllLocalizations();
								}
								break;
							// Collects the project localizations whose culture appears in the file
							// for the same resource, then removes the others within ImportCulture.
							case ImportLocalizationClearType.OnlyNotExistigInImportingFile:
								List<ResourceData> localizationsInImportingFile = new List<ResourceData>();
								var resourceElements = libraryEl.Elements(typeof(LibraryResource).Name);
								foreach (var resourceElement in resourceElements)
								{
									var aResourceName = resourceElement.Attribute("Name");
									if (aResourceName != null)
									{
										var resource = library.Resources.Where(i => i.Name == aResourceName.Value).FirstOrDefault();
										if (resource != null)
										{
											var datasElements = resourceElement.Elements(typeof(ResourceData).Name);
											foreach (var datasElement in datasElements)
											{
												var aDataCulture = datasElement.Attribute("Culture");
												if(aDataCulture != null)
												{
													CultureInfo ci;
													try
													{
														ci = new CultureInfo(aDataCulture.Value);
													}
													catch
													{
														// Culture names that CultureInfo rejects are
														// skipped.
														continue;
													}
													var data = resource.Localizations.Where(i => i.Culture != null && i.Culture.Name == ci.Name).FirstOrDefault();
													if (library != null)
													{
														localizationsInImportingFile.Add(data);
													}
												}
											}
										}
									}
								}
								foreach (var resource in library.Resources)
								{
									foreach (var data in resource.Localizations.ToArray())
									{
										// An ImportCulture with an empty name applies to every
										// culture; otherwise only localizations of that culture
										// are considered.
										if (settings.ImportCulture.Name == "" || settings.ImportCulture.Name == data.Culture.Name)
										{

											if (!localizationsInImportingFile.Contains(data))
											{
												resource.RemoveLocalization(data);
											}
										}
									}
								}
								break;
						}

						var resourcesElements = libraryEl.Elements(typeof(LibraryResource).Name);
						foreach (var resourceElement in resourcesElements)
						{
							var aResourceName = resourceElement.Attribute("Name");
							if (aResourceName != null)
							{
								var resource = library.Resources.Where(i => i.Name == aResourceName.Value).FirstOrDefault();
								if (resource != null)
								{
									var datasElements = resourceElement.Elements(typeof(ResourceData).Name);
									foreach (XElement datasElement in datasElements)
									{
										var aDataCulture = datasElement.Attribute("Culture");
										if(aDataCulture != null)
										{
											CultureInfo ci;
											try
											{
												ci = new CultureInfo(aDataCulture.Value);
											}
											catch
											{
												continue;
											}
											// Same rule as the clearing step: this passes when
											// ImportCulture's name is empty or equals ci.Name. For
											// example, an ImportCulture of "de-DE" skips a "fr-FR"
											// element.
											if(!(settings.ImportCulture.Name != "") || !(settings.ImportCulture.Name != ci.Name))
											{
												var data = resource.Localizations.Where(i => i.Culture != null && i.Culture.Name == ci.Name).FirstOrDefault();
												switch (settings.ImportLocalizationType)
												{
													// The continue statements here continue the
													// enclosing foreach, so NotExistingInProject skips
													// cultures already localized and
													// OnlyExistingInProject skips cultures absent from
													// the project.
													case ImportLocatizationType.NotExistingInProject:
														if (data != null) continue;
													break;
													case ImportLocatizationType.OnlyExistingInProject:
														if (data == null) continue;
													break;
												}
												// Reaching this point without a localization means
												// one is created for ci.
												if (data == null)
												{
													data = resource.AddLocalization(ci);
												}
												// Entries with a missing or empty key or value are
												// dropped, and for a repeated key the first one in
												// the file wins.
												var pairs = new Dictionary<string, string>();
												var itemElements = datasElement.Elements("Data");
												foreach (var itemElement in itemElements)
												{
													var aKey = itemElement.Attribute("Key");
													if(aKey != null)
													{
														var valueElement = itemElement.Element("Value");
														if(valueElement != null)
														{
															if(!string.IsNullOrEmpty(aKey.Value) && !string.IsNullOrEmpty(valueElement.Value))
															{
																if(!pairs.ContainsKey(aKey.Value))
																	pairs.Add(aKey.Value, valueElement.Value);
															}
														}
													}
												}
												switch (settings.LocalizationsMergeType)
												{
													// Replace empties the localization first, so keys
													// that are missing from the file disappear.
													case LocalizationsMergeType.Replace:
														data.Clear();
														foreach (KeyValuePair<string, string> item in pairs)
														{
															data[item.Key].Value = item.Value;
														}
														break;
													// Overwrites matching keys and keeps the keys the
													// file lacks.
													case LocalizationsMergeType.MergeUsingImportAsPrimary:
														foreach (KeyValuePair<string, string> item in pairs)
														{
															data[item.Key].Value = item.Value;
														}
														break;
													// Only fills keys that have no value yet, so
													// existing translations stay.
													case LocalizationsMergeType.MergeUsingCurrentAsPrimary:
														foreach (KeyValuePair<string, string> item in pairs)
														{
															if (!data[item.Key].HasValue)
															{
																data[item.Key].Value = item.Value;
															}
														}
														break;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return;
		}
		#endregion

		#region Links
		public Library AddLibrary(string fileLocation)
		{
			return AddLibraryInner(fileLocation, false);
		}
		/// <summary>
		/// Resolves fileLocation against ProjectDirectory, so both paths relative to the project
		/// and absolute paths work. Returns null when the file is missing, when constructing the
		/// Library throws (logged), or when the assembly duplicates one already in the project.
		/// </summary>
		private Library AddLibraryInner(string fileLocation, bool loadMode)
		{
			fileLocation = PathHelper.GetAbsolutePath(fileLocation, ProjectDirectory);

			Library library = null;
			try
			{
				if(!File.Exists(fileLocation))
				{
					return null;
				}
				library = new Library(this, fileLocation);
			}
			catch (Exception ex)
			{
				Logger.Log(new UserException(ExceptionNames.AssemblyVersionOrTypeNotSupportedExceptionF.ErrorSafeFormat(Path.GetFileName(fileLocation)), ex), false);
				return null;
			}

			foreach (var item in _libraries)
			{
				if(item.Assembly == library.Assembly)//This assembly has already added with different location
				{
					return null;
				}
			}
			foreach (var item in _libraries)
			{
				// A different file with the same assembly name is rejected and logged as a user
				// error.
				if (item.Assembly.Name.Name == library.Assembly.Name.Name)//Two library with a same name but different path
				{
					Logger.Log(new UserException(ExceptionNames.AssemblyWithThatNameIsAlreadyInProjectExceptionF.ErrorSafeFormat(library.Assembly.Name.Name)), true);
					return null;
				}
			}

			_libraries.Add(library);

			// Loading suppresses the dirty flag and the event; interactive adds mark the project
			// as changed and notify listeners.
			if (!loadMode)
			{
				m_needSave = true;
				if (LibraryAdded != null)
				{
					LibraryAdded(this, EventArgs.Empty);
				}
			}

			return library;
		}

		List<Library> _libraries = new List<Library>();

		public void RemoveLibrary(Library library)
		{
			// The dirty flag and the event fire only if the library was actually in the list.
			if (_libraries.Remove(library))
			{
				m_needSave = true;
				if (LibraryRemoved != null)
				{
					if (LibraryRemoved != null)
					{
						LibraryRemoved(this, EventArgs.Empty);
					}
				}
			}
		}
		#endregion
	}
}
