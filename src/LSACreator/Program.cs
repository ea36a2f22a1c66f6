/*
 * Starts the application. It deletes a fixed set of library files if they sit in the startup
 * folder, sets window defaults, loads plugins, and then either shows the main window or drives a
 * project through command-line steps. With no arguments the main window opens directly. With
 * arguments, the same step sequence in ProcessProjectUsingCmd runs in one of two ways: with no
 * window at all, when "close" is given without "showgui", or on a background worker behind a
 * loading page. MainForm is built before any command-line work, and the background completion
 * handler uses it to report errors, open the resulting project or go to the main page.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraSpellChecker;
using LSACreator.Forms.Pages;
using LSACreator.Models.Import;
using Mono.Cecil;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TBS;
using TBS.Diagnostics;
using TBS.Forms;
using TBS.Threading;
using TBS.User;

namespace LSACreator
{
    internal static class Program
    {
        /// <summary>
        /// Filter strings use the file dialog form: a label, a pipe, then one or more
        /// semicolon-separated patterns.
        /// </summary>
        public const string ProjectFilter = ".lsaproj|*.lsaproj";

        public const string LibraryFilter = "*.dll;*.exe|*.dll;*.exe";

        public const string XMLFilter = ".xml|*.xml";

        /// <summary>
        /// The CMD_ constants are argument names looked up in CommandLineArgumentCollection. Names
        /// checked with Contains act as flags, and the others carry values.
        /// </summary>
        public const string CMD_ProjectFile = "project";

        public const string CMD_ProgramAutoClose = "close";

        public const string CMD_ShowGuiOnProgramAutoClose = "showgui";

        public const string CMD_ExportProjectToXmlFileName = "exportxml";

        public const string CMD_CreateNewProject = "create";

        public const string CMD_IgnoreEmptyLibraries = "ignoreempty";

        public const string CMD_SaveProject = "save";

        public const string CMD_BuildProject = "build";

        /// <summary>
        /// Read as a flag and passed as the bool argument to Project.Build when "build" is also
        /// given.
        /// </summary>
        public const string CMD_ExportToLibrariesLocations = "buildwithexport";

        /// <summary>
        /// May be repeated, and each value is a directory the project is built into separately.
        /// </summary>
        public const string CMD_BuildProjectToDirectory = "buildtodir";

        /// <summary>
        /// May be repeated, and the top-level dll and exe files of each directory become libraries.
        /// </summary>
        public const string CMD_LibrariesDirectory = "librariesdir";

        public const string CMD_LibraryFileName = "library";

        public const string CMD_ImportProjectFromXmlFileName = "xmlsource";

        /// <summary>
        /// Set once in MainCore before any argument is processed, and read later by the background
        /// completion handler.
        /// </summary>
        public static Navigator MainForm { get; private set; }

        [STAThread]
        static void Main(string[] args)
        {
            // Main will not continue while any of these names remains undeletable in the startup
            // folder.
            string[] deleteFiles = { "TBS.UI.dll", "TBS.dll", "TBS.Data.dll", "TBS.Core.dll", "Newtonsoft.Json.dll", "EPPlus.dll", "NLog.dll" };

            // Matches exact file names in the startup folder only, not in subfolders.
            List<string> installFailFiles = Directory.GetFiles(Application.StartupPath).Where(x => deleteFiles.Contains(Path.GetFileName(x))).ToList();

            if (installFailFiles.Count > 0)
            {
                // A single try wraps the whole loop, so the first failed delete stops it and later
                // files are not tried. The message still lists every matched file, including any
                // already deleted.
                try
                {
                    foreach (string filePath in installFailFiles)
                    {
                        File.Delete(filePath);
                    }
                }
                catch
                {
                    MessageBox.Show("LSACreator was installed on its previous version and installer was not able to remove some files from application folder: " + Application.StartupPath + "\nPlease remove those files manually and restart the program.\n\nList of files:\n" + string.Join(", ", installFailFiles.Select(x => Path.GetFileName(x))) + ".");

                    // Returning here ends the program before any window or plugin is loaded.
                    return;
                }
            }

            MainCore(args);
        }

        static void MainCore(string[] args)
        {
            ApplicationInfo.License = ApplicationInfo.GetLocalLicense();

            Application.EnableVisualStyles();

            Application.SetCompatibleTextRenderingDefault(false);

            Navigator.DefaultIcon = Properties.Resources.flag_blue_icon;

            Navigator.DefaultFont = new Font("Verdana", 8.25f);

            Navigator.DefaultBackColor = Color.White;

            // Resolves dependencies of reflection-only loads by name in the reflection-only
            // context. A failed load returns null, so the runtime reports the assembly as not
            // found instead of this handler throwing.
            AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += (s, e) =>
            {
                try
                {
                    return System.Reflection.Assembly.ReflectionOnlyLoad(e.Name);
                }
                catch
                {
                    return null;
                }
            };

            // Plugins are registered before the main form and its controller are created.
            LoadPlugins();

            MainForm = new Navigator();

            MainForm.Controller = new Forms.Controllers.MainController();

            CommandLineArgumentCollection arguments = new CommandLineArgumentCollection(args, true);

            bool autoColse = arguments.Contains(CMD_ProgramAutoClose);

            // With "close" alone this is false and processing runs without a window. With "close
            // showgui", or with no "close", it is true and the loading page is shown.
            bool showGUInAutoClose = !autoColse || arguments.Contains(CMD_ShowGuiOnProgramAutoClose);

            if (arguments.Count == 0)
            {
                Application.Run(MainForm);
            }
            else
            {
                // When no project argument is named, the first raw argument is taken as the
                // project path.
                if (arguments.GetFirstOrDefault(CMD_ProjectFile, null) == null)
                {
                    arguments.Add(CMD_ProjectFile, args[0]);
                }

                if (!showGUInAutoClose)
                {
                    // Without a window, any exception ends the process with exit code 1, and
                    // success simply returns from Main.
                    try
                    {
                        ProcessProjectUsingCmd(arguments, false);
                    }
                    catch
                    {
                        Environment.Exit(1);
                    }
                }
                else
                {
                    LoadingPage loadingPage = new LoadingPage();

                    // Work starts from the page's Load event, so the loading page is on screen
                    // before processing begins. The background result is the Project returned by
                    // ProcessProjectUsingCmd.
                    loadingPage.Load += (s, e) =>
                    {
                        MainThreadManager.RunAtBackground(
                        (bws, bwe) =>
                        {
                            bwe.Result = ProcessProjectUsingCmd(arguments, true);

                            // Adds half a second before the completion handler runs, so the
                            // loading page stays visible briefly even when processing is quick.
                            System.Threading.Thread.Sleep(500);
                        },
                        true,
                        (bws, bwe) =>
                        {
                            // On error the message is shown and the application keeps running,
                            // even when autoColse is set.
                            if (bwe.Error != null)
                            {
                                MainForm.HandleError(bwe.Error);
                            }
                            else
                            {
                                if (autoColse)
                                {
                                    Application.Exit();
                                }
                                else
                                {
                                    // Any result that is not a Project falls back to the main
                                    // page.
                                    if (bwe.Result is Project)
                                    {
                                        ProjectManager.OpenProject((Project)bwe.Result);
                                    }
                                    else
                                    {
                                        MainForm.Navigate<MainPage>();
                                    }
                                }
                            }

                            // Runs after every outcome, the error path included.
                            MainForm.ClearHistory();
                        });
                    };

                    // Navigating shows the page, and its Load handler above then starts the
                    // background work.
                    MainForm.Navigate<LoadingPage>(loadingPage);

                    Application.Run(MainForm);
                }
            }
        }

        /// <summary>
        /// Queues named steps on a ProgressExecutor, runs them all with one Execute call, and
        /// returns the project. The step order is: create or load, gather paths, add libraries,
        /// import XML, save, build, build to directories, then export XML.
        /// </summary>
        static Project ProcessProjectUsingCmd(CommandLineArgumentCollection arguments, bool guiMode)
        {
            // The steps are lambdas queued before any project exists, so the first step stores the
            // project in this container and later steps read it from there.
            ObjectContainer<Project> projectContainer = new ObjectContainer<Project>();

            // These lists are still empty when the group actions below are registered, and the
            // path-gathering step fills them. A group action therefore sees their items only if
            // the executor reads the list when it runs.
            List<string> libraries = new List<string>();

            List<string> xmlSources = new List<string>();

            List<string> buildDirs = new List<string>();

            bool createNew = arguments.Contains(CMD_CreateNewProject);

            bool save = arguments.Contains(CMD_SaveProject);

            bool build = arguments.Contains(CMD_BuildProject);

            bool ignoreEmpty = arguments.Contains(CMD_IgnoreEmptyLibraries);

            bool exportToLibrariesLocations = arguments.Contains(CMD_ExportToLibrariesLocations);

            string exportXMLLocation = arguments.GetFirstOrDefault(CMD_ExportProjectToXmlFileName, null);

            try
            {
                ProgressExecutor progressExecutor = new ProgressExecutor();

                progressExecutor.AddAction(createNew ? Names.CmdProcessCreatingProject : Names.CmdProcessLoadingProject, () =>
                {
                    projectContainer.Value = new Project(arguments.GetFirstOrDefault(CMD_ProjectFile, null), createNew);
                });

                progressExecutor.AddAction(Names.CmdProcessLookingForFiles, () =>
                {
                    // Directory.GetFiles with a pattern only searches the top level of each
                    // directory, and all dll files are added before the exe files.
                    foreach (string dir in arguments.GetValues(CMD_LibrariesDirectory))
                    {
                        foreach (string file in Directory.GetFiles(dir, "*.dll"))
                        {
                            libraries.Add(file);
                        }

                        foreach (string file in Directory.GetFiles(dir, "*.exe"))
                        {
                            libraries.Add(file);
                        }
                    }

                    // Explicit library files come after the directory results, so a file named
                    // both ways appears twice in the list.
                    foreach (string library in arguments.GetValues(CMD_LibraryFileName))
                    {
                        libraries.Add(library);
                    }

                    foreach (string xmlFile in arguments.GetValues(CMD_ImportProjectFromXmlFileName))
                    {
                        xmlSources.Add(xmlFile);
                    }

                    foreach (string dir in arguments.GetValues(CMD_BuildProjectToDirectory))
                    {
                        buildDirs.Add(dir);
                    }
                });

                // Adds each library in turn, then drops it again when "ignoreempty" is set and it
                // has no resources. Failures are wrapped here, and the outer catch wraps them a
                // second time.
                progressExecutor.AddGroupAction(Names.CmdProcessLoadingAssemblies, libraries, libraryPath =>
                {
                    try
                    {
                        Library library = projectContainer.Value.AddLibrary(libraryPath);

                        // `&` binds tighter than `&&`, so the resource count is only read when the
                        // library is non-null and ignoreEmpty is set.
                        if (library != null & ignoreEmpty && library.Resources.Count() == 0)
                        {
                            projectContainer.Value.RemoveLibrary(library);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new UserException(ExceptionNames.AddLibraryException, ex);
                    }
                });

                // Each XML file is imported with default settings, in argument order, after every
                // library has been added.
                progressExecutor.AddGroupAction(Names.CmdProcessImportingDataFromXml, xmlSources, importSourcefile =>
                {
                    try
                    {
                        projectContainer.Value.ImportSourceFromXML(importSourcefile, new ImportProjectFromXMLSettings());
                    }
                    catch (Exception ex)
                    {
                        throw new UserException(ExceptionNames.ImportProjectFromXMLException, ex);
                    }
                });

                if (save)
                {
                    // Saving is queued before any build step.
                    progressExecutor.AddAction(Names.CmdProcessSavingProject, () =>
                    {
                        projectContainer.Value.Save();
                    });
                }

                if (build)
                {
                    progressExecutor.AddAction(Names.CmdProcessBuildingProject, () =>
                    {
                        projectContainer.Value.Build(exportToLibrariesLocations);
                    });
                }

                // Each "buildtodir" value gets its own build into that directory, after the plain
                // build if "build" was given.
                progressExecutor.AddGroupAction(Names.CmdProcessBuildingProject, buildDirs, buildDir =>
                {
                    projectContainer.Value.Build(buildDir);
                });

                if (!string.IsNullOrEmpty(exportXMLLocation))
                {
                    // Export is the last step, after all builds.
                    progressExecutor.AddAction(Names.CmdProcessExportingProjextToXml, () =>
                    {
                        projectContainer.Value.ExportSourceToXML(exportXMLLocation);
                    });
                }

                progressExecutor.Execute();
            }
            catch (Exception ex)
            {
                throw new UserException(createNew ? ExceptionNames.CreateNewProjectException : ExceptionNames.OpenProjectException, ex);
            }

            return projectContainer.Value;
        }

        /// <summary>
        /// Registers every type deriving from Plugins.Plugin found in the top-level dll files of
        /// the plugins directory. Each failure is logged and skips only the narrowest unit: the
        /// whole scan, one file, or one type.
        /// </summary>
        static void LoadPlugins()
        {
            // A missing directory means no plugins and nothing is logged.
            if (!Directory.Exists(ApplicationInfo.ProgramPluginsDirectory))
            {
                return;
            }

            string[] pluginFiles = null;

            try
            {
                pluginFiles = Directory.GetFiles(ApplicationInfo.ProgramPluginsDirectory, "*.dll");
            }
            catch (Exception ex)
            {
                Logger.Log(ex, true);

                return;
            }

            foreach (string pluginFile in pluginFiles)
            {
                System.Reflection.Assembly pluginAssembly;
                Type[] pluginTypes;

                try
                {
                    // GetTypes sits in the same try as the load, so a file whose types cannot all
                    // be loaded is skipped entirely.
                    pluginAssembly = System.Reflection.Assembly.LoadFrom(pluginFile);
                    pluginTypes = pluginAssembly.GetTypes();
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, true);

                    continue;
                }

                foreach (Type type in pluginTypes)
                {
                    // IsAssignableFrom also matches Plugin itself and abstract subclasses.
                    // Activator throws for those, and for types without a public parameterless
                    // constructor, and the catch below logs it.
                    if (typeof(Plugins.Plugin).IsAssignableFrom(type))
                    {
                        try
                        {
                            // The instance receives its ApplicationPluginInfo through IPluginBase
                            // before registration. A failure in any of these steps skips only this
                            // type.
                            Plugins.Plugin pluginInstance = (Plugins.Plugin)Activator.CreateInstance(type);

                            ((Plugins.Internal.IPluginBase)pluginInstance).ApplicationPluginInfo = new Plugins.ApplicationPluginInfo(pluginInstance);

                            Plugins.PluginManager.Register(pluginInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(ex, true);
                        }
                    }
                }
            }
        }
    }
}
