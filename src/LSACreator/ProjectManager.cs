/*
 * Entry points for creating and opening projects and for keeping the recent-projects list. After
 * the user picks a file, the Project is constructed on a background thread under a progress state.
 * On completion the path moves to the front of the recent list, and the main form navigates to a
 * LocalizationPage holding the project and is maximized. The recent list is a plain text file with
 * one path per line, most recent first.
 */
using LSACreator.Forms.Pages;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TBS;
using TBS.Forms;
using TBS.IO;
using TBS.Threading;
using TBS.User;

namespace LSACreator
{
	public static class ProjectManager
	{
		#region Project

		public static void NewProject()
		{
			string fileLocation = null;
			if (FileManager.SelectNewFile(ref fileLocation, Program.ProjectFilter))
			{
				OpenProject(fileLocation, true);
			}
		}
		public static void OpenProject()
		{
			string fileLocation = null;
			if (FileManager.SelectFile(ref fileLocation, Program.ProjectFilter))
			{
				OpenProject(fileLocation, false);
			}
		}

		public static void OpenProject(string location, bool createNew)
		{
			// The first delegate runs in the background and stores the Project in e.Result; the
			// second reads it back after completion, so navigation happens only once loading has
			// finished.
			MainThreadManager.RunAtBackground(
				delegate (object s, SmartDoWorkEventArgs<object, object> e)
				{
					using (new ProgressState(Names.LoadingProject))
					{
						e.Result = new Project(location, createNew);
					}
				},
				delegate (object s, SmartRunWorkerCompletedEventArgs<object> e)
				{
					AddToRecentProjects(location);

					Program.MainForm.Navigate<LocalizationPage>(new LocalizationPage()).Project = e.Result as Project;
					Program.MainForm.WindowState = FormWindowState.Maximized;
				});
		}

		public static void OpenProject(Project project)
		{
			AddToRecentProjects(project.ProjectLocation);

			Program.MainForm.Navigate<LocalizationPage>(new LocalizationPage()).Project = project;
			Program.MainForm.WindowState = FormWindowState.Maximized;
		}
		#endregion

		#region Recent Project
		public static IEnumerable<string> GetRecentProjectPaths()
		{
			if (!System.IO.File.Exists(ApplicationInfo.RecentProjectConfigFilePath)) return Enumerable.Empty<string>();
			// Blank lines are ignored, and at most the first 12 paths are returned.
			return System.IO.File.ReadAllLines(ApplicationInfo.RecentProjectConfigFilePath).Where(i => !string.IsNullOrEmpty(i)).Take(12);
		}
		public static void AddToRecentProjects(string location)
		{
			// Remove followed by Insert moves an existing path to the front instead of duplicating
			// it; matching is exact string equality. With 12 saved paths the file holds 13 until
			// the next read trims it to 12.
			List<string> lines = new List<string>(GetRecentProjectPaths());
			lines.Remove(location);
			lines.Insert(0, location);
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(ApplicationInfo.RecentProjectConfigFilePath));
			System.IO.File.WriteAllLines(ApplicationInfo.RecentProjectConfigFilePath, lines.ToArray());
		}
		public static void RemoveFromRecentProjects(string location)
		{
			List<string> lines = new List<string>(GetRecentProjectPaths());
			lines.Remove(location);
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(ApplicationInfo.RecentProjectConfigFilePath));
			System.IO.File.WriteAllLines(ApplicationInfo.RecentProjectConfigFilePath, lines.ToArray());
		}
		public static void ClearRecentProjects()
		{
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(ApplicationInfo.RecentProjectConfigFilePath));
			// Clearing writes an empty file rather than deleting it, so GetRecentProjectPaths then
			// returns nothing.
			System.IO.File.WriteAllText(ApplicationInfo.RecentProjectConfigFilePath, string.Empty);
		}
		#endregion
	}
}
